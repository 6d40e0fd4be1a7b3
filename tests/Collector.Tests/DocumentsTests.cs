using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.BazaDanych.Repositories;
using ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.ViewModels;
using ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Views;
using ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.Views;
using ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.ViewModels;
using ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Views;
using ManagerNexoOnline.ClientApp.Okna;
using CustomMessageBox;
using CustomListViewPanel;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.ViewModels.DocumentsDetailsPositions;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.Views;
using ManagerNexoOnline.ClientApp.Bussiness.Documents;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels.DocumentsDetails;
using ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.ViewModels.EditingPosition;
using ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.Views;
using ManagerNexoOnline.ClientApp.Data.Services.Documents;
using MVVMMVC.Views;
using Xunit;

namespace Collector.Tests
{
    /// <summary>
    /// Dokumenty: the collector's own documents in its local database (the SQL CE stand-in, in a
    /// folder of its own), driven through the modules' controllers, main pages and view models the
    /// way the buttons call them.
    /// </summary>
    [Collection(RealServerFixture.Name)]
    public class DocumentsTests : IDisposable
    {
        private readonly RealServerFixture _server;
        private readonly string _folder;
        private readonly string _applicationPath;
        private readonly int _defaultWarehouseId = Parametry.DocumentsDefaultWarehouseId;
        private readonly int _defaultDocumentTypeId = Parametry.DocumentsDefaultDocumentTypeId;

        public DocumentsTests(RealServerFixture server)
        {
            _server = server;
            _applicationPath = Program.ApplicationPath;
            _folder = Path.Combine(Path.GetTempPath(), "collector-docs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            Program.ApplicationPath = _folder;
            Assert.True(new InitDatabase().Do());
            Program.ConnectionCE.Open();
        }

        public void Dispose()
        {
            _server.Disconnect();
            Parametry.DocumentsDefaultWarehouseId = _defaultWarehouseId;
            Parametry.DocumentsDefaultDocumentTypeId = _defaultDocumentTypeId;
            Program.ConnectionCE.Close();
            Program.ConnectionCE = null;
            Program.ApplicationPath = _applicationPath;
            Directory.Delete(_folder, true);
        }

        internal static Document AddLocalDocument(string name, string contractor)
        {
            var document = new Document { Name = name, Comments = "uwagi " + name };
            document.DocumentType.IdTradingProgram = 2;
            document.DocumentType.Name = "ZK";
            document.Warehouse.IdTradingProgram = 1;
            document.Warehouse.Name = "Magazyn główny";
            document.Contractor.IdTradingProgram = 2;
            document.Contractor.Name = contractor;
            new DocumentsRepository().Add(document);
            return document;
        }

        /// <summary>The view a main page shows in its content panel.</summary>
        internal static IView ShownView(Form mainPage)
        {
            return (IView)mainPage.Controls.Find("panelContent", true).Single().Controls.Cast<Control>().Single();
        }

        /// <summary>Clicks an enabled button of a page or view (its Click handler runs the command in its Tag).</summary>
        internal static void Click(Control owner, string buttonName)
        {
            Control button = owner.Controls.Find(buttonName, true).Single();
            Assert.True(button.Enabled, buttonName + " is disabled");
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action on the first form of type T that a modal dialog shows from now on; the
        /// action is to close it. A failure closes it and is thrown again by the returned check.
        /// </summary>
        internal static Func<bool> WhenShown<T>(Action<T> action) where T : Form
        {
            bool done = false;
            Exception failure = null;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null || done)
                    return;
                done = true;
                Application.Idle -= idle;
                try
                {
                    action(form);
                    if (form.Visible)
                        throw new InvalidOperationException("still open");
                }
                catch (Exception ex)
                {
                    failure = ex;
                    form.Close();
                }
            };
            Application.Idle += idle;
            return () =>
            {
                Application.Idle -= idle;
                if (failure != null)
                    throw new InvalidOperationException(typeof(T).Name + ": " + failure.Message, failure);
                return done;
            };
        }

        /// <summary>A key pressed in a text box: its KeyDown, then for a character its KeyPress.</summary>
        internal static void Press(Control control, Keys key, char character = '\0')
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(key) });
            if (character != '\0')
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyPressEventArgs(character) });
        }

        /// <summary>Answers each message box shown from now on with its first button and keeps its text.</summary>
        internal static Func<List<string>> AnswerMessages()
        {
            var seen = new List<cMessageBox>();
            var texts = new List<string>();
            EventHandler idle = (s, e) =>
            {
                foreach (var box in Application.OpenForms.OfType<cMessageBox>().Where(f => f.Visible && !seen.Contains(f)).ToList())
                {
                    seen.Add(box);
                    texts.Add(box.Controls.OfType<Label>().Single().Text);
                    box.Controls.OfType<Panel>().Single().Controls.OfType<Button>().First().PerformClick();
                }
            };
            Application.Idle += idle;
            return () => { Application.Idle -= idle; return texts; };
        }

        /// <summary>
        /// In the contractor picker (SelectingContractors, server's list): types the text, searches,
        /// takes the first found with the Down key and confirms it with Enter.
        /// </summary>
        internal static string[] PickContractor(SelectingContractorsMainPage page, string searchedText)
        {
            var search = (TextBox)page.Controls.Find("textBoxSearchingText", true).Single();
            var list = (ListViewPanel)page.Controls.Find("listViewPanelContractors", true).Single();
            search.Text = searchedText;
            Click(page, "buttonSearch");
            var found = Enumerable.Range(0, list.GetItemsCount()).Select(i => { Press(search, Keys.Down); return ((Contractor)list.SelectedItem).Name; }).ToArray();
            for (int i = 1; i < found.Length; i++)
                Press(search, Keys.Up);
            Press(search, Keys.Enter, '\r');
            return found;
        }

        [Fact]
        public void A_ZK_is_added_with_a_contractor_found_by_name_and_the_default_warehouse()
        {
            _server.PointCollectorAtServer();
            _server.Connect();
            Parametry.DocumentsDefaultDocumentTypeId = 2;
            Parametry.DocumentsDefaultWarehouseId = 2;
            string[] warehouses = null, found = null;
            AddingDocumentViewModel form = null;

            using (var page = new DocumentsMainPage())
            {
                new DocumentsController(page, new DocumentsService());
                var list = (DocumentsListViewModel)ShownView(page).BaseViewModel;

                var adding = WhenShown<AddingDocumentMainPage>(addingPage =>
                {
                    form = (AddingDocumentViewModel)ShownView(addingPage).BaseViewModel;
                    warehouses = form.Warehouses.Select(w => w.Name).ToArray();
                    var picking = WhenShown<SelectingContractorsMainPage>(contractorsPage => found = PickContractor(contractorsPage, "kow"));
                    Click(addingPage, "buttonSearchContractor");
                    Assert.True(picking());
                    Click(addingPage, "buttonNextPage");
                    Assert.IsType<AddingDocumentViewPart2>(ShownView(addingPage));
                    form.Comments = "pilne";
                    Click(addingPage, "buttonAction");
                });
                Click(page, "buttonAddDocument");
                Assert.True(adding());

                Assert.Equal(new[] { "Magazyn główny", "Magazyn sklep" }, warehouses);
                Assert.Equal(new[] { "Sklep Kowalski" }, found);
                Document added = list.Documents.Cast<Document>().Single();
                Assert.Equal("ZK1", added.Name);
                Assert.Equal("ZK", added.DocumentType.Name);
                Assert.Equal("Magazyn sklep", added.Warehouse.Name);
                Assert.Equal(2, added.Contractor.IdTradingProgram);
                Assert.Equal("pilne", added.Comments);
            }
        }

        [Fact]
        public void Adding_refuses_an_empty_or_taken_name_a_missing_contractor_and_a_third_document_in_demo()
        {
            _server.PointCollectorAtServer();
            _server.Connect();
            bool autoConnection = Parametry.ServerAutoConnection;
            Parametry.ServerAutoConnection = false;
            Parametry.DocumentsDefaultDocumentTypeId = 2;
            AddLocalDocument("ZK1", "KOWALSKI");
            var messages = new List<List<string>>();
            bool connectAsked = false;

            try
            {
                using (var page = new DocumentsMainPage())
                {
                    new DocumentsController(page, new DocumentsService());
                    var adding = WhenShown<AddingDocumentMainPage>(addingPage =>
                    {
                        var form = (AddingDocumentViewModel)ShownView(addingPage).BaseViewModel;
                        Assert.Equal("ZK2", form.Name);

                        // Without a connection the search asks to connect; cancelled, it finds nobody.
                        _server.Disconnect();
                        var picking = WhenShown<SelectingContractorsMainPage>(contractorsPage =>
                        {
                            var connecting = WhenShown<Connect>(connect => Click(connect, "betterButton1"));
                            var answered = AnswerMessages();
                            Assert.Empty(PickContractor(contractorsPage, "kow"));
                            Click(contractorsPage, "buttonSelect");
                            messages.Add(answered());
                            connectAsked = connecting();
                            Click(contractorsPage, "buttonReturn");
                        });
                        Click(addingPage, "buttonSearchContractor");
                        Assert.True(picking());

                        foreach (string name in new[] { "", "ZK1" })
                        {
                            form.Name = name;
                            var answered = AnswerMessages();
                            Click(addingPage, "buttonAction");
                            messages.Add(answered());
                        }

                        AddLocalDocument("ZK9", "NOWAK");
                        form.Type = form.DocumentTypes.First(t => t.Name == "PW");
                        form.Name = "PW1";
                        var refused = AnswerMessages();
                        Click(addingPage, "buttonAction");
                        messages.Add(refused());
                        Click(addingPage, "buttonReturn");
                    });
                    Click(page, "buttonAddDocument");
                    Assert.True(adding());

                    var list = (DocumentsListViewModel)ShownView(page).BaseViewModel;
                    Assert.Equal(new[] { "ZK1", "ZK9" }, list.Documents.Cast<Document>().Select(d => d.Name));
                }
            }
            finally
            {
                Parametry.ServerAutoConnection = autoConnection;
            }

            Assert.True(connectAsked);
            Assert.Equal(new[] { "Nie wybrano kontrahenta" }, messages[0]);
            Assert.Equal(new[] { "Nie zdefiniowano nazwy dokumentu!", "Dokument wymaga zdefiniowania kontrahenta." }, messages[1]);
            Assert.Equal(new[] { "Dokument o takiej nazwie już istnieje!", "Dokument wymaga zdefiniowania kontrahenta." }, messages[2]);
            Assert.Equal(new[] { "W wersji demo można utworzyć maksymalnie 2 dokumenty!" }, messages[3]);
        }

        [Fact]
        public void A_document_is_renamed_and_noted_keeping_its_target_warehouse_and_a_taken_or_empty_name_is_refused()
        {
            _server.PointCollectorAtServer();
            _server.Connect();
            var transfer = new Document { Name = "MMW1" };
            transfer.DocumentType.IdTradingProgram = 8;
            transfer.DocumentType.Name = "MMW";
            transfer.Warehouse.IdTradingProgram = 1;
            transfer.DestinationWarehouse.IdTradingProgram = 2;
            transfer.DestinationWarehouse.Name = "Magazyn sklep";
            new DocumentsRepository().Add(transfer);
            AddLocalDocument("ZK1", "KOWALSKI");
            var messages = new List<string>();
            string destination = null;

            using (var page = new DocumentsMainPage())
            {
                new DocumentsController(page, new DocumentsService());
                var list = (DocumentsListViewModel)ShownView(page).BaseViewModel;
                foreach (string newName in new[] { "MMW1 sklep", "MMW1 sklep" })
                {
                    list.Document = list.Documents.Cast<Document>().First(d => d.Name.StartsWith("MMW1"));
                    var editing = WhenShown<EditingDocumentMainPage>(editingPage =>
                    {
                        var form = (EditingDocumentViewModel)ShownView(editingPage).BaseViewModel;
                        destination = form.DestinationWarehouse.Name;
                        var answered = AnswerMessages();
                        foreach (string name in new[] { "", "ZK1", newName })
                        {
                            form.Name = name;
                            form.Comments = "do sklepu";
                            Click(editingPage, "buttonAction");
                        }
                        messages.AddRange(answered());
                    });
                    Click(page, "buttonEditDocument");
                    Assert.True(editing());
                    Assert.Equal("Magazyn sklep", destination);
                }

                Document edited = list.Documents.Cast<Document>().First();
                Assert.Equal("MMW1 sklep", edited.Name);
                Assert.Equal("do sklepu", edited.Comments);
                Assert.Equal(2, edited.DestinationWarehouse.IdTradingProgram);
            }
            // Each time, empty and taken names are refused; the second time the document keeps its own name.
            Assert.Equal(new[] { "Nie zdefiniowano nazwy dokumentu!", "Dokument o takiej nazwie już istnieje!" }, messages.Take(2));
            Assert.Equal(messages.Take(2), messages.Skip(2));
        }

        [Fact]
        public void The_list_shows_the_local_documents_and_the_details_of_the_chosen_one()
        {
            AddLocalDocument("ZK1", "KOWALSKI");
            AddLocalDocument("ZK2", "NOWAK");
            new DocumentsRepository().Add(new Document { Name = "ZD1", Completion = true });

            using (var page = new DocumentsMainPage())
            {
                new DocumentsController(page, new DocumentsService());
                var list = (DocumentsListViewModel)ShownView(page).BaseViewModel;
                Assert.Equal(new[] { "ZK1", "ZK2" }, list.Documents.Cast<Document>().Select(d => d.Name));

                list.Document = list.Documents.Cast<Document>().Last();
                Click(page, "buttonDocumentDetails");

                var details = (DocumentDetailsViewModel)ShownView(page).BaseViewModel;
                Assert.Equal("ZK2", details.Name);
                Assert.Equal("NOWAK", details.Contractor.Name);
                Assert.Equal("uwagi ZK2", details.Comments);
                Assert.True(details.TextVisible);

                Click(page, "buttonDocumentsList");
                Assert.Same(list, ShownView(page).BaseViewModel);
            }
        }

        [Fact]
        public void A_chosen_document_is_deleted_then_all_are()
        {
            AddLocalDocument("ZK1", "KOWALSKI");
            AddLocalDocument("ZK2", "NOWAK");

            using (var page = new DocumentsMainPage())
            {
                new DocumentsController(page, new DocumentsService());
                var list = (DocumentsListViewModel)ShownView(page).BaseViewModel;

                list.Document = list.Documents.Cast<Document>().First();
                Click(page, "buttonDeleteSelectedDocument");
                Assert.Equal(new[] { "ZK2" }, list.Documents.Cast<Document>().Select(d => d.Name));

                Click(page, "buttonDeleteAllDocuments");
                Assert.Empty(list.Documents);
                Assert.Empty(new DocumentsRepository().GetAll());
            }
        }

        [Fact]
        public void From_the_list_a_position_of_a_document_is_edited_and_another_deleted()
        {
            Document document = AddLocalDocument("ZK1", "KOWALSKI");
            var positions = new PositionsRepository();
            foreach (string name in new[] { "Mleko 1L", "Chleb" })
            {
                var position = new Position { ToDocumentId = document.Id, Quantity = 2 };
                position.Product.Name = name;
                positions.Add(position);
            }
            string[] shown = null, left = null;
            string editedProduct = null;

            using (var page = new DocumentsMainPage())
            {
                new DocumentsController(page, new DocumentsService());
                var list = (DocumentsListViewModel)ShownView(page).BaseViewModel;
                list.Document = list.Documents.Cast<Document>().Single();

                var positionsShown = WhenShown<DocumentDetailsPositionsMainPage>(positionsPage =>
                {
                    var view = (DocumentsDetailsPositionsViewModel)ShownView(positionsPage).BaseViewModel;
                    shown = view.Positions.Select(p => p.Product.Name).ToArray();

                    view.SelectedPosition = view.Positions.First();
                    var editingShown = WhenShown<EditingPositionMainPage>(editingPage =>
                    {
                        var editing = (EditingPositionViewModel)ShownView(editingPage).BaseViewModel;
                        editedProduct = editing.Product.Name;
                        editing.Quantity = "5";
                        Click(editingPage, "buttonChangeQuantity");
                    });
                    Click(positionsPage, "buttonEdit");
                    Assert.True(editingShown());

                    view.SelectedPosition = view.Positions.Last();
                    Click(positionsPage, "buttonDelete");
                    left = view.Positions.Select(p => p.Product.Name).ToArray();
                    Click(positionsPage, "buttonReturn");
                });
                Click(page, "buttonPositionsDocument");
                Assert.True(positionsShown());
            }

            Assert.Equal(new[] { "Mleko 1L", "Chleb" }, shown);
            Assert.Equal("Mleko 1L", editedProduct);
            Assert.Equal(new[] { "Mleko 1L" }, left);
            Assert.Equal(5m, positions.GetAllForDocument(document.Id).Single().Quantity);
        }
    }
}

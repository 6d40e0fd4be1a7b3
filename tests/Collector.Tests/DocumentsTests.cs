using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.BazaDanych.Repositories;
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
    public class DocumentsTests : IDisposable
    {
        private readonly string _folder;
        private readonly string _applicationPath;

        public DocumentsTests()
        {
            _applicationPath = Program.ApplicationPath;
            _folder = Path.Combine(Path.GetTempPath(), "collector-docs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            Program.ApplicationPath = _folder;
            Assert.True(new InitDatabase().Do());
            Program.ConnectionCE.Open();
        }

        public void Dispose()
        {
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

        /// <summary>Clicks a button of a page or view (its Click handler runs the command in its Tag).</summary>
        internal static void Click(Control owner, string buttonName)
        {
            Control button = owner.Controls.Find(buttonName, true).Single();
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>Runs the action on the first form of type T that a modal dialog shows from now on.</summary>
        internal static Func<bool> WhenShown<T>(Action<T> action) where T : Form
        {
            bool done = false;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null || done)
                    return;
                done = true;
                Application.Idle -= idle;
                action(form);
            };
            Application.Idle += idle;
            return () => { Application.Idle -= idle; return done; };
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

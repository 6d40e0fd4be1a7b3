using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CustomMessageBox;
using ManagerNexoOnline.ClientApp;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Controller;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SelectingDocument;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Views;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Controller;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.AddingQuantity;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.DocumentRealisation;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.SelectingPosition;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Views;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.Services.CompletionDocuments;
using ManagerNexoOnline.ClientApp.Services;
using SubiektNexo;
using ITradingPrograms = TradingPrograms.Data.ITradingPrograms;
using MVVMMVC.Views;
using Xunit;
using Erp = TradingPrograms.Data;

namespace Collector.Tests
{
    /// <summary>
    /// Kompletacja: orders of the ERP stand-in (ZK in warehouse 1, made through 012 as the setup)
    /// found, picked and realised through the modules' controllers, main pages and view models the
    /// way the buttons and the scanner call them, against the real server program.
    /// </summary>
    [Collection(RealServerFixture.Name)]
    public class PickingTests : IDisposable
    {
        private const string Water = "5900000000015", Juice = "5900000000039", Sugar = "5900000000046";

        private readonly RealServerFixture _server;
        private readonly string _folder;
        private readonly string _applicationPath;
        private readonly bool _automatic = Parametry.CompletionConfirmPositionWithAutomaticQuantity;
        private readonly List<string> _messages = new List<string>();
        private readonly EventHandler _answering;

        public PickingTests(RealServerFixture server)
        {
            _server = server;
            _applicationPath = Program.ApplicationPath;
            _folder = Path.Combine(Path.GetTempPath(), "collector-picking-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            Program.ApplicationPath = _folder;
            Assert.True(new InitDatabase().Do());
            Program.ConnectionCE.Open();
            _server.PointCollectorAtServer();
            _server.Connect();

            // Every message box is read and answered: OK, and "Nie" to a question.
            _answering = (s, e) =>
            {
                foreach (var box in Application.OpenForms.OfType<cMessageBox>().Where(f => f.Visible && f.Tag == null).ToList())
                {
                    box.Tag = true;
                    _messages.Add(box.Controls.OfType<Label>().Single().Text);
                    var buttons = box.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).ToList();
                    (buttons.FirstOrDefault(b => b.Text == "Nie") ?? buttons.First()).PerformClick();
                }
            };
            Application.Idle += _answering;
        }

        public void Dispose()
        {
            Application.Idle -= _answering;
            _server.Disconnect();
            Parametry.CompletionConfirmPositionWithAutomaticQuantity = _automatic;
            Program.ConnectionCE.Close();
            Program.ConnectionCE = null;
            Program.ApplicationPath = _applicationPath;
            Directory.Delete(_folder, true);
        }

        private static Erp.IUser ErpOperator(ITradingPrograms erp)
        {
            var user = new Erp.User() { Login = "Szef", Password = "nexo123",
                SqlData = new Erp.SqlUserData() { Server = "127.0.0.1", Database = "NexoDemo", UserName = "sa", UserPassword = "" } };
            user.Id = erp.Users.GetAll(user).Single(p => p.Login == "Szef").Id;
            return user;
        }

        /// <summary>A client order (ZK) in warehouse 1 of products 1.. with the given quantities.</summary>
        private static Erp.IDocument Order(params decimal[] quantities)
        {
            var erp = new SubiektNexoAdapter();
            var user = ErpOperator(erp);
            var order = new Erp.Document() { DocumentTypeId = 2, WarehouseId = 1, ContractorId = 2, IssuerId = user.Id,
                Positions = quantities.Select((q, i) => (Erp.IPosition)new Erp.Position() { ProductId = i + 1, Quantity = q }).ToList() };
            erp.Documents.Create(order, user);
            return order;
        }

        private static Erp.IDocument ErpDocument(int typeId, Func<Erp.IDocument, bool> which)
        {
            var erp = new SubiektNexoAdapter();
            return erp.Documents.GetByDateTime(typeId, DateTime.Today, DateTime.Today.AddDays(1), ErpOperator(erp))
                .Where(which).Select(d => erp.Documents.GetById(typeId, d.Id, ErpOperator(erp)).Single()).Single();
        }

        /// <summary>The search form of Kompletacja with warehouse 1 chosen.</summary>
        private static SearchingDocumentViewModel SearchForm(Form page)
        {
            new CompletionDocumentsController((CompletionDocumentsMainPage)page, new CompletionDocumentsService());
            var search = (SearchingDocumentViewModel)ShownView(page).BaseViewModel;
            search.Warehouse = search.Warehouses.Single(w => w.IdTradingProgram == 1);
            return search;
        }

        /// <summary>Searches by number (range "Dzisiaj") and returns the list of documents found.</summary>
        private static SelectingDocumentViewModel FindByNumber(Form page, string number)
        {
            var search = SearchForm(page);
            var form = (Control)ShownView(page);
            DocumentsTests.Click(form, "buttonSearchByNumber");
            search.DocumentName = number;
            DocumentsTests.Click(form, "buttonSearch");
            return (SelectingDocumentViewModel)ShownView(page).BaseViewModel;
        }

        /// <summary>What choosing the order does before the picking page opens: fetched with its positions and saved.</summary>
        private static Document Picked(Erp.IDocument order)
        {
            var service = new CompletionDocumentsService();
            var info = new ServiceInfo();
            var warehouse = new Warehouse() { IdTradingProgram = 1 };
            var found = service.GetDocumentsInfoByNumber(order.Signature, new ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SearchingDocument.DateRange() { Id = 0 }, warehouse, ref info).Single();
            var document = service.GetDocumentWithPositions(found, ref info);
            service.SaveDocument(document, ref info);
            Assert.False(info.IsError, info.Error);
            return document;
        }

        /// <summary>The view in the page's own content panel (the search form holds a panel of that name too).</summary>
        private static IView ShownView(Form page)
        {
            return (IView)page.Controls["panelContent"].Controls.Cast<Control>().Single();
        }

        /// <summary>The documents the list of found documents shows.</summary>
        private static List<Document> Listed(Form page)
        {
            var list = ((Control)ShownView(page)).Controls.Find("listViewPanelDocuments", true).Single();
            var model = list.GetType().GetField("_viewModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
            return ((List<object>)model.GetType().GetMethod("GetItems").Invoke(model, null)).Cast<Document>().ToList();
        }

        private static SelectingPositionViewModel Positions(Form page)
        {
            return (SelectingPositionViewModel)ShownView(page).BaseViewModel;
        }

        private static DocumentCompletionMainPage PickingPage(Document document, bool automatic)
        {
            Parametry.CompletionConfirmPositionWithAutomaticQuantity = automatic;
            var page = new DocumentCompletionMainPage();
            new DocumentCompletionController(page, new DocumentCompletionService(document));
            return page;
        }

        private static void Scan(Form page, string barcode)
        {
            Positions(page).BarcodeReaded(barcode);
        }

        private static void TypeQuantity(Form page, string quantity)
        {
            var view = (Control)ShownView(page);
            ((CompletionAddingQuantityViewModel)((CompletionAddingQuantityView)view).BaseViewModel).QuantityToAdd = quantity;
            DocumentsTests.Click(view, "buttonAdd");
        }

        private static decimal[] PickedQuantities(Document document)
        {
            var info = new ServiceInfo();
            return new ManagerNexoOnline.ClientApp.Data.DatabaseRepositories.PositionDatabaseRepository()
                .GetAllForDocument(document.Id, ref info).Select(p => p.QuantityAlreadyCompleted).ToArray();
        }

        [Fact]
        public void An_order_is_found_by_date_and_by_number_with_its_type_and_warehouse()
        {
            var order = Order(2, 3);
            using (var page = new CompletionDocumentsMainPage())
            {
                var search = SearchForm(page);
                // Chosen in the combo as the user does: the choice reaches the search criteria.
                page.Show();
                var types = (ComboBox)((Control)ShownView(page)).Controls.Find("comboBoxDocumentType", true).Single();
                types.SelectedItem = search.DocumentTypes.Single(t => t.IdTradingProgram == 2);
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(types, new object[] { EventArgs.Empty });
                DocumentsTests.Click((Control)ShownView(page), "buttonSearch");
                var byDate = Listed(page).Single(d => d.IdTradingProgram == order.Id);
                Assert.Equal(order.Signature, byDate.Name);
                Assert.Equal(2, byDate.DocumentType.IdTradingProgram);
                Assert.Equal(1, byDate.Warehouse.IdTradingProgram);
            }
            using (var page = new CompletionDocumentsMainPage())
            {
                FindByNumber(page, order.Signature);
                Assert.Equal(order.Id, Listed(page).Single().IdTradingProgram);
            }
            Assert.Empty(_messages);
        }

        [Fact]
        public void The_chosen_order_is_saved_with_its_positions_and_opens_for_picking()
        {
            var order = Order(2, 3);
            IEnumerable<Position> shown = null;
            using (var page = new CompletionDocumentsMainPage())
            {
                var found = FindByNumber(page, order.Signature);
                found.SelectedDocument = Listed(page).Single();
                var opened = DocumentsTests.WhenShown<DocumentCompletionMainPage>(p => { shown = Positions(p).Positions; p.Close(); });
                DocumentsTests.Click((Control)ShownView(page), "buttonSelect");
                Assert.True(opened());
            }
            Assert.Equal(new[] { Water, Juice }, shown.Select(p => p.Product.Barcode));
            var info = new ServiceInfo();
            var saved = new CompletionDocumentsService().GetLastCompletionDocument(ref info);
            Assert.Equal(order.Signature, saved.Name);
            Assert.Empty(_messages);
        }

        [Fact]
        public void Scanning_adds_the_default_quantity_or_the_typed_one()
        {
            var document = Picked(Order(2, 3));
            using (var page = PickingPage(document, true))
            {
                Scan(page, Water);
                Scan(page, Water);
                Assert.Equal(new[] { Juice }, Positions(page).Positions.Select(p => p.Product.Barcode));
            }
            using (var page = PickingPage(document, false))
            {
                Scan(page, Juice);
                TypeQuantity(page, "3");
            }
            Assert.Equal(new[] { 2m, 3m }, PickedQuantities(document));
            Assert.Equal(new[] { "Dokument został skompletowany" }, _messages);
        }

        [Fact]
        public void An_unknown_barcode_is_reported_and_cleared()
        {
            Parametry.CompletionClearSearchedTextIfProductNotFound = true;
            var document = Picked(Order(2, 3));
            using (var page = PickingPage(document, true))
            {
                Scan(page, Sugar);
                Assert.Equal(new[] { "Nie znaleziono pozycji na dokumencie!" }, _messages);
                Assert.Equal(string.Empty, Positions(page).ReadedBarcode);
            }
            Assert.Equal(new[] { 0m, 0m }, PickedQuantities(document));
        }

        [Fact]
        public void The_completion_state_shows_what_is_picked_and_what_is_left()
        {
            bool inPercent = Parametry.CompletionCompletionInfoInPercent;
            Parametry.CompletionCompletionInfoInPercent = false;
            try
            {
                using (var page = PickingPage(Picked(Order(1, 3)), true))
                {
                    Assert.Equal("Skompletowano: 0/2", Positions(page).CompletionProcessInfo);
                    Scan(page, Water);
                    Scan(page, Juice);
                    Assert.Equal("Skompletowano: 1/2", Positions(page).CompletionProcessInfo);
                    Assert.Equal(new[] { Juice }, Positions(page).Positions.Select(p => p.Product.Barcode));
                }
            }
            finally
            {
                Parametry.CompletionCompletionInfoInPercent = inPercent;
            }
        }

        [Fact]
        public void Realising_updates_the_order_in_the_ERP_with_the_picked_quantities()
        {
            var order = Order(2, 3);
            using (var page = PickingPage(Picked(order), true))
            {
                Scan(page, Water);
                Scan(page, Juice);
                DocumentsTests.Click(page, "buttonRealiseDocument");
                DocumentsTests.Click((Control)ShownView(page), "buttonUpdateDocument");
            }
            Assert.Equal(new[] { "Dokument został zaktualizowany", "Dokument nieskompletowany. Czy chcesz odłożyć dokument?" }, _messages);
            Assert.Equal(new[] { 1m, 1m }, ErpDocument(2, d => d.Id == order.Id).Positions.Select(p => p.Quantity));
        }

        [Fact]
        public void A_picked_order_is_realised_as_a_release_in_the_ERP()
        {
            var order = Order(2, 1);
            using (var page = PickingPage(Picked(order), true))
            {
                Scan(page, Water);
                Scan(page, Water);
                Scan(page, Juice);
                var realisation = (DocumentRealisationViewModel)ShownView(page).BaseViewModel;
                realisation.DocumentType = realisation.DocumentTypes.Single(t => t.Name == "WZ");
                DocumentsTests.Click((Control)ShownView(page), "buttonRealiseDocument");
            }
            Assert.Equal("Dokument został skompletowany", _messages[0]);
            string number = _messages[1].Replace("Utworzono dokument: ", "");
            var release = ErpDocument(5, d => d.Signature == number);
            Assert.Equal(order.ContractorId, release.ContractorId);
            Assert.Equal(new[] { 2m, 1m }, release.Positions.Select(p => p.Quantity));
        }

        [Fact]
        public void A_picked_order_is_realised_as_a_transfer_to_another_warehouse_and_not_to_its_own()
        {
            var order = Order(2, 1);
            string number;
            using (var page = PickingPage(Picked(order), true))
            {
                Scan(page, Water);
                Scan(page, Water);
                Scan(page, Juice);
                var realisation = (DocumentRealisationViewModel)ShownView(page).BaseViewModel;
                realisation.DocumentType = realisation.DocumentTypes.Single(t => t.Name == "MMW");
                realisation.DestinationWarehouse = realisation.DestinationWarehouses.Single(w => w.IdTradingProgram == 1);
                DocumentsTests.Click((Control)ShownView(page), "buttonRealiseDocument");
                Assert.Contains("Magazyn docelowy musi być inny niż magazyn źródłowy.", _messages.Last());
                realisation.DestinationWarehouse = realisation.DestinationWarehouses.Single(w => w.IdTradingProgram == 2);
                DocumentsTests.Click((Control)ShownView(page), "buttonRealiseDocument");
                number = _messages.Last().Replace("Utworzono dokument: ", "");
            }
            var transfer = InsERT.Moria.Sfera.Baza.Otworz("127.0.0.1", "NexoDemo").Dokumenty.Single(d => d.NumerWewnetrzny.PelnaSygnatura == number);
            Assert.Equal(new[] { 1, 2 }, new[] { transfer.Magazyn.Id, transfer.MagazynDocelowy.Id });
            Assert.Equal(new[] { 2m, 1m }, transfer.Pozycje.Select(p => p.Ilosc));
            using (var page = new CompletionDocumentsMainPage())
            {
                FindByNumber(page, number);
                Assert.Equal(number, Listed(page).Single().Name);
            }
        }

        [Fact]
        public void The_demo_refuses_an_order_of_four_positions()
        {
            var order = Order(1, 1, 1, 1);
            using (var page = new CompletionDocumentsMainPage())
            {
                var found = FindByNumber(page, order.Signature);
                found.SelectedDocument = Listed(page).Single();
                var opened = DocumentsTests.WhenShown<DocumentCompletionMainPage>(p => p.Close());
                DocumentsTests.Click((Control)ShownView(page), "buttonSelect");
                Assert.False(opened());
            }
            Assert.Equal(new[] { "W wersji demo można kompletować dokument, który zawiera maksymalnie 3 pozycje!" }, _messages);
            var info = new ServiceInfo();
            Assert.False(new CompletionDocumentsService().CheckIfAnyCompletionDocumentExist(ref info));
        }
    }
}

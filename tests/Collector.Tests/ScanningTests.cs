using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CustomListViewPanel;
using CustomMessageBox;
using ManagerNexoOnline.ClientApp;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.ViewModels.AddingProduct;
using ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.Views;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.AddingProductQuantity;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SearchingProducts;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SelectingProducts;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Views;
using ManagerNexoOnline.ClientApp.Bussiness.Documents;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.DatabaseRepositories;
using ManagerNexoOnline.ClientApp.Data.Services.Documents;
using SubiektNexo;
using Xunit;
using Erp = TradingPrograms.Data;

namespace Collector.Tests
{
    /// <summary>
    /// Dokumenty, "Skanuj" and "Realizuj": goods scanned or searched into a local document, a new
    /// product made in the ERP, the document realised in the ERP and printed, through the modules'
    /// controllers, main pages and view models the way the buttons call them, against the real
    /// server program and the ERP stand-in.
    /// </summary>
    [Collection(RealServerFixture.Name)]
    public class ScanningTests : IDisposable
    {
        private const string Water = "5900000000015", WaterSixPack = "5900000000022", Juice = "5900000000039",
            Sugar = "5900000000046", Apples = "2000000000015";

        private readonly RealServerFixture _server;
        private readonly string _folder;
        private readonly string _applicationPath;
        private readonly bool _printing = Parametry.PrintingDocumentPossibilityAfterRealization;
        private readonly List<string> _messages = new List<string>();
        private bool _addProduct;
        private readonly EventHandler _answering;

        public ScanningTests(RealServerFixture server)
        {
            _server = server;
            _applicationPath = Program.ApplicationPath;
            _folder = Path.Combine(Path.GetTempPath(), "collector-scan-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            Program.ApplicationPath = _folder;
            Assert.True(new InitDatabase().Do());
            Program.ConnectionCE.Open();
            _server.PointCollectorAtServer();
            _server.Connect();

            // Every message box is read and answered: "Tak" to printing and, where the test says so, to
            // adding a product; else OK or "Nie".
            _answering = (s, e) =>
            {
                foreach (var box in Application.OpenForms.OfType<cMessageBox>().Where(f => f.Visible && f.Tag == null).ToList())
                {
                    box.Tag = true;
                    string text = box.Controls.OfType<Label>().Single().Text;
                    _messages.Add(text);
                    var buttons = box.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).ToList();
                    string answer = (_addProduct && text == "Dodać nowy produkt?") || text == "Wydrukować dokument?" ? "Tak" : "Nie";
                    (buttons.FirstOrDefault(b => b.Text == answer) ?? buttons.First()).PerformClick();
                }
            };
            Application.Idle += _answering;
        }

        public void Dispose()
        {
            Application.Idle -= _answering;
            _server.Disconnect();
            Parametry.PrintingDocumentPossibilityAfterRealization = _printing;
            Program.ConnectionCE.Close();
            Program.ConnectionCE = null;
            Program.ApplicationPath = _applicationPath;
            Directory.Delete(_folder, true);
        }

        /// <summary>Dokumenty with the document chosen in its list, then the list's button.</summary>
        private static void OnDocumentsList(Document document, string button, Action<AddingPositionsToDocumentMainPage> scanning = null)
        {
            using (var page = new DocumentsMainPage())
            {
                new DocumentsController(page, new DocumentsService());
                var list = (DocumentsListViewModel)DocumentsTests.ShownView(page).BaseViewModel;
                list.Document = list.Documents.Cast<Document>().Single(d => d.Id == document.Id);
                var opened = scanning == null ? null : DocumentsTests.WhenShown(scanning);
                DocumentsTests.Click(page, button);
                Assert.True(opened == null || opened());
                // The list holds the document under its local Id after a realisation, failed or not.
                Assert.Equal(document.Id, list.Documents.Cast<Document>().Single(d => d.Name == document.Name).Id);
            }
        }

        /// <summary>The search view: the way of searching chosen, the text typed, "Szukaj".</summary>
        private static void Search(Form page, SearchingProductsMehod method, string text)
        {
            var view = (SearchingProductsView)DocumentsTests.ShownView(page);
            ((ComboBox)view.Controls.Find("comboBoxSearchingMethod", true).Single()).SelectedIndex = (int)method;
            view.Controls.Find("textBoxSearchingText", true).Single().Text = text;
            DocumentsTests.Click(view, "buttonSearch");
        }

        /// <summary>The quantity view: the quantity typed, "Dodaj".</summary>
        private static void AddQuantity(Form page, string quantity)
        {
            var view = (AddingProductQuantityView)DocumentsTests.ShownView(page);
            ((AddingProductQuantityViewModel)view.BaseViewModel).QuantityToAdd = quantity;
            DocumentsTests.Click(view, "buttonAdd");
        }

        private static void Scan(Form page, string barcode, string quantity)
        {
            Search(page, SearchingProductsMehod.ByBarcode, barcode);
            AddQuantity(page, quantity);
        }

        private static List<Position> Positions(Document document)
        {
            var info = new ServiceInfo();
            return new PositionDatabaseRepository().GetAllForDocument(document.Id, ref info);
        }

        private static Erp.IUser ErpOperator()
        {
            var user = new Erp.User() { Login = "Szef", Password = "nexo123",
                SqlData = new Erp.SqlUserData() { Server = "127.0.0.1", Database = "NexoDemo", UserName = "sa", UserPassword = "" } };
            user.Id = new SubiektNexoAdapter().Users.GetAll(user).Single(p => p.Login == "Szef").Id;
            return user;
        }

        private static Erp.IDocument ErpDocument(string signature)
        {
            var erp = new SubiektNexoAdapter();
            int id = erp.Documents.GetByDateTime(2, DateTime.Today, DateTime.Today.AddDays(1), ErpOperator()).Single(d => d.Signature == signature).Id;
            return erp.Documents.GetById(2, id, ErpOperator()).Single();
        }

        [Fact]
        public void A_scanned_barcode_is_added_with_the_typed_quantity()
        {
            var document = DocumentsTests.AddLocalDocument("ZK1", "Sklep Kowalski");

            OnDocumentsList(document, "buttonScannDocument", page =>
            {
                Scan(page, Juice, "2");
                Assert.IsType<SearchingProductsView>(DocumentsTests.ShownView(page));
                page.Close();
            });

            var position = Positions(document).Single();
            Assert.Equal(Juice, position.Product.Barcode);
            Assert.Equal(2, position.Product.IdTradingProgram);
            Assert.Equal(2m, position.Quantity);
            Assert.Empty(_messages);
        }

        [Fact]
        public void A_product_searched_by_name_is_picked_from_those_found()
        {
            var document = DocumentsTests.AddLocalDocument("ZK1", "Sklep Kowalski");
            var found = new List<string>();

            OnDocumentsList(document, "buttonScannDocument", page =>
            {
                Search(page, SearchingProductsMehod.ByName, "Woda");
                var view = (SelectingProductView)DocumentsTests.ShownView(page);
                var list = (ListViewPanel)view.Controls.Find("listViewPanelProducts", true).Single();
                found.Add(((Product)list.SelectedItem).Barcode);
                Assert.Same(list.SelectedItem, ((SelectingProductsViewModel)view.BaseViewModel).SelectedProduct);
                DocumentsTests.Press(view.Controls.Find("buttonSelect", true).Single(), Keys.Down);
                found.Add(((Product)list.SelectedItem).Barcode);
                DocumentsTests.Click(view, "buttonSelect");
                AddQuantity(page, "1");
                page.Close();
            });

            Assert.Equal(new[] { Water, WaterSixPack }, found);
            Assert.Equal(WaterSixPack, Positions(document).Single().Product.Barcode);
            Assert.Empty(_messages);
        }

        [Fact]
        public void An_unknown_barcode_becomes_a_new_product_in_the_erp_and_is_added()
        {
            var document = DocumentsTests.AddLocalDocument("ZK1", "Sklep Kowalski");
            string barcode = "29" + DateTime.Now.Ticks.ToString().Substring(8), symbol = "NOWY" + barcode.Substring(8);
            string[] vatRates = null;
            _addProduct = true;

            OnDocumentsList(document, "buttonScannDocument", page =>
            {
                var adding = DocumentsTests.WhenShown<AddingNewProductMainPage>(addingPage =>
                {
                    var form = (AddingProductViewModel)DocumentsTests.ShownView(addingPage).BaseViewModel;
                    vatRates = form.VatRates.Select(v => v.Name).ToArray();
                    Assert.Equal(barcode, form.ProductBarcode);
                    form.ProductSymbol = symbol;
                    form.ProductName = "Nowy produkt";
                    form.CadastralPrice = "3";
                    DocumentsTests.Click(addingPage, "buttonNextPage");
                    var vat = (ComboBox)((Control)DocumentsTests.ShownView(addingPage)).Controls.Find("comboBoxVateRate", true).Single();
                    vat.SelectedIndex = 1;
                    DocumentsTests.Click(addingPage, "buttonAction");
                });
                Search(page, SearchingProductsMehod.ByBarcode, barcode);
                Assert.True(adding());
                Scan(page, barcode, "1");
                page.Close();
            });

            Assert.Equal(new[] { "23%", "8%", "5%", "0%" }, vatRates);
            var position = Positions(document).Single();
            Assert.Equal(symbol, position.Product.Symbol);
            Assert.Equal("Nowy produkt", position.Product.Name);
            Assert.Equal(8m, new SubiektNexoAdapter().Products.GetByBarcode(barcode, ErpOperator()).Single().VatRate.Value);
            Assert.Equal(new[] { "Dodać nowy produkt?" }, _messages);
        }

        [Fact]
        public void A_fourth_position_is_refused_in_demo()
        {
            var document = DocumentsTests.AddLocalDocument("ZK1", "Sklep Kowalski");

            OnDocumentsList(document, "buttonScannDocument", page =>
            {
                foreach (string barcode in new[] { Juice, Sugar, Apples, Juice })
                    Scan(page, barcode, "1");
                page.Close();
            });

            Assert.Equal(new[] { Juice, Sugar, Apples }, Positions(document).Select(p => p.Product.Barcode));
            Assert.Equal(new[] { "W wersji demo można dodać maksymalnie 3 pozycje do dokumentu!" }, _messages);
        }

        [Fact]
        public void A_realised_document_is_made_in_the_erp_with_its_number_shown_and_printed()
        {
            Parametry.PrintingDocumentPossibilityAfterRealization = true;
            var document = DocumentsTests.AddLocalDocument("ZK1", "Sklep Kowalski");
            OnDocumentsList(document, "buttonScannDocument", page =>
            {
                Scan(page, Juice, "2");
                Scan(page, Sugar, "1");
                page.Close();
            });

            OnDocumentsList(document, "buttonRealiseDocument");

            Assert.Equal(3, _messages.Count);
            Assert.StartsWith("Utworzono dokument: ZK ", _messages[0]);
            Assert.Equal("Wydrukować dokument?", _messages[1]);
            Assert.EndsWith("Powtórzyć wydruk?", _messages[2]);
            var made = ErpDocument(_messages[0].Substring("Utworzono dokument: ".Length));
            Assert.Equal(2, made.ContractorId);
            Assert.Equal(1, made.WarehouseId);
            Assert.Equal(new[] { "2:2", "3:1" }, made.Positions.Select(p => p.ProductId + ":" + p.Quantity.ToString("0")));
            var printed = InsERT.Moria.Sfera.Baza.Otworz("127.0.0.1", "NexoDemo").Wydruki.Last().Value;
            Assert.Equal(made.Id, ((InsERT.Moria.ModelDanych.Dokument)printed).Id);
        }

        [Fact]
        public void A_document_the_erp_refuses_shows_its_message()
        {
            Parametry.PrintingDocumentPossibilityAfterRealization = true;
            var document = DocumentsTests.AddLocalDocument("ZK1", "Sklep Kowalski");

            OnDocumentsList(document, "buttonRealiseDocument");

            Assert.StartsWith("Wystąpił błąd podczas realizacji dokumentu:", _messages.Single());
            Assert.Contains("Dokument nie zawiera pozycji.", _messages.Single());
        }
    }
}

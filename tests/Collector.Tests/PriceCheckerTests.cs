using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CustomMessageBox;
using ManagerNexoOnline.ClientApp;
using ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.Controller;
using ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.ViewModels.PriceChecker;
using ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.Views;
using ManagerNexoOnline.ClientApp.Common;
using ManagerNexoOnline.ClientApp.Data.Services.PriceChecker;
using ManagerNexoOnline.ClientApp.Printer;
using Xunit;

namespace Collector.Tests
{
    /// <summary>
    /// "Sprawdzarka cen": the price checker module asking the server program (and its ERP stand-in)
    /// and printing labels, the label printer being a TCP listener on this machine (as netcat in
    /// the README).
    /// </summary>
    [Collection(RealServerFixture.Name)]
    public class PriceCheckerTests : IDisposable
    {
        private readonly RealServerFixture _server;
        private readonly bool _allWarehouses = Parametry.PriceCheckerGetProductStateFromAllWarehouses;
        private readonly int _warehouse = Parametry.PriceCheckerDefaultWarehouseId;
        private readonly string _interface = Parametry.LabelPrinterInterface;
        private readonly string _address = Parametry.LabelPrinterAddressIP;
        private readonly int _port = Parametry.LabelPrinterPortTCP;
        private readonly string _template = Parametry.LabelPrinterTemplate;
        private readonly List<string> _messages = new List<string>();
        private readonly TcpListener _printer = new TcpListener(IPAddress.Loopback, 0);

        public PriceCheckerTests(RealServerFixture server)
        {
            _server = server;
            _server.PointCollectorAtServer();
            _server.Connect();
            _printer.Start();
            Parametry.LabelPrinterInterface = "TCP";
            Parametry.LabelPrinterAddressIP = "127.0.0.1";
            Parametry.LabelPrinterPortTCP = ((IPEndPoint)_printer.LocalEndpoint).Port;
            Parametry.LabelPrinterTemplate = "Etykieta.zpl";
            Application.Idle += AnswerMessageBoxes;
        }

        public void Dispose()
        {
            Application.Idle -= AnswerMessageBoxes;
            _printer.Stop();
            Parametry.LabelPrinterInterface = _interface;
            Parametry.LabelPrinterAddressIP = _address;
            Parametry.LabelPrinterPortTCP = _port;
            Parametry.LabelPrinterTemplate = _template;
            Parametry.PriceCheckerGetProductStateFromAllWarehouses = _allWarehouses;
            Parametry.PriceCheckerDefaultWarehouseId = _warehouse;
            _server.Disconnect();
        }

        /// <summary>
        /// Main's "Sprawdzarka cen": the module's page and controller, shown; gives the view model
        /// of the view it shows.
        /// </summary>
        private static PriceCheckerViewModel Open(PriceCheckerMainPage mainPage)
        {
            new PriceCheckerController(mainPage, new PriceCheckerService());
            mainPage.Show();
            var view = Descendants(mainPage).OfType<PriceCheckerView>().Single();
            return (PriceCheckerViewModel)view.BaseViewModel;
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child))
                    yield return descendant;
            }
        }

        /// <summary>
        /// Notes the text of each message box that shows and closes it with its first button.
        /// </summary>
        private void AnswerMessageBoxes(object sender, EventArgs e)
        {
            foreach (var box in Application.OpenForms.OfType<cMessageBox>().Where(f => f.Visible).ToList())
            {
                _messages.Add(box.Controls.OfType<Label>().First().Text);
                box.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).First().PerformClick();
            }
        }

        /// <summary>
        /// What one connection to the printer brings, read to its end.
        /// </summary>
        private Task<string> ReceiveAtPrinter()
        {
            return Task.Run(() =>
            {
                using (var client = _printer.AcceptTcpClient())
                using (var stream = client.GetStream())
                using (var bytes = new MemoryStream())
                {
                    stream.CopyTo(bytes);
                    return Encoding.GetEncoding(1250).GetString(bytes.ToArray());
                }
            });
        }

        private static string Read(Task<string> received)
        {
            Assert.True(received.Wait(TimeSpan.FromSeconds(10)), "nothing reached the printer");
            return received.Result;
        }

        [Fact]
        public void A_scanned_barcode_shows_the_product_with_the_stock_of_one_warehouse_or_of_all()
        {
            Parametry.PriceCheckerGetProductStateFromAllWarehouses = false;
            Parametry.PriceCheckerDefaultWarehouseId = 2;
            using (var mainPage = new PriceCheckerMainPage())
            {
                var viewModel = Open(mainPage);
                viewModel.BarcodeReaded("5900000000039");

                Assert.Empty(_messages);
                Assert.True(viewModel.TextVisible);
                Assert.Equal("Sok jabłkowy 1 l", viewModel.Product.Name);
                Assert.Equal("SOK1L", viewModel.Product.Symbol);
                Assert.Equal("5900000000039", viewModel.Product.Barcode);
                Assert.Equal(4.99m.ToString("0.00"), viewModel.PriceNetto);
                Assert.Equal(5.24m.ToString("0.00"), viewModel.PriceBrutto);
                Assert.Equal(12m, viewModel.Product.WarehouseState);
                Assert.Equal(string.Empty, viewModel.SearchedText);
                var printButton = Descendants(mainPage).Single(c => c.Name == "buttonPrintLabel");
                Assert.True(printButton.Visible);
            }

            Parametry.PriceCheckerGetProductStateFromAllWarehouses = true;
            using (var mainPage = new PriceCheckerMainPage())
            {
                var viewModel = Open(mainPage);
                viewModel.BarcodeReaded("5900000000039");

                Assert.Equal("SOK1L", viewModel.Product.Symbol);
                Assert.Equal(132m, viewModel.Product.WarehouseState);
            }
        }

        [Fact]
        public void An_unknown_barcode_clears_the_view_and_says_so()
        {
            using (var mainPage = new PriceCheckerMainPage())
            {
                var viewModel = Open(mainPage);
                viewModel.BarcodeReaded("5900000000039");
                viewModel.BarcodeReaded("5909999999999");

                Assert.Equal(new[] { "Nie znaleziono produktu!" }, _messages);
                Assert.False(viewModel.TextVisible);
                Assert.Equal(string.Empty, viewModel.Product.Name);
            }
        }

        [Fact]
        public void A_printed_label_reaches_the_printer_filled_in_the_template_layout()
        {
            var received = ReceiveAtPrinter();
            using (var mainPage = new PriceCheckerMainPage())
            {
                var viewModel = Open(mainPage);
                viewModel.BarcodeReaded("5900000000039");
                viewModel.Execute(viewModel.PrintLabelCommand);
            }

            string label = Read(received);
            Assert.StartsWith("^XA\r\n", label);
            Assert.Contains("^FO20,15^A0N,28,28^FDSok jabłkowy 1 l^FS\r\n", label);
            Assert.Contains("^FDSymbol: SOK1L^FS", label);
            Assert.Contains("^FD" + 5.24m.ToString("0.00") + " zł/szt^FS", label);
            Assert.Contains("^FDNetto: " + 4.99m.ToString("0.00") + " zł^FS", label);
            Assert.Contains("^BEN,70,Y,N^FD5900000000039^FS", label);
            Assert.EndsWith("^XZ\r\n", label);
            Assert.DoesNotContain("[", label);
            Assert.Equal(new[] { "Wysłano dane do urządzenia" }, _messages);
        }

        [Fact]
        public void A_printer_that_is_not_listening_is_shown_as_an_error()
        {
            _printer.Stop();
            using (var mainPage = new PriceCheckerMainPage())
            {
                var viewModel = Open(mainPage);
                viewModel.BarcodeReaded("5900000000039");
                viewModel.Execute(viewModel.PrintLabelCommand);
            }

            Assert.Single(_messages);
            Assert.StartsWith("Wystąpił błąd podczas wydruku etykiety: \r\n", _messages[0]);
            Assert.True(_messages[0].Length > "Wystąpił błąd podczas wydruku etykiety: \r\n".Length);
        }

        [Fact]
        public void A_font_from_the_fonts_folder_is_sent_to_the_printer_as_it_is_stored()
        {
            var received = ReceiveAtPrinter();
            string font = new PrinterFonts().Get().Single();

            var installer = new PrinterFontsInstaller();
            installer.Install(font);

            Assert.False(installer.IsError, installer.Error);
            string file = new FullPath().Get(Parametry.LabelPrinterFontsCatalog, font);
            Assert.Equal(File.ReadAllText(file, Encoding.GetEncoding(1250)), Read(received));
        }
    }
}

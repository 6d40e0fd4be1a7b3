extern alias ServerProgram;

using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ComboBox = System.Windows.Forms.ComboBox;
using ManagerNexoOnline.ClientApp;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.DataFromServer;
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.Okna;
using Xunit;

namespace Collector.Tests
{
    [Collection(RealServerFixture.Name)]
    public class ServerConnectionTests
    {
        private readonly RealServerFixture _server;

        public ServerConnectionTests(RealServerFixture server)
        {
            _server = server;
            _server.PointCollectorAtServer();
        }

        static void WaitFor(Func<bool> condition, string what)
        {
            var deadline = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < deadline, what);
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void Collector_connects_and_identifies_with_the_ERP_operator()
        {
            try
            {
                _server.Connect();

                Assert.Empty(_server.Messages);
                Assert.True(ServerConnection.GetInstance().IsConnected());
                Assert.Equal(new[] { true }, _server.ServerIconChanges.ToArray());
                WaitFor(() => _server.ServerConnectedDevices == 1, "the server holds no identified device");
            }
            finally
            {
                _server.Disconnect();
            }
        }

        [Fact]
        public void A_wrong_password_is_refused_and_leaves_the_collector_disconnected()
        {
            Parametry.SubiektUserPassword = "nexo124";
            try
            {
                _server.Connect();

                Assert.Equal(new[] { Message.IdentificationError }, _server.Messages.ToArray());
                Assert.False(ServerConnection.GetInstance().IsConnected());
                Assert.DoesNotContain(true, _server.ServerIconChanges);
                Assert.False(_server.ServerIconConnected);
                Thread.Sleep(500);
                Assert.Equal(0, _server.ServerConnectedDevices);
            }
            finally
            {
                _server.Disconnect();
            }
        }

        [Fact]
        public void No_server_listening_is_reported_as_a_failed_connection()
        {
            Parametry.Port = RealServerFixture.FreePort();

            _server.Connect();

            Assert.Equal(new[] { Message.ErrorOccuredWhileConnectingToServer }, _server.Messages.ToArray());
            Assert.False(ServerConnection.GetInstance().IsConnected());
            Assert.DoesNotContain(true, _server.ServerIconChanges);
        }

        [Fact]
        public void A_server_that_does_not_answer_ends_the_wait_after_the_set_timeout()
        {
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            Parametry.Port = ((IPEndPoint)silent.LocalEndpoint).Port;
            Parametry.ResponseFromServerTimeout = 1;
            var greeter = new Thread(() =>
            {
                using (var client = silent.AcceptTcpClient())
                {
                    client.GetStream().Write(Encoding.ASCII.GetBytes("MGT Online;1.0".PadRight(64)), 0, 64);
                    Thread.Sleep(15000);
                }
            }) { IsBackground = true };
            greeter.Start();
            try
            {
                var started = DateTime.Now;
                _server.Connect();

                Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(10), "the collector waited past its timeout");
                Assert.Contains(Message.IdentificationError, _server.Messages.ToArray());
                Assert.False(ServerConnection.GetInstance().IsConnected());
                Assert.False(_server.ServerIconConnected);
            }
            finally
            {
                silent.Stop();
            }
        }

        [Fact]
        public void Konfiguracja_offers_the_servers_warehouses_as_default_warehouses()
        {
            try
            {
                _server.Connect();
                Assert.True(ServerConnection.GetInstance().IsConnected());

                using (var konfiguracja = new Konfiguracja())
                {
                    konfiguracja.Show();
                    foreach (string name in new[] { "comboBoxDocumentsDefaultWarehouse", "comboBoxPriceCheckerDefaultWarehouse" })
                    {
                        var combo = (ComboBox)typeof(Konfiguracja).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(konfiguracja);
                        var warehouses = ((System.Collections.Generic.List<Warehouse>)combo.DataSource).Select(w => w.IdTradingProgram + " " + w.Name);
                        Assert.Equal(new[] { "1 Magazyn główny", "2 Magazyn sklep" }, warehouses);
                    }
                    konfiguracja.Close();
                }
            }
            finally
            {
                _server.Disconnect();
            }
        }

        [Fact]
        public void Exit_tells_the_server_and_the_server_drops_the_device()
        {
            _server.Connect();
            WaitFor(() => _server.ServerConnectedDevices == 1, "the server holds no identified device");

            ServerConnection.GetInstance().CloseConnection();

            Assert.False(ServerConnection.GetInstance().IsConnected());
            Assert.False(_server.ServerIconConnected);
            WaitFor(() => _server.ServerConnectedDevices == 0, "the server still holds the device");
        }
    
        [Fact]
        public void A_new_products_price_reaches_the_ERP_as_written_on_the_collector()
        {
            try
            {
                _server.Connect();
                var product = new Product { Barcode = "5901234000999", Symbol = "CENA-TEST", Name = "Towar z ceną 12,50", CadastralPrice = 12.5m };
                product.AssortmentGroup.IdTradingProgram = 1;
                product.VatRate.IdTradingProgram = new Guid("0b6c4d35-2f1e-4a8b-8c7d-6e5f4a3b2c1d");
                var info = new ServiceInfo();

                new AddProduct().Add(product, ref info);

                Assert.False(info.IsError, info.Error);
                var user = new TradingPrograms.Data.User
                {
                    Login = "Szef",
                    Password = "nexo123",
                    SqlData = new TradingPrograms.Data.SqlUserData { Server = "127.0.0.1", Database = "NexoDemo" }
                };
                var saved = new ServerProgram::ManagerNexoOnline.ClientApp.Nexo.Products().GetByBarcode("5901234000999", user).Single();
                Assert.Equal(12.5m, saved.CadastralPrice);
            }
            finally
            {
                _server.Disconnect();
            }
        }
    }
}

using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ManagerNexoOnline.ClientApp;
using ManagerNexoOnline.ClientApp.Configuration;
using ManagerNexoOnline.Common;
using Xunit;

namespace Server.Tests
{
    /// <summary>
    /// The server program's answers to a collector: a TCP client on 127.0.0.1 sends what the collector sends
    /// to the server that ApplicationController starts, working on the ERP stand-in's database NexoDemo.
    /// </summary>
    public class RequestsTests : IClassFixture<RequestsTests.RunningServer>
    {
        public class RunningServer : IDisposable
        {
            public readonly int Port;

            public RunningServer()
            {
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                ParametersContainer.Instance.ServerIP = "127.0.0.1";
                ParametersContainer.Instance.ServerPort = Port;
                ParametersContainer.Instance.UseAnyAdapter = false;
                ApplicationController.GetInstance().SaveParameters();
                ApplicationController.GetInstance().StartServer();
            }

            public void Dispose()
            {
                ApplicationController.GetInstance().StopServer();
            }
        }

        private readonly int _port;

        public RequestsTests(RunningServer server)
        {
            _port = server.Port;
            ParametersContainer.Instance.UseDefaultIdentificationDataToRunSubiektInstance = false;
        }

        /// <summary>A collector's connection: the greeting is read first, then one reply for each request.</summary>
        private class Collector : IDisposable
        {
            public readonly TcpClient Client;

            public Collector(int port)
            {
                var deadline = DateTime.Now.AddSeconds(10);
                while (true)
                {
                    try
                    {
                        Client = new TcpClient();
                        Client.Connect(IPAddress.Loopback, port);
                        break;
                    }
                    catch (SocketException)
                    {
                        if (DateTime.Now > deadline) throw;
                        Thread.Sleep(100);
                    }
                }
                Client.GetStream().ReadTimeout = 15000;
                MessageProtocolTests.ReadExactly(Client.GetStream(), 64);
            }

            public KomunikatClass Ask(Komenda command, Action<KomunikatClass> fill = null, DataTable rows = null)
            {
                var request = new KomunikatClass(RodzajTabeli.Pusta);
                if (rows != null)
                {
                    foreach (DataColumn column in rows.Columns)
                        request.Tabela.Columns.Add(column.ColumnName, column.DataType);
                    foreach (DataRow row in rows.Rows)
                        request.Tabela.Rows.Add(row.ItemArray);
                }
                request.KomunikatKomenda = command;
                request.KomunikatTyp = RodzajKomunikatu.question;
                request.KomunikatWymagaOdpowiedzi = Odpowiedz.TAK;
                fill?.Invoke(request);
                request.Send(Client);
                return MessageProtocolTests.Read(Client.GetStream());
            }

            public KomunikatClass Identify(string password = "nexo123", string database = "NexoDemo")
            {
                return Ask(Komenda.MakeIdentification, k =>
                {
                    k.Pole01 = "127.0.0.1"; k.Pole02 = "SN-1"; k.Pole03 = "PC";
                    k.Pole04 = database; k.Pole05 = "127.0.0.1"; k.Pole06 = "sa"; k.Pole07 = "";
                    k.Pole08 = "Szef"; k.Pole09 = password; k.ValueBool = false;
                });
            }

            public void Dispose()
            {
                Client.Close();
            }
        }

        private Collector Identified()
        {
            var collector = new Collector(_port);
            Assert.Equal("Success", collector.Identify().Pole01);
            return collector;
        }

        /// <summary>The collector's position table: ZK lines, or the picked quantities of an order.</summary>
        private static DataTable Lines(params object[][] lines)
        {
            var table = new DataTable("Komunikat");
            table.Columns.Add("PositionSubiektId", typeof(int));
            table.Columns.Add("ProductSubiektId", typeof(int));
            table.Columns.Add("ilosc", typeof(decimal));
            table.Columns.Add("CenaNetto", typeof(decimal));
            table.Columns.Add("Rabat", typeof(int));
            foreach (var line in lines)
                table.Rows.Add(line);
            return table;
        }

        private static void WaitUntil(Func<bool> condition)
        {
            var deadline = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < deadline, "timed out");
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void IdentificationRegistersTheDeviceUntilItDisconnects()
        {
            var controller = ApplicationController.GetInstance();
            using (var collector = new Collector(_port))
            {
                var refused = collector.Identify("zle");
                Assert.Equal(Komenda.MakeIdentification, refused.KomunikatKomenda);
                Assert.Equal("Error", refused.Pole01);
                Assert.Equal(0, controller.GetConnectedDevicesQuantity());

                var accepted = collector.Identify();
                Assert.Equal(Komenda.MakeIdentification, accepted.KomunikatKomenda);
                Assert.Equal("Success", accepted.Pole01);
                var device = ConnectedDevice();
                Assert.Equal("Szef", device.User.Login);
                Assert.Equal("SN-1", device.DeviceProperties.DeviceSerialNumber);
                Assert.Equal("127.0.0.1", device.IpAddress);

                // The collector's Disconnect is not answered: the connection ends.
                var bye = new KomunikatClass(RodzajTabeli.Pusta) { KomunikatKomenda = Komenda.Disconnect };
                bye.Send(collector.Client);
                Assert.Equal(0, collector.Client.GetStream().Read(new byte[1], 0, 1));
                WaitUntil(() => controller.GetConnectedDevicesQuantity() == 0);
            }

            // A device whose connection drops leaves the list as well.
            using (var collector = Identified())
            {
                Assert.Equal(1, controller.GetConnectedDevicesQuantity());
            }
            WaitUntil(() => controller.GetConnectedDevicesQuantity() == 0);
        }

        [Fact]
        public void ServerOwnIdentificationDataIsUsedWhenSetSo()
        {
            var parameters = ParametersContainer.Instance;
            parameters.SqlServer = "127.0.0.1";
            parameters.SqlDatabase = "NexoDemo";
            parameters.SubiektUserName = "Szef";
            parameters.SubiektUserPasswordNotCrypted = "nexo123";
            parameters.UseDefaultIdentificationDataToRunSubiektInstance = true;
            try
            {
                using (var collector = new Collector(_port))
                {
                    Assert.Equal("Success", collector.Identify("zle", "Inna").Pole01);
                }
            }
            finally
            {
                parameters.UseDefaultIdentificationDataToRunSubiektInstance = false;
                parameters.SqlServer = parameters.SqlDatabase = parameters.SubiektUserName = parameters.SubiektUserPasswordNotCrypted = string.Empty;
            }
        }

        private static ConnectedCollector ConnectedDevice()
        {
            return ManagerNexoOnline.DevicesManagement.ConnectedCollectors.GetInstance().GetAll().Single();
        }

        [Fact]
        public void ListsWarehousesGroupsDocumentTypesContractorsAndVatRates()
        {
            using (var collector = Identified())
            {
                var warehouses = collector.Ask(Komenda.GetAllWarehouses);
                Assert.Equal(Komenda.GetAllWarehouses, warehouses.KomunikatKomenda);
                Assert.Equal(new[] { "1:Magazyn główny", "2:Magazyn sklep" }, warehouses.Tabela.Rows.Cast<DataRow>().Select(r => r["Id"] + ":" + r["Nazwa"]));

                var groups = collector.Ask(Komenda.GetAllAssortmentsGroups);
                Assert.Equal(Komenda.GetAllAssortmentsGroups, groups.KomunikatKomenda);
                Assert.Contains(groups.Tabela.Rows.Cast<DataRow>(), r => (int)r["Id"] == 2 && (string)r["Nazwa"] == "Napoje");

                var types = collector.Ask(Komenda.GetAllDocumentsTypes);
                Assert.Equal(Komenda.GetAllDocumentsTypes, types.KomunikatKomenda);
                Assert.Contains(types.Tabela.Rows.Cast<DataRow>(), r => (string)r["Nazwa"] == "ZK");

                var contractors = collector.Ask(Komenda.GetContractorsByName, k => k.ValueString = "hurt");
                Assert.Equal(Komenda.GetContractorsByName, contractors.KomunikatKomenda);
                var contractor = contractors.Tabela.Rows.Cast<DataRow>().Single();
                Assert.Equal(3, contractor["Id"]);
                Assert.Equal("HURTPOL", contractor["Symbol"]);

                var vats = collector.Ask(Komenda.GetAllVatsRates);
                Assert.Equal(Komenda.GetAllVatsRates, vats.KomunikatKomenda);
                var vat = vats.Tabela.Rows.Cast<DataRow>().Single(r => (string)r["Nazwa"] == "8%");
                Assert.Equal(new Guid("1c7d5e46-3a2f-4b9c-9d8e-7f6a5b4c3d2e"), vat["Id"]);
                Assert.Equal(8m, vat["Stawka"]);
            }
        }

        [Fact]
        public void FindsProductsByBarcodeSymbolAndNameInOneWarehouseOrAll()
        {
            using (var collector = Identified())
            {
                // As the collector asks: the barcode search says in Pole02 whether all warehouses count,
                // the other two send only the warehouse, -1 for all.
                var inShop = collector.Ask(Komenda.GetProductsByBarcode, k => { k.ValueString = "5900000000039"; k.Pole01 = "2"; k.Pole02 = "False"; });
                Assert.Equal(Komenda.GetProductsByBarcode, inShop.KomunikatKomenda);
                var juice = inShop.Tabela.Rows.Cast<DataRow>().Single();
                Assert.Equal("SOK1L", juice["Symbol"]);
                Assert.Equal(12m, juice["StanMagazynu"]);
                var everywhere = collector.Ask(Komenda.GetProductsByBarcode, k => { k.ValueString = "5900000000039"; k.Pole01 = "-1"; k.Pole02 = "True"; });
                Assert.Equal(132m, everywhere.Tabela.Rows[0]["StanMagazynu"]);

                var bySymbol = collector.Ask(Komenda.GetProductsBySymbol, k => { k.ValueString = "CUKIER1"; k.Pole01 = "1"; });
                Assert.Equal(Komenda.GetProductsBySymbol, bySymbol.KomunikatKomenda);
                Assert.Equal(500m, bySymbol.Tabela.Rows.Cast<DataRow>().Single()["StanMagazynu"]);
                bySymbol = collector.Ask(Komenda.GetProductsBySymbol, k => { k.ValueString = "CUKIER1"; k.Pole01 = "-1"; });
                Assert.Equal(540m, bySymbol.Tabela.Rows.Cast<DataRow>().Single()["StanMagazynu"]);

                var byName = collector.Ask(Komenda.GetProductsByName, k => { k.ValueString = "Jabłka"; k.Pole01 = "2"; });
                Assert.Equal(Komenda.GetProductsByName, byName.KomunikatKomenda);
                var apples = byName.Tabela.Rows.Cast<DataRow>().Single();
                Assert.Equal("2000000000015", apples["KodKreskowy"]);
                Assert.Equal(0m, apples["StanMagazynu"]);
                byName = collector.Ask(Komenda.GetProductsByName, k => { k.ValueString = "Jabłka"; k.Pole01 = "-1"; });
                Assert.Equal(300m, byName.Tabela.Rows[0]["StanMagazynu"]);
            }
        }

        [Fact]
        public void AddedProductIsFoundByItsBarcode()
        {
            using (var collector = Identified())
            {
                var added = collector.Ask(Komenda.AddNewProduct, k =>
                {
                    k.Pole01 = "5900000000077"; k.Pole02 = "RYZ1"; k.Pole03 = "Ryż biały 1 kg"; k.Pole04 = "3";
                    k.Pole06 = "3"; k.Pole07 = "1c7d5e46-3a2f-4b9c-9d8e-7f6a5b4c3d2e"; k.Pole08 = "01.12.10.0";
                });
                Assert.Equal(Komenda.AddNewProduct, added.KomunikatKomenda);
                Assert.Equal(1, added.ValueInt);

                var found = collector.Ask(Komenda.GetProductsByBarcode, k => { k.ValueString = "5900000000077"; k.Pole01 = "1"; k.Pole02 = "False"; });
                var rice = found.Tabela.Rows.Cast<DataRow>().Single();
                Assert.Equal("RYZ1", rice["Symbol"]);
                Assert.Equal(8m, rice["Vat"]);
            }
        }

        [Fact]
        public void OrderIsAddedFoundReadRealisedUpdatedAndPrinted()
        {
            using (var collector = Identified())
            {
                var added = collector.Ask(Komenda.AddDocument, k =>
                {
                    k.Pole01 = "1"; k.Pole02 = "2"; k.Pole03 = "0"; k.Pole04 = "2"; k.Pole05 = "ZAM/7"; k.Pole06 = "Uwagi"; k.Pole10 = "Z kolektora";
                }, Lines(new object[] { 0, 1, 10m, 1.99m, 0 }, new object[] { 0, 3, 4m, 3.99m, 0 }));
                Assert.Equal(Komenda.AddDocument, added.KomunikatKomenda);
                Assert.Equal("1", added.Pole08);
                int orderId = int.Parse(added.Pole09);
                string signature = added.Pole10;

                var byDate = collector.Ask(Komenda.GetDocumentsInfo, k => { k.Pole01 = "1"; k.Pole02 = DateTime.Today.ToString("yyyy-MM-dd"); k.Pole03 = "2"; k.ValueString = ""; });
                Assert.Equal(Komenda.GetDocumentsInfo, byDate.KomunikatKomenda);
                var info = byDate.Tabela.Rows.Cast<DataRow>().Single(r => (int)r["DokumentId"] == orderId);
                Assert.Equal(signature, info["NumerPelny"]);
                Assert.Equal(2, info["TypDokumentu"]);
                var byNumber = collector.Ask(Komenda.GetDocumentsInfo, k => { k.Pole01 = "1"; k.Pole02 = DateTime.Today.ToString("yyyy-MM-dd"); k.Pole03 = "0"; k.Pole04 = "1"; k.ValueString = signature; });
                Assert.Equal(orderId, byNumber.Tabela.Rows.Cast<DataRow>().Single()["DokumentId"]);

                var order = collector.Ask(Komenda.GetDocumentsById, k => { k.ValueInt = orderId; k.Pole01 = "2"; k.Pole10 = "1"; });
                Assert.Equal(Komenda.GetDocumentsById, order.KomunikatKomenda);
                Assert.Equal("KOWALSKI", order.Pole01);
                Assert.Equal(orderId, order.ValueInt);
                var lines = order.Tabela.Rows.Cast<DataRow>().ToList();
                Assert.Equal(new[] { "WODA05", "CUKIER1" }, lines.Select(r => (string)r["TowarSymbol"]));
                Assert.Equal(new[] { 10m, 4m }, lines.Select(r => (decimal)r["Ilosc"]));

                // Picked: 6 of the water and 4 of the sugar; the order is updated, then released as a WZ.
                var picked = Lines(new object[] { lines[0]["Id"], lines[0]["ProduktId"], 6m, 1.99m, 0 }, new object[] { lines[1]["Id"], lines[1]["ProduktId"], 4m, 3.99m, 0 });
                var updated = collector.Ask(Komenda.UpdateCompletedOrder, k => { k.Pole04 = "2"; k.Pole05 = orderId.ToString(); }, picked);
                Assert.Equal(Komenda.UpdateCompletedOrder, updated.KomunikatKomenda);
                Assert.Equal("1", updated.Pole08);
                order = collector.Ask(Komenda.GetDocumentsById, k => { k.ValueInt = orderId; k.Pole01 = "2"; k.Pole10 = "1"; });
                Assert.Equal(new[] { 6m, 4m }, order.Tabela.Rows.Cast<DataRow>().Select(r => (decimal)r["Ilosc"]));

                var released = collector.Ask(Komenda.RealiseCompletedOrder, k => { k.Pole04 = "2"; k.Pole05 = orderId.ToString(); k.Pole06 = "5"; }, picked);
                Assert.Equal(Komenda.RealiseCompletedOrder, released.KomunikatKomenda);
                Assert.Equal("1", released.Pole08);
                var release = collector.Ask(Komenda.GetDocumentsById, k => { k.ValueInt = int.Parse(released.Pole09); k.Pole01 = "5"; k.Pole10 = "1"; });
                Assert.Equal(released.Pole10, release.ValueString);
                Assert.Equal("KOWALSKI", release.Pole01);
                Assert.Equal(new[] { 6m, 4m }, release.Tabela.Rows.Cast<DataRow>().Select(r => (decimal)r["Ilosc"]));

                var printed = collector.Ask(Komenda.PrintDocument, k => { k.ValueString = orderId.ToString(); k.Pole04 = "2"; });
                Assert.Equal(Komenda.PrintDocument, printed.KomunikatKomenda);
                Assert.Equal("Informacja", printed.Pole01);
                Assert.Equal(orderId, ((InsERT.Moria.ModelDanych.Dokument)InsERT.Moria.Sfera.Baza.Otworz("127.0.0.1", "NexoDemo").Wydruki.Last().Value).Id);
            }
        }

        [Fact]
        public void RequestBeforeIdentificationGetsTheEmptyReply()
        {
            using (var collector = new Collector(_port))
            {
                var reply = collector.Ask(Komenda.GetAllWarehouses);
                Assert.Equal(Komenda.empty, reply.KomunikatKomenda);
                Assert.Empty(reply.Tabela.Rows);
                Assert.Equal(0, reply.Tabela.Columns.Count);
            }
        }

        [Fact]
        public void UnknownProductAndRefusedDocumentAreAnsweredAsSuch()
        {
            using (var collector = Identified())
            {
                var none = collector.Ask(Komenda.GetProductsByBarcode, k => { k.ValueString = "1234567890128"; k.Pole01 = "1"; k.Pole02 = "False"; });
                Assert.Equal(Komenda.GetProductsByBarcode, none.KomunikatKomenda);
                Assert.Equal(0, none.Tabela.Rows.Count);

                var refused = collector.Ask(Komenda.AddDocument, k => { k.Pole01 = "99"; k.Pole02 = "2"; k.Pole04 = "2"; },
                    Lines(new object[] { 0, 1, 1m, 1.99m, 0 }));
                Assert.Equal(Komenda.AddDocument, refused.KomunikatKomenda);
                Assert.Equal("0", refused.Pole08);
                Assert.Contains("magazynu", refused.Pole10);
            }
        }

        [Fact]
        public void CommandAndErrorLinesAreWrittenOnlyWhileTheirEventLogFlagsAreSet()
        {
            bool logCommands = ParametersContainer.Instance.LogCommands, logErrors = ParametersContainer.Instance.LogErrors;
            var logs = new ManagerNexoOnline.ClientApp.ViewModels.ServerLogsViewModel();
            try
            {
                using (var collector = Identified())
                {
                    // The same refused document, first with "Polecenia urządzeń" and "Błędy" off, then on.
                    foreach (bool logged in new[] { false, true })
                    {
                        ParametersContainer.Instance.LogCommands = logged;
                        ParametersContainer.Instance.LogErrors = logged;
                        collector.Ask(Komenda.AddDocument, k => { k.Pole01 = "99"; k.Pole02 = "2"; k.Pole04 = "2"; },
                            Lines(new object[] { 0, 1, 1m, 1.99m, 0 }));
                    }
                }
                ServerProgramTests.WaitForLine(logs, "Wysłano odpowiedź: AddDocument");
                Assert.Single(logs.Lines, l => l.Contains("Odebrano polecenie: AddDocument"));
                Assert.Single(logs.Lines, l => l.Contains("Wysłano odpowiedź: AddDocument"));
                Assert.Single(logs.Lines, l => l.Contains(" Error Błąd podczas zapisu"));
            }
            finally
            {
                logs.Dispose();
                ParametersContainer.Instance.LogCommands = logCommands;
                ParametersContainer.Instance.LogErrors = logErrors;
            }
        }
    }
}

using System;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ManagerNexoOnline.Common;
using ManagerNexoOnline.DevicesManagement;
using ManagerNexoOnline.Network;
using Xunit;

namespace Server.Tests
{
    public class MessageProtocolTests
    {
        [Fact]
        public void MessageSentOverTcpIsReadBackWithCommandFieldsAndRowsAndASendOnAClosedConnectionFails()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (var client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                using (var accepted = listener.AcceptTcpClient())
                {
                    var sent = new KomunikatClass(RodzajTabeli.Towar);
                    sent.KomunikatKomenda = Komenda.GetProductsByBarcode;
                    sent.KomunikatTyp = RodzajKomunikatu.answer;
                    sent.ValueInt = 7;
                    sent.Pole03 = "abc";
                    sent.Tabela.Rows.Add(1, "SYM", "Nazwa", "", "5900000000001", "", 12.30m, 10m, 4m, "", "", "", "", "", "szt", 23m, 0m, "PLN", 0m);
                    sent.Send(client);

                    KomunikatClass read = Read(accepted.GetStream());
                    Assert.Equal(Komenda.GetProductsByBarcode, read.KomunikatKomenda);
                    Assert.Equal(RodzajKomunikatu.answer, read.KomunikatTyp);
                    Assert.Equal(7, read.ValueInt);
                    Assert.Equal("abc", read.Pole03);
                    Assert.Single(read.Tabela.Rows);
                    Assert.Equal("5900000000001", read.Tabela.Rows[0]["KodKreskowy"]);
                    Assert.Equal(12.30m, read.Tabela.Rows[0]["CenaBrutto"]);

                    // A send on a closed connection reaches the caller, which reports it.
                    client.Close();
                    Assert.ThrowsAny<Exception>(() => sent.Send(client));
                }
            }
            listener.Stop();
        }

        internal static KomunikatClass Read(Stream stream)
        {
            byte[] prefix = ReadExactly(stream, 10);
            int length = int.Parse(Encoding.ASCII.GetString(prefix));
            var komunikat = new KomunikatClass(RodzajTabeli.Pusta);
            komunikat.Tabela.ReadXml(new MemoryStream(ReadExactly(stream, length - 10)));
            return komunikat;
        }

        internal static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0) throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }
    }

    public class CollectorsServerTests : IDisposable, IClassFixture<CollectorsServerTests.OneController>
    {
        // One NetworkController a process, as the program has (004's ApplicationController may have made it
        // already); two would each greet and read every client. The recorder goes first in the observer list
        // so that no other observer's failure hides an event from it.
        public class OneController : IDisposable
        {
            private readonly bool _own;

            public OneController()
            {
                _controller = NetworkObservers.GetInstance().GetAll().OfType<NetworkController>().FirstOrDefault();
                _own = _controller == null;
                if (_own) _controller = new NetworkController();
                NetworkObservers.GetInstance().GetAll().Insert(0, _recorder);
            }

            public void Dispose()
            {
                NetworkObservers.GetInstance().RemoveObserver(_recorder);
                if (_own) NetworkObservers.GetInstance().RemoveObserver(_controller);
            }
        }

        private static readonly Recorder _recorder = new Recorder();
        private static NetworkController _controller;
        private readonly int _port = FreePort();

        public void Dispose()
        {
            _controller.StopServer();
            _recorder.Clear();
        }

        [Fact]
        public void ServerGreetsClientHandsOnItsCommandAndReportsItsDisconnection()
        {
            Start("");
            using (var client = new TcpClient("127.0.0.1", _port))
            {
                var stream = client.GetStream();
                string greeting = Encoding.ASCII.GetString(MessageProtocolTests.ReadExactly(stream, 64));
                Assert.StartsWith("MGT Online;", greeting);

                var komunikat = new KomunikatClass(RodzajTabeli.Pusta);
                komunikat.KomunikatKomenda = Komenda.GetAllWarehouses;
                komunikat.Pole01 = "x";
                komunikat.Send(client);

                var received = (ReceivedData)_recorder.Wait(NetworkInfo.ClientSendCommand);
                Assert.Equal(Komenda.GetAllWarehouses, received.Komunikat.KomunikatKomenda);
                Assert.Equal("x", received.Komunikat.Pole01);
            }
            Assert.IsType<HandleClient>(_recorder.Wait(NetworkInfo.ClientDisconnected));
        }

        [Fact]
        public void MessagesArrivingInPiecesOrTogetherAreReadApart()
        {
            Start("");
            using (var client = new TcpClient("127.0.0.1", _port))
            {
                client.GetStream().ReadTimeout = 5000;
                MessageProtocolTests.ReadExactly(client.GetStream(), 64);
                var komunikat = new KomunikatClass(RodzajTabeli.Pusta);
                komunikat.KomunikatKomenda = Komenda.GetAllVatsRates;
                byte[] bytes = Frame(komunikat);
                client.Client.Send(bytes, 0, 4, SocketFlags.None);
                Thread.Sleep(200);
                client.Client.Send(bytes, 4, 106, SocketFlags.None);
                Thread.Sleep(200);
                client.Client.Send(bytes, 110, bytes.Length - 110, SocketFlags.None);

                var received = (ReceivedData)_recorder.Wait(NetworkInfo.ClientSendCommand);
                Assert.Equal(Komenda.GetAllVatsRates, received.Komunikat.KomunikatKomenda);

                // Two messages in one send are handed on one after the other.
                komunikat.KomunikatKomenda = Komenda.GetAllWarehouses;
                client.Client.Send(bytes.Concat(Frame(komunikat)).ToArray());
                received = (ReceivedData)_recorder.Wait(NetworkInfo.ClientSendCommand);
                Assert.Equal(Komenda.GetAllVatsRates, received.Komunikat.KomunikatKomenda);
                received = (ReceivedData)_recorder.Wait(NetworkInfo.ClientSendCommand);
                Assert.Equal(Komenda.GetAllWarehouses, received.Komunikat.KomunikatKomenda);
            }
        }

        [Fact]
        public void BannedClientIsNotHandedOn()
        {
            Start("10.1.2.3;127.0.0.1");
            using (var client = new TcpClient("127.0.0.1", _port))
            {
                Thread.Sleep(500);
                Assert.False(_recorder.Has(NetworkInfo.ClientConnected));
            }
        }

        [Fact]
        public void StoppingTheServerStopsItsClients()
        {
            Start("");
            using (var client = new TcpClient("127.0.0.1", _port))
            {
                var stream = client.GetStream();
                MessageProtocolTests.ReadExactly(stream, 64);
                _recorder.Wait(NetworkInfo.ClientConnected);

                _controller.StopServer();

                stream.ReadTimeout = 5000;
                Assert.Equal(0, stream.Read(new byte[1], 0, 1));
                Assert.False(_controller.IsServerRunning());
            }
        }

        private void Start(string bannedIps)
        {
            _controller.SetParameters(new TestNetworkParameters { ServerIP = "127.0.0.1", ServerPort = _port, ServerTimeout = 5, TabelaBannedIP = bannedIps });
            _controller.StartServer();
            _recorder.Wait(NetworkInfo.ServerStartedSuccesfull);
        }

        private static byte[] Frame(KomunikatClass komunikat)
        {
            var xml = new MemoryStream();
            komunikat.Tabela.WriteXml(xml, XmlWriteMode.WriteSchema);
            var framed = new MemoryStream();
            framed.Write(Encoding.ASCII.GetBytes((xml.Length + 10).ToString("0000000000")), 0, 10);
            xml.WriteTo(framed);
            return framed.ToArray();
        }

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private class Recorder : INetworkObserver
        {
            private readonly BlockingCollection<Tuple<NetworkInfo, object>> _events = new BlockingCollection<Tuple<NetworkInfo, object>>();
            private readonly ConcurrentBag<NetworkInfo> _seen = new ConcurrentBag<NetworkInfo>();

            public void Update(NetworkInfo info, object data)
            {
                _seen.Add(info);
                _events.Add(Tuple.Create(info, data));
            }

            public bool Has(NetworkInfo info) { return _seen.Contains(info); }

            public void Clear()
            {
                Thread.Sleep(300);
                Tuple<NetworkInfo, object> e;
                while (_events.TryTake(out e)) { }
                while (_seen.TryTake(out NetworkInfo i)) { }
            }

            public object Wait(NetworkInfo info)
            {
                Tuple<NetworkInfo, object> e;
                while (_events.TryTake(out e, 10000))
                {
                    if (e.Item1 == info) return e.Item2;
                }
                throw new TimeoutException(info.ToString());
            }
        }

        private class TestNetworkParameters : INetworkParameters
        {
            public string ServerIP { get; set; }
            public int ServerPort { get; set; }
            public int ServerTimeout { get; set; }
            public bool PingUse { get; set; }
            public int PingTimeout { get; set; }
            public int PingInterval { get; set; }
            public int PingRetry { get; set; }
            public bool InactivityCheck { get; set; }
            public int InactivityInterval { get; set; }
            public bool DowolnyAdapter { get; set; }
            public bool StartupWithOS { get; set; }
            public string TabelaBannedIP { get; set; }
        }
    }

    public class DevicesControllerTests
    {
        [Fact]
        public void AddingDeviceReplacesOneWithTheSameAddressAndRemovingReportsTheCount()
        {
            ConnectedCollectors.GetInstance().RemoveAll();
            var counts = new Counts();
            DevicesObservers.GetInstance().AddObserver(counts);
            try
            {
                var controller = new DevicesController();
                controller.AddDevice(new ConnectedCollector { Id = "1", IpAddress = "10.0.0.5", User = Operator });
                controller.AddDevice(new ConnectedCollector { Id = "2", IpAddress = "10.0.0.6", User = Operator });
                var again = new ConnectedCollector { Id = "3", IpAddress = "10.0.0.5", User = Operator };
                controller.AddDevice(again);

                Assert.Equal(new[] { 1, 2, 2 }, counts.Quantities.ToArray());
                Assert.Null(controller.GetById("1"));
                Assert.Same(again, controller.GetById("3"));

                controller.RemoveDevice(again);
                Assert.Equal(1, counts.Quantities[3]);
                Assert.Equal(1, controller.GetConnectedDevicesQuantity());
            }
            finally
            {
                DevicesObservers.GetInstance().RemoveObserver(counts);
                ConnectedCollectors.GetInstance().RemoveAll();
            }
        }

        // A device is registered with its operator; the program's LogController, when one is registered, logs its login.
        private static readonly TradingPrograms.Data.IUser Operator = new TradingPrograms.Data.User { Login = "Szef" };

        private class Counts : IDeviceObserver
        {
            public readonly System.Collections.Generic.List<int> Quantities = new System.Collections.Generic.List<int>();
            private readonly int _thread = Thread.CurrentThread.ManagedThreadId;

            // Only this test's own calls: a client of an earlier test may still be leaving on its own thread.
            public void Update(DeviceMessage info, object data)
            {
                if (info == DeviceMessage.ConnectedDevicesQuantity && Thread.CurrentThread.ManagedThreadId == _thread) Quantities.Add((int)data);
            }
        }
    }
}

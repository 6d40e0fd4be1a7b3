using System;
using System.Threading;
using ManagerNexoOnline.ClientApp;
using ManagerNexoOnline.ClientApp.Klasy;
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
            _server.PointCollectorAtServer();
            try
            {
                _server.Connect();

                Assert.Empty(_server.Messages.FindAll(m => m != Message.IdentificationSuccessfull));
                Assert.True(ServerConnection.GetInstance().IsConnected());
                Assert.True(_server.ServerIconConnected);
                WaitFor(() => _server.ServerConnectedDevices == 1, "the server holds no identified device");
            }
            finally
            {
                _server.Disconnect();
            }
        }
    }
}

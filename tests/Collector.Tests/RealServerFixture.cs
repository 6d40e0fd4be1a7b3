extern alias ServerProgram;

using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ManagerNexoOnline.ClientApp;
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.Klasy.Interfaces;
using Xunit;
using ServerController = ServerProgram::ManagerNexoOnline.ClientApp.ApplicationController;
using ServerParameters = ServerProgram::ManagerNexoOnline.ClientApp.Configuration.ParametersContainer;

namespace Collector.Tests
{
    /// <summary>
    /// The server program (004, referenced under the alias ServerProgram: both programs use the
    /// namespace ManagerNexoOnline.ClientApp) run in the test process with the ERP stand-in behind
    /// it: its collectors' server listens on 127.0.0.1 and a free port for the whole collection.
    /// A test class joins with [Collection(RealServerFixture.Name)] and takes the fixture in its
    /// constructor; each test calls PointCollectorAtServer() (the collector's Parametry: Server,
    /// Port and the stand-in's database NexoDemo, operator Szef / nexo123), then Connect() to go
    /// through ServerConnection.ConnectToServer as the program does, and Disconnect() when done.
    /// </summary>
    public class RealServerFixture : IDisposable, IWatchingObject
    {
        public const string Name = "Real server";

        /// <summary>The collectors' server's port on 127.0.0.1.</summary>
        public int Port { get; private set; }

        /// <summary>What the collector's server icon shows: set by ConnectedEvent, cleared by DisconnectedEvent.</summary>
        public bool ServerIconConnected { get; private set; }

        /// <summary>Each change of the server icon since the last Connect(): true for connected, false for failed.</summary>
        public List<bool> ServerIconChanges { get; } = new List<bool>();

        /// <summary>The messages ServerConnection told its observers since the last Connect().</summary>
        public List<Message> Messages { get; } = new List<Message>();

        private readonly Dictionary<string, object> _savedParameters = new Dictionary<string, object>();
        private static readonly string[] PointedParameters =
        {
            "Server", "Port", "ResponseFromServerTimeout", "SubiektSqlServer", "SubiektDatabase",
            "SubiektUserLogin", "SubiektUserPassword", "SubiektSqlUserName", "SubiektSqlUserPassword",
            "SubiektDatabaseIntegratedSecurity"
        };

        public RealServerFixture()
        {
            foreach (string name in PointedParameters)
                _savedParameters[name] = typeof(Parametry).GetField(name).GetValue(null);

            Port = FreePort();
            ServerParameters.Instance.ServerIP = "127.0.0.1";
            ServerParameters.Instance.ServerPort = Port;
            ServerParameters.Instance.UseAnyAdapter = false;
            ServerController.GetInstance().SaveParameters();
            ServerController.GetInstance().StartServer();
            WaitUntilListening();

            // Main does the same at its start; ServerConnection raises both events without a null check.
            ServerConnection.GetInstance().ConnectedEvent += () => ServerIconChanges.Add(ServerIconConnected = true);
            ServerConnection.GetInstance().DisconnectedEvent += () => ServerIconChanges.Add(ServerIconConnected = false);
            ServerConnection.GetInstance().AddObserver(this);
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private void WaitUntilListening()
        {
            var deadline = DateTime.Now.AddSeconds(10);
            while (!ServerController.GetInstance().IsServerRunning())
            {
                if (DateTime.Now > deadline)
                    throw new InvalidOperationException("the server program did not start on port " + Port);
                Thread.Sleep(50);
            }
        }

        /// <summary>The collector's settings as its user sets them in Konfiguracja, tabs "Sieć" and "Subiekt".</summary>
        public void PointCollectorAtServer()
        {
            Parametry.Server = "127.0.0.1";
            Parametry.Port = Port;
            Parametry.ResponseFromServerTimeout = 10;
            Parametry.SubiektSqlServer = "127.0.0.1";
            Parametry.SubiektDatabase = "NexoDemo";
            Parametry.SubiektUserLogin = "Szef";
            Parametry.SubiektUserPassword = "nexo123";
            Parametry.SubiektDatabaseIntegratedSecurity = false;
        }

        /// <summary>ServerConnection.ConnectToServer (greeting and identification), bounded in time.</summary>
        public void Connect()
        {
            Messages.Clear();
            ServerIconChanges.Clear();
            var connecting = new Thread(() => ServerConnection.GetInstance().ConnectToServer()) { IsBackground = true };
            connecting.Start();
            Assert.True(connecting.Join(TimeSpan.FromSeconds(30)), "ConnectToServer did not return");
        }

        /// <summary>Drops the collector's connection, if any, without telling the server.</summary>
        public void Disconnect()
        {
            if (ServerConnection.GetInstance().IsConnected())
                ServerConnection.GetInstance().DisconnectFromServer();
        }

        /// <summary>The devices the server program holds as identified (its Urządzenia list).</summary>
        public int ServerConnectedDevices
        {
            get { return ServerController.GetInstance().GetConnectedDevicesQuantity(); }
        }

        public void Update(Message message, object data)
        {
            lock (Messages)
                Messages.Add(message);
        }

        public void Dispose()
        {
            Disconnect();
            ServerConnection.GetInstance().DeleteObserver(this);
            ServerController.GetInstance().StopServer();
            foreach (var saved in _savedParameters)
                typeof(Parametry).GetField(saved.Key).SetValue(null, saved.Value);
        }
    }

    [CollectionDefinition(RealServerFixture.Name)]
    public class RealServerCollection : ICollectionFixture<RealServerFixture>
    {
    }
}

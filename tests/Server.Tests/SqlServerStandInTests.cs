using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ManagerNexoOnline.Infrastructure;
using Xunit;

namespace Server.Tests
{
    // Starts the SQL Server stand-in (stubs/SqlServer) the way the README does and goes through 008.
    public class SqlServerStandInTests : IDisposable
    {
        class Parameters : IDatabaseConnectionParameters
        {
            public string Server { get; set; }
            public string UserID { get; set; }
            public string Password { get; set; }
            public string InitialCatalog { get; set; }
            public bool IntegratedSecurity { get; set; }
        }

        class Observer : IConnectionToDatabaseObserver
        {
            public ConnectionToDatabaseMessage Info;
            public readonly ManualResetEvent Updated = new ManualResetEvent(false);

            public void Update(ConnectionToDatabaseMessage info, object data)
            {
                Info = info;
                Updated.Set();
            }
        }

        readonly int _port = FreePort();
        readonly Process _standIn;

        public SqlServerStandInTests()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.exe");
            _standIn = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + _port) { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.StartsWith("SQL Server stand-in listening", _standIn.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            if (!_standIn.HasExited)
                _standIn.Kill();
            _standIn.WaitForExit(5000);
        }

        static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        Parameters Login(string password = "Nexo-Online1", string database = "NexoDemo")
        {
            return new Parameters { Server = "127.0.0.1," + _port, UserID = "sa", Password = password, InitialCatalog = database };
        }

        [Fact]
        public void TestConnection_SucceedsForRightLoginAndDatabase()
        {
            TestConnectionToDatabase test = new TestConnectionToDatabase();
            test.Execute(Login());
            Assert.True(test.IsConnection, test.Error);
            Assert.False(test.IsError);
        }

        [Fact]
        public void TestConnection_GivesServerErrorText()
        {
            TestConnectionToDatabase test = new TestConnectionToDatabase();

            test.Execute(Login(password: "wrong"));
            Assert.False(test.IsConnection);
            Assert.Contains("Login failed for user 'sa'.", test.Error);

            Dispose();
            test.Execute(Login());
            Assert.False(test.IsConnection);
            Assert.True(test.IsError);
            Assert.NotEqual(string.Empty, test.Error);
        }

        [Fact]
        public void Monitor_ReportsToObserver()
        {
            Observer observer = new Observer();
            DatabaseConnectionMonitorObservers.GetInstance().AddObserver(observer);
            try
            {
                DatabaseConnectionMonitor.GetInstance().Start(Login());
                Assert.True(observer.Updated.WaitOne(20000));
                Assert.Equal(ConnectionToDatabaseMessage.SuccesfullConnectedToSqlServer, observer.Info);
            }
            finally
            {
                DatabaseConnectionMonitorObservers.GetInstance().RemoveObserver(observer);
            }
        }

        [Fact]
        public void GettingDatabasesByName_ListsOnlyNamesContainingText()
        {
            GettingDatabasesByName getting = new GettingDatabasesByName("Nexo");
            getting.Execute(Login(database: "master"));
            Assert.False(getting.IsError, getting.Error);
            Assert.Equal(new[] { "NexoDemo", "Nexo_Firma" }, getting.Databases);
        }
    }
}

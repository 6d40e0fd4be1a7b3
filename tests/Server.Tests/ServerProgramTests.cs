using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ManagerNexoOnline.ClientApp;
using ManagerNexoOnline.ClientApp.Configuration;
using ManagerNexoOnline.ClientApp.ViewModels;
using Xunit;

public class ServerProgramTests
{
    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>Points the server at 127.0.0.1 and a free port and starts it.</summary>
    static int StartServerOnFreePort()
    {
        int port = FreePort();
        ParametersContainer.Instance.ServerIP = "127.0.0.1";
        ParametersContainer.Instance.ServerPort = port;
        ParametersContainer.Instance.UseAnyAdapter = false;
        ApplicationController.GetInstance().SaveParameters();
        ApplicationController.GetInstance().StartServer();
        return port;
    }

    static TcpClient Connect(int port)
    {
        var deadline = DateTime.Now.AddSeconds(10);
        while (true)
        {
            try
            {
                var client = new TcpClient();
                client.Connect(IPAddress.Loopback, port);
                client.ReceiveTimeout = 10000;
                return client;
            }
            catch (SocketException)
            {
                if (DateTime.Now > deadline) throw;
                Thread.Sleep(100);
            }
        }
    }

    static string ReadGreeting(TcpClient client)
    {
        var buffer = new byte[64];
        int read = 0;
        var stream = client.GetStream();
        while (read < 64)
        {
            int n = stream.Read(buffer, read, 64 - read);
            if (n == 0) break;
            read += n;
        }
        return Encoding.ASCII.GetString(buffer, 0, read);
    }

    [Fact]
    public void StartedServerStartedAgainGreetsEachNewClientAndStopsListening()
    {
        int port = StartServerOnFreePort();
        // "Uruchom serwer" once more while it runs.
        ApplicationController.GetInstance().StartServer();
        try
        {
            for (int i = 0; i < 2; i++)
            using (var client = Connect(port))
            {
                string greeting = ReadGreeting(client);
                Assert.Equal(64, greeting.Length);
                Assert.StartsWith("MGT Online;", greeting);
            }
            Assert.True(ApplicationController.GetInstance().IsServerRunning());
        }
        finally
        {
            ApplicationController.GetInstance().StopServer();
        }

        Assert.False(ApplicationController.GetInstance().IsServerRunning());
        Assert.Throws<SocketException>(() => new TcpClient().Connect(IPAddress.Loopback, port));
    }

    [Fact]
    public void ServerThatCannotBindReportsItselfStopped()
    {
        var occupied = new TcpListener(IPAddress.Loopback, 0);
        occupied.Start();
        try
        {
            ParametersContainer.Instance.ServerIP = "127.0.0.1";
            ParametersContainer.Instance.ServerPort = ((IPEndPoint)occupied.LocalEndpoint).Port;
            ApplicationController.GetInstance().SaveParameters();
            ApplicationController.GetInstance().StartServer();

            var deadline = DateTime.Now.AddSeconds(10);
            while (ApplicationController.GetInstance().IsServerRunning() && DateTime.Now < deadline)
                Thread.Sleep(50);
            Assert.False(ApplicationController.GetInstance().IsServerRunning());
        }
        finally
        {
            ApplicationController.GetInstance().StopServer();
            occupied.Stop();
        }
    }

    [Fact]
    public void SettingsAreDefaultsWithoutAFileAndComeBackAfterSaving()
    {
        string configHome = Path.Combine(Path.GetTempPath(), "server-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(configHome);
        string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        var oldParameters = ParametersContainer.Instance;
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
        try
        {
            new LoadingParameters().Execute();
            Assert.Equal(8080, ParametersContainer.Instance.ServerPort);
            Assert.Equal(string.Empty, ParametersContainer.Instance.SqlServer);
            Assert.Equal(string.Empty, ParametersContainer.Instance.BannedIpAddresses);

            ParametersContainer.Instance.ServerIP = "127.0.0.1";
            ParametersContainer.Instance.ServerPort = 18181;
            ParametersContainer.Instance.BannedIpAddresses = "10.0.0.1;10.0.0.2";
            ParametersContainer.Instance.StartServerAutomatically = true;
            ParametersContainer.Instance.SqlServer = "127.0.0.1,1433";
            new SavingParameters().Execute();

            ParametersContainer.Instance = new ParametersContainer();
            new LoadingParameters().Execute();

            Assert.True(File.Exists(Path.Combine(configHome, "Manager Nexo-Online")));
            Assert.Equal("127.0.0.1", ParametersContainer.Instance.ServerIP);
            Assert.Equal(18181, ParametersContainer.Instance.ServerPort);
            Assert.Equal("10.0.0.1;10.0.0.2", ParametersContainer.Instance.BannedIpAddresses);
            Assert.True(ParametersContainer.Instance.StartServerAutomatically);
            Assert.Equal("127.0.0.1,1433", ParametersContainer.Instance.SqlServer);
        }
        finally
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
            ParametersContainer.Instance = oldParameters;
            ApplicationController.GetInstance().SaveParameters();
            Directory.Delete(configHome, true);
        }
    }

    [Fact]
    public void LogsPageShowsTheServerAndClientEventsAsTheyHappen()
    {
        new LogController();
        var viewModel = new ServerLogsViewModel();
        try
        {
            int port = StartServerOnFreePort();
            try
            {
                using (var client = Connect(port))
                {
                    ReadGreeting(client);
                    WaitForLine(viewModel, "Połączono urządzenie: 127.0.0.1");
                }
            }
            finally
            {
                ApplicationController.GetInstance().StopServer();
            }
            WaitForLine(viewModel, "Zatrzymano serwer kolektorów");
            Assert.Contains(viewModel.Lines, l => l.Contains("Uruchomiono serwer kolektorów: 127.0.0.1"));
        }
        finally
        {
            viewModel.Dispose();
        }
    }

    internal static void WaitForLine(ServerLogsViewModel viewModel, string text)
    {
        var deadline = DateTime.Now.AddSeconds(10);
        while (!viewModel.Lines.Any(l => l.Contains(text)))
        {
            Assert.True(DateTime.Now < deadline, "no log line: " + text + "\n" + string.Join("\n", viewModel.Lines));
            Thread.Sleep(100);
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ManagerNexoOnline.ClientApp;
using ManagerNexoOnline.ClientApp.Configuration;
using ManagerNexoOnline.ClientApp.ViewModels;
using ManagerNexoOnline.ClientApp.ViewModels.AccessToSubiektVM.SferaConfiguration;
using ManagerNexoOnline.ClientApp.ViewModels.InstallationComponentsOnCollectorVM;
using ManagerNexoOnline.DevicesManagement;
using ManagerNexoOnline.Network;
using Xunit;

// The settings pages through their view models and commands, as the views call them. The
// settings file goes to a folder of its own.
public class SettingsPagesTests : IDisposable, IBlockingConnectionView, IDatabaseConfigurationView
{
    readonly string _configHome = Path.Combine(Path.GetTempPath(), "settings-pages-" + Guid.NewGuid().ToString("N"));
    readonly string _oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
    readonly ParametersContainer _oldParameters = ParametersContainer.Instance;
    string _displayed;

    public SettingsPagesTests()
    {
        Directory.CreateDirectory(_configHome);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
        new LoadingParameters().Execute();
    }

    public void Dispose()
    {
        ApplicationController.GetInstance().StopServer();
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfigHome);
        ParametersContainer.Instance = _oldParameters;
        ApplicationController.GetInstance().SaveParameters();
        Directory.Delete(_configHome, true);
    }

    void IBlockingConnectionView.DisplayInfo(string message) { _displayed = message; }

    void IDatabaseConfigurationView.DisplayConnectionTestInfo(string info) { _displayed = info; }

    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>The Adapter sieciowy page points the server at 127.0.0.1 and a port and saves.</summary>
    static int SaveNetworkPage(int port)
    {
        var page = new NetworkConnectionViewModel();
        page.NetworkAdapter = "127.0.0.1";
        page.AnyAdapter = false;
        page.ServerPort = port;
        page.Execute(page.SaveParametersCommand, null);
        return port;
    }

    static void RestartServer()
    {
        ApplicationController.GetInstance().StopServer();
        ApplicationController.GetInstance().StartServer();
    }

    /// <summary>The 64 bytes the server greets with, or what came before it closed.</summary>
    static string Greeting(int port)
    {
        var deadline = DateTime.Now.AddSeconds(10);
        while (true)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    client.ReceiveTimeout = 10000;
                    var buffer = new byte[64];
                    int read = 0, n;
                    while (read < 64 && (n = client.GetStream().Read(buffer, read, 64 - read)) > 0)
                        read += n;
                    return Encoding.ASCII.GetString(buffer, 0, read);
                }
            }
            catch (SocketException)
            {
                if (DateTime.Now > deadline) throw;
                Thread.Sleep(100);
            }
        }
    }

    [Fact]
    public void EachPageSavesItsSettingsToTheFileReadAtStart()
    {
        string sdkFolder = Directory.CreateDirectory(Path.Combine(_configHome, "sdk")).FullName;

        var database = new DatabaseConfigurationViewModel(this);
        database.SqlServer = "127.0.0.1,1433";
        database.SqlDatabase = "NexoDemo";
        database.SqlUserName = "sa";
        database.SqlUserPassword = "Nexo-Online1";
        database.Execute(database.SaveParametersCommand, null);

        var login = new LoggingToSubiektViewModel();
        login.SubiektUserName = "Szef";
        login.SubiektUserPassword = "nexo123";
        login.UseDefaultIdentificationData = true;
        login.Execute(login.SaveParametersCommand, null);

        var sfera = new SferaConfigurationViewModel();
        sfera.PathToNexoLibraries = sdkFolder;
        sfera.Execute(sfera.ValidateAndSaveCommand, null);

        SaveNetworkPage(18282);

        var monitoring = new MonitoringConnetionWithDevicesViewModel();
        monitoring.UseIcmpConnectionMonitoring = true;
        monitoring.CloseConnectionWhenDeviceIsInactivityThrough = 7;
        monitoring.Execute(monitoring.SaveParametersCommand, null);

        var blocking = new BlockingConnectionViewModel(this);
        blocking.AddIpAddress("10.0.0.1");
        blocking.AddIpAddress("10.0.0.2");
        blocking.Execute(blocking.SaveParametersCommand, null);

        var events = new SavingEventsViewModel();
        events.LogClientServerCommand = false;
        events.Execute(events.SaveParametersCommand, null);

        var behavior = new ProgramBehaviorViewModel();
        behavior.StartCollectorsServerOnProgramStart = true;
        behavior.Execute(behavior.SaveParametersCommand, null);

        ParametersContainer.Instance = new ParametersContainer();
        new LoadingParameters().Execute();
        var saved = ParametersContainer.Instance;

        Assert.Equal(new object[] { "127.0.0.1,1433", "NexoDemo", "sa", "Nexo-Online1" },
            new object[] { saved.SqlServer, saved.SqlDatabase, saved.SqlUserName, saved.SqlUserPasswordNotCrypted });
        Assert.Equal(new object[] { "Szef", "nexo123", true },
            new object[] { saved.SubiektUserName, saved.SubiektUserPasswordNotCrypted, saved.UseDefaultIdentificationDataToRunSubiektInstance });
        Assert.Equal(sdkFolder, saved.PathToNexoLibraries);
        Assert.Equal(new object[] { "127.0.0.1", false, 18282 }, new object[] { saved.ServerIP, saved.UseAnyAdapter, saved.ServerPort });
        Assert.Equal(new object[] { true, 7 }, new object[] { saved.UseICMP, saved.InactivityInterval });
        Assert.Equal("10.0.0.1;10.0.0.2", saved.BannedIpAddresses);
        Assert.Equal(new object[] { true, true, false, true }, new object[] { saved.LogServersStartStop, saved.LogClients, saved.LogCommands, saved.LogErrors });
        Assert.True(saved.StartServerAutomatically);
    }

    [Fact]
    public void SferaPageRefusesAFolderThatDoesNotExist()
    {
        var sfera = new SferaConfigurationViewModel();
        sfera.PathToNexoLibraries = Path.Combine(_configHome, "missing");
        sfera.Execute(sfera.ValidateAndSaveCommand, null);

        Assert.True(sfera.IsError);
        Assert.Equal("Podana ścieżka nie istnieje", sfera.Info);
        Assert.False(File.Exists(Path.Combine(_configHome, "Manager Nexo-Online")));
    }

    [Fact]
    public void ChangedPortIsUsedAtTheNextStart()
    {
        int oldPort = SaveNetworkPage(FreePort());
        ApplicationController.GetInstance().StartServer();
        Assert.StartsWith("MGT Online;", Greeting(oldPort));
        int newPort = SaveNetworkPage(FreePort());
        RestartServer();

        Assert.StartsWith("MGT Online;", Greeting(newPort));
    }

    [Fact]
    public void BannedAddressIsRefusedByTheServerAfterSaveAndRestart()
    {
        int port = SaveNetworkPage(FreePort());
        ApplicationController.GetInstance().StartServer();
        Assert.StartsWith("MGT Online;", Greeting(port));

        var blocking = new BlockingConnectionViewModel(this);
        blocking.AddIpAddress("127.0.0.1");
        blocking.Execute(blocking.SaveParametersCommand, null);
        RestartServer();
        Assert.Equal(string.Empty, Greeting(port));

        blocking.RemoveIpAddress("127.0.0.1");
        blocking.Execute(blocking.SaveParametersCommand, null);
        RestartServer();
        Assert.StartsWith("MGT Online;", Greeting(port));
    }

    [Fact]
    public void BlockingPageRefusesAWrongOrRepeatedAddress()
    {
        var blocking = new BlockingConnectionViewModel(this);
        blocking.AddIpAddress("10.0.0.300");
        Assert.Equal("Adres IP jest niepoprawny", _displayed);
        blocking.AddIpAddress("10.0.0.3");
        blocking.AddIpAddress("10.0.0.3");
        Assert.Equal("Adres IP istnieje już na liście", _displayed);
        Assert.Equal("10.0.0.3", ParametersContainer.Instance.BannedIpAddresses);
    }

    [Fact]
    public void EventLogFlagsSwitchTheKindsLogControllerWrites()
    {
        var events = new SavingEventsViewModel();
        events.LogServerStartStopCommand = false;
        events.LogErrors = false;
        events.Execute(events.SaveParametersCommand, null);
        var logController = new LogController();
        var logs = new ServerLogsViewModel();
        try
        {
            // The events as the server and the devices' list raise them.
            logController.Update(NetworkInfo.ServerStartedSuccesfull, "127.0.0.1");
            logController.Update(NetworkInfo.ErrorStartServer, "port zajęty");
            logController.Update(DeviceMessage.ConnectedDevicesQuantity, 1);
            WaitForLine(logs, "Liczba podłączonych urządzeń: 1");
            Assert.DoesNotContain(logs.Lines, l => l.Contains("Błąd uruchomienia serwera") || l.Contains("Uruchomiono serwer"));

            events.LogServerStartStopCommand = true;
            events.LogClientConnectionCommand = false;
            events.Execute(events.SaveParametersCommand, null);
            logController.Update(DeviceMessage.ConnectedDevicesQuantity, 2);
            logController.Update(NetworkInfo.ServerStopped, null);
            WaitForLine(logs, "Zatrzymano serwer kolektorów");
            Assert.DoesNotContain(logs.Lines, l => l.Contains("Liczba podłączonych urządzeń: 2"));
        }
        finally
        {
            logs.Dispose();
            NetworkObservers.GetInstance().RemoveObserver(logController);
            DevicesObservers.GetInstance().RemoveObserver(logController);
            ManagerNexoOnline.ClientApp.SystemTrayIcon.SystemTrayIconObservers.GetInstance().RemoveObserver(logController);
        }
    }

    static void WaitForLine(ServerLogsViewModel logs, string text)
    {
        var deadline = DateTime.Now.AddSeconds(10);
        while (!logs.Lines.Any(l => l.Contains(text)))
        {
            Assert.True(DateTime.Now < deadline, "no log line: " + text);
            Thread.Sleep(100);
        }
    }

    [Fact]
    public async Task DatabasePageTestFailsForAnUnreachableServerAndFindsTheNexoDatabasesOnTheStandIn()
    {
        var page = new DatabaseConfigurationViewModel(this);
        page.SqlServer = "127.0.0.1," + FreePort();
        page.SqlUserName = "sa";
        page.SqlUserPassword = "Nexo-Online1";
        page.SqlDatabase = "NexoDemo";
        await page.ExecuteAsync(page.TestConnectionToDatabaseCommand, null);
        Assert.NotEqual("Połączono z serwerem SQL", _displayed);
        Assert.Equal(_displayed, page.Info);

        int port = FreePort();
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.exe");
        var standIn = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
        try
        {
            Assert.StartsWith("SQL Server stand-in listening", standIn.StandardOutput.ReadLine());
            page.SqlServer = "127.0.0.1," + port;
            await page.ExecuteAsync(page.TestConnectionToDatabaseCommand, null);
            Assert.Equal("Połączono z serwerem SQL", _displayed);

            await page.ExecuteAsync(page.GetDatabasesCommand, null);
            Assert.Equal(new[] { "NexoDemo", "Nexo_Firma" }, page.Databases);
        }
        finally
        {
            standIn.Kill();
            standIn.WaitForExit(5000);
        }
    }

    [Fact]
    public async Task InstallerPageShowsWhyAnInstallCannotRun()
    {
        var installer = new InstallationComponentsOnCollectorViewModel();
        installer.Execute(installer.InstallProgramCommand, null);
        Assert.True(installer.IsError);
        Assert.Contains("Instalacja zostanie przerwana.", installer.Info);

        await installer.ExecuteAsync(installer.InstallWMDC, null);
        Assert.StartsWith("Wystąpił błąd podczas próby instalacji aplikajci WMDC", installer.Info);
    }
}

/*
 * Starts and wires up a Windows Forms manager for a server that collector devices connect to. Main
 * refuses to run a second copy, loads the parameters and creates a LogController that subscribes
 * to the network, system-tray and device observer hubs. It then hooks assembly resolution and
 * hands control to InitController, which runs the splash screen, the tray icon and the main form
 * on their own message loops. ResponseForClientCommand turns one received command into a reply,
 * sends it back and reports each step to its observers. Whether each kind of event is logged
 * depends on flags read from ParametersContainer.Instance when the event happens.
 */
using ManagerNexoOnline.ClientApp.Common;
using ManagerNexoOnline.ClientApp.Configuration;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using ManagerNexoOnline.Network;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.SystemTrayIcon;
using ManagerNexoOnline.DevicesManagement;
using ManagerNexoOnline.Common;
using TradingPrograms.Data;
using ViewContainerControl;
using System.Linq;

namespace ManagerNexoOnline.ClientApp
{
    /// <summary>
    /// Handles one command received from a connected client: it builds a reply, sends it over the
    /// same TcpClient and notifies its own observers of the read, the send or a send failure.
    /// </summary>
    internal class ResponseForClientCommand : IObservedObject
    {
        /// <summary>
        /// The steps run in a fixed order: notify observers of the read (QueryRead with the command
        /// name), optionally log it, build the reply, then send it. The whole exchange runs on the
        /// calling thread.
        /// </summary>
        public void Do(ReceivedData receivedData)
        {
            var requestData = receivedData.Komunikat;
            var client = receivedData.ClientSocket;
            var clientId = receivedData.ClientId;

            KomunikatClass response = new KomunikatClass(RodzajTabeli.Towar);

            // Observers receive the command name before any handling starts, so they see the
            // request even if building the reply fails.
            InformObserwers(Information.QueryRead, requestData.KomunikatKomenda.ToString());

            // Commands and replies are written only while "Polecenia urządzeń" is set, errors
            // only while "Błędy" is set, as LogController has it.
            if (ParametersContainer.Instance.LogCommands)
            {
                new Log().Info("Odebrano polecenie: {0}", requestData.KomunikatKomenda.ToString());
            }

            // GetResponse catches its own exceptions, so a reply object is available to send even
            // when handling fails.
            response = GetResponse(requestData, clientId);

            SendResponse(client, response);
        }

        /// <summary>
        /// SelectingRequest picks the request object from the client id and the incoming message.
        /// Execute runs it, and GetResponse reads the reply it built.
        /// </summary>
        private KomunikatClass GetResponse(KomunikatClass komunikat, string clientId)
        {
            KomunikatClass response;

            try
            {
                var request = new RequestHandling.SelectingRequest(clientId, komunikat)
                    .Select();
                request.Execute();

                // A request that reports IsError still has its reply returned and sent. The error
                // text only goes to the log, and only while LogErrors is set.
                if (request.IsError && ParametersContainer.Instance.LogErrors)
                {
                    new Log().Error(request.Error);
                }

                response = request.GetResponse();
            }
            catch (Exception ex)
            {
                // If selecting or executing throws, the client gets a new, empty Towar message in
                // place of the handler's reply. The exception message is logged only while
                // LogErrors is set.
                response = new KomunikatClass(RodzajTabeli.Towar);
                if (ParametersContainer.Instance.LogErrors)
                {
                    new Log().Error(ex.Message);
                }
            }

            return response;
        }

        private void SendResponse(System.Net.Sockets.TcpClient klient, KomunikatClass response)
        {
            // Each reply is sent 150 ms after this point. The calling thread is blocked for that
            // time.
            Thread.Sleep(150);

            try
            {
               
                    // The observer notification and the log entry come after Send, so they report
                    // only replies that did not throw while being sent.
                    response.Send(klient);
                // RemoteEndPoint.ToString() gives the address with the port, so the GUI text reads
                // as the command name followed by the address and port in square brackets.
                string komunikatDoGui = response.KomunikatKomenda.ToString() + " [" + klient.Client.RemoteEndPoint.ToString() + "]";
                    InformObserwers(Information.QuerySend, komunikatDoGui);
                if (ParametersContainer.Instance.LogCommands)
                {
                    new Log().Info("Wysłano odpowiedź: {0}", komunikatDoGui);
                }
            }
            catch (Exception ex)
            {
                // Failures are reported with the exception text plus the client endpoint.
                // Observers get ErrorQuerySend, and the log gets an error entry while LogErrors is
                // set.
                string message = ex.Message + " [" + klient.Client.RemoteEndPoint.ToString() + "]";

                InformObserwers(Information.ErrorQuerySend, message);
                if (ParametersContainer.Instance.LogErrors)
                {
                    new Log().Error("Błąd podczas wysyłania odpowiedzi: {0}", message);
                }
            }
        }

        #region IObservable

        /// <summary>
        /// Observers registered on this instance only. Notification order is registration order.
        /// </summary>
        private List<IObserverObject> _obserwers = new List<IObserverObject>();

        public void AddObserver(IObserverObject observer)
        {
            _obserwers.Add(observer);
        }

        /// <summary>
        /// List.Remove takes out only the first matching entry, so an observer added twice stays
        /// registered once after one removal.
        /// </summary>
        public void DeleteObserver(IObserverObject observer)
        {
            _obserwers.Remove(observer);
        }

        /// <summary>
        /// Calls Update on each registered observer in turn. An exception thrown by an observer
        /// stops the loop and propagates to the caller, which here is Do or SendResponse.
        /// </summary>
        public void InformObserwers(Object information, Object objectData)
        {
            foreach (IObserverObject observer in _obserwers)
            {
                observer.Update(information, objectData);
            }
        }


        #endregion
    }

    #region InitController

    /// <summary>
    /// Runs the start-up sequence: the splash screen and the tray icon each run in their own task,
    /// and the main form runs on the calling thread.
    /// </summary>
    internal class InitController
    {
        /// <summary>
        /// Created in the constructor, shown by DisplaySplashScreen and set to null once the main
        /// form has loaded.
        /// </summary>
        FormSplashScreen splashScreen;

        public InitController()
        {
            splashScreen = new FormSplashScreen();
        }

        /// <summary>
        /// The two tasks are started before LoadMainForm, which blocks in Application.Run until the
        /// main form's message loop ends. Init therefore returns only after the main form is
        /// closed.
        /// </summary>
        public void Init()
        {
            var showSplashScreen = new Task(() =>
             {
                 DisplaySplashScreen();
             });
            showSplashScreen.Start();

            var systemTray = new Task(() =>
            {
                SystemTrayIcon();
            });
            systemTray.Start();

            LoadMainForm();
        }

        /// <summary>
        /// Runs after the splash screen is closed, so an automatic server start happens only once
        /// the main form has loaded.
        /// </summary>
        private void InvokeOnStartActions()
        {
            if (ParametersContainer.Instance.StartServerAutomatically)
            {
                ApplicationController.GetInstance().StartServer();
            }
        }

        /// <summary>
        /// Application.Run starts a message loop on whichever thread calls this method, which here
        /// is the task thread started in Init.
        /// </summary>
        public void DisplaySplashScreen()
        {
            Application.Run(splashScreen);
        }

        public void SystemTrayIcon()
        {
            Application.Run(new ManagerNexoOnline.SystemTrayIcon.SystemTrayIconContext());
        }

        /// <summary>
        /// Load is subscribed before Application.Run, so _mainForm_Load runs when the form first
        /// loads inside this loop.
        /// </summary>
        public void LoadMainForm()
        {
            var mainForm = new FormMain();
            mainForm.Load += _mainForm_Load;
            Application.Run(mainForm);
        }

        /// <summary>
        /// Runs on the main form's thread. The five-second sleep keeps the splash screen up and
        /// delays the main form's Load handling by that long.
        /// </summary>
        void _mainForm_Load(object sender, EventArgs e)
        {
            Thread.Sleep(5000);
            // The splash form's message loop runs on a different thread, so Close is passed
            // through Invoke to run there. The local reference is then disposed and cleared.
            splashScreen.Invoke(new Action(splashScreen.Close));
            splashScreen.Dispose();
            splashScreen = null;

            InvokeOnStartActions();
        }
    }

    #endregion

    #region LogController

    /// <summary>
    /// Writes log entries for network, tray and device events. It registers with all three observer
    /// hubs when it is constructed, and Main creates it once without keeping a reference.
    /// </summary>
    internal class LogController : INetworkObserver, ISystemTrayIconObserver, IDeviceObserver
    {
        private Log _log = new Log();

        readonly string DEVICE_SUCCESSFULL_AUTHORIZED = "Pomyślna identyfikacja urządzenia";
        readonly string START_SERVER_ERROR = "Błąd uruchomienia serwera kolektorów";
        readonly string SERVER_STARTED_SUCCESSFULL = "Uruchomiono serwer kolektorów";
        readonly string SERVER_STOPPED = "Zatrzymano serwer kolektorów";
        readonly string CLIENT_CONNECTED = "Połączono urządzenie";
        readonly string CLIENT_INACTIVITY_TIMEOUT = "Rozłączono klienta [brak aktywności]";
        readonly string CLIENT_DISCONNECTED = "Rozłączono klienta";
        readonly string CLIENT_PING_TIMEOUT = "Rozłączono klienta [brak odpowiedzi]";
        readonly string USER = "Użytkownik";
        readonly string CONNECTED_DEVICES_QUANTITY = "Liczba podłączonych urządzeń";
        readonly string DEVICE_DISCONNECTED = "Urządzenie rozłączone";
        readonly string DISPLAY_WINDOW_REQUEST_FROM_SYSTRAY = "Żądanie wyświetlenia okna z system tray";
        readonly string CLOSE_PROGRAM_REQUEST_FROM_SYSTRAY = "Żądanie zamknięcia programu z system tray";
        readonly string COMMAND_REQUEST = "Otrzymano polecenie";

        public LogController()
        {
            NetworkObservers.GetInstance().AddObserver(this);

            SystemTrayIconObservers.GetInstance().AddObserver(this);

            DevicesObservers.GetInstance().AddObserver(this);
        }

        #region IDeviceObserver

        /// <summary>
        /// Device events are written only while LogClients is set. The data type depends on the
        /// message: ConnectedCollector for identification and disconnection, and an int for the
        /// device count. Any other message is ignored.
        /// </summary>
        public void Update(DeviceMessage info, object data)
        {
            if (!ParametersContainer.Instance.LogClients)
            {
                return;
            }

            switch (info)
            {
                case DeviceMessage.DeviceSuccesfullIdentification:
                    // The cast throws InvalidCastException if the data is not a
                    // ConnectedCollector. The same applies to the int cast and to the second
                    // ConnectedCollector cast below.
                    var connectedCollector = (ConnectedCollector)data;
                    DeviceSuccesfullIdentification(connectedCollector.IpAddress, connectedCollector.User);
                    break;
                case DeviceMessage.ConnectedDevicesQuantity:
                    ConnectedDevicesQuantityInfo((int)data);
                    break;
                case DeviceMessage.DeviceDisconnected:
                    connectedCollector = (ConnectedCollector)data;
                    DeviceDisconnected(connectedCollector.IpAddress, connectedCollector.User);
                    break;
            }
        }

        private void DeviceSuccesfullIdentification(string ipAddress, IUser user)
        {
            // The entry has the form "Pomyślna identyfikacja urządzenia: <ip>, Użytkownik:
            // <login>".
            LogInfo("{0}: {1}, {2}: {3}", DEVICE_SUCCESSFULL_AUTHORIZED, ipAddress, USER, user.Login);
        }

        private void ConnectedDevicesQuantityInfo(int connectedDevicesQuantity)
        {
            LogInfo("{0}: {1}", CONNECTED_DEVICES_QUANTITY, connectedDevicesQuantity);
        }

        private void DeviceDisconnected(string ipAddress, IUser user)
        {
            LogInfo("{0}: {1}, {2}: {3}", DEVICE_DISCONNECTED, ipAddress, USER, user.Login);
        }

        #endregion

        #region ISystemTrayIconObserver

        /// <summary>
        /// Tray requests are logged with no flag check, unlike device and network events. Any other
        /// SystemTrayIconInfo value is ignored.
        /// </summary>
        public void Update(SystemTrayIconInfo info, object data)
        {
            switch (info)
            {
                case SystemTrayIconInfo.OpenMainWindow:
                    OpenMainWindow();
                    break;
                case SystemTrayIconInfo.CloseProgram:
                    CloseProgram();
                    break;
            }
        }

        private void OpenMainWindow()
        {
            LogInfo(DISPLAY_WINDOW_REQUEST_FROM_SYSTRAY);
        }

        private void CloseProgram()
        {
            LogInfo(CLOSE_PROGRAM_REQUEST_FROM_SYSTRAY);
        }

        #endregion

        #region INetworkObserver

        /// <summary>
        /// IsLogged decides from the event kind and the current flags whether anything is written.
        /// Each case below then casts the data to the type that event carries.
        /// </summary>
        public void Update(NetworkInfo info, object data)
        {
            if (!IsLogged(info))
            {
                return;
            }

            switch (info)
            {
                case NetworkInfo.ErrorStartServer:
                    ErrorStartServer((string)data);
                    break;
                case NetworkInfo.ServerStartedSuccesfull:
                    ServerStartedSuccesfull((string)data);
                    break;
                case NetworkInfo.ServerStopped:
                    ServerStopped();
                    break;
                case NetworkInfo.ClientConnected:
                    // For ClientConnected the data is an object array with the TcpClient at index
                    // 0. GetIp keeps only the address, without the port.
                    object[] dataObjects = (object[])data;
                    var clientIP = GetIp((System.Net.Sockets.TcpClient)dataObjects[0]);
                    ClientConnected(clientIP);
                    break;
                case NetworkInfo.ClientSendCommand:
                    ClientSendCommand((ReceivedData)data);
                    break;
                case NetworkInfo.ClientDisconnected:
                    // The disconnect and timeout events carry a HandleClient, which reports its
                    // own address.
                    clientIP = GetClientIP((HandleClient)data);
                    ClientDisconnected(clientIP);
                    break;
                case NetworkInfo.ClientInactivityTimeout:
                    clientIP = GetClientIP((HandleClient)data);
                    ClientInactivityTimeout(clientIP);
                    break;
                case NetworkInfo.ClientPingTimeout:
                    clientIP = GetClientIP((HandleClient)data);
                    ClientPingTimeout(clientIP);
                    break;
            }
        }

        /// <summary>
        /// Each kind of event is written only while its flag on the "Zapis zdarzeń" page is set.
        /// </summary>
        private bool IsLogged(NetworkInfo info)
        {
            // ErrorStartServer follows LogErrors. Server start and stop follow
            // LogServersStartStop, and commands follow LogCommands. Every other value, including
            // connect, disconnect and both timeouts, follows LogClients.
            switch (info)
            {
                case NetworkInfo.ErrorStartServer:
                    return ParametersContainer.Instance.LogErrors;
                case NetworkInfo.ServerStartedSuccesfull:
                case NetworkInfo.ServerStopped:
                    return ParametersContainer.Instance.LogServersStartStop;
                case NetworkInfo.ClientSendCommand:
                    return ParametersContainer.Instance.LogCommands;
                default:
                    return ParametersContainer.Instance.LogClients;
            }
        }

        private void ErrorStartServer(string errorMessage)
        {
            LogError("{0}: {1}", START_SERVER_ERROR, errorMessage);
        }

        private void ServerStartedSuccesfull(string host)
        {
            LogInfo("{0}: {1}", SERVER_STARTED_SUCCESSFULL, host);
        }

        private void ServerStopped()
        {
            LogInfo("{0}", SERVER_STOPPED);
        }

        private void ClientConnected(string clientIP)
        {
            LogInfo("{0}: {1}", CLIENT_CONNECTED, clientIP);
        }

        private void ClientSendCommand(ReceivedData data)
        {
            // The sender is looked up by client id. When no device is found for that id, the
            // command is not logged.
            var client = ApplicationController.GetInstance().GetDeviceById(data.ClientId);
            if (client != null)
            {
                var user = string.Format("{0} [{1}]", client.User.Login, client.IpAddress);

                var commandName = data.Komunikat.KomunikatKomenda.ToString();

                // For example, a command Cmd from login user1 gives "Otrzymano polecenie: Cmd,
                // Użytkownik user1 [<ip>]".
                LogInfo("{0}: {1}, {2} {3}", COMMAND_REQUEST, commandName, USER, user);
            }
        }

        private string GetClientIP(HandleClient client)
        {
            return client.GetIpAddress();
        }

        private void ClientDisconnected(string clientIpAddress)
        {
            LogInfo("{0}: {1}", CLIENT_DISCONNECTED, clientIpAddress);
        }

        /// <summary>
        /// Casts RemoteEndPoint to IPEndPoint and returns only Address.ToString(). The port that
        /// SendResponse's endpoint text includes is left out here.
        /// </summary>
        private string GetIp(System.Net.Sockets.TcpClient socket)
        {
            return ((System.Net.IPEndPoint)socket.Client.RemoteEndPoint).Address.ToString();
        }

        private void ClientInactivityTimeout(string clientIpAddress)
        {
            LogInfo("{0}: {1}", CLIENT_INACTIVITY_TIMEOUT, clientIpAddress);
        }

        private void ClientPingTimeout(string clientIpAddress)
        {
            LogInfo("{0}: {1}", CLIENT_PING_TIMEOUT, clientIpAddress);
        }

        #endregion

        /// <summary>
        /// All entries go through the single Log instance held in _log.
        /// </summary>
        private void LogInfo(string message, params object[] args)
        {
            _log.Info(message, args);
        }

        private void LogError(string message, params object[] args)
        {
            _log.Error(message, args);
        }
    }

    #endregion

    #region MainViewModel

    /// <summary>
    /// Supplies the main view's menu tree and default view, and maximizes the view when the tray
    /// asks to open the main window.
    /// </summary>
    class MainViewModel : ISystemTrayIconObserver
    {
        /// <summary>
        /// Used as ViewAssemblyName for every view entry. Together with the namespace prefix and a
        /// class name it locates the view type, for example
        /// "ManagerNexoOnline.ClientApp.Views.ServerView".
        /// </summary>
        private const string _assemblyName = "Manager Nexo-Online";
        private const string _viewNameWithNamespace = "ManagerNexoOnline.ClientApp.Views.";

        IMainView _view = null;

        /// <summary>
        /// Subscribes to the tray hub in the constructor, so tray requests reach the view as soon
        /// as the model exists.
        /// </summary>
        public MainViewModel(IMainView view)
        {
            _view = view;
            SystemTrayIconObservers.GetInstance().AddObserver(this);
        }

        /// <summary>
        /// Builds five top-level entries in display order: Serwer, Dostęp do Subiekta, Ustawienia,
        /// Instalator and O programie.
        /// </summary>
        public IEnumerable<ViewContainerControl.IViewContainerMenuItem> GetMenuItems()
        {
            var listaMenuItem = new List<ViewContainerControl.IViewContainerMenuItem>();

            // The Serwer view and its Logi sub-view are both marked CreateInstanceOnStart, so they
            // are created when the container starts rather than on first selection.
            var serwer = new ViewContainerControl.ViewContainerMenuItem()
            {
                MainItem = new ViewContainerControl.ViewContainerItem()
                {
                    NameInMenu = "Serwer",
                    ViewAssemblyName = _assemblyName,
                    ViewNameWithNamespace = _viewNameWithNamespace + "ServerView",
                    CreateInstanceOnStart = true
                },
                SubItems = new List<ViewContainerControl.IViewContainerItem>
                {
                    new ViewContainerControl.ViewContainerItem()
                    {
                        NameInMenu = "Logi",
                        ViewAssemblyName = _assemblyName,
                        ViewNameWithNamespace = _viewNameWithNamespace + "ServerLogsView",
                        AlwaysCreateNewInstance = false,
                        CreateInstanceOnStart = true
                    }
                }
            };
            listaMenuItem.Add(serwer);

            // The group header has only a NameInMenu and no view. Its three sub-items reuse one
            // instance each because AlwaysCreateNewInstance is false.
            var dostepDoSubiekta = new ViewContainerControl.ViewContainerMenuItem()
            {
                MainItem = new ViewContainerControl.ViewContainerItem()
                {
                    NameInMenu = "Dostęp do Subiekta"
                },
                SubItems = new List<ViewContainerControl.IViewContainerItem>
                {
                    new ViewContainerControl.ViewContainerItem()
                    {
                        NameInMenu = "Baza danych",
                        ViewAssemblyName = _assemblyName,
                        ViewNameWithNamespace = _viewNameWithNamespace + "DatabaseConfigurationView",
                        AlwaysCreateNewInstance = false
                    },
                    new ViewContainerControl.ViewContainerItem()
                    {
                        NameInMenu = "Logowanie",
                        ViewAssemblyName = _assemblyName,
                        ViewNameWithNamespace = _viewNameWithNamespace + "LoggingToSubiektView",
                        AlwaysCreateNewInstance = false
                    },
                    new ViewContainerControl.ViewContainerItem()
                    {
                        NameInMenu = "Sfera",
                        ViewAssemblyName = _assemblyName,
                        ViewNameWithNamespace = _viewNameWithNamespace + "SferaConfigurationView",
                        AlwaysCreateNewInstance = false
                    }
                }
            };
            listaMenuItem.Add(dostepDoSubiekta);

            // Another header with no view, grouping five settings views. The "Zapis zdarzeń" entry
            // is the settings page that holds the logging flags.
            var ustawienia = new ViewContainerControl.ViewContainerMenuItem()
            {
                MainItem = new ViewContainerControl.ViewContainerItem()
                {
                    NameInMenu = "Ustawienia"
                },
                SubItems = new List<ViewContainerControl.IViewContainerItem>
                {
                    new ViewContainerControl.ViewContainerItem()
                    {
                        NameInMenu = "Adapter sieciowy",
                        ViewAssemblyName = _assemblyName,
                        ViewNameWithNamespace = _viewNameWithNamespace + "NetworkConnectionView",
                        AlwaysCreateNewInstance = false
                    },
                    new ViewContainerControl.ViewContainerItem()
                    {
                        NameInMenu = "Monitorowanie połączeń",
                        ViewAssemblyName = _assemblyName,
                        ViewNameWithNamespace = _viewNameWithNamespace + "MonitoringConnetionWithDevicesView",
                        AlwaysCreateNewInstance = false
                    },
                    new ViewContainerControl.ViewContainerItem()
                    {
                        NameInMenu = "Blokowanie połączeń",
                        ViewAssemblyName = _assemblyName,
                        ViewNameWithNamespace = _viewNameWithNamespace + "BlockingConnectionView",
                        AlwaysCreateNewInstance = false
                    },
                    new ViewContainerControl.ViewContainerItem()
                    {
                        NameInMenu = "Zapis zdarzeń",
                        ViewAssemblyName = _assemblyName,
                        ViewNameWithNamespace = _viewNameWithNamespace + "SavingEventsView",
                        AlwaysCreateNewInstance = false
                    },
                    new ViewContainerControl.ViewContainerItem()
                    {
                        NameInMenu = "Zachowania programu",
                        ViewAssemblyName = _assemblyName,
                        ViewNameWithNamespace = _viewNameWithNamespace + "ProgramBehaviorView",
                        AlwaysCreateNewInstance = false
                    }
                }
            };
            listaMenuItem.Add(ustawienia);

            // The installer and About entries set AlwaysCreateNewInstance to true, so a new view
            // is created each time one of them is selected.
            var instalatorKomponentowNaSerwerze = new ViewContainerControl.ViewContainerMenuItem()
            {
                MainItem = new ViewContainerControl.ViewContainerItem()
                {
                    NameInMenu = "Instalator",
                    ViewAssemblyName = _assemblyName,
                    ViewNameWithNamespace = _viewNameWithNamespace + "InstallationComponentsOnCollectorView",
                    AlwaysCreateNewInstance = true
                }
            };
            listaMenuItem.Add(instalatorKomponentowNaSerwerze);

            var oProgramie = new ViewContainerControl.ViewContainerMenuItem()
            {
                MainItem = new ViewContainerControl.ViewContainerItem()
                {
                    NameInMenu = "O programie",
                    ViewAssemblyName = _assemblyName,
                    ViewNameWithNamespace = _viewNameWithNamespace + "AboutProgramView",
                    AlwaysCreateNewInstance = true
                }
            };
            listaMenuItem.Add(oProgramie);


            return listaMenuItem;
        }


        /// <summary>
        /// The returned text must equal the NameInMenu of an entry in GetMenuItems, here the first
        /// one, "Serwer". If that entry is renamed, this string has to change with it.
        /// </summary>
        public string GetDefaultViewName()
        {
            return "Serwer";
        }



        /// <summary>
        /// Only OpenMainWindow is handled. CloseProgram from the tray is ignored here.
        /// </summary>
        public void Update(SystemTrayIconInfo info, Object data)
        {
            switch (info)
            {
                case SystemTrayIconInfo.OpenMainWindow:
                    OpenMainWindow();
                    break;
            }
        }

        private void OpenMainWindow()
        {
            _view.MaximizeView();
        }

        /// <summary>
        /// Closing is delegated to the ApplicationController singleton.
        /// </summary>
        public void CloseApp()
        {
            ApplicationController.GetInstance().CloseProgram();
        }
    }

    #endregion

    #region DatabaseConnectionParameters

    /// <summary>
    /// A plain set of connection settings with no validation. Each property holds whatever the
    /// caller assigns.
    /// </summary>
    public class DatabaseConnectionParameters : ManagerNexoOnline.Infrastructure.IDatabaseConnectionParameters
    {
        public string Server { get; set; }

        public string UserID { get; set; }

        public string Password { get; set; }

        public string InitialCatalog { get; set; }

        public bool IntegratedSecurity { get; set; }
    }

    #endregion

    /// <summary>
    /// Adds or removes a value named MyApp under the current user's Run key, which makes Windows
    /// start the program at sign-in.
    /// </summary>
    public class RunProgramWithOSstart
    {
        /// <summary>
        /// Opened writable when the object is constructed, so the registry key is opened once per
        /// instance.
        /// </summary>
        Microsoft.Win32.RegistryKey _registryKeyApp = Microsoft.Win32.Registry.CurrentUser
            .OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
        
        public void SetRegistryKey()
        {
            try
            {
                // The executable path is wrapped in double quotes so that a path containing spaces
                // is still read as one command. Any exception is swallowed, so the caller cannot
                // tell whether the write happened.
                _registryKeyApp.SetValue("MyApp",
                    "\"" + System.Reflection.Assembly.GetExecutingAssembly().Location + "\"");
            }
            catch
            {
            }
        }

        public void DeleteRegistryKey()
        {
            try
            {
                // With the second argument set to false, a missing value does not throw. Other
                // exceptions are swallowed as well.
                _registryKeyApp.DeleteValue("MyApp", false);
            }
            catch
            {
            }
        }
    }

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {         
                // The visual-style and text-rendering settings are applied before any form is
                // created.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                try
                {
                    // Runs first, so a second copy ends its own process before loading parameters
                    // or registering any logger.
                    CheckIfAnotherProgramInstanceIsAlreadyRunning();

                    // Parameters must be loaded before the resolver and InitController read them,
                    // namely PathToNexoLibraries and StartServerAutomatically.
                    new LoadingParameters().Execute();

                    new LogController();

                    // The handler is hooked before Init, so assemblies that fail to load normally
                    // while forms or the server start are looked up in PathToNexoLibraries.
                    AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

                    // Blocks until the main form closes. An exception thrown during start-up is
                    // caught below, logged as Fatal and shown in a message box.
                    new InitController().Init();
                }
                catch (Exception ex)
                {
                    new Log().Fatal(ex.Message);
                    MessageBox.Show(ex.Message);
                }         
        }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return new LoadingAssembly().Load(args.Name, ParametersContainer.Instance.PathToNexoLibraries);
        }

        /// <summary>
        /// Compares running processes against the entry assembly's file name without its extension,
        /// so a file named App.exe is looked up as App. When a match is found, the user sees an
        /// error message and the current process is killed.
        /// </summary>
        private static void CheckIfAnotherProgramInstanceIsAlreadyRunning()
        {
            var runningProcesses = new RunningProcesses();

            string assemblyCurrentName = Path.GetFileNameWithoutExtension(
                Assembly.GetEntryAssembly().Location);

            if (runningProcesses.CheckIfProcessIsAlreadyRunning(assemblyCurrentName))
            {
                MessageBox.Show("Aplikacja jest już uruchomiona!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                runningProcesses.KillCurrentProcess();
            }
        }
    }
}

/*
 * Coordinates the client application from a single shared instance. It owns the network server
 * controller and the list of connected devices, and it reacts to events from the network layer and
 * from the tray icon. The constructor configures the server, subscribes to both event sources and
 * starts database connection monitoring, so the first call to GetInstance sets all of this in
 * motion. Devices are added only when a live network client with the same id exists. Any of the
 * three disconnect events removes the matching device.
 */
using ManagerNexoOnline.Network;
using ManagerNexoOnline.Common;
using ManagerNexoOnline.ClientApp.Common;
using ManagerNexoOnline.ClientApp.SystemTrayIcon;
using ManagerNexoOnline.ClientApp.Database;
using ManagerNexoOnline.DevicesManagement;

using ManagerNexoOnline.Infrastructure;

namespace ManagerNexoOnline.ClientApp
{
    internal class ApplicationController : INetworkObserver, ISystemTrayIconObserver
    {
        /// <summary>
        /// Created and configured once in the constructor; every server call goes through it.
        /// </summary>
        private NetworkController _networkController;
        /// <summary>
        /// Holds the registered devices; network clients that were never added as devices are not
        /// listed here.
        /// </summary>
        private DevicesController _devicesController;

        /// <summary>
        /// Stays null until the first GetInstance call; it is set only inside the lock.
        /// </summary>
        private static ApplicationController applicationControllerInstance = null;
        private static readonly object instanceLocker = new object();

        /// <summary>
        /// The first calls come at once from the tray icon's thread and the main window's thread,
        /// so the instance is made under a lock.
        /// </summary>
        public static ApplicationController GetInstance()
        {
            lock (instanceLocker)
            {
                // The check is inside the lock, so two callers arriving together still get one
                // instance.
                if (applicationControllerInstance == null)
                {
                    applicationControllerInstance = new ApplicationController();
                }
            }

            return applicationControllerInstance;
        }

        private ApplicationController()
        {
            _networkController = new NetworkController();
            // Parameters are set before anything can start the server.
            _networkController.SetParameters(new NetworkParameters());

            _devicesController = new DevicesController();

            // Registering here means events arriving before the constructor returns can already
            // reach this instance.
            ManagerNexoOnline.Network.NetworkObservers.GetInstance().AddObserver(this);
            ManagerNexoOnline.ClientApp.SystemTrayIcon.SystemTrayIconObservers.GetInstance().AddObserver(this);
            // Database monitoring starts with the controller, not with the server, so it runs even
            // while the server is stopped.
            ManagerNexoOnline.Infrastructure.DatabaseConnectionMonitor.GetInstance().Start(new GetParametersToDatabaseConnection().Do());
        }

        /// <summary>
        /// Builds fresh parameter objects and pushes them to the network controller and the
        /// database monitor, replacing what they held.
        /// </summary>
        public void SaveParameters()
        {
            _networkController.SetParameters(new NetworkParameters());
            ManagerNexoOnline.Infrastructure.DatabaseConnectionMonitor.GetInstance().UpdateParameters(new GetParametersToDatabaseConnection().Do());
        }

        public void StartServer()
        {
            // A start while the server runs leaves the running server as it is.
            if (!IsServerRunning())
            {
                _networkController.StartServer();
            }
        }

        /// <summary>
        /// Unlike StartServer, this does not check whether the server is running first.
        /// </summary>
        public void StopServer()
        {
            _networkController.StopServer();
        }

        public void CloseProgram()
        {
            // The server stops and the instance unsubscribes from both event sources before the
            // process ends.
            _networkController.StopServer();

            ManagerNexoOnline.ClientApp.SystemTrayIcon.SystemTrayIconObservers.GetInstance().RemoveObserver(this);
            ManagerNexoOnline.Network.NetworkObservers.GetInstance().RemoveObserver(this);

            // Ends the process with exit code 0, so no code after this call runs.
            System.Environment.Exit(0);
        }

        public bool IsServerRunning()
        {
            return _networkController.IsServerRunning();
        }

        public int GetConnectedDevicesQuantity()
        {
            return _devicesController.GetConnectedDevicesQuantity();
        }

        /// <summary>
        /// Looks up the network client with the device's id and copies that client's IP address
        /// onto the device. If no such client exists, the device is dropped without an error.
        /// </summary>
        public void AddDevice(ConnectedCollector device)
        {
            HandleClient client = _networkController.GetClientById(device.Id);

            if (client != null)
            {
                string ipAddress = client.GetIpAddress();
                device.IpAddress = ipAddress;

                _devicesController.AddDevice(device);
            }     
        }

        /// <summary>
        /// Returns whatever the devices controller returns for an unknown id; ClientDisconnected
        /// treats that result as null.
        /// </summary>
        public ConnectedCollector GetDeviceById(string id)
        {
            return _devicesController.GetById(id);
        }

        public HandleClient GetClientById(string clientId)
        {
            return _networkController.GetClientById(clientId);
        }

        /// <summary>
        /// data must be ReceivedData for ClientSendCommand and HandleClient for the three disconnect
        /// kinds, which are all handled alike.
        /// </summary>
        public void Update(NetworkInfo info, object data)
        {
            switch (info)
            {
                case NetworkInfo.ClientSendCommand:
                    // The command and its reply are handed to ResponseForClientCommand; nothing
                    // from it is kept here.
                    ClientSendCommand((ReceivedData)data);
                    break;
                case NetworkInfo.ClientDisconnected:
                    ClientDisconnected((HandleClient)data);
                    break;
                case NetworkInfo.ClientInactivityTimeout:
                    ClientDisconnected((HandleClient)data);
                    break;
                case NetworkInfo.ClientPingTimeout:
                    ClientDisconnected((HandleClient)data);
                    break;
                // Any other network event is ignored.
                default:
                    break;
            }
        }

        private void ClientSendCommand(ReceivedData data)
        {
            new ResponseForClientCommand().Do(data);
        }

        private void ClientDisconnected(HandleClient client)
        {
            // A client may disconnect before it was registered as a device; then there is no
            // device to remove.
            ConnectedCollector someConnectedCollector = _devicesController.GetById(client.GetId());
            if (someConnectedCollector != null)
            {
                _devicesController.RemoveDevice(someConnectedCollector);
            }
        }

        /// <summary>
        /// Only CloseProgram is acted on; other tray events, such as opening the main window, are
        /// left to other observers.
        /// </summary>
        public void Update(SystemTrayIconInfo info, object data)
        {
            switch (info)
            {
                case SystemTrayIconInfo.CloseProgram:
                    CloseProgram();
                    break;
                default:
                    break;
            }
        }
    }
}

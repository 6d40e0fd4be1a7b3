using System.ComponentModel;
using ManagerNexoOnline.ClientApp.Configuration;
using ManagerNexoOnline.ClientApp.Interfaces;
using ManagerNexoOnline.DevicesManagement;
using ManagerNexoOnline.Network;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
    /// <summary>
    /// State of the collectors' server for the Serwer page: whether it runs, the address and
    /// port it listens on and how many devices are connected. It follows the network and device
    /// events, which come on the server's threads.
    /// </summary>
    class ServerViewModel : INotifyPropertyChanged, INetworkObserver, IDeviceObserver
    {
        readonly string SERVER_STARTED = "Serwer uruchomiony";
        readonly string SERVER_STOPPED = "Serwer zatrzymany";
        readonly string START_SERVER_ERROR = "Błąd uruchomienia serwera";

        ICommand _startServerCommand;
        ICommand _stopServerCommand;

        string _serverStatus;
        string _serverAddress;
        int _serverPort = ParametersContainer.Instance.ServerPort;
        int _connectedDevices;

        public event PropertyChangedEventHandler PropertyChanged;

        public ServerViewModel()
        {
            _serverStatus = ApplicationController.GetInstance().IsServerRunning() ? SERVER_STARTED : SERVER_STOPPED;
            _connectedDevices = ApplicationController.GetInstance().GetConnectedDevicesQuantity();
            // The address the server listens on, as it finds it from the settings.
            _serverAddress = new HostAddress().Get().ToString();

            NetworkObservers.GetInstance().AddObserver(this);
            DevicesObservers.GetInstance().AddObserver(this);
        }

        public string ServerStatus
        {
            get { return _serverStatus; }
            set { _serverStatus = value; OnPropertyChanged("ServerStatus"); }
        }

        public string ServerAddress
        {
            get { return _serverAddress; }
            set { _serverAddress = value; OnPropertyChanged("ServerAddress"); }
        }

        public int ServerPort
        {
            get { return _serverPort; }
            set { _serverPort = value; OnPropertyChanged("ServerPort"); }
        }

        public int ConnectedDevices
        {
            get { return _connectedDevices; }
            set { _connectedDevices = value; OnPropertyChanged("ConnectedDevices"); }
        }

        public void Update(NetworkInfo info, object data)
        {
            switch (info)
            {
                case NetworkInfo.ServerStartedSuccesfull:
                    ServerAddress = (string)data;
                    ServerPort = ParametersContainer.Instance.ServerPort;
                    ServerStatus = SERVER_STARTED;
                    break;
                case NetworkInfo.ErrorStartServer:
                    ServerStatus = string.Format("{0}: {1}", START_SERVER_ERROR, data);
                    break;
                case NetworkInfo.ServerStopped:
                    ServerStatus = SERVER_STOPPED;
                    break;
            }
        }

        public void Update(DeviceMessage info, object data)
        {
            if (info == DeviceMessage.ConnectedDevicesQuantity)
            {
                ConnectedDevices = (int)data;
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Execute(object sender, object parameter)
        {
            (sender as ICommand).Execute(parameter);
        }

        public ICommand StartServerCommand
        {
            get
            {
                if (_startServerCommand == null)
                    _startServerCommand = new StartServer(this);
                return _startServerCommand;
            }
        }

        public ICommand StopServerCommand
        {
            get
            {
                if (_stopServerCommand == null)
                    _stopServerCommand = new StopServer(this);
                return _stopServerCommand;
            }
        }
    }
}

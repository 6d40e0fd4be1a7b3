/*
 * Offers the server's listening options for binding: a chosen address, an any-adapter flag and a
 * port. The address, flag and port are seeded from the shared ParametersContainer and written back
 * to it on every set. The constructor fills NetworkAdapters with the addresses the local host name
 * resolves to. That list is only raised to bindings and is never stored in the container.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using ManagerNexoOnline.ClientApp.Configuration;
using ManagerNexoOnline.ClientApp.Interfaces;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
    class NetworkConnectionViewModel : INotifyPropertyChanged
    {
        ICommand _saveParametersCommand;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The selected address comes from ServerIP and does not have to be among the resolved
        /// addresses.
        /// </summary>
        string _networkAdapter = ParametersContainer.Instance.ServerIP;
        ICollection<string> _networkAdapters = new List<string>();
        bool _anyAdapter = ParametersContainer.Instance.UseAnyAdapter;
        int _serverPort = ParametersContainer.Instance.ServerPort;

        public NetworkConnectionViewModel()
        {
            InitNetworkAdapters();
        }
        void InitNetworkAdapters()
        {
            var listOfAdapters = new List<string>();
            // Resolves the machine's own host name and keeps each resulting address as text, IPv4
            // and IPv6 alike. These are addresses, not adapter names.
            foreach (var ip in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                listOfAdapters.Add(ip.ToString());
            }
            // Assigning through the setter raises a change notification for the new list.
            NetworkAdapters = listOfAdapters;
        }
        public string NetworkAdapter
        {
            get
            {
                return _networkAdapter;
            }
            set
            {
                _networkAdapter = value;
                ParametersContainer.Instance.ServerIP = value;
                OnPropertyChanged("NetworkAdapter");
            }
        }
        public ICollection<string> NetworkAdapters
        {
            get
            {
                return _networkAdapters;
            }
            set
            {
                _networkAdapters = value;
                OnPropertyChanged("NetworkAdapters");
            }
        }
        public bool AnyAdapter
        {
            get
            {
                return _anyAdapter;
            }
            set
            {
                _anyAdapter = value;
                // Maps to UseAnyAdapter. NetworkAdapter keeps its value whatever this flag holds.
                ParametersContainer.Instance.UseAnyAdapter = value;
                OnPropertyChanged("AnyAdapter");
            }
        }
        public int ServerPort
        {
            get
            {
                return _serverPort;
            }
            set
            {
                // The port is stored as given, with no range check.
                _serverPort = value;
                ParametersContainer.Instance.ServerPort = value;
                OnPropertyChanged("ServerPort");
            }
        }

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Execute(object sender, object parameter)
        {
            (sender as ICommand).Execute(parameter);
        }

        /// <summary>
        /// The command is created on first access and cached.
        /// </summary>
        public ICommand SaveParametersCommand
        {
            get
            {
                if (_saveParametersCommand == null)
                    _saveParametersCommand = new SaveParametersCommand();
                return _saveParametersCommand;
            }
        }
    }
}

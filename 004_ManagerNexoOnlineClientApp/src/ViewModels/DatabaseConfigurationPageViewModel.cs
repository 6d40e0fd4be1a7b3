using System.Collections.Generic;
using System.ComponentModel;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
    /// <summary>
    /// The database page's state: the SQL servers and databases found, and the outcome of the
    /// commands that look for them and test the connection (the commands are in
    /// DatabaseConfigurationViewModel.cs and TestConnectionToDatabaseCommand.cs).
    /// </summary>
    class DatabaseConfigurationViewModel : INotifyPropertyChanged
    {
        readonly string CONNECTED_TO_SQL_SERVER = "Połączono z serwerem SQL";

        IDatabaseConfigurationView _view;
        List<string> _servers = new List<string>();
        List<string> _databases = new List<string>();
        string _info = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        public DatabaseConfigurationViewModel(IDatabaseConfigurationView view)
        {
            _view = view;
        }

        public List<string> Servers
        {
            get { return _servers; }
            set { _servers = value; OnPropertyChanged("Servers"); }
        }

        public List<string> Databases
        {
            get { return _databases; }
            set { _databases = value; OnPropertyChanged("Databases"); }
        }

        public string Info
        {
            get { return _info; }
            set { _info = value; OnPropertyChanged("Info"); }
        }

        public void ServersDownloadedSuccesfully(List<string> servers)
        {
            Servers = servers;
        }

        public void ErrorOccuredWhileDownloadingServers(string error)
        {
            Info = error;
        }

        public void DatabasesDownloadedSuccesfully(List<string> databases)
        {
            Databases = databases;
        }

        public void ErrorOccuredWhileDownloadingDatabases(string error)
        {
            Info = error;
        }

        public void SuccesfullConnectedToSqlServer()
        {
            Info = CONNECTED_TO_SQL_SERVER;
            _view.DisplayConnectionTestInfo(CONNECTED_TO_SQL_SERVER);
        }

        public void SqlServerErrorConnected(string error)
        {
            Info = error;
            _view.DisplayConnectionTestInfo(error);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

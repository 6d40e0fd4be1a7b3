using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using ManagerNexoOnline.ClientApp.Configuration;
using ManagerNexoOnline.ClientApp.Interfaces;
using ManagerNexoOnline.Infrastructure;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
    /// <summary>
    /// The database page's state: the SQL servers and databases found, and the outcome of the
    /// commands that look for them and test the connection (the commands are in
    /// DatabaseConfigurationViewModel.cs and TestConnectionToDatabaseCommand.cs). The connection
    /// data is written through to the settings at once, because the commands read it there. The
    /// state that the database monitor reports is shown too.
    /// </summary>
    class DatabaseConfigurationViewModel : INotifyPropertyChanged, IConnectionToDatabaseObserver
    {
        readonly string CONNECTED_TO_SQL_SERVER = "Połączono z serwerem SQL";
        readonly string NO_CONNECTION_TO_SQL_SERVER = "Brak połączenia z serwerem SQL";

        IDatabaseConfigurationView _view;
        List<string> _servers = new List<string>();
        List<string> _databases = new List<string>();
        string _info = string.Empty;
        string _connectionState = string.Empty;
        ICommand _saveParametersCommand;

        public event PropertyChangedEventHandler PropertyChanged;

        public DatabaseConfigurationViewModel(IDatabaseConfigurationView view)
        {
            _view = view;
            DatabaseConnectionMonitorObservers.GetInstance().AddObserver(this);
        }

        public string SqlServer
        {
            get { return ParametersContainer.Instance.SqlServer; }
            set { ParametersContainer.Instance.SqlServer = value; OnPropertyChanged("SqlServer"); }
        }

        public string SqlDatabase
        {
            get { return ParametersContainer.Instance.SqlDatabase; }
            set { ParametersContainer.Instance.SqlDatabase = value; OnPropertyChanged("SqlDatabase"); }
        }

        public string SqlUserName
        {
            get { return ParametersContainer.Instance.SqlUserName; }
            set { ParametersContainer.Instance.SqlUserName = value; OnPropertyChanged("SqlUserName"); }
        }

        public string SqlUserPassword
        {
            get { return ParametersContainer.Instance.SqlUserPasswordNotCrypted; }
            set { ParametersContainer.Instance.SqlUserPasswordNotCrypted = value; OnPropertyChanged("SqlUserPassword"); }
        }

        public bool SqlNTAuthority
        {
            get { return ParametersContainer.Instance.SqlNTAuthority; }
            set { ParametersContainer.Instance.SqlNTAuthority = value; OnPropertyChanged("SqlNTAuthority"); }
        }

        /// <summary>
        /// The last result of the database monitor's check.
        /// </summary>
        public string ConnectionState
        {
            get { return _connectionState; }
            set { _connectionState = value; OnPropertyChanged("ConnectionState"); }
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
            Info = string.Empty;
            Servers = servers;
        }

        public void ErrorOccuredWhileDownloadingServers(string error)
        {
            Info = error;
        }

        public void DatabasesDownloadedSuccesfully(List<string> databases)
        {
            Info = string.Empty;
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

        /// <summary>
        /// Comes from the database monitor's timer thread.
        /// </summary>
        public void Update(ConnectionToDatabaseMessage info, object data)
        {
            if (info == ConnectionToDatabaseMessage.SuccesfullConnectedToSqlServer)
                ConnectionState = CONNECTED_TO_SQL_SERVER;
            else
                ConnectionState = string.Format("{0}: {1}", NO_CONNECTION_TO_SQL_SERVER, data);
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

        public Task ExecuteAsync(object sender, object parameter)
        {
            return (sender as ICommandAsync).Execute(parameter);
        }

        // The lookups keep what they found and their error from one run to the next, so each
        // run gets a new command.
        public ICommandAsync GetServersCommand
        {
            get { return new GetServersCommand(this); }
        }

        public ICommandAsync GetDatabasesCommand
        {
            get { return new GetDatabasesCommand(this); }
        }

        public ICommandAsync TestConnectionToDatabaseCommand
        {
            get { return new TestConnectionToDatabaseCommand(this); }
        }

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

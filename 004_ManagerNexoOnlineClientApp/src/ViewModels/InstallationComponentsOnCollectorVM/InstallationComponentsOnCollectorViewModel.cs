using System.ComponentModel;
using System.Threading.Tasks;
using ManagerNexoOnline.ClientApp.Interfaces;
using ViewContainerControl;

namespace ManagerNexoOnline.ClientApp.ViewModels.InstallationComponentsOnCollectorVM
{
    /// <summary>
    /// The installer page's state: the last message of its install commands. The two installers
    /// that run ceappmgr report their errors to this view model as its observer.
    /// </summary>
    class InstallationComponentsOnCollectorViewModel : INotifyPropertyChanged, IObserverObject
    {
        string _info = string.Empty;
        bool _isError;
        InstallProgramOnCollector _installProgramCommand;
        InstallSqlServerOnCollector _installSqlServerCommand;
        ICommandAsync _installWMDCCommand;

        public event PropertyChangedEventHandler PropertyChanged;

        public InstallationComponentsOnCollectorViewModel()
        {
            _installProgramCommand = new InstallProgramOnCollector();
            _installProgramCommand.AddObserver(this);
            _installSqlServerCommand = new InstallSqlServerOnCollector();
            _installSqlServerCommand.AddObserver(this);
            _installWMDCCommand = new InstallWMDCCommand(this);
        }

        public string Info
        {
            get { return _info; }
        }

        public bool IsError
        {
            get { return _isError; }
        }

        public ICommand InstallProgramCommand
        {
            get { return _installProgramCommand; }
        }

        public ICommand InstallSqlServerCommand
        {
            get { return _installSqlServerCommand; }
        }

        public ICommandAsync InstallWMDC
        {
            get { return _installWMDCCommand; }
        }

        public void DisplayInfo(string message, bool isError)
        {
            _isError = isError;
            _info = message;
            OnPropertyChanged("IsError");
            OnPropertyChanged("Info");
        }

        public void Update(object info, object data)
        {
            if (info is Information && (Information)info == Information.InstallingProgramOnCollectorError)
            {
                DisplayInfo((string)data, true);
            }
        }

        public void Execute(object sender, object parameter)
        {
            (sender as ICommand).Execute(parameter);
        }

        public Task ExecuteAsync(object sender, object parameter)
        {
            return (sender as ICommandAsync).Execute(parameter);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

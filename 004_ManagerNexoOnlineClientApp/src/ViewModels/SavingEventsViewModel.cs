/*
 * Exposes four logging switches for binding: server start and stop, client connections, commands
 * and errors. Each is seeded from the shared ParametersContainer when the view model is created
 * and written back to it on every set. SaveParametersCommand is exposed as a lazily created,
 * cached instance.
 */
using System.ComponentModel;
using ManagerNexoOnline.ClientApp.Configuration;
using ManagerNexoOnline.ClientApp.Interfaces;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
    class SavingEventsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// These initializers read the container only once, so later direct changes to it do not
        /// show up here.
        /// </summary>
        bool _logServerStartStopCommand = ParametersContainer.Instance.LogServersStartStop;
        bool _logClientConnectionCommand = ParametersContainer.Instance.LogClients;
        bool _logClientServerCommand = ParametersContainer.Instance.LogCommands;
        bool _logErrors = ParametersContainer.Instance.LogErrors;
        ICommand _saveParametersCommand;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Maps to LogServersStartStop. None of these setters calls OnPropertyChanged.
        /// </summary>
        public bool LogServerStartStopCommand
        {
            get
            {
                return _logServerStartStopCommand;
            }
            set
            {
                _logServerStartStopCommand = value;
                ParametersContainer.Instance.LogServersStartStop = value;
            }
        }
        /// <summary>
        /// Maps to LogClients.
        /// </summary>
        public bool LogClientConnectionCommand
        {
            get
            {
                return _logClientConnectionCommand;
            }
            set
            {
                _logClientConnectionCommand = value;
                ParametersContainer.Instance.LogClients = value;
            }
        }
        /// <summary>
        /// Maps to LogCommands, despite the different property name.
        /// </summary>
        public bool LogClientServerCommand
        {
            get
            {
                return _logClientServerCommand;
            }
            set
            {
                _logClientServerCommand = value;
                ParametersContainer.Instance.LogCommands = value;
            }
        }
        /// <summary>
        /// Maps to LogErrors.
        /// </summary>
        public bool LogErrors
        {
            get
            {
                return _logErrors;
            }
            set
            {
                _logErrors = value;
                ParametersContainer.Instance.LogErrors = value;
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

        /// <summary>
        /// Runs the command passed as sender with the given parameter. The sender must be an
        /// instance of this project's ICommand.
        /// </summary>
        public void Execute(object sender, object parameter)
        {
            (sender as ICommand).Execute(parameter);
        }

        /// <summary>
        /// The command is created on first access and cached, so every caller gets the same
        /// instance.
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

/*
 * Exposes two start-up options for binding: starting the program with the operating system and
 * starting the server when the program starts. Both are seeded from the shared ParametersContainer
 * at construction and written back to it on every set. SaveParametersCommand is a lazily created,
 * cached instance.
 */
using System.ComponentModel;
using ManagerNexoOnline.ClientApp.Configuration;
using ManagerNexoOnline.ClientApp.Interfaces;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
    class ProgramBehaviorViewModel : INotifyPropertyChanged
    {
        bool _runProgramOnSystemStart = ParametersContainer.Instance.StartupWithOS;
        bool _startCollectorsServerOnProgramStart = ParametersContainer.Instance.StartServerAutomatically;
        ICommand _saveParametersCommand;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Maps to StartupWithOS. This setter does not call OnPropertyChanged, so no change
        /// notification is raised.
        /// </summary>
        public bool RunProgramOnSystemStart
        {
            get
            {
                return _runProgramOnSystemStart;
            }
            set
            {
                _runProgramOnSystemStart = value;
                ParametersContainer.Instance.StartupWithOS = value;
            }
        }
        /// <summary>
        /// Maps to StartServerAutomatically. Like the property above, it raises no change
        /// notification.
        /// </summary>
        public bool StartCollectorsServerOnProgramStart
        {
            get
            {
                return _startCollectorsServerOnProgramStart;
            }
            set
            {
                _startCollectorsServerOnProgramStart = value;
                ParametersContainer.Instance.StartServerAutomatically = value;
            }
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Runs the command passed as sender with the given parameter.
        /// </summary>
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

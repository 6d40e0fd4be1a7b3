using System.ComponentModel;

namespace ManagerNexoOnline.ClientApp.ViewModels.InstallationComponentsOnCollectorVM
{
    /// <summary>
    /// The installer page's state: the last message of its install commands.
    /// </summary>
    class InstallationComponentsOnCollectorViewModel : INotifyPropertyChanged
    {
        string _info = string.Empty;
        bool _isError;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Info
        {
            get { return _info; }
        }

        public bool IsError
        {
            get { return _isError; }
        }

        public void DisplayInfo(string message, bool isError)
        {
            _isError = isError;
            _info = message;
            OnPropertyChanged("IsError");
            OnPropertyChanged("Info");
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

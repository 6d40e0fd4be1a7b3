using System.ComponentModel;
using ManagerNexoOnline.ClientApp.Configuration;

namespace ManagerNexoOnline.ClientApp.ViewModels.AccessToSubiektVM.SferaConfiguration
{
    /// <summary>
    /// The SDK page's state: the folder of the ERP's SDK libraries, written through to the
    /// settings (the assembly resolver reads it there), and the last message of its commands.
    /// </summary>
    class SferaConfigurationViewModel : INotifyPropertyChanged
    {
        string _info = string.Empty;
        bool _isError;

        public event PropertyChangedEventHandler PropertyChanged;

        public string PathToNexoLibraries
        {
            get { return ParametersContainer.Instance.PathToNexoLibraries; }
            set { ParametersContainer.Instance.PathToNexoLibraries = value; OnPropertyChanged("PathToNexoLibraries"); }
        }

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

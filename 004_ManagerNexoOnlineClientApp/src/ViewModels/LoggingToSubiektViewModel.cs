using System.ComponentModel;
using ManagerNexoOnline.ClientApp.Configuration;
using ManagerNexoOnline.ClientApp.Interfaces;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
    /// <summary>
    /// The ERP operator's login and password, and whether the server signs in with them for every
    /// collector instead of with the data each collector sends. Written through to the settings.
    /// </summary>
    class LoggingToSubiektViewModel : INotifyPropertyChanged
    {
        ICommand _saveParametersCommand;

        public event PropertyChangedEventHandler PropertyChanged;

        public string SubiektUserName
        {
            get { return ParametersContainer.Instance.SubiektUserName; }
            set { ParametersContainer.Instance.SubiektUserName = value; OnPropertyChanged("SubiektUserName"); }
        }

        public string SubiektUserPassword
        {
            get { return ParametersContainer.Instance.SubiektUserPasswordNotCrypted; }
            set { ParametersContainer.Instance.SubiektUserPasswordNotCrypted = value; OnPropertyChanged("SubiektUserPassword"); }
        }

        public bool UseDefaultIdentificationData
        {
            get { return ParametersContainer.Instance.UseDefaultIdentificationDataToRunSubiektInstance; }
            set { ParametersContainer.Instance.UseDefaultIdentificationDataToRunSubiektInstance = value; OnPropertyChanged("UseDefaultIdentificationData"); }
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

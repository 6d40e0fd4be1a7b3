using System;
using System.ComponentModel;
using ManagerNexoOnline.ClientApp.Configuration;
using ManagerNexoOnline.ClientApp.Interfaces;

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
        ICommand _validateAndSaveCommand;
        ICommand _copySferaDllCommand;
        ICommand _downloadSferaCommand;
        ICommand _goToSferaWebsiteCommand;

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

        /// <summary>
        /// A command that fails (e.g. no browser to open a link) shows its error here.
        /// </summary>
        public void Execute(object sender, object parameter)
        {
            try
            {
                (sender as ICommand).Execute(parameter);
            }
            catch (Exception ex)
            {
                DisplayInfo(ex.Message, true);
            }
        }

        public ICommand ValidateAndSaveCommand
        {
            get
            {
                if (_validateAndSaveCommand == null)
                    _validateAndSaveCommand = new ValidateAndSaveSferaConfigurationData(this);
                return _validateAndSaveCommand;
            }
        }

        public ICommand CopySferaDllCommand
        {
            get
            {
                if (_copySferaDllCommand == null)
                    _copySferaDllCommand = new CopySferaDllCommand(this);
                return _copySferaDllCommand;
            }
        }

        public ICommand DownloadSferaCommand
        {
            get
            {
                if (_downloadSferaCommand == null)
                    _downloadSferaCommand = new DownloadSferaSubiektNexoCommand();
                return _downloadSferaCommand;
            }
        }

        public ICommand GoToSferaWebsiteCommand
        {
            get
            {
                if (_goToSferaWebsiteCommand == null)
                    _goToSferaWebsiteCommand = new GoToSferaSubiektNexoWebsiteCommand();
                return _goToSferaWebsiteCommand;
            }
        }
    }
}

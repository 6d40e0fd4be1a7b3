/*
 * Exposes the connection-monitoring settings (ICMP use, ping interval, timeout and retry count,
 * and the inactivity check and its interval) for binding. Each backing field is seeded once from
 * the shared ParametersContainer when the view model is created. Each setter writes the value
 * straight back to the matching container property and then raises PropertyChanged, so the
 * container always holds the latest edit. SaveParametersCommand is exposed as a lazily created,
 * cached instance.
 */
using System.ComponentModel;
using ManagerNexoOnline.ClientApp.Configuration;
using ManagerNexoOnline.ClientApp.Interfaces;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
    class MonitoringConnetionWithDevicesViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// These initializers read the container only at construction. Later changes made directly
        /// to the container do not show up here.
        /// </summary>
        bool _useIcmpConnectionMonitoring = ParametersContainer.Instance.UseICMP;
        int _checkConnectionEveryTimeValue = ParametersContainer.Instance.PingInterval;
        int _timeForResponse = ParametersContainer.Instance.PingTimeout;
        int _closeConnectionAfterFailedAttemptsValue = ParametersContainer.Instance.PingRetry;
        bool _closeConnectionWhenDeviceIsInactivity = ParametersContainer.Instance.InactivityCheck;
        int _closeConnectionWhenDeviceIsInactivityThrough = ParametersContainer.Instance.InactivityInterval;
        ICommand _saveParametersCommand;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Maps to the container's UseICMP.
        /// </summary>
        public bool UseIcmpConnectionMonitoring
        {
            get
            {
                return _useIcmpConnectionMonitoring;
            }
            set
            {
                _useIcmpConnectionMonitoring = value;
                ParametersContainer.Instance.UseICMP = value;
                OnPropertyChanged("UseIcmpConnectionMonitoring");
            }
        }
        /// <summary>
        /// Maps to PingInterval. The value is stored as given, with no range check, so zero or
        /// negative numbers pass through.
        /// </summary>
        public int CheckConnectionEveryTimeValue
        {
            get
            {
                return _checkConnectionEveryTimeValue;
            }
            set
            {
                _checkConnectionEveryTimeValue = value;
                ParametersContainer.Instance.PingInterval = value;
                OnPropertyChanged("CheckConnectionEveryTimeValue");
            }
        }
        /// <summary>
        /// Maps to PingTimeout, and like the other integer settings it is not validated.
        /// </summary>
        public int TimeForResponse
        {
            get
            {
                return _timeForResponse;
            }
            set
            {
                _timeForResponse = value;
                ParametersContainer.Instance.PingTimeout = value;
                OnPropertyChanged("TimeForResponse");
            }
        }
        /// <summary>
        /// Maps to PingRetry.
        /// </summary>
        public int CloseConnectionAfterFailedAttemptsValue
        {
            get
            {
                return _closeConnectionAfterFailedAttemptsValue;
            }
            set
            {
                _closeConnectionAfterFailedAttemptsValue = value;
                ParametersContainer.Instance.PingRetry = value;
                OnPropertyChanged("CloseConnectionAfterFailedAttemptsValue");
            }
        }
        /// <summary>
        /// Maps to InactivityCheck. The interval below is a separate setting and is kept whether
        /// this flag is on or off.
        /// </summary>
        public bool CloseConnectionWhenDeviceIsInactivity
        {
            get
            {
                return _closeConnectionWhenDeviceIsInactivity;
            }
            set
            {
                _closeConnectionWhenDeviceIsInactivity = value;
                ParametersContainer.Instance.InactivityCheck = value;
                OnPropertyChanged("CloseConnectionWhenDeviceIsInactivity");
            }
        }
        /// <summary>
        /// Maps to InactivityInterval.
        /// </summary>
        public int CloseConnectionWhenDeviceIsInactivityThrough
        {
            get
            {
                return _closeConnectionWhenDeviceIsInactivityThrough;
            }
            set
            {
                _closeConnectionWhenDeviceIsInactivityThrough = value;
                ParametersContainer.Instance.InactivityInterval = value;
                OnPropertyChanged("CloseConnectionWhenDeviceIsInactivityThrough");
            }
        }

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached. Each setter passes its property
        /// name as a string literal, so renaming a property means updating that literal too.
        /// </summary>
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

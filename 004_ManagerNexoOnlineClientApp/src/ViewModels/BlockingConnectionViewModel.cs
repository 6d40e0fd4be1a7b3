/*
 * Keeps an editable array of blocked IP addresses in step with the shared ParametersContainer,
 * which holds them as one semicolon-separated string. The constructor splits that string into the
 * array. Every assignment to BlockedIpsList joins the array back, writes it to the container and
 * raises a change notification. AddIpAddress parses and de-duplicates its input before growing the
 * array, and reports rejections through the view. RemoveIpAddress filters matching entries out.
 */
using System;
using System.ComponentModel;
using System.Linq;
using ManagerNexoOnline.ClientApp.Configuration;
using ManagerNexoOnline.ClientApp.Interfaces;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
    class BlockingConnectionViewModel : INotifyPropertyChanged
    {
        IBlockingConnectionView _view;
        string[] _blockedIpsList;
        ICommand _saveParametersCommand;

        public event PropertyChangedEventHandler PropertyChanged;

        public BlockingConnectionViewModel(IBlockingConnectionView view)
        {
            _view = view;
            _blockedIpsList = GetBlockedIpsFromConfiguration();
        }

        public string[] BlockedIpsList
        {
            get
            {
                return _blockedIpsList;
            }
            set
            {
                _blockedIpsList = value;
                ParametersContainer.Instance.BannedIpAddresses = GetBannedIpAddressesAsString(_blockedIpsList);
                OnPropertyChanged("BlockedIpsList");
            }
        }
        string[] GetBlockedIpsFromConfiguration()
        {
            // Splitting "a;;b;" yields "a", "", "b", "", and the next line drops the empty entries
            // to leave ["a", "b"]. An empty stored string therefore gives an empty array rather
            // than one blank entry.
            var bannedIps = ParametersContainer.Instance.BannedIpAddresses.Split(';').ToList();
            bannedIps.RemoveAll(str => string.IsNullOrEmpty(str));
            return bannedIps.ToArray();
        }
        string GetBannedIpAddressesAsString(string[] bannedIps)
        {
            string ipsString = string.Empty;
            foreach (string banned in bannedIps)
            {
                ipsString += string.Format("{0};", banned);
            }
            // Every address is appended with a trailing separator, so ["a", "b"] builds "a;b;" and
            // the trim leaves "a;b". An empty array yields an empty string.
            ipsString = ipsString.TrimEnd(';');
            return ipsString;
        }
        public void AddIpAddress(string ipAddress)
        {
            if (ValidateIpAddress(ipAddress))
            {
                if(!CheckIfAddressExistOnList(ipAddress))
                { 
                    // The address goes into the new last slot, and the array is then assigned
                    // through the property setter. That assignment is what writes the list into
                    // the container and notifies bindings; changing the field alone would do
                    // neither.
                    Array.Resize(ref _blockedIpsList, _blockedIpsList.Length + 1);
                    _blockedIpsList[_blockedIpsList.Length - 1] = ipAddress;
                    BlockedIpsList = _blockedIpsList;
                }
                else
                {
                    _view.DisplayInfo("Adres IP istnieje już na liście");
                }
            }
            else
            {
                _view.DisplayInfo("Adres IP jest niepoprawny");
            }
        }
        bool CheckIfAddressExistOnList(string ipAddress)
        {
            // Matching is plain string equality, so only identically written text counts as a
            // duplicate.
            return _blockedIpsList.Any(p => p == ipAddress);
        }
        bool ValidateIpAddress(string ipAddress)
        {
            bool addressIsCorrect = true;
            try
            {
                // Parse throws on text it cannot read as an address, so any exception marks the
                // input invalid. Both IPv4 and IPv6 forms are accepted.
                System.Net.IPAddress.Parse(ipAddress);
            }
            catch
            {
                addressIsCorrect = false;
            }
            return addressIsCorrect;
        }

        public void RemoveIpAddress(string ipAddress)
        {
            // Drops every entry equal to the given text. If nothing matches, the container is
            // still rewritten with the same content.
            BlockedIpsList = _blockedIpsList.Where(p => p != ipAddress).ToArray();
        }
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

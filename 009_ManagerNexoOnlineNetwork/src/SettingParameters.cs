namespace ManagerNexoOnline.Network
{
    class SettingParameters
    {
        /// <summary>
        /// Copies every setting into NetworkParameters without checks. The listener reads them when
        /// the server starts and each client reads them in StartClient; the banned list is read on
        /// every accept.
        /// </summary>
        public void Set(INetworkParameters networkParameters)
        {
            NetworkParameters.DowolnyAdapter = networkParameters.DowolnyAdapter;
            NetworkParameters.InactivityCheck = networkParameters.InactivityCheck;
            NetworkParameters.InactivityInterval = networkParameters.InactivityInterval;
            NetworkParameters.PingInterval = networkParameters.PingInterval;
            NetworkParameters.PingRetry = networkParameters.PingRetry;
            NetworkParameters.PingTimeout = networkParameters.PingTimeout;
            NetworkParameters.PingUse = networkParameters.PingUse;
            NetworkParameters.ServerIP = networkParameters.ServerIP;
            NetworkParameters.ServerPort = networkParameters.ServerPort;
            NetworkParameters.ServerTimeout = networkParameters.ServerTimeout;
            NetworkParameters.StartupWithOS = networkParameters.StartupWithOS;
            NetworkParameters.TabelaBannedIP = networkParameters.TabelaBannedIP;
        }
    }
}

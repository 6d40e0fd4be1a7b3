/*
 * Copies the network settings from the shared ParametersContainer into an INetworkParameters
 * object. The copy is taken once, in the constructor, so later edits to the container, or a
 * replaced container instance, reach it only through a new NetworkParameters.
 */
namespace ManagerNexoOnline.ClientApp.Common
{
    using ManagerNexoOnline.Network;
    using ManagerNexoOnline.ClientApp.Configuration;
    internal class NetworkParameters: INetworkParameters
    {
        public string ServerIP { get; set; }
        public int ServerPort { get; set; }
        public int ServerTimeout { get; set; }
        public bool PingUse { get; set; }
        public int PingTimeout { get; set; }
        public int PingInterval { get; set; }
        public int PingRetry { get; set; }
        public bool InactivityCheck { get; set; }
        public int InactivityInterval { get; set; }
        public bool DowolnyAdapter { get; set; }
        public bool StartupWithOS { get; set; }
        public string TabelaBannedIP { get; set; }

        /// <summary>
        /// Three properties take their values under other names: DowolnyAdapter from UseAnyAdapter,
        /// PingUse from UseICMP and TabelaBannedIP from BannedIpAddresses. The database, SQL and
        /// Subiekt settings are not copied.
        /// </summary>
        public NetworkParameters()
        {
            this.DowolnyAdapter = ParametersContainer.Instance.UseAnyAdapter;
            this.InactivityCheck = ParametersContainer.Instance.InactivityCheck;
            this.InactivityInterval = ParametersContainer.Instance.InactivityInterval;
            this.PingInterval = ParametersContainer.Instance.PingInterval;
            this.PingRetry = ParametersContainer.Instance.PingRetry;
            this.PingTimeout = ParametersContainer.Instance.PingTimeout;
            this.PingUse = ParametersContainer.Instance.UseICMP;
            this.ServerIP = ParametersContainer.Instance.ServerIP;
            this.ServerPort = ParametersContainer.Instance.ServerPort;
            this.ServerTimeout = ParametersContainer.Instance.ServerTimeout;
            this.StartupWithOS = ParametersContainer.Instance.StartupWithOS;
            this.TabelaBannedIP = ParametersContainer.Instance.BannedIpAddresses;
        }
    }
}

namespace ManagerNexoOnline.ClientApp.Configuration
{
    using ManagerNexoOnline.ClientApp.Common;
    using System.Xml.Serialization;

    /// <summary>
    /// One shared instance, built by the static initializer. Its settings are plain mutable
    /// properties, and readers get whatever value was set last.
    /// </summary>
    internal sealed class ParametersContainer
    {
        static readonly ParametersContainer instance = new ParametersContainer();

        public static ParametersContainer Instance
        {
            get
            {
                return instance;
            }
        }

        #region Properties

        /// <summary>
        /// Fixed value with no setter.
        /// </summary>
        public string AppName
        {
            get
            {
                return "Manager Nexo-Online";
            }
        }

        public string ServerIP { get; set; }

        public int ServerPort { get; set; }

        public bool StartupWithOS { get; set; }

        public bool UseICMP { get; set; }

        public int PingInterval { get; set; }

        public int PingRetry { get; set; }

        public int ServerTimeout { get; set; }

        public int PingTimeout { get; set; }

        public bool InactivityCheck { get; set; }

        public int InactivityInterval { get; set; }

        public bool UseAnyAdapter { get; set; }

        /// <summary>
        /// Holds all banned addresses in one string; parsing is left to the code that reads it.
        /// </summary>
        public string BannedIpAddresses { get; set; }

        public string DatabaseServerConnection { get; set; }

        #endregion
    }
}

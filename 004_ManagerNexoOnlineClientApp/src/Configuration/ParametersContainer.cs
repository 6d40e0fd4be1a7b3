/*
 * Holds the application's settings as one shared object with built-in defaults. The first instance
 * is created when the type is first used. The Instance setter swaps in a whole new object, so code
 * that kept the old reference, or copied values from it as NetworkParameters does, keeps the old
 * values.
 */
namespace ManagerNexoOnline.ClientApp.Configuration
{
    using ManagerNexoOnline.ClientApp.Common;
    using System.Xml.Serialization;

    internal sealed class ParametersContainer
    {
        static ParametersContainer instance = new ParametersContainer();

        public static ParametersContainer Instance
        {
            get
            {
                return instance;
            }
            set
            {
                // LoadingParameters puts the settings read at start in place of the defaults.
                instance = value;
            }
        }

        #region Properties

        /// <summary>
        /// AppName has no setter and no backing field, so every instance, including a replaced one,
        /// returns the same fixed text.
        /// </summary>
        public string AppName
        {
            get
            {
                return "Manager Nexo-Online";
            }
        }

        /// <summary>
        /// Text settings start as empty strings rather than null, so a fresh instance can be read
        /// without null checks.
        /// </summary>
        public string ServerIP { get; set; } = string.Empty;

        public int ServerPort { get; set; } = 8080;

        public bool StartupWithOS { get; set; }

        public bool UseICMP { get; set; }

        public int PingInterval { get; set; } = 10;

        public int PingRetry { get; set; } = 5;

        public int ServerTimeout { get; set; } = 5;

        public int PingTimeout { get; set; } = 3;

        public bool InactivityCheck { get; set; }

        public int InactivityInterval { get; set; } = 10;

        public bool UseAnyAdapter { get; set; }

        public string BannedIpAddresses { get; set; } = string.Empty;

        public string DatabaseServerConnection { get; set; } = string.Empty;

        public string SqlServer { get; set; } = string.Empty;

        public string SqlDatabase { get; set; } = string.Empty;

        public string SqlUserName { get; set; } = string.Empty;

        public string SqlUserPasswordNotCrypted { get; set; } = string.Empty;

        public bool SqlNTAuthority { get; set; }

        public string SubiektUserName { get; set; } = string.Empty;

        public string SubiektUserPasswordNotCrypted { get; set; } = string.Empty;

        public bool UseDefaultIdentificationDataToRunSubiektInstance { get; set; }

        public bool StartServerAutomatically { get; set; }

        public string PathToNexoLibraries { get; set; } = string.Empty;

        /// <summary>
        /// The four logging switches default to true, while every other flag defaults to false.
        /// </summary>
        public bool LogServersStartStop { get; set; } = true;

        public bool LogClients { get; set; } = true;

        public bool LogCommands { get; set; } = true;

        public bool LogErrors { get; set; } = true;

        #endregion
    }
}

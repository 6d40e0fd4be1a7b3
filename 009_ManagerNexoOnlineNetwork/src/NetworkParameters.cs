using System;
using System.Net;

namespace ManagerNexoOnline.Network
{
    /// <summary>
    /// Process-wide settings read by Server and HandleClient and overwritten by
    /// SettingParameters.Set.
    /// </summary>
    class NetworkParameters
    {

        /// <summary>
        /// Resolved when the type is first used. The default is the first address of the local
        /// host.
        /// </summary>
        public static String ServerIP = Dns.GetHostAddresses(Dns.GetHostName())[0].ToString();
        public static int ServerPort = 8080;
        public static int ServerTimeout = 5;

        public static bool PingUse = false;
        public static int PingTimeout = 3;
        public static int PingInterval = 10;
        public static int PingRetry = 5;

        public static bool InactivityCheck = false;
        public static int InactivityInterval = 10;

        public static bool DowolnyAdapter = false;
        public static bool StartupWithOS = false;
        public static String TabelaBannedIP;
    }
}

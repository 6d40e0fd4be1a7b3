namespace ManagerNexoOnline.Network
{
    /// <summary>
    /// Ping times are in seconds and InactivityInterval in minutes. TabelaBannedIP holds
    /// semicolon-separated addresses.
    /// </summary>
    public interface INetworkParameters
    { 
        string ServerIP { get; set; }
        int ServerPort { get; set; }
        int ServerTimeout { get; set; }

        bool PingUse { get; set; }
        int PingTimeout { get; set; }
        int PingInterval { get; set; }
        int PingRetry { get; set; }     

        bool InactivityCheck { get; set; }
        int InactivityInterval { get; set; }

        bool DowolnyAdapter { get; set; }

        bool StartupWithOS { get; set; }

        string TabelaBannedIP { get; set; }     
    }
}

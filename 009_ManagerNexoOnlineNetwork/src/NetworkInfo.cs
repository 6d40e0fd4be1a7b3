namespace ManagerNexoOnline.Network
{
    /// <summary>
    /// Payload is a string for ErrorStartServer and ServerStartedSuccesfull, null for
    /// ServerStopped, a HandleClient for disconnects, and ReceivedData for ClientSendCommand.
    /// </summary>
    public enum NetworkInfo
    {
        ErrorStartServer,
        ServerStartedSuccesfull,
        ServerStopped,
        ClientConnected,
        ClientSendCommand,
        ClientDisconnected,
        ClientInactivityTimeout,
        ClientPingTimeout
    }
}

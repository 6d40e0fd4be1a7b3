/// <summary>
/// Numbers the kinds of log entries. The first twenty have explicit values 1 to 20, and the last
/// two follow on, so SubiektGtInstanceIsRunning is 21 and ErrorRunningSubiektGtInstance is 22.
/// </summary>
public enum RodzajLogu
{
    ServerStarted = 1,
    ServerStopped = 2,
    SQLConnected = 3,
    SQLDisconnected = 4,
    SubiektStarted = 5,
    ClientConnected = 6,
    ClientDisconnected = 7,
    QueryRead = 8,
    QuerySent = 9,
    ErrorStartServer = 10,
    ErrorSQLConnect = 11,
    ErrorSubiektStart = 12,
    ErrorQueryRead = 13,
    ErrorQuerySend = 14,
    SubiektDokumentDone = 15,
    ErrorSubiektDokument = 16,
    ClientPingTimeout = 17,
    ClientInactivityTimeout = 18,
    DocumentPrintedSuccesfull = 19,
    DocumentPrintingError=20,
    SubiektGtInstanceIsRunning,
    ErrorRunningSubiektGtInstance
}

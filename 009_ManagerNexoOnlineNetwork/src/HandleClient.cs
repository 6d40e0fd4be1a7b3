/*
 * Serves one connected TCP client on its own threads: StartClient records the socket, reads
 * NetworkParameters and starts DoChat, plus optional ping and inactivity watchdog threads. DoChat
 * sends a greeting, then reads length-prefixed frames, parses each body as XML into a
 * KomunikatClass and passes it to the observers as ClientSendCommand. The watchdogs end a session
 * only by setting their flag and closing the socket, which makes DoChat leave its loop. DoChat
 * then stops the watchdogs and reports the disconnection reason. StopClient sets ForceAbort under
 * forceAbortLocker, and DoChat, PingMethod, InactivityMethod and PingThreadStop poll it between
 * steps.
 */
using ManagerNexoOnline.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ManagerNexoOnline.Network
{
    public class HandleClient : INetworkObservedobject
    {
        /// <summary>
        /// 8192 bytes. DoChat uses it for both socket buffer sizes and as the cap on a single body
        /// Receive.
        /// </summary>
        private const int READ_BUFFER_SIZE = 2048 * 4;

        /// <summary>
        /// Filled from the NetworkObservers singleton in the constructor. InformObserwers walks it
        /// in order.
        /// </summary>
        private List<INetworkObserver> _obserwers;

        private TcpClient _clientSocket;

        private String _clientId;

        private bool _usePing;
        private bool _useInactivity;
        private int _pingInterval;
        private int _pingTimeout;
        private int _pingRetry;
        /// <summary>
        /// True only while PingMethod is inside Ping.Send. PingThreadStop waits on it.
        /// </summary>
        private bool _pingPending;

        /// <summary>
        /// Guards ForceAbort. Every access takes a reader lock with a LockTimeout of 1000 ms, and a
        /// timeout exception is swallowed, so that round simply skips the check.
        /// </summary>
        private ReaderWriterLock forceAbortLocker = new ReaderWriterLock();
        private int LockTimeout = 1000;

        public IPAddress Ip;
        public string ProductVersion;

        private bool _cancelPingRequest;
        private bool _cancelInactivityRequest;

        /// <summary>
        /// Set when the session starts and after each complete, non-empty frame in DoChat.
        /// InactivityMethod measures idleness from it.
        /// </summary>
        private DateTime _lastActivity;
        private int _inactivityInterval;
        public bool ForceAbort = false;


        public Thread PingThread;
        public Thread InactivityThread;

        public bool ClientDisconnectedDueToPingTimeout;
        public bool ClientDisconnectedDueToInactivityTimeout;

        public HandleClient()
        {
            _obserwers = NetworkObservers.GetInstance().GetAll();
        }

        /// <summary>
        /// Resets the per-session flags and ProductVersion before anything else, so values from an
        /// earlier session on this instance don't carry over.
        /// </summary>
        public void StartClient(TcpClient inClientSocket, String clientId)
        {
            ForceAbort = false;
            ClientDisconnectedDueToInactivityTimeout = false;
            ClientDisconnectedDueToPingTimeout = false;
            ProductVersion = String.Empty;

            this._clientSocket = inClientSocket;
            this._clientId = clientId;

            _pingInterval = NetworkParameters.PingInterval;
            _pingTimeout = NetworkParameters.PingTimeout;
            _pingRetry = NetworkParameters.PingRetry;
            _usePing = NetworkParameters.PingUse;
            _useInactivity = NetworkParameters.InactivityCheck;
            _inactivityInterval = NetworkParameters.InactivityInterval;

            // An interval of zero minutes turns the inactivity watchdog off even when
            // InactivityCheck is true.
            if (_inactivityInterval == 0) { _useInactivity = false; }

            IPEndPoint ep = (IPEndPoint)(_clientSocket.Client.RemoteEndPoint);
            Ip = ep.Address;

            Thread th = new Thread(DoChat);
            String[] values = { Ip.ToString(), ConnectedClients.GetInstance().GetNumberOfClients().ToString() };

            th.SetApartmentState(ApartmentState.STA);
            th.Start();


            //Client Ping
            if (_pingTimeout == 0 || _pingRetry < 3 || _pingInterval < 5)
            {
                // Ping is dropped unless the timeout is nonzero, there are at least 3 retries and
                // the interval is at least 5 seconds. For example, PingRetry 2 disables it even
                // when PingUse is true.
                _usePing = false;
            }


            if (_usePing)
            {
                PingThread = new Thread(PingMethod);
                PingThread.Priority = ThreadPriority.BelowNormal;
                PingThread.Start();
            }

            if (_useInactivity)
            {
                // Seeds the idle clock, so the first idle period counts from the start of the
                // session.
                _lastActivity = DateTime.Now;
                InactivityThread = new Thread(InactivityMethod);
                InactivityThread.Priority = ThreadPriority.BelowNormal;
                InactivityThread.Start();
            }

            _cancelPingRequest = false;
            _cancelInactivityRequest = false;
        }

        /// <summary>
        /// The close after setting ForceAbort is what unblocks a Receive pending in DoChat. Its
        /// exception is caught there, and the next round sees ForceAbort or a dead connection and
        /// exits. The socket is closed even if the lock could not be taken.
        /// </summary>
        public void StopClient()
        {
            try
            {
                forceAbortLocker.AcquireReaderLock(LockTimeout);
                try
                {
                    ForceAbort = true;
                }
                finally
                {
                    forceAbortLocker.ReleaseReaderLock();
                }
            }
            catch (Exception)
            { }

            _clientSocket.Close();
        }
        public string GetId()
        {
            return _clientId;
        }

        public String GetIpAddress()
        {
            return Ip.ToString();
        }

        /// <summary>
        /// Both watchdogs are asked to stop first. The flag order then picks the reason: inactivity
        /// wins over ping timeout, and plain ClientDisconnected is sent only when neither flag is
        /// set.
        /// </summary>
        private void ClientDisconnected()
        {
            PingThreadStop();
            InactivityThreadStop();

            if (ClientDisconnectedDueToInactivityTimeout)
            {
                InformObserwers(NetworkInfo.ClientInactivityTimeout, this);
                return;
            }

            if (ClientDisconnectedDueToPingTimeout)
            {
                InformObserwers(NetworkInfo.ClientPingTimeout, this);
                return;
            }

            {
                InformObserwers(NetworkInfo.ClientDisconnected, this);
                return;
            }
        }

        private void DoChat()
        {

            Byte[] sendBytes = null;
            Byte[] bytesFrom = new Byte[10025];

            // "MGT Online;" is 11 characters, leaving 53 for ProductVersion inside the
            // 64-character field. PadRight never truncates, so a longer version makes the greeting
            // longer than 64 bytes.
            String versionInfo = "MGT Online" + ";" + ProductVersion;
            versionInfo = versionInfo.PadRight(64, ' ');
            sendBytes = Encoding.ASCII.GetBytes(versionInfo);

            _clientSocket.Client.Send(sendBytes);

            _clientSocket.ReceiveBufferSize = READ_BUFFER_SIZE;
            _clientSocket.SendBufferSize = READ_BUFFER_SIZE;

            Byte[] bytes = new Byte[READ_BUFFER_SIZE];
            // Framing state: bFirstPacket is true while the 10-byte header is read, bytesTotal
            // counts header and body bytes of the current frame, and nLengthExpected is the frame
            // size from the header.
            int bytesRead = 0;
            int bytesTotal = 0;
            bool bFirstPacket = true;
            int nLengthExpected = 0;
            int serverTimeout = NetworkParameters.ServerTimeout;
            MemoryStream ms = new MemoryStream();

            // Each round reads one whole frame. ForceAbort and the connection are checked only
            // between frames, because Receive blocks.
            while (true)
            {
                try
                {
                    forceAbortLocker.AcquireReaderLock(LockTimeout);
                    try
                    {
                        if (ForceAbort)
                        {
                            break;
                        }
                    }
                    finally
                    {
                        forceAbortLocker.ReleaseReaderLock();
                    }
                }
                catch (Exception)
                {
                }

                // Connected reflects the last socket operation, so a peer that vanished silently
                // is caught by Receive below rather than here.
                if (_clientSocket.Client == null || !_clientSocket.Connected)
                {
                    break;
                }

                try
                {
                    // A partial header read resumes at offset bytesTotal, asking for 10 -
                    // bytesTotal bytes. For a header of "0000000150", nLengthExpected is 150.
                    // bytesTotal is already 10, so body reads ask for at most 140 bytes and stop
                    // at 150; the header's value counts its own 10 bytes.
                    do
                    {
                        // Only the rest of the header, then only the rest of this message, is taken, so
                        // a message that follows in the same receive stays for the next round.
                        int bytesRecievedCount = bFirstPacket
                            ? _clientSocket.Client.Receive(bytes, bytesTotal, 10 - bytesTotal, SocketFlags.None)
                            : _clientSocket.Client.Receive(bytes, Math.Min(bytes.Length, nLengthExpected - bytesTotal), SocketFlags.None);

                        // Receive returning 0 means the peer closed. Setting bytesRead to 0
                        // carries that out of the do-while so the outer loop ends.
                        if (bytesRecievedCount == 0)
                        {
                            bytesRead = 0;
                            break;
                        }

                        if (bFirstPacket)
                        {
                            if (bytesTotal + bytesRecievedCount == 10)
                            {
                                // A header that is not digits makes Convert.ToInt32 throw, which
                                // lands in the catch below and discards the frame state.
                                nLengthExpected = Convert.ToInt32(Encoding.ASCII.GetString(bytes, 0, 10));
                                bFirstPacket = false;
                            }
                        }

                        else
                        {
                            {

                                ms.Write(bytes, 0, bytesRecievedCount);
                            }

                        }

                        bytesRead = bytesRecievedCount;
                        bytesTotal += bytesRead;
                        Thread.Sleep(10);
                    }
                    while (bFirstPacket || bytesTotal < nLengthExpected);

                    if (bytesRead == 0)
                    {
                        break;
                    }

                    // A frame with no body bytes is neither parsed nor reported, and it does not
                    // refresh _lastActivity.
                    if (ms.Length == 0)
                    {
                        continue;
                    }

                    _lastActivity = DateTime.Now;

                    KomunikatClass komunikat = new KomunikatClass(RodzajTabeli.Pusta);
                    ms.Position = 0;
                    // Rewinds the stream written above so ReadXml starts at the body. Malformed
                    // XML throws and the frame is dropped by the catch.
                    komunikat.Tabela.ReadXml(ms);

                    // A Disconnect command is not passed to observers. It leaves through the
                    // normal exit path, which closes the socket and reports the disconnection.
                    if (komunikat.KomunikatKomenda == Komenda.Disconnect)
                    {
                        break;
                    }

                    ReceivedData rd = new ReceivedData();
                    rd.Komunikat = komunikat;
                    rd.ClientSocket = _clientSocket;
                    rd.ClientId = _clientId;

                    // Observers run synchronously on this thread. One that throws lands in the
                    // catch below, which drops this frame's state.
                    InformObserwers(NetworkInfo.ClientSendCommand, rd);
                    ms = new MemoryStream();
                    // Resets framing so the next round starts with a header read.
                    bytesTotal = nLengthExpected = 0;
                    bFirstPacket = true;

                }

                catch (Exception)
                {
                    // Any failure in reading, parsing or notifying discards the partial frame and
                    // restarts at a header read. The loop then checks ForceAbort and Connected
                    // again.
                    ms.Close();
                    ms = new MemoryStream();
                    bytesTotal = nLengthExpected = 0;
                    bFirstPacket = true;
                }

            }

            // Exceptions from closing or from ClientDisconnected, including observer exceptions,
            // are swallowed so the thread ends quietly.
            try
            {
                if (_clientSocket.Client != null)
                {
                    _clientSocket.Close();
                }
                ClientDisconnected();
            }
            catch
            { }
        }


        /// <summary>
        /// Counts consecutive failed pings down from PingRetry, and a success restores the full
        /// count. With PingRetry 3, PingInterval 5 and PingTimeout 2, three failures in a row take
        /// about 3×(5+2) = 21 seconds before the socket is closed.
        /// </summary>
        private void PingMethod()
        {
            if (!_clientSocket.Connected)
            {
                return;
            }

            int retry = _pingRetry;
            bool pingTimedOut = false;

            while (true)
            {
                try
                {
                    forceAbortLocker.AcquireReaderLock(LockTimeout);
                    try
                    {
                        if (ForceAbort)
                        {
                            break;
                        }
                    }
                    finally
                    {
                        forceAbortLocker.ReleaseReaderLock();
                    }
                }
                catch (Exception)
                {
                }

                // A cancel seen here returns without closing the socket. One seen after the sleep
                // breaks out and still reaches the close below.
                if (_cancelPingRequest) { return; }

                //Ping counter ended without ping back.

                if (retry == 0)
                {
                    pingTimedOut = true;
                    break;
                }

                //sleep between checks

                Thread.Sleep(_pingInterval * 1000);

                if (_cancelPingRequest)
                {
                    break;
                }

                //Send ping

                _pingPending = true;

                Ping pingSender = new Ping();
                // The timeout setting is in seconds and is converted to milliseconds. _pingPending
                // around this call lets PingThreadStop wait out an in-flight Send.
                PingReply reply = pingSender.Send(this.Ip, _pingTimeout * 1000);

                _pingPending = false;

                // A reply with no address counts as a failure. Statuses other than TimedOut,
                // DestinationHostUnreachable and Success leave the count unchanged.
                if (reply.Address == null)
                {
                    retry = retry - 1;
                }

                else
                {
                    IPStatus status = reply.Status;

                    if (status == IPStatus.TimedOut)
                    {
                        retry = retry - 1;
                    }

                    if (status == IPStatus.DestinationHostUnreachable)
                    {
                        retry = retry - 1;
                    }

                    if (status == IPStatus.Success)
                    {
                        retry = _pingRetry;
                    }

                    if (retry == 0)
                    {
                        pingTimedOut = true;
                        break;
                    }
                }
            }

            if (pingTimedOut)
            {
                ClientDisconnectedDueToPingTimeout = true;
            }

            _pingPending = false;

            // Closing the socket makes DoChat leave its loop, and DoChat then reports the ping
            // timeout through ClientDisconnected.
            _clientSocket.Close();
        }

        public void PingThreadStart()
        {
            PingThread = new Thread(PingMethod);
            PingThread.Priority = ThreadPriority.BelowNormal;
            PingThread.Start();
        }

        /// <summary>
        /// Returns at once if ping is disabled. Otherwise it sets the cancel flag and polls every
        /// 500 ms while a ping is in flight, stopping early if ForceAbort is set. It never joins
        /// the thread.
        /// </summary>
        public void PingThreadStop()
        {

            if (!_usePing)
            {
                return;
            }
            _cancelPingRequest = true;

            if (PingThread == null)
            {
                return;
            }

            if (PingThread.IsAlive)
            {
                while (_pingPending)
                {

                    try
                    {
                        forceAbortLocker.AcquireReaderLock(LockTimeout);
                        try
                        {
                            if (ForceAbort)
                            {
                                break;
                            }
                        }
                        finally
                        {
                            forceAbortLocker.ReleaseReaderLock();
                        }
                    }
                    catch (Exception)
                    {
                    }

                    Thread.Sleep(500);
                }
                try
                {
                    _cancelPingRequest = true;
                }
                catch { }

            }

        }

        public void InactivityThreadStart()
        {
            InactivityThread = new Thread(InactivityMethod);
            InactivityThread.Priority = ThreadPriority.BelowNormal;
            InactivityThread.Start();
        }

        /// <summary>
        /// Only sets the cancel flag, and only while the thread is alive. The watchdog sees it
        /// after its current 3-second sleep.
        /// </summary>
        public void InactivityThreadStop()
        {

            if (!_useInactivity)
            {
                return;
            }

            if (InactivityThread == null)
            {
                return;
            }

            if (InactivityThread.IsAlive)
            {
                try
                {
                    _cancelInactivityRequest = true;
                }
                catch { }
            }

        }

        /// <summary>
        /// The body runs at least once, then repeats every 3 seconds until the current time passes
        /// _lastActivity plus InactivityInterval minutes. With an interval of 5, a client whose
        /// last frame arrived at minute 0 is closed within about 3 seconds after minute 5.
        /// </summary>
        public void InactivityMethod()
        {
            bool forcedAbort = false;

            do
            {

                try
                {
                    forceAbortLocker.AcquireReaderLock(LockTimeout);
                    try
                    {
                        if (ForceAbort)
                        {
                            forcedAbort = true;
                            break;
                        }
                    }
                    finally
                    {
                        forceAbortLocker.ReleaseReaderLock();
                    }
                }
                catch (Exception)
                {
                }

                if (_cancelInactivityRequest) { return; }
                Thread.Sleep(3000);

            } while (DateTime.Now <= _lastActivity.AddMinutes(_inactivityInterval));

            // A ForceAbort exit still closes the socket but is not marked as an inactivity
            // timeout.
            if (!forcedAbort)
            {
                ClientDisconnectedDueToInactivityTimeout = true;
            }

            _clientSocket.Close();
        }

        /// <summary>
        /// Calls Update on each observer in list order on the caller's thread. DoChat calls it both
        /// for commands and for the disconnection report.
        /// </summary>
        public void InformObserwers(NetworkInfo NetworkInfo, Object objectData)
        {
            foreach (INetworkObserver observer in _obserwers)
            {
                observer.Update(NetworkInfo, objectData);
            }
        }

        /// <summary>
        /// Changes the list taken from NetworkObservers in the constructor.
        /// </summary>
        public void AddObserver(INetworkObserver observer)
        {
            this._obserwers.Add(observer);
        }

        public void DeleteObserver(INetworkObserver observer)
        {
            this._obserwers.Remove(observer);
        }
    }
}

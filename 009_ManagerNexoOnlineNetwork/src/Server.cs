using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ManagerNexoOnline.Network
{
    /// <summary>
    /// Singleton listener. It accepts connections on a background thread and reports each
    /// non-banned socket to observers, with a running counter as its id.
    /// </summary>
    class Server : INetworkObservedobject
    {
        private static Server serverInstance;
        private List<INetworkObserver> _obserwers;

        private TcpListener _listener;
        private IPAddress _hostAddress;

        private bool _forcedClose = false;

        public bool IsServerStarted;

        private Thread _serverListenerThread;

        private Server()
        {
            _obserwers = NetworkObservers.GetInstance().GetAll();
        }

        public static Server GetInstance()
        {
            if(serverInstance == null)
            {
                serverInstance = new Server();
            }
            return serverInstance;
        }

        public void Start()
        {
            //Start new thread
            _serverListenerThread = new Thread(StartInSeparatedThread);
            // A background thread, so this thread alone does not keep the process alive.
            _serverListenerThread.IsBackground = true;
            _serverListenerThread.Priority = ThreadPriority.BelowNormal;
            // Set before the thread runs, so that a failed bind on it leaves the server stopped.
            IsServerStarted = true;
            _forcedClose = false;
            _serverListenerThread.Start();
        }

        private void StartInSeparatedThread()
        {
            _hostAddress = new HostAddress().Get();
            TcpClient clientSocket = null;

            int counter = 0;

            object[] values = new object[0];

            try
            {
                // With DowolnyAdapter the server listens on every interface; otherwise only on the
                // address from HostAddress.
                if (NetworkParameters.DowolnyAdapter)
                {
                    _listener = new TcpListener(IPAddress.Any, NetworkParameters.ServerPort);
                }
                else
                {
                    _listener = new TcpListener(_hostAddress, NetworkParameters.ServerPort);
                  
                }

                // Allows up to 100 pending connections in the backlog.
                _listener.Start(100);
            }

            catch (Exception ex)
            {
                IsServerStarted = false;
                InformObserwers(NetworkInfo.ErrorStartServer, ex.Message);
                return;
            }

            InformObserwers(NetworkInfo.ServerStartedSuccesfull, _hostAddress.ToString());

            while (true)
            {

                // Checked only between accepts. AcceptTcpClient blocks, so Stop relies on
                // _listener.Stop making it throw, which breaks the loop.
                if (_forcedClose)
                {
                    break;
                }

                Thread.Sleep(100);

              // Ids start at 1 and rise once per accept attempt, so refused connections also use
              // up a number.
              counter++;

                try
                {
                    if (_listener !=null)
                    clientSocket = _listener.AcceptTcpClient();
                }

                catch
                {
                    break;
                }

                // Each entry is compared as an exact string with the remote address. An empty list
                // yields one empty entry, which matches no address.
                string bannedIps = NetworkParameters.TabelaBannedIP ?? String.Empty;

                if (!bannedIps.Split(';').Any(p => p == ((IPEndPoint)clientSocket.Client.RemoteEndPoint).Address.ToString()))
                {
                    values = new object[] { clientSocket, counter };
                    InformObserwers(NetworkInfo.ClientConnected, values);
                }            
                else
                {
                    // A banned address is refused: its connection is closed at once.
                    clientSocket.Close();
                }
            }

            if (clientSocket != null)
            {
                clientSocket.Close();
            }
        }

        public void Stop()
        {
            // Set first so that the loop also exits if an accept returns in between.
            _forcedClose = true;

            if (IsServerStarted)
            {
                _listener.Stop();
                _hostAddress = null;
                _serverListenerThread.Abort();
                IsServerStarted = false; 
            }

            // Sent even when the server was not running.
            InformObserwers(NetworkInfo.ServerStopped, null);
        }

        public void InformObserwers(NetworkInfo NetworkInfo, Object objectData)
        {
            foreach (INetworkObserver observer in _obserwers)
            {
                observer.Update(NetworkInfo, objectData);
            }
        }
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

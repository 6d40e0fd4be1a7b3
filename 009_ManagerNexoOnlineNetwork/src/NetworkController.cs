using System.Net.Sockets;

namespace ManagerNexoOnline.Network
{
    /// <summary>
    /// Keeps the ConnectedClients registry in step with server and client events.
    /// </summary>
    public class NetworkController : INetworkObserver
    {
        public NetworkController()
        {
            // Joins the shared list, so the Server and every HandleClient notify this controller.
            NetworkObservers.GetInstance().AddObserver(this);
        }

        public void StartServer()
        {
            Server.GetInstance().Start();
        }

        public void SetParameters(INetworkParameters parameters)
        {
            SettingParameters settingParameters = new SettingParameters();
            // Copies values into the static NetworkParameters. Clients already running keep the
            // values they read in StartClient.
            settingParameters.Set(parameters);
        }

        public void StopServer()
        {
            Server.GetInstance().Stop();
            // The listener stops first, so no new client is added while the existing ones are
            // closed.
            ConnectedClients.GetInstance().StopAllClients();
        }

        public HandleClient GetClientById(string clientId)
        {
            return ConnectedClients.GetInstance().GetById(clientId);
        }

        public bool IsServerRunning()
        {
            return Server.GetInstance().IsServerStarted;
        }

        public void Update(NetworkInfo info, object data)
        {
            switch (info)
            {
                case NetworkInfo.ClientConnected:
                    {
                        // The server sends an object array holding the accepted TcpClient, then
                        // its int counter.
                        object[] obj = (object[])data;
                        TcpClient clientSocket = (TcpClient)obj[0];
                        int clientId = (int)obj[1];
                        ClientConnected(clientSocket, clientId);
                    }
                    break;

                case NetworkInfo.ClientDisconnected:
                    ClientDisconnected((HandleClient)data);
                    break;

                // All three disconnect kinds only remove the client from the registry.
                case NetworkInfo.ClientInactivityTimeout:
                    ClientDisconnected((HandleClient)data);
                    break;

                case NetworkInfo.ClientPingTimeout:
                    ClientDisconnected((HandleClient)data);
                    break;

                case NetworkInfo.ClientSendCommand:
                    break;


            }
        }

        private void ClientConnected(TcpClient clientSocket, int clientId)
        {
            HandleClient client = new HandleClient();
            // Registered before StartClient, so a disconnect reported by its threads finds the
            // client to remove.
            ConnectedClients.GetInstance().Add(client);
            client.StartClient(clientSocket, clientId.ToString());
        }

        private void ClientDisconnected(HandleClient client)
        {
            ConnectedClients.GetInstance().Remove(client);
        }
    }
}

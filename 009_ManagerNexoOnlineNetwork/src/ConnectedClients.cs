using System;
using System.Collections.Generic;

namespace ManagerNexoOnline.Network
{
    /// <summary>
    /// Process-wide registry of live HandleClient instances, each found by the id passed to
    /// StartClient.
    /// </summary>
    public class ConnectedClients
    {
        private static ConnectedClients connectedClientsInstance;
        private List<HandleClient> _clients;

        private ConnectedClients()
        {
            _clients = new List<HandleClient>();
        }

        public static ConnectedClients GetInstance()
        {
            if (connectedClientsInstance == null)
            {
                connectedClientsInstance = new ConnectedClients();
            }
            return connectedClientsInstance;
        }

        public void Add(HandleClient client)
        {
            _clients.Add(client);
        }

        public void Remove(HandleClient client)
        {
            _clients.Remove(client);
        }
        
        public void RemoveAll() 
        { 
            _clients.Clear(); 
        }

        public int GetNumberOfClients()
        {
            return _clients.Count;
        }

        /// <summary>
        /// Returns the list itself, not a copy, so changes made by callers change the registry.
        /// </summary>
        public List<HandleClient> GetAll()
        {
            return _clients;
        }

        /// <summary>
        /// Closes every client, with a 200 ms pause between them. A failure for one client is
        /// ignored; an exception from the enumeration itself ends the loop quietly.
        /// </summary>
        public void StopAllClients()
        {

            try
            {
                foreach (HandleClient client in _clients)
                {
                    try
                    {
                        client.StopClient();
                        System.Threading.Thread.Sleep(200);
                    }

                    catch { }
                }

            }

            catch
            {
            }


        }

        /// <summary>
        /// Returns the first client whose id equals Id by value, or null when none does.
        /// </summary>
        public HandleClient GetById(String Id)
        {


            HandleClient ret = null;
            foreach (HandleClient client in _clients)
            {
                if (client.GetId() == Id)
                {
                    ret = client;
                    break;
                }
            }
            return ret;

        }
    }
}

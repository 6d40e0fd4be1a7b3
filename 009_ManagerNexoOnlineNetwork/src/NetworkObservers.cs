using System.Collections.Generic;

namespace ManagerNexoOnline.Network
{
    /// <summary>
    /// Holds the single shared observer list. GetAll returns the list itself, so Server and every
    /// HandleClient read and change the same collection.
    /// </summary>
    public class NetworkObservers
    {
        private static NetworkObservers networkObserversInstance;

        private List<INetworkObserver> _networkObservers;

        public static NetworkObservers GetInstance()
        {
            if (networkObserversInstance == null)
            {
                networkObserversInstance = new NetworkObservers();
            }

            return networkObserversInstance;
        }

        private NetworkObservers()
        {
            _networkObservers = new List<INetworkObserver>();
        }

        public void AddObserver(INetworkObserver observer)
        {
            _networkObservers.Add(observer);
        }

        public void RemoveObserver(INetworkObserver observer)
        {
            _networkObservers.Remove(observer);
        }

        public List<INetworkObserver> GetAll()
        {
            return _networkObservers;
        }
    }
}

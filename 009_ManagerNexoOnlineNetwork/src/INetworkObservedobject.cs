using System;

namespace ManagerNexoOnline.Network
{
    /// <summary>
    /// Server and HandleClient both back these methods with the shared NetworkObservers list.
    /// </summary>
    public interface INetworkObservedobject
    {
        void AddObserver(INetworkObserver observer);

        void DeleteObserver(INetworkObserver observer);

        void InformObserwers(NetworkInfo info, Object data);
    }
}

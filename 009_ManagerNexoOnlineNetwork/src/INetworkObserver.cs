namespace ManagerNexoOnline.Network
{
    public interface INetworkObserver
    {
        /// <summary>
        /// Called on the notifying object's thread, while it iterates the shared list.
        /// </summary>
        void Update(NetworkInfo info, object data);
    }
}

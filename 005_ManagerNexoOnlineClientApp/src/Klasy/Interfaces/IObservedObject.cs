/*
 * Subject side of an observer pair: registers and removes IWatchingObject observers.
 */
namespace ManagerNexoOnline.ClientApp.Klasy.Interfaces
{
    public interface IObservedObject
    {
        void AddObserver(IWatchingObject observer);
		void DeleteObserver(IWatchingObject observer);
    }
}

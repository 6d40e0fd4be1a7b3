namespace ManagerNexoOnline.ClientApp.SystemTrayIcon
{
    using System.Collections.Generic;

    class SystemTrayIconObservers
    {
        private static SystemTrayIconObservers networkObserversInstance = null;

        private List<ISystemTrayIconObserver> _systemTrayIconObservers;

        /// <summary>
        /// Created on the first call. Every later call returns that same instance, so all observers
        /// share one list.
        /// </summary>
        public static SystemTrayIconObservers GetInstance()
        {
            if (networkObserversInstance == null)
            {
                networkObserversInstance = new SystemTrayIconObservers();
            }

            return networkObserversInstance;
        }

        private SystemTrayIconObservers()
        {
            _systemTrayIconObservers = new List<ISystemTrayIconObserver>();
        }

        public void AddObserver(ISystemTrayIconObserver observer)
        {
            // Duplicates are not checked. An observer added twice is notified twice, and Remove
            // takes out only its first occurrence.
            _systemTrayIconObservers.Add(observer);
        }

        public void RemoveObserver(ISystemTrayIconObserver observer)
        {
            _systemTrayIconObservers.Remove(observer);
        }

        public List<ISystemTrayIconObserver> GetAll()
        {
            // Returns the live list rather than a copy. Adding or removing observers while a
            // caller iterates over it throws InvalidOperationException.
            return _systemTrayIconObservers;
        }
    }
}

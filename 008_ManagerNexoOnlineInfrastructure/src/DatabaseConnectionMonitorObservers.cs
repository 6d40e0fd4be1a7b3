/*
 * A single shared registry of connection observers. Observers registered here, before or after the
 * monitor is created, are notified by DatabaseConnectionMonitor, because the monitor keeps a
 * reference to this same list rather than a copy.
 */
using System.Collections.Generic;

namespace ManagerNexoOnline.Infrastructure
{
    public class DatabaseConnectionMonitorObservers
    {
        static DatabaseConnectionMonitorObservers _databaseConnectionMonitorObserversInstance;

        List<IConnectionToDatabaseObserver> _infrastructureObservers;

        public static DatabaseConnectionMonitorObservers GetInstance()
        {
            if(_databaseConnectionMonitorObserversInstance == null)
            {
                _databaseConnectionMonitorObserversInstance = new DatabaseConnectionMonitorObservers();
            }

            return _databaseConnectionMonitorObserversInstance;
        }

        private DatabaseConnectionMonitorObservers() 
        {
            _infrastructureObservers = new List<IConnectionToDatabaseObserver>();
        }

        public void AddObserver(IConnectionToDatabaseObserver observer)
        {
            // The monitor's AddObserver, DeleteObserver and InformObserwers lock this same list
            // object, so all of them are serialized together.
            lock (_infrastructureObservers)
            {
                _infrastructureObservers.Add(observer);
            }
        }

        public void RemoveObserver(IConnectionToDatabaseObserver observer)
        {
            lock (_infrastructureObservers)
            {
                _infrastructureObservers.Remove(observer);
            }
        }

        public List<IConnectionToDatabaseObserver> GetAll()
        {
            // Returns the live list itself. Anyone enumerating it should lock it as the monitor
            // does.
            return _infrastructureObservers;
        }
    }
}

/*
 * Polls a SQL Server connection on a timer and tells registered observers whether it succeeded. A
 * single shared instance takes its observer list from DatabaseConnectionMonitorObservers and keeps
 * a reference to that same list object, so observers added through either class end up in the one
 * list, guarded by the one lock. Start must be called first: it stores the parameters and starts
 * the timer, and each tick then runs one connection test and sends one message.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace ManagerNexoOnline.Infrastructure
{
    public class DatabaseConnectionMonitor : IConnectionToDatabaseObservedObject
    {
        /// <summary>
        /// Created on the first GetInstance call and reused after that.
        /// </summary>
        private static DatabaseConnectionMonitor databaseConnectionMonitorInstance;

        private Timer _timer;

        List<IConnectionToDatabaseObserver> _observers = new List<IConnectionToDatabaseObserver>();

        private TestConnectionToDatabase _testConnectionToDatabase;
        private IDatabaseConnectionParameters _databaseConnectionParameters;

        private DatabaseConnectionMonitor() 
        {
            // GetAll returns the registry's live list, not a copy.
            _observers = DatabaseConnectionMonitorObservers.GetInstance().GetAll();
            // Reused on every tick, so its IsError and Error always reflect the most recent test.
            _testConnectionToDatabase = new TestConnectionToDatabase();
        }

        public static DatabaseConnectionMonitor GetInstance()
        {
            if (databaseConnectionMonitorInstance == null)
            {
                databaseConnectionMonitorInstance = new DatabaseConnectionMonitor();
            }

            return databaseConnectionMonitorInstance;
        }

        public void Start(IDatabaseConnectionParameters databaseConnectionParameters)
        {
            _databaseConnectionParameters = databaseConnectionParameters;

            // The first test runs 1000 ms after Start, then one runs every 30000 ms. Parameters
            // are stored before the timer exists, so the first tick never sees them unset.
            _timer = new Timer(TimerTick, null, 1000, 30000);
        }

        public void UpdateParameters(IDatabaseConnectionParameters databaseConnectionParameters)
        {
            // Takes effect at the next tick. The timer keeps its schedule.
            _databaseConnectionParameters = databaseConnectionParameters;
        }

        /// <summary>
        /// Runs on a thread-pool thread, so observers' Update calls arrive off the caller's thread.
        /// </summary>
        private void TimerTick(Object stateInfo)
        {
            _testConnectionToDatabase.Execute(_databaseConnectionParameters);

            if(_testConnectionToDatabase.IsError == true)
            {
                // On failure the data argument is the exception message string. On success it is
                // null.
                InformObserwers(ConnectionToDatabaseMessage.SqlServerErrorConnected, _testConnectionToDatabase.Error);
                return;
            }

            InformObserwers(ConnectionToDatabaseMessage.SuccesfullConnectedToSqlServer, null);
        }

        public void AddObserver(IConnectionToDatabaseObserver observer)
        {
            lock (this._observers)
            {
                this._observers.Add(observer);
            }
        }

        public void DeleteObserver(IConnectionToDatabaseObserver observer)
        {
            lock (this._observers)
            {
                this._observers.Remove(observer);
            }
        }

        public void InformObserwers(ConnectionToDatabaseMessage info, Object data)
        {
            List<IConnectionToDatabaseObserver> observers;
            lock (_observers)
            {
                // Observers are copied under the lock and called outside it. An observer can then
                // add or remove itself during Update without changing the list being iterated, and
                // a slow observer does not block registration.
                observers = new List<IConnectionToDatabaseObserver>(_observers);
            }

            foreach (IConnectionToDatabaseObserver observer in observers)
            {
                observer.Update(info, data);
            }
        }
    }
}

/*
 * Singleton that polls the device's IP address with a System.Threading.Timer, first after 1 s and
 * then every 10 s, and sends each result to registered observers as ObtainingIPAddressNotify.
 * Start must run before StopTimer, since _timer is only assigned in RunTimer. Changes to the
 * observer list and the notify loop take a lock on the same list, and observers' Update runs on a
 * thread-pool thread.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Klasy.Interfaces;
using ManagerNexoOnline.ClientApp.Klasy;
using System.Threading;

namespace ManagerNexoOnline.ClientApp
{
    public class MonitorIPAddress : IObservedObject
    {
        private static MonitorIPAddress monitorIPAddressInstance = null;
        private Timer _timer;
        private List<IWatchingObject> _obserwers = new List<IWatchingObject>();

        private MonitorIPAddress() { }
        /// <summary>
        /// The first call creates the instance and later calls return that same object.
        /// </summary>
        public static MonitorIPAddress GetInstance()
        {
            if (monitorIPAddressInstance == null)
            {
                monitorIPAddressInstance = new MonitorIPAddress();
            }
            return monitorIPAddressInstance;
        }

        #region IObservedObjet Members

        /// <summary>
        /// Wątek pobierajacy z urządzenia co 10s adres ip .
        /// </summary>
        public void Start()
        {
            RunTimer();
        }

        public void RunTimer()
        {
            _timer = new Timer(new TimerCallback(timer_Tick), null, 1000, 10000);
        }

        private void timer_Tick(object state)
        {
            // Each tick fetches the address again and notifies observers even when it has not
            // changed since the previous tick.
            string ipAddress = new ObtainIPAddress().Get();
            InformObserver(Message.ObtainingIPAddressNotify, ipAddress);             
        }

        public void StopTimer()
        {
            _timer.Dispose();
        }

        public void AddObserver(IWatchingObject observer)
        {
            // Locks the list itself, the same object InformObserver locks while taking its copy.
            lock (_obserwers) { _obserwers.Add(observer); }
        }

        public void DeleteObserver(IWatchingObject observer)
        {
            lock (_obserwers) { _obserwers.Remove(observer); }
        }

        /// <summary>
        /// Powiadamia obserwatorów
        /// </summary>
        public void InformObserver(Klasy.Message message, object data)
        {
            // Iterates a copy taken under the lock, so observers may be added or removed while
            // this runs from the timer thread.
            IWatchingObject[] snapshot;
            lock (_obserwers) { snapshot = _obserwers.ToArray(); }
            foreach (IWatchingObject item in snapshot)
            {
                item.Update(message, data);
            }
        }
        #endregion
    }
}

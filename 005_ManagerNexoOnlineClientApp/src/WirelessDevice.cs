/*
 * Base for wireless devices that poll on a timer and push the results to observers. A subclass's
 * Start calls RunTimer, the timer then calls TimerTick every period, and the subclass reports
 * through InformObserver to each IWatchingObject added with AddObserver.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Klasy.Interfaces;
using ManagerNexoOnline.ClientApp.Klasy;



namespace ManagerNexoOnline.ClientApp
{
    public abstract class WirelessDevice : IObservedObject
    {
        private System.Threading.Timer _timer;
        private List<IWatchingObject> _obserwers = new List<IWatchingObject>();

        abstract public void Start();
        abstract public void TimerTick();
        public void RunTimer()
        {
            // The first tick comes after 1000 ms, then one every 10000 ms. The callback runs on a
            // thread-pool thread, so observers' Update is called off the UI thread.
            _timer = new System.Threading.Timer(new System.Threading.TimerCallback(timer_Tick),
            null, 1000, 10000);
        }
        private void timer_Tick(object state)
        {
            TimerTick();
        }
        public void StopTimer()
        {
            // RunTimer must have run first, since _timer stays null until then.
            _timer.Dispose();
        }

        public void AddObserver(IWatchingObject observer)
        {
            _obserwers.Add(observer);
        }
        public void DeleteObserver(IWatchingObject observer)
        {
            _obserwers.Remove(observer);
        }
        public void InformObserver(Message message, object data)
        {
            // Observers are notified in the order they were added, and one added twice is notified
            // twice. Adding or removing an observer from inside Update throws, because the list
            // would change during the foreach.
            foreach (IWatchingObject observer in _obserwers)
            {
                observer.Update(message, data);
            }
        }
    }
}

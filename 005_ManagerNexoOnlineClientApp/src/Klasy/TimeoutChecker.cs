/*
 * Process-wide singleton that watches for a server response timeout. Run starts a one-shot
 * countdown, ResetTimeout restarts it while traffic is arriving, and on expiry the timer is
 * disposed and every registered observer receives Message.Timeout. A new Run is needed after each
 * timeout.
 */
using System;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Klasy.Interfaces;
using System.Threading;
using System.Windows.Forms;

namespace ManagerNexoOnline.ClientApp.Klasy
{
    class TimeoutChecker
    {
        private static TimeoutChecker _timeoutCheckerInstance;
        private System.Threading.Timer _timer;
        /// <summary>
        /// Holds the value in seconds until Run scales it to milliseconds.
        /// </summary>
        private Int32 _TimeoutValue = Parametry.ResponseFromServerTimeout;

        private List<IWatchingObject> _obserwers = new List<IWatchingObject>();

        private TimeoutChecker()
        { }

        public static TimeoutChecker GetInstance()
        {
            if (_timeoutCheckerInstance == null)
                _timeoutCheckerInstance = new TimeoutChecker();

            return _timeoutCheckerInstance;
        }

        public void Run()
        {
            // Example: a ResponseFromServerTimeout of 30 gives 30000 ms, used as both the first
            // delay and the period.
            _TimeoutValue = Parametry.ResponseFromServerTimeout * 1000;
            _timer = new System.Threading.Timer(new TimerCallback(timer_Tick), null, _TimeoutValue, _TimeoutValue);
        }

        public void ResetTimeout()
        {
            // Before Run, or after a timeout, _timer is null and the call does nothing.
            if (_timer != null)
                _timer.Change(_TimeoutValue, _TimeoutValue);
        }

        public void StopTimer()
        {
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
        }

        /// <summary>
        /// It runs on a thread-pool thread, so the observers' Update is also called off the UI
        /// thread.
        /// </summary>
        private void timer_Tick(Object state)
        {
            // Stopping before notifying makes each Run report at most one timeout.
            StopTimer();
            InvokeTimeout();
        }

        private void InvokeTimeout()
        {
            InformObserver(Message.Timeout, null);
        }

        public void AddObserver(IWatchingObject observer)
        {
            _obserwers.Add(observer);
        }

        public void DeleteObserver(IWatchingObject observer)
        {
            _obserwers.Remove(observer);
        }

        private void InformObserver(Message message, object data)
        {
            foreach (IWatchingObject o in _obserwers)
            {
                o.Update(message, data);
            }
        }
    }
}

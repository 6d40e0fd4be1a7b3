/*
 * Abstract base for battery readers: a subclass supplies Start and TimerTick, and RunTimer starts
 * a System.Threading.Timer that calls TimerTick on a thread-pool thread, first after 1 s and then
 * every 60 s. Observers registered with AddObserver get each InformObserver call through their
 * Update method. GetBatteryInfo turns a numeric strength into a BatteryInfo with a status band and
 * a low-battery warning that is given only once per instance.
 */
using System.Collections.Generic;
using System.Threading;
using ManagerNexoOnline.ClientApp.Common;
using ManagerNexoOnline.ClientApp.Klasy.Interfaces;
using ManagerNexoOnline.ClientApp.Klasy;

namespace ManagerNexoOnline.ClientApp.Battery
{
    public abstract class BatteryDevice : IObservedObject
    {
        protected List<IWatchingObject> _obserwers = new List<IWatchingObject>();
        
      
        private Timer _timer;
        /// <summary>
        /// Set by the first Low reading that produces warning text and never reset here, so later
        /// Low readings carry an empty Information.
        /// </summary>
        private bool LowLevelBatteryWarningWasSended = false;

        public abstract void Start();
        public abstract void TimerTick();

        public void RunTimer()
        {           
            // Due time 1000 ms, period 60000 ms; each tick runs on a thread-pool thread, not the
            // UI thread.
            _timer = new Timer(new TimerCallback(timer_Tick), null, 1000, 60000);
        }

        private void timer_Tick(object state)
        {  
            TimerTick();
        }

        public void StopTimer()
        {
            // RunTimer must have run first, since _timer is only assigned there and is otherwise
            // null.
            _timer.Dispose();
        }

        #region IObservedObjet Members

        public void AddObserver(IWatchingObject observer)
        {
            _obserwers.Add(observer);
        }

        public void DeleteObserver(IWatchingObject observer)
        {
            _obserwers.Remove(observer);
        }

        /// <summary>
        /// Powiadamia obserwatorów
        /// </summary>
        public void InformObserver(Message message, object data)
        {
            foreach (IWatchingObject item in _obserwers)
            {
                item.Update(message, data);
            }
        }
        #endregion

        protected BatteryChargingStatus GetBatteryChargingStatusFromLevel(int batteryLevel)
        {
            BatteryChargingStatus batteryChargingStatus;

            // Bands: 20 or less is Low, 21 to 50 is Middle, above 50 is High; for example 20 gives
            // Low, 21 gives Middle and 51 gives High.
            if (batteryLevel <= 20)
            {
                batteryChargingStatus = BatteryChargingStatus.Low;
            }
            else if (batteryLevel <= 50 && batteryLevel > 20)
            {
                batteryChargingStatus = BatteryChargingStatus.Middle;
            }
            else if (batteryLevel > 50)
            {
                batteryChargingStatus = BatteryChargingStatus.High;
            }
            else
            {
                batteryChargingStatus = BatteryChargingStatus.Unknown;
            }

            return batteryChargingStatus;
        }

        protected BatteryInfo GetBatteryInfo(int batteryStrength)
        {
            string level = batteryStrength.ToString();

            BatteryChargingStatus batteryChargingStatus = GetBatteryChargingStatusFromLevel(batteryStrength);

            string errorInformation;
            // Example: a first reading of 15 is Low with the flag false, so the text is set and
            // the flag turns true; a later reading of 10 is still Low but gets an empty
            // Information.
            if (batteryChargingStatus == BatteryChargingStatus.Low && LowLevelBatteryWarningWasSended == false)
            {
                LowLevelBatteryWarningWasSended = true;
                errorInformation = "Niski stan akumulatora !\nWymień lub naładuj akumulator" ;
            }
            else
            {
                errorInformation = string.Empty;
            }

            BatteryInfo batteryInfo = new BatteryInfo()
            {
                Level = level,
                Status = batteryChargingStatus,
                Information = errorInformation
            };

            return batteryInfo;
        }
    }    
}

/*
 * Holds the process-wide list of device observers behind a lazily created instance; each
 * DevicesController reads this same list when it is constructed.
 */
using System.Collections.Generic;

namespace ManagerNexoOnline.DevicesManagement
{
    public class DevicesObservers
    {
        private static DevicesObservers networkObserversInstance;
        private List<IDeviceObserver> _devicesObservers;

        public static DevicesObservers GetInstance()
        {
            if (networkObserversInstance == null)
            {
                networkObserversInstance = new DevicesObservers();
            }

            return networkObserversInstance;
        }

        private DevicesObservers()
        {
            _devicesObservers = new List<IDeviceObserver>();
        }

        public void AddObserver(IDeviceObserver observer)
        {
            _devicesObservers.Add(observer);
        }

        public void RemoveObserver(IDeviceObserver observer)
        {
            _devicesObservers.Remove(observer);
        }

        public List<IDeviceObserver> GetAll()
        {
            // Returns the live list, so a holder such as DevicesController sees and makes changes
            // shared with this instance.
            return _devicesObservers;
        }
    }

}

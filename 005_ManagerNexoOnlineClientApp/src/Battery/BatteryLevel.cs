/*
 * Picks a battery-monitoring device for the current terminal and starts it with a caller-supplied
 * observer, through one lazily created shared instance.
 */
using System;

using Lorrerio.DeviceInfo;

using ManagerNexoOnline.ClientApp.Device;
using Lorrerio.DeviceInfo.Info.System;
using ManagerNexoOnline.ClientApp.Klasy.Interfaces;

namespace ManagerNexoOnline.ClientApp.Battery
{
    public class BatteryLevel
    {
        static BatteryLevel batteryLevelInstance;
        BatteryDevice batteryDevice;

        BatteryLevel()
        {
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same one afterwards; the private
        /// constructor forces all access through here.
        /// </summary>
        public static BatteryLevel GetInstance()
        {
            if (batteryLevelInstance == null)
            {
                batteryLevelInstance = new BatteryLevel();
            }

            return batteryLevelInstance;
        }

        public void Start(IWatchingObject watchingObject)
        {
            // Each call builds a fresh device and replaces the stored one.
            batteryDevice = GetDevice();

            batteryDevice.AddObserver(watchingObject);
            batteryDevice.Start();
        }

        private BatteryDevice GetDevice()
        {
            // The operating system is checked first, so a Datalogic terminal running Windows CE
            // still gets PocketPCBattery; any other terminal falls back to
            // NotHandledBatteryDevice.
            if (Terminal.Instance.OperatingSystem == OperationSystem.WindowsCE)
            {
                return new PocketPCBattery();
            }
            else if (Terminal.Instance.Type == DeviceType.Datalogic)
            {
                return new DatalogicBattery();
            }

            return new NotHandledBatteryDevice();
        }
    }
}

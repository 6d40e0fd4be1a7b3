/*
 * Battery reader for devices without a battery query; Value always returns -1.
 */
namespace Lorrerio.DeviceInfo.Info.Battery
{
    public class BatteryEmpty : IBattery
    {
        public int Value()
        {
            return -1;
        }
    }
}

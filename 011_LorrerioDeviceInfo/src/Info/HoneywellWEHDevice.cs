/*
 * Describes a Honeywell WEH device with the WEH scanner and a battery reader that always reports
 * -1; SerialNumber returns the utility's serial with no model check.
 */
using HandHeldProducts.Embedded.Utility;
using Lorrerio.DeviceInfo.Info.Battery;
using Lorrerio.DeviceInfo.Info.Scanner;

namespace Lorrerio.DeviceInfo.Info
{
    class HoneywellWEHDevice : Device
    {
        public HoneywellWEHDevice()
        {
            Type = DeviceType.HoneywellWEH;
            Scanner = new ScannerHoneywellWEH();
            Battery = new BatteryEmpty();
        }

        public override string SerialNumber()
        {
            return UtilMethods.GetSerialNumber();
        }
    }
}

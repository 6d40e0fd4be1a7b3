using HSM.Embedded.Utility;
using Lorrerio.DeviceInfo.Info.Battery;
using Lorrerio.DeviceInfo.Info.Scanner;

namespace Lorrerio.DeviceInfo.Info
{
    /// <summary>
    /// Honeywell unit of another model than the 60S, using the HSM libraries; battery level is not
    /// read.
    /// </summary>
    class HoneywellDevice : Device
    {
        public HoneywellDevice()
        {
            Type = DeviceType.Honeywell;
            Scanner = new ScannerHoneywell60S();
            Battery = new BatteryEmpty();
        }

        /// <summary>
        /// Serial number straight from the HSM utility; throws where it is absent.
        /// </summary>
        public override string SerialNumber()
        {
            return UtilMethods.GetSerialNumber();
        }
    }
}

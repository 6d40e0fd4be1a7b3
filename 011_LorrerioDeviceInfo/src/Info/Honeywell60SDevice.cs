/*
 * Describes the Honeywell 60S with its type, a 60S scanner and a battery reader that always
 * reports -1. SerialNumber checks the model before it reads the serial.
 */
using HSM.Embedded.Utility;
using Lorrerio.DeviceInfo.Info.Battery;
using Lorrerio.DeviceInfo.Info.Scanner;

namespace Lorrerio.DeviceInfo.Info
{
    class Honeywell60SDevice : Device
    {
        public Honeywell60SDevice()
        {
            Type = DeviceType.Honeywell60S;
            Scanner = new ScannerHoneywell60S();
            Battery = new BatteryEmpty();
        }

        public override string SerialNumber()
        {
            // Stays empty for any other model: "60s" upper-cases to "60S" and passes, while "70S"
            // returns the empty string.
            string serialNumber = string.Empty;

            // check model number
            if(UtilMethods.GetModelNumber().ToUpper() == "60S") {
                serialNumber = UtilMethods.GetSerialNumber();
            }

            return serialNumber;
        }
    }
}

/*
 * Describes an Opticon device with a scanner that does nothing; each SerialNumber call reads a new
 * SystemInfo object.
 */
using Lorrerio.DeviceInfo.Info.Scanner;

namespace Lorrerio.DeviceInfo.Info
{
    class OpticonDevice : Device
    {
        public OpticonDevice()
        {
            Type = DeviceType.Opticon;
            Scanner = new ScannerEmpty();
        }

        public override string SerialNumber()
        {
            return new Opticon.Sysctl.SystemInfo().SerialNumber;
        }
    }
}

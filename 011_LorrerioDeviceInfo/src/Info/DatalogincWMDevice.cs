using Lorrerio.DeviceInfo.Info.Battery;
using Lorrerio.DeviceInfo.Info.Scanner;
using Lorrerio.DeviceInfo.Info.System;

namespace Lorrerio.DeviceInfo.Info
{
    /// <summary>
    /// Datalogic unit on Windows Mobile: known by the Datalogic device API answering on that
    /// system; the laser scanner is driven, battery level is not read here.
    /// </summary>
    class DatalogincWMDevice : Device
    {
        public DatalogincWMDevice()
        {
            Type = DeviceType.Datalogic;
            Scanner = new ScannerDatalogic();
            Battery = new BatteryEmpty();
        }

        /// <summary>
        /// Empty on another system; throws where the Datalogic API is absent; otherwise the unit's
        /// CE device id.
        /// </summary>
        public override string SerialNumber()
        {
            if (OperationSystem() != Lorrerio.DeviceInfo.Info.System.OperationSystem.WindowsMobile)
            {
                return string.Empty;
            }

            uint signalQuality;
            Datalogic.API.Device.WiFiGetSignalQuality(out signalQuality);

            return CeDeviceId.Get();
        }
    }
}

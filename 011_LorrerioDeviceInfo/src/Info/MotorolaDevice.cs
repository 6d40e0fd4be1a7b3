using Lorrerio.DeviceInfo.Info.Battery;
using Lorrerio.DeviceInfo.Info.Scanner;
using Symbol.Barcode;

namespace Lorrerio.DeviceInfo.Info
{
    /// <summary>
    /// Motorola (Symbol) unit: known by its barcode reader opening; battery level is not read.
    /// </summary>
    class MotorolaDevice : Device
    {
        public MotorolaDevice()
        {
            Type = DeviceType.Motorola;
            Scanner = new ScannerMotorola();
            Battery = new BatteryEmpty();
        }

        /// <summary>
        /// Throws where the Symbol reader is absent; otherwise the unit's CE device id.
        /// </summary>
        public override string SerialNumber()
        {
            using (Reader reader = new Reader())
            {
            }

            return CeDeviceId.Get();
        }
    }
}

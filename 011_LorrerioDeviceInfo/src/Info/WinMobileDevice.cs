using Lorrerio.DeviceInfo.Info.Scanner;

namespace Lorrerio.DeviceInfo.Info
{
    /// <summary>
    /// Any other Windows Mobile unit: no scanner is driven, the battery is read from the system.
    /// </summary>
    class WinMobileDevice : Device
    {
        public WinMobileDevice()
        {
            Type = DeviceType.WinMobile;
            Scanner = new ScannerEmpty();
        }

        /// <summary>
        /// The unit's CE device id on Windows Mobile, empty elsewhere.
        /// </summary>
        public override string SerialNumber()
        {
            if (OperationSystem() != Lorrerio.DeviceInfo.Info.System.OperationSystem.WindowsMobile)
            {
                return string.Empty;
            }

            return CeDeviceId.Get();
        }
    }
}

using Cipherlab.SystemAPI;
using Lorrerio.DeviceInfo.Info.Battery;
using Lorrerio.DeviceInfo.Info.Scanner;

namespace Lorrerio.DeviceInfo.Info
{
    /// <summary>
    /// Cipherlab unit on Windows Mobile: known by its system API answering; battery level comes
    /// from that API, no scanner is driven.
    /// </summary>
    class CipherlabWMDevice : Device
    {
        public CipherlabWMDevice()
        {
            Type = DeviceType.Cipherlab;
            Scanner = new ScannerEmpty();
            Battery = new BatteryCipherlab();
        }

        /// <summary>
        /// Throws where the Cipherlab system API is absent; otherwise the unit's CE device id.
        /// </summary>
        public override string SerialNumber()
        {
            Member.BklCtl backlightCTL = new Member.BklCtl();
            Member.GetBacklightCTL(ref backlightCTL);

            return CeDeviceId.Get();
        }
    }
}

using Lorrerio.DeviceInfo.Info.Battery;

namespace Lorrerio.DeviceInfo
{
    /// <summary>
    /// Picks the device this program runs on: the first of Devices that answers with a serial
    /// number; when none does, a device of type Unknown.
    /// </summary>
    public static class DeviceFactory
    {
        public static Device Create()
        {
            foreach (Device device in new Devices().GetList())
            {
                if (device.ShouldUse())
                {
                    return device;
                }
            }

            return new UnknownDevice();
        }

        private class UnknownDevice : Device
        {
            public UnknownDevice()
            {
                Battery = new BatteryEmpty();
            }

            public override string SerialNumber()
            {
                return string.Empty;
            }
        }
    }
}

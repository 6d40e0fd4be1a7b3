using System.Linq;
using System.Net.NetworkInformation;
using Lorrerio.DeviceInfo.Info.Battery;
using Lorrerio.DeviceInfo.Info.Scanner;

namespace Lorrerio.DeviceInfo.Info
{
    /// <summary>
    /// A PC: known by its network adapter, whose hardware address serves as the serial number;
    /// no scanner, no battery.
    /// </summary>
    class AdapterDevice : Device
    {
        public AdapterDevice()
        {
            Type = DeviceType.PC;
            Scanner = new ScannerEmpty();
            Battery = new BatteryEmpty();
        }

        /// <summary>
        /// Hardware address of the first adapter that is not a loopback, those that are up first;
        /// empty when there is none.
        /// </summary>
        public override string SerialNumber()
        {
            var adapter = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => new { n.OperationalStatus, Address = n.GetPhysicalAddress().ToString() })
                .Where(n => n.Address.Trim('0') != string.Empty)
                .OrderBy(n => n.OperationalStatus != OperationalStatus.Up)
                .FirstOrDefault();

            return adapter == null ? string.Empty : adapter.Address;
        }
    }
}

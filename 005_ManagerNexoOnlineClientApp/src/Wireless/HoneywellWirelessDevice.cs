using System.Net.NetworkInformation;
using ManagerNexoOnline.ClientApp.Klasy;

namespace ManagerNexoOnline.ClientApp.Wireless
{
    /// <summary>
    /// Reports on each timer tick whether the terminal's Wi-Fi adapter is connected.
    /// </summary>
    public class HoneywellWirelessDevice : WirelessDevice
    {
        public override void Start()
        {
            RunTimer();
        }

        public override void TimerTick()
        {
            try
            {
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211
                        && adapter.OperationalStatus == OperationalStatus.Up)
                    {
                        InformObserver(Message.WirelessNetworkInRangeNotify, true);
                        return;
                    }
                }
            }
            catch
            {
            }
            // No connected Wi-Fi adapter, or the adapters could not be read: out of range.
            InformObserver(Message.WirelessNetworkOutOfRangeNotify, null);
        }
    }
}

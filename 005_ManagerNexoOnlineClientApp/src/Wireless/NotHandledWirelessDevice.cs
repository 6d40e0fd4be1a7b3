/*
 * Checks only the device's IP address on each timer tick. A loopback address is reported to the
 * observer as out of range, and any other address as in range.
 */
using System.Data.SqlServerCe;
using System.Net;
using Datalogic.API;
using Honeywell.WinCE.Network.RF80211;
using ManagerNexoOnline.ClientApp.Klasy;
using System.Timers;

namespace ManagerNexoOnline.ClientApp.Wireless
{
    public class NotHandledWirelessDevice : WirelessDevice
    {
        public override void Start()
        {
            RunTimer();
        }

        public override void TimerTick()
        {
            string ipAddress = new ObtainIPAddress().Get();

            if (ipAddress == IPAddress.Parse("127.0.0.1").ToString())
            {
                InformObserver(ManagerNexoOnline.ClientApp.Klasy.Message.WirelessNetworkOutOfRangeNotify, null);
                return;
            }

            bool dummy = true;
            InformObserver(ManagerNexoOnline.ClientApp.Klasy.Message.WirelessNetworkInRangeNotify, dummy);
        }
    }
}

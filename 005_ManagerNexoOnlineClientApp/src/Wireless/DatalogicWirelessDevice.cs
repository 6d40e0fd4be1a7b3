/*
 * Wireless status monitor for Datalogic devices. Start only runs the timer. Each TimerTick reads
 * WiFi signal quality through Datalogic.API and tells observers whether the network is in range.
 */
using System;
using ManagerNexoOnline.ClientApp.Device;

using ManagerNexoOnline.ClientApp.Klasy;
using Datalogic.API;



namespace ManagerNexoOnline.ClientApp.Wireless
{
    public class DatalogicWirelessDevice : WirelessDevice
    {
        public override void Start()
        {
            RunTimer();
        }

        public override void TimerTick()
        {

            Boolean isAssociated = GetInfoIfIsAssociated();
            InformAboutWirelessStatus(isAssociated);
        }

        private void InformAboutWirelessStatus(Boolean isAssociated)
        {
            if (isAssociated)
            {
                // The in-range message carries true, while the out-of-range message carries null.
                InformObserver(Message.WirelessNetworkInRangeNotify,true);
            }
            else
            {
                InformObserver(Message.WirelessNetworkOutOfRangeNotify, null);
            }
        }

        private Boolean GetInfoIfIsAssociated()
        {
            Boolean result = false;
            try
            {
                UInt32 signalQuality = 0;
                Datalogic.API.Device.WiFiGetSignalQuality(out signalQuality);
                // Counts as associated only when quality is strictly above 10, so a reading of
                // exactly 10 reports out of range.
                if (signalQuality > 10)
                {
                    result = true;
                }
            }
            catch
            {
                // Any exception from the API is treated as not associated and is never passed on
                // to the timer.
                result = false;
            }
            return result;
        }
    }
}

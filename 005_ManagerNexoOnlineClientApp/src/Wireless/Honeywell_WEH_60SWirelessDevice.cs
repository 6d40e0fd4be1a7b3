/*
 * Polls the device radio for link status on the base class timer. Start creates the RadioServices
 * object before starting the timer. Each tick then reports whether the network is connected, and
 * the RSSI as text, to the observers, or sends an out-of-range notice with null data if the call
 * throws.
 */
using ManagerNexoOnline.ClientApp.Klasy;
using HandHeldProducts.Embedded.Wireless;

namespace ManagerNexoOnline.ClientApp.Wireless
{
    public class Honeywell_WEH_60SWirelessDevice :WirelessDevice
    {
        RadioServices _HWEHsignal;
            
        override public void Start()
        {
            _HWEHsignal = new RadioServices();
            RunTimer();
        }
        override public void TimerTick()
        {
                       
            //przeczytać informacje o siłach sygnału 
            int i = 0, rssi = 0;
            bool connected = false;
            string signalLevel = string.Empty;
            try
            {
                // GetLinkStatus fills all three values by ref, but only the connected flag and
                // rssi are passed on.
                _HWEHsignal.GetLinkStatus(ref i, ref rssi, ref connected);
                signalLevel = rssi.ToString();

                InformObserver(Message.WirelessNetworkInRangeNotify, connected);
                InformObserver(Message.SignalLevelNotify, signalLevel);
            }
            catch
            {
                InformObserver(Message.WirelessNetworkOutOfRangeNotify, null);
            }            
        }
    }
}

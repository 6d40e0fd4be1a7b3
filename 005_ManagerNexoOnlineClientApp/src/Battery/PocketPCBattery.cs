/*
 * Reads the battery strength on each timer tick and reports it to the observer. Start only starts
 * the timer, and a failed read is reported as an error message instead of a level.
 */
using System;

namespace ManagerNexoOnline.ClientApp.Battery
{
    public class PocketPCBattery : BatteryDevice
    {
        public override void Start()
        {
            RunTimer();
        }

        public override void TimerTick()
        {
            try
            {
                // The status value is cast to int before GetBatteryInfo builds the reported info
                // from it.
                var batteryLevel = (int) Microsoft.WindowsMobile.Status.SystemState.PowerBatteryStrength;

                BatteryInfo batteryInfo = GetBatteryInfo(batteryLevel);

                InformObserver(Klasy.Message.BatteryLevelNotify, batteryInfo);
                
            }
            catch (Exception exception)
            {
                InformObserver(Klasy.Message.ErrorReadingBatteryLevel, exception.Message);
            }
        }
    }
}

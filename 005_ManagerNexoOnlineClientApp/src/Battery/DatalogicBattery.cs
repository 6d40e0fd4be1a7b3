/*
 * Polls the device battery and reports the result to the observer. Start creates the device
 * battery object, reports right away and then starts the timer, and each TimerTick reports again.
 * Start has to run first, because every read goes through the object it creates.
 */
using System;
using datalogic.device;
using ManagerNexoOnline.ClientApp.Klasy;
using CustomMessageBox;

namespace ManagerNexoOnline.ClientApp.Battery
{
    public class DatalogicBattery: BatteryDevice
    {
        datalogic.device.Battery _battery;

        // - - - - -
        public override void Start()
        {
            _battery = new datalogic.device.Battery();
            InformAboutBatteryLevel();
            RunTimer();
        }

        // - - - - -
        public override void TimerTick()
        {
            InformAboutBatteryLevel();
        }

        // - - - - -
        private void InformAboutBatteryLevel()
        {
            // The ref arguments must be assigned before the call. If the device call leaves them
            // untouched, the level reads as 100 with no charger.
            int batteryLevel = 100; //pełna
            bool chargerConnected = false;

            try
            {
                _battery.GetBatteryLevel(ref batteryLevel, ref chargerConnected);

                // The level is passed to the observer whenever it comes back within 0-100, whether
                // or not a charger is connected.
                // Otherwise a fixed read error message is sent.
                if (batteryLevel >= 0 && batteryLevel <= 100)
                {
                    BatteryInfo batteryInfo = GetBatteryInfo(batteryLevel);
                    InformObserver(Message.BatteryLevelNotify, batteryInfo);
                }
                else
                {
                    InformObserver(Message.ErrorReadingBatteryLevel, "Błąd odczytu stanu baterii");
                }
            }
            catch (Exception ex)
            {
                // A thrown error uses the same message id as an out-of-range level, but carries
                // the exception text instead of the fixed text.
                InformObserver(Message.ErrorReadingBatteryLevel, ex.Message);
            }
        }
    }
}

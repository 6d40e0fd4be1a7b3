/*
 * Battery device variant whose Start and TimerTick overrides both do nothing.
 */
namespace ManagerNexoOnline.ClientApp.Battery
{
    public class NotHandledBatteryDevice : BatteryDevice
    {
        public override void Start()
        {

        }

        public override void TimerTick()
        {
        }
    }
}

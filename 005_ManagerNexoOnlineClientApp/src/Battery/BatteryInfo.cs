/*
 * Plain data holder for one battery reading: a level and an information text kept as strings, and
 * a charging status, each behind a get/set property over its own private field.
 */
namespace ManagerNexoOnline.ClientApp.Battery
{
    public class BatteryInfo
    {
        string level;
        BatteryChargingStatus status;
        string information;

        public string Level
        {
            get { return level; }
            set { this.level = value; }
        }

        public BatteryChargingStatus Status
        {
            get { return status; }
            set { this.status = value; }
        }

        public string Information
        {
            get { return information; }
            set { this.information = value; }
        }
    }
}

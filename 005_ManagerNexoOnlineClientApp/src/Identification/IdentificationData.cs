/*
 * Plain settable holder for login and SQL connection values, plus the device's serial number, IP
 * address and type, with a flag for integrated security.
 */
namespace ManagerNexoOnline.ClientApp.Identification
{
    public class IdentificationData
    {
        public string SubiektUserLogin { get; set; }

        public string SubiektUserPassword { get; set; }

        public string SqlServer { get; set; }

        public string SqlUserName { get; set; }

        public string SqlUserPassword { get; set; }

        public string Database { get; set; }

        public string DeviceSerialNumber { get; set; }

        public string IpAddress { get; set; }

        public string DeviceType { get; set; }

        public bool IntegratedSecurity { get; set; }
    }
}

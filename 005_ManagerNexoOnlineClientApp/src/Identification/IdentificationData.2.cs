/*
 * Property bag for identifying this device and its database and user session: device address, type
 * and serial, SQL connection details, user credentials, and the integrated-security flag.
 */
using System;

namespace ManagerNexoOnline.ClientApp.Identification
{
    public class IdentificationData
    {
        public String IpAddress { get; set; }
        public String DeviceType { get; set; }
        public String DeviceSerialNumber { get; set; }
        public String SqlServer { get; set; }
        public String SqlUserName { get; set; }
        public String SqlUserPassword { get; set; }
        public String Database { get; set; }
        public String SubiektUserLogin { get; set; }
        public String SubiektUserPassword { get; set; }
        public Boolean IntegratedSecurity { get; set; }
    }
}

/*
 * Plain holder for two device strings, a serial number and a type.
 */
namespace ManagerNexoOnline.Common
{
    public class DeviceProperties
    {
        public string DeviceSerialNumber { get; set; }
        public string DeviceType { get; set; }
    }
}

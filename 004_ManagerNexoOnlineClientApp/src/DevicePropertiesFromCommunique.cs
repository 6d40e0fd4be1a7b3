/*
 * Reads a device's serial number from message field 02 and its type from field 03.
 */
using ManagerNexoOnline.Common;

namespace ManagerNexoOnline.ClientApp
{
    public class DevicePropertiesFromCommunique
    {
        public DeviceProperties Get(KomunikatClass komunikat)
        {
            return new DeviceProperties()
            {
                DeviceSerialNumber = komunikat.Pole02,
                DeviceType = komunikat.Pole03
            };
        }
    }
}

/*
 * Receives one device event kind together with its payload object.
 */
namespace ManagerNexoOnline.DevicesManagement
{
    public interface IDeviceObserver
    {
        void Update(DeviceMessage info, object data);
    }
}

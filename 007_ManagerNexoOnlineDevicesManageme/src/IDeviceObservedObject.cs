/*
 * Contract for a source that keeps observers and pushes device events to each of them.
 */
namespace ManagerNexoOnline.DevicesManagement
{
    public interface IDeviceObservedObject
    {
        void AddObserver(IDeviceObserver observer);

        void DeleteObserver(IDeviceObserver observer);

        void InformObserwers(DeviceMessage info, object data);

    }
}

/*
 * Kinds of device events that observers receive alongside a data object.
 */
namespace ManagerNexoOnline.DevicesManagement
{
    public enum DeviceMessage
    {
        DeviceSuccesfullIdentification,
        ConnectedDevicesQuantity,
        DeviceDisconnected
    }
}

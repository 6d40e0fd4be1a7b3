/*
 * Battery charge band: Low 0, Middle 1, High 2, Unknown 3.
 */
namespace ManagerNexoOnline.ClientApp.Battery
{
    public enum BatteryChargingStatus
    {
        Low,
        Middle,
        High,
        Unknown
    }
}

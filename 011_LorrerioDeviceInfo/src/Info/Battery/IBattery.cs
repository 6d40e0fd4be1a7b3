/*
 * Common battery query: each implementation returns one integer battery value.
 */
namespace Lorrerio.DeviceInfo.Info.Battery
{
    public interface IBattery
    {
        int Value();
    }
}

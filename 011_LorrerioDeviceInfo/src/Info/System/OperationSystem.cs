/*
 * Operating-system kinds, numbered implicitly 0, 1 and 2 in declaration order.
 */
namespace Lorrerio.DeviceInfo.Info.System
{
    public enum OperationSystem
    {
        WindowsCE,
        WindowsMobile,
        Unknown
    }
}

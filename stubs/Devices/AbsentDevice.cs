// Stand-in helper for the handheld vendors' SDKs (stubs/Devices): on this machine no vendor driver
// is installed, so every call that would reach the device fails the way the SDK fails without its
// native driver.
using System;

namespace Devices.Stubs
{
    internal static class AbsentDevice
    {
        public static DllNotFoundException Error(string driver)
        {
            return new DllNotFoundException("Brak sterownika urządzenia: " + driver);
        }
    }
}

// Stands in for the Cipherlab SDK (Cipherlab.SystemAPI) that 011's BatteryCipherlab calls.
// No Cipherlab terminal here: the call fails as without its driver.
using Devices.Stubs;

namespace Cipherlab.SystemAPI
{
    public static class Member
    {
        public struct BklCtl
        {
            public uint usebattery;
        }

        public static int GetBacklightCTL(ref BklCtl ctl)
        {
            throw AbsentDevice.Error("Cipherlab SystemAPI");
        }
    }
}

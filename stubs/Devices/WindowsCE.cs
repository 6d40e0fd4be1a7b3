// Stands in for the Compact Framework's CE-only assemblies Microsoft.WindowsCE.Forms (InputPanel,
// the soft keyboard switch that 005's Konfiguracja uses) and Microsoft.WindowsMobile.Status
// (SystemState, read by 005's PocketPCBattery). This machine has no soft input panel, so Enabled
// only keeps its value; the battery state is not known here and reading it fails as on a device
// without the Windows Mobile status store.
using System.ComponentModel;
using Devices.Stubs;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        public bool Enabled { get; set; }
    }
}

namespace Microsoft.WindowsMobile.Status
{
    public enum BatteryLevel
    {
        VeryLow = 0,
        Low = 21,
        Medium = 41,
        High = 61,
        VeryHigh = 81
    }

    public static class SystemState
    {
        public static BatteryLevel PowerBatteryStrength
        {
            get { throw AbsentDevice.Error("Microsoft.WindowsMobile.Status"); }
        }
    }
}

// Stands in for the Opticon SDK (Opticon.Sysctl) that 011's OpticonDevice calls.
// No Opticon terminal here: reading the serial fails as without its driver.
using Devices.Stubs;

namespace Opticon.Sysctl
{
    public class SystemInfo
    {
        public string SerialNumber
        {
            get { throw AbsentDevice.Error("Opticon Sysctl"); }
        }
    }
}

using System.Runtime.InteropServices;
using System.Text;

namespace Lorrerio.DeviceInfo.Info.System
{
    /// <summary>
    /// Tells Windows Mobile from plain Windows CE by the shell's platform type; any other system
    /// is Unknown.
    /// </summary>
    public static class OperationSystemFactory
    {
        private const uint SPI_GETPLATFORMTYPE = 0x101;

        [DllImport("coredll.dll", EntryPoint = "SystemParametersInfoW", CharSet = CharSet.Unicode)]
        private static extern bool SystemParametersInfo(uint uiAction, uint uiParam, StringBuilder pvParam, uint fWinIni);

        public static OperationSystem GetTypeOS()
        {
            if (global::System.Environment.OSVersion.Platform != global::System.PlatformID.WinCE)
            {
                return OperationSystem.Unknown;
            }

            try
            {
                StringBuilder platformType = new StringBuilder(50);
                SystemParametersInfo(SPI_GETPLATFORMTYPE, (uint)platformType.Capacity, platformType, 0);
                string platform = platformType.ToString();
                if (platform == "PocketPC" || platform == "SmartPhone")
                {
                    return OperationSystem.WindowsMobile;
                }
            }
            catch { }

            return OperationSystem.WindowsCE;
        }
    }
}

using System;
using System.Runtime.InteropServices;
using System.Text;
using Lorrerio.DeviceInfo.Info.System;

namespace Lorrerio.DeviceInfo.Info
{
    /// <summary>
    /// The unique device id that Windows CE keeps for every unit, as hex text; empty on any other
    /// system or when the kernel does not give it.
    /// </summary>
    internal static class CeDeviceId
    {
        private const int IOCTL_HAL_GET_DEVICEID = 0x01010054;

        [DllImport("coredll.dll", SetLastError = true)]
        private static extern bool KernelIoControl(int dwIoControlCode, IntPtr lpInBuf, int nInBufSize, byte[] lpOutBuf, int nOutBufSize, ref int lpBytesReturned);

        public static string Get()
        {
            if (OperationSystemFactory.GetTypeOS() == OperationSystem.Unknown)
            {
                return string.Empty;
            }

            try
            {
                byte[] buffer = new byte[256];
                int bytesReturned = 0;
                // DEVICE_ID: size, then offset and length of the preset id and of the platform id.
                BitConverter.GetBytes(buffer.Length).CopyTo(buffer, 0);
                if (!KernelIoControl(IOCTL_HAL_GET_DEVICEID, IntPtr.Zero, 0, buffer, buffer.Length, ref bytesReturned))
                {
                    return string.Empty;
                }

                StringBuilder id = new StringBuilder();
                AppendHex(id, buffer, BitConverter.ToInt32(buffer, 4), BitConverter.ToInt32(buffer, 8));
                AppendHex(id, buffer, BitConverter.ToInt32(buffer, 12), BitConverter.ToInt32(buffer, 16));
                return id.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        private static void AppendHex(StringBuilder id, byte[] buffer, int offset, int count)
        {
            for (int i = offset; i < offset + count; i++)
            {
                id.Append(buffer[i].ToString("X2"));
            }
        }
    }
}

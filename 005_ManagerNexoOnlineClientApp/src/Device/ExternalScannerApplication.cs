/*
 * Ends an external program on the terminal: Disable checks Terminal.Instance.Type and, for each of
 * two device types, kills the executable at a fixed path through ProcessCE.FindAndKill, ignoring
 * any exception.
 */
using System;
using ManagerNexoOnline.ClientApp.Process;

namespace ManagerNexoOnline.ClientApp.Device
{
    class ExternalScannerApplication
    {
        public void Disable()
        {
            // Any other device type kills nothing.
            if (Terminal.Instance.Type == Lorrerio.DeviceInfo.DeviceType.Psion7530)
            {
                try
                {
                    try
                    {
                        ProcessCE.FindAndKill(@"\Windows\DataWedge.exe");
                    }
                    catch { }
                }
                catch
                { }
            }
            if (Terminal.Instance.Type == Lorrerio.DeviceInfo.DeviceType.Symbol2800)
            {
                try
                {
                    ProcessCE.FindAndKill(@"\Program Files\Power Tools\ScanWedge.exe");
                }
                catch { }
            }
        }
    }
}

/*
 * Detects a second running copy of a named process and lets the current process end itself.
 */
namespace ManagerNexoOnline.ClientApp.Common
{
    using System;
    using System.Diagnostics;
    using System.Linq;

    internal class RunningProcesses
    {
        public bool CheckIfProcessIsAlreadyRunning(string processName)
        {
            bool IsAlreadyRunning = false;
            // The test is greater than 1 because the list includes the calling process itself, so
            // one other process with that name makes it true.
            if (Process.GetProcessesByName(processName).Count() > 1)
            {
                IsAlreadyRunning = true;
            }

            return IsAlreadyRunning;
        }

        public void KillCurrentProcess()
        {
            Process.GetCurrentProcess().Kill();
        }
    }
}

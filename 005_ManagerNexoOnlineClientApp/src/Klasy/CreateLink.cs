using System;
using System.Runtime.InteropServices;

namespace ManagerNexoOnline.ClientApp.Klasy
{
    /// <summary>
    /// Creates a shell shortcut (.lnk) through the CE shell. Where the shell is missing nothing is
    /// created and no error is raised.
    /// </summary>
    public class CreateLink
    {
        [DllImport("CoreDll.DLL", EntryPoint = "SHCreateShortcut", SetLastError = true)]
        private static extern int WCE_SHCreateShortcut(string szShortcut, string szTarget);

        public CreateLink(string target, string linkPath, string arguments)
        {
            try
            {
                // The shell takes the quoted target followed by its arguments as one string.
                string fullTarget = "\"" + target + "\"";
                if (arguments != string.Empty)
                {
                    fullTarget += " " + arguments;
                }
                WCE_SHCreateShortcut(linkPath, fullTarget);
            }
            catch { }
        }
    }
}

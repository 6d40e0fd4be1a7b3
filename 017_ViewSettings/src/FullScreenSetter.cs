using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ViewSettings
{
    /// <summary>
    /// Lets a form cover the whole screen of a Windows CE device: the shell hides its taskbar, the
    /// input panel button and the start icon for that form. Where the CE shell is absent the call
    /// does nothing.
    /// </summary>
    public class FullScreenSetter
    {
        private const int SHFS_HIDETASKBAR = 0x0002;
        private const int SHFS_HIDESIPBUTTON = 0x0008;
        private const int SHFS_HIDESTARTICON = 0x0020;

        [DllImport("aygshell.dll", EntryPoint = "SHFullScreen", SetLastError = true)]
        private static extern bool SHFullScreen(IntPtr hwndRequester, int dwState);

        public void StartFullScreen(Form form)
        {
            try
            {
                SHFullScreen(form.Handle, SHFS_HIDETASKBAR | SHFS_HIDESIPBUTTON | SHFS_HIDESTARTICON);
            }
            catch { }
        }
    }
}

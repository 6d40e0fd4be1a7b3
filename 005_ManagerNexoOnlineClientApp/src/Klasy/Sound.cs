/*
 * Plays the scanner feedback sounds (found, not found, success) from WAV files in the application
 * directory by calling PlaySound in CoreDll.DLL.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace ManagerNexoOnline.ClientApp.Klasy
{
    public class Sound
    {
        /// <summary>
        /// CoreDll.DLL is the Windows CE system library; SetLastError keeps the native error code
        /// available after the call.
        /// </summary>
        [DllImport("CoreDll.DLL", EntryPoint = "PlaySound", SetLastError = true)]
        private static extern int WCE_PlaySound(string szSound, IntPtr hMod, int flags);
        private void PlaySound(string filename)
        {
            // SND_FILENAME makes the string a file path and SND_ASYNC returns at once without
            // waiting for playback; the result code is ignored and any exception is swallowed, so
            // a missing file or library leaves the app silent instead of crashing.
            try
            {
                int SND_FILENAME = 0x00020000;
                int SND_ASYNC = 0x00000001;
                int flags = SND_FILENAME | SND_ASYNC;
                WCE_PlaySound(filename, IntPtr.Zero, flags);
            }
            catch { }
        }
        public void Found()
        {
            PlaySound(Program.ApplicationPath + "\\found.wav");
        }
        public void NoFound()
        {
            PlaySound(Program.ApplicationPath + "\\nofound.wav");
        }
        public void PlaySuccess()
        {
            PlaySound(Program.ApplicationPath + "\\ScanSuccess.wav");
        }
    }
}

using System;
using System.Runtime.InteropServices;

namespace ViewSettings
{
    /// <summary>
    /// Hides the Windows CE taskbar by moving its window below the bottom of the screen and brings
    /// it back to where it was. Where the CE shell is absent the calls do nothing.
    /// </summary>
    public class Taskbar
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("coredll.dll", EntryPoint = "FindWindowW", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("coredll.dll", EntryPoint = "GetWindowRect")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        [DllImport("coredll.dll", EntryPoint = "MoveWindow")]
        private static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

        // Where the taskbar stood before it was moved out of the screen.
        private static RECT _onScreen;
        private static bool _moved;

        public void HideByMovingOutOfScreen()
        {
            try
            {
                IntPtr taskbar = FindWindow("HHTaskBar", null);
                RECT rect;
                if (taskbar == IntPtr.Zero || !GetWindowRect(taskbar, out rect))
                    return;

                int height = rect.Bottom - rect.Top;
                int screenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                MoveWindow(taskbar, rect.Left, screenHeight + height, rect.Right - rect.Left, height, true);
                _onScreen = rect;
                _moved = true;
            }
            catch { }
        }

        public void ShowByMovingOnScreen()
        {
            try
            {
                IntPtr taskbar = FindWindow("HHTaskBar", null);
                if (taskbar == IntPtr.Zero || !_moved)
                    return;

                MoveWindow(taskbar, _onScreen.Left, _onScreen.Top, _onScreen.Right - _onScreen.Left, _onScreen.Bottom - _onScreen.Top, true);
                _moved = false;
            }
            catch { }
        }
    }
}

/*
 * Switches the current cursor between the wait cursor and the default one around blocking work.
 */
using System.Windows.Forms;

namespace ManagerNexoOnline.ClientApp.UI
{
    internal class WaitCursor
    {
        public static void Show()
        {
            Cursor.Current = Cursors.WaitCursor;
            Cursor.Show();
        }

        public static void Hide()
        {
            Cursor.Current = Cursors.Default;
            Cursor.Hide();
        }
    }
}

/*
 * Constructing it sets Program.IsDemo at once, from a License check of the terminal's serial
 * number and the stored unlock code.
 */
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Device;

namespace ManagerNexoOnline.ClientApp.Klasy
{
    public class CheckLicense
    {
        public CheckLicense()
        {
            Do();
        }

        void Do()
        {
            Program.IsDemo = new License().IsDemo(Terminal.Instance.SerialNumber, Parametry.UnlockCode);
        }
    }
}

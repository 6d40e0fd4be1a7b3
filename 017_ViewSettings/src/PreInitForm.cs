using System.Drawing;
using System.Windows.Forms;

namespace ViewSettings
{
    /// <summary>
    /// Prepares a form before its InitializeComponent: the terminal's windows start at the top-left
    /// corner of the screen, where the screen of the device begins.
    /// </summary>
    public class PreInitForm
    {
        public void Execute(Form form)
        {
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(0, 0);
        }
    }
}

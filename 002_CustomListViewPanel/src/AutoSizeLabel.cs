using System;
using System.Windows.Forms;

namespace CustomListViewPanel
{
    /// <summary>
    /// Label that raises Resized after it has sized itself (with AutoSize, to its text and font),
    /// so the controls beside it can move.
    /// </summary>
    public class AutoSizeLabel : Label
    {
        public event EventHandler Resized;

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Resized != null)
                Resized(this, e);
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomMessageBox
{
    /// <summary>
    /// Message box sized for the terminal's 240x320 screen. The constructor shows it modally and
    /// keeps the user's answer; ShowDialog returns that answer without showing the box again, so
    /// both "new cMessageBox(..)" alone and "new cMessageBox(..).ShowDialog()" show it once.
    /// </summary>
    public class cMessageBox : Form
    {
        private readonly DialogResult _result;

        public cMessageBox(string text, MessageBoxButtons buttons, string caption)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            MinimizeBox = false;
            MaximizeBox = false;
            BackColor = Color.White;
            ClientSize = new Size(240, 320);
            Font = new Font("Tahoma", 10F);

            Panel panelButtons = new Panel();
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 50;

            Label labelText = new Label();
            labelText.Dock = DockStyle.Fill;
            labelText.Padding = new Padding(8);
            labelText.TextAlign = ContentAlignment.MiddleCenter;
            labelText.Text = text;

            Controls.Add(labelText);
            Controls.Add(panelButtons);

            DialogResult[] results = GetResults(buttons);
            int width = (ClientSize.Width - 8) / results.Length;
            for (int i = 0; i < results.Length; i++)
            {
                Button button = new Button();
                button.Text = GetButtonText(results[i]);
                button.DialogResult = results[i];
                button.Location = new Point(4 + i * width, 6);
                button.Size = new Size(width - 4, 38);
                panelButtons.Controls.Add(button);
                if (i == 0)
                    AcceptButton = button;
                if (i == results.Length - 1)
                    CancelButton = button;
            }

            _result = base.ShowDialog();
        }

        /// <summary>
        /// The answer given when the box was shown by the constructor.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            return _result;
        }

        private static DialogResult[] GetResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                default:
                    return new[] { DialogResult.OK };
            }
        }

        private static string GetButtonText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.Yes: return "Tak";
                case DialogResult.No: return "Nie";
                case DialogResult.Cancel: return "Anuluj";
                default: return "OK";
            }
        }
    }
}

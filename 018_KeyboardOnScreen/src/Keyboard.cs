using System;
using System.Drawing;
using System.Windows.Forms;

namespace KeyboardOnScreen
{
    /// <summary>
    /// On-screen keyboard for the terminal's touch screen. A key press raises KeyPressedEvent with
    /// the key's text; the backspace and enter keys raise their own events. Letters mode (the
    /// default) shows digits, letters and space; digits mode shows a numeric pad.
    /// </summary>
    public class Keyboard : UserControl
    {
        public delegate void KeyPressedHandler(string value);
        public delegate void BackspaceKeyPressedHandler();
        public delegate void EnterKeyPressedHandler();

        public event KeyPressedHandler KeyPressedEvent;
        public event BackspaceKeyPressedHandler BackspaceKeyPressedEvent;
        public event EnterKeyPressedHandler EnterKeyPressedEvent;

        private const string BackspaceKey = "<-";
        private const string EnterKey = "OK";
        private const string SpaceKey = "Spacja";

        private static readonly string[][] LettersLayout =
        {
            new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0" },
            new[] { "Q", "W", "E", "R", "T", "Y", "U", "I", "O", "P" },
            new[] { "A", "S", "D", "F", "G", "H", "J", "K", "L", "-" },
            new[] { "Z", "X", "C", "V", "B", "N", "M", ",", ".", "/" },
            new[] { "Ą", "Ć", "Ę", "Ł", "Ń", "Ó", "Ś", "Ź", "Ż", "_" },
            new[] { BackspaceKey, SpaceKey, EnterKey }
        };

        private static readonly string[][] DigitsLayout =
        {
            new[] { "7", "8", "9" },
            new[] { "4", "5", "6" },
            new[] { "1", "2", "3" },
            new[] { ",", "0", "-" },
            new[] { BackspaceKey, EnterKey }
        };

        private string[][] _layout;

        public Keyboard()
        {
            Size = new Size(240, 248);
            SetLettersMode();
        }

        public void SetDigitsMode()
        {
            BuildKeys(DigitsLayout);
        }

        public void SetLettersMode()
        {
            BuildKeys(LettersLayout);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutKeys();
        }

        private void BuildKeys(string[][] layout)
        {
            SuspendLayout();
            Controls.Clear();
            foreach (string[] row in layout)
            {
                foreach (string key in row)
                {
                    Button button = new Button();
                    button.Text = key;
                    button.BackColor = Color.White;
                    button.Font = new Font("Tahoma", 10F, FontStyle.Bold);
                    button.TabStop = false;
                    button.Click += Key_Click;
                    Controls.Add(button);
                }
            }
            _layout = layout;
            LayoutKeys();
            ResumeLayout(false);
        }

        /// <summary>
        /// Rows share the height equally; the keys of a row share its width equally.
        /// </summary>
        private void LayoutKeys()
        {
            string[][] layout = _layout;
            if (layout == null)
                return;

            int rowHeight = Height / layout.Length;
            int index = 0;
            for (int row = 0; row < layout.Length; row++)
            {
                int keyWidth = Width / layout[row].Length;
                for (int column = 0; column < layout[row].Length; column++)
                {
                    Controls[index++].Bounds = new Rectangle(column * keyWidth + 1, row * rowHeight + 1, keyWidth - 2, rowHeight - 2);
                }
            }
        }

        private void Key_Click(object sender, EventArgs e)
        {
            string key = ((Button)sender).Text;
            if (key == BackspaceKey)
            {
                if (BackspaceKeyPressedEvent != null)
                    BackspaceKeyPressedEvent();
            }
            else if (key == EnterKey)
            {
                if (EnterKeyPressedEvent != null)
                    EnterKeyPressedEvent();
            }
            else if (KeyPressedEvent != null)
            {
                KeyPressedEvent(key == SpaceKey ? " " : key);
            }
        }
    }
}

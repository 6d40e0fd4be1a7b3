/*
 * Full-screen on-screen keyboard form that builds text in one text box. Keys from the embedded
 * Keyboard control append characters, and Backspace removes the last character. Enter closes the
 * form with DialogResult.OK, while the return button closes it with DialogResult.Cancel. The typed
 * text is read back through GetEnteredText. SetDigitMode and SetLettersMode switch the keyboard
 * layout.
 */
using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Klasy;
using ViewSettings;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.Common
{
    public partial class KeyboardView : Form
    {
        public delegate void TextEnteredHandler(string value);
        public event TextEnteredHandler TextEnteredEvent;

        public KeyboardView()
        {
            new PreInitForm().Execute(this);
            InitializeComponent();

            // These subscriptions must come after InitializeComponent, because keyboardPanel is
            // only created there.
            keyboardPanel.KeyPressedEvent +=new KeyboardOnScreen.Keyboard.KeyPressedHandler(KeyPressedEvent);
            keyboardPanel.BackspaceKeyPressedEvent +=new KeyboardOnScreen.Keyboard.BackspaceKeyPressedHandler(BackspaceKeyPressedEvent);
            keyboardPanel.EnterKeyPressedEvent += new KeyboardOnScreen.Keyboard.EnterKeyPressedHandler(EnterKeyPressedEvent);

            SetFocusToTextbox();
        }

        /// <summary>
        /// Puts the caret after the last character each time, so typing always continues at the
        /// end. For example, with text "ab" SelectionStart becomes 2.
        /// </summary>
        private void SetFocusToTextbox()
        {
            textBoxEnteredText.Focus();
            textBoxEnteredText.SelectionStart = textBoxEnteredText.Text.Length;
        }

        private void EnterKeyPressedEvent()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BackspaceKeyPressedEvent()
        {
            // The length guard keeps an empty box from reaching Substring(0, -1), which would
            // throw. For example, "abc" becomes "ab".
            if (textBoxEnteredText.Text.Length > 0)
            {
                textBoxEnteredText.Text = textBoxEnteredText.Text.Substring(0,textBoxEnteredText.Text.Length-1);
            }
            SetFocusToTextbox();
        }

        private void KeyPressedEvent(String value)
        {
            textBoxEnteredText.Text += value;

            SetFocusToTextbox();
        }

        private void InvokeTextEnteredEvent(string value)
        {
            if (TextEnteredEvent != null)
            {
                TextEnteredEvent(value);
            }
        }

        private void HideThisControl()
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonReturn_Click(object sender, EventArgs e)
        {
            HideThisControl();
        }

        private void KeyboardView_Load(object sender, EventArgs e)
        {
            // Full-screen sizing is applied on Load, once the form and its controls exist.
            new SetFormToFullScreen().Execute(this);
        }

        public String GetEnteredText()
        {
            return textBoxEnteredText.Text;
        }

        /// <summary>
        /// Both mode switches only forward to keyboardPanel and do not touch the text already
        /// entered.
        /// </summary>
        public void SetDigitMode()
        {
            keyboardPanel.SetDigitsMode();
        }

        public void SetLettersMode()
        {
            keyboardPanel.SetLettersMode();
        }
    }
}

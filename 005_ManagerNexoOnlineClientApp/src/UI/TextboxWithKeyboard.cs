/*
 * Text input control that pairs an inner HintTextbox with a keyboard icon, which opens a
 * KeyboardView dialog for entering text. The control's Text is kept in its own field, mirrored
 * into the inner textbox and written straight through to a Text data binding. Typing in the inner
 * box flows back through the same setter. Focus, key presses and key downs are passed between the
 * control and the inner textbox so the pair behaves as one field.
 */
namespace ManagerNexoOnline.ClientApp.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ManagerNexoOnline.ClientApp.Bussiness.Common;

    public class TextboxWithKeyboard : UserControl
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBoxKeyboardIcon;
        private CustomControls.HintTextbox textBoxMain;
        /// <summary>
        /// Backing store for Text, kept separately from the inner textbox's own Text.
        /// </summary>
        string _text=String.Empty;

        public TextboxWithKeyboard()
        {
            this.InitializeComponent();
            this.textBoxMain.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TextboxWithKeyboard));
            this.pictureBoxKeyboardIcon = new PictureBox();
            this.textBoxMain = new CustomControls.HintTextbox();
            this.SuspendLayout();
            //
            //pictureBoxKeyboardIcon
            //
            this.pictureBoxKeyboardIcon.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this.pictureBoxKeyboardIcon.Image = (Image)(resources.GetObject("pictureBoxKeyboardIcon.Image"));
            this.pictureBoxKeyboardIcon.Location = new Point(189, 0);
            this.pictureBoxKeyboardIcon.Name = "pictureBoxKeyboardIcon";
            this.pictureBoxKeyboardIcon.Size = new Size(51, 30);
            pictureBoxKeyboardIcon.Click += new EventHandler(pictureBoxKeyboardIcon_Click);
            //
            //textBoxMain
            //
            this.textBoxMain.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.textBoxMain.BackColor = Color.White;
            this.textBoxMain.DefaultColor = Color.Gray;
            this.textBoxMain.Font = new System.Drawing.Font("Tahoma", 14F, FontStyle.Regular);
            this.textBoxMain.HintColor = Color.LightGray;
            this.textBoxMain.HintText = string.Empty;
            this.textBoxMain.Location = new Point(0, 0);
            this.textBoxMain.Name = "textBoxMain";
            this.textBoxMain.Size = new Size(189, 29);
            this.textBoxMain.TabIndex = 1;
            textBoxMain.TextChanged += new System.EventHandler(textBoxMain_TextChanged);
            textBoxMain.KeyDown += new KeyEventHandler(textBoxMain_KeyDown);
            textBoxMain.KeyPress += new KeyPressEventHandler(textBoxMain_KeyPress);
            //
            //TextboxWithKeyboard
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add(this.textBoxMain);
            this.Controls.Add(this.pictureBoxKeyboardIcon);
            this.Name = "TextboxWithKeyboard";
            this.Size = new Size(240, 30);
            this.GotFocus += new System.EventHandler(this.TextboxWithKeyboard_GotFocus);
            this.EnabledChanged += new System.EventHandler(this.TextboxWithKeyboard_EnabledChanged);
            this.ResumeLayout(false);
        }

        void pictureBoxKeyboardIcon_Click(object sender, EventArgs e)
        {
            using (KeyboardView keyboardView = new KeyboardView())
            {
                if (keyboardView.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result replaces the text; the caret then moves to the end of it.
                    string text = keyboardView.GetEnteredText();
                    this.Text = text;
                    this.textBoxMain.SelectionStart = this.textBoxMain.Text.Length;
                }
            }
        }

        public override string Text
        {
            get
            {
                return this._text;
            }
            // The value is pushed to the data source at once rather than on validation; while the
            // Text binding is being added it isn't in DataBindings yet.
            set
            {
                this._text = value;
                textBoxMain.Text = value;
                if (this.DataBindings["Text"] != null) this.DataBindings["Text"].WriteValue();
            }
        }

        void textBoxMain_TextChanged(object sender, EventArgs e)
        {
            // The comparison stops the echo: the setter writes the same string back into
            // textBoxMain, so any further TextChanged finds the two values equal.
            if (this.Text != textBoxMain.Text)
            {
                this.Text = this.textBoxMain.Text;
            }
        }

        void TextboxWithKeyboard_EnabledChanged(object sender, EventArgs e)
        {
            // A disabled control shows the system control colour, and enabling it restores white.
            if (!Enabled)
                BackColor = SystemColors.Control;
            else
                this.BackColor = Color.White;
        }
        
        void TextboxWithKeyboard_GotFocus(object sender, EventArgs e)
        {
            this.textBoxMain.Focus();
        }

        /// <summary>
        /// Raised again as this control's own KeyPress, so handlers attached to TextboxWithKeyboard
        /// see keys typed into the inner box.
        /// </summary>
        void textBoxMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        /// <summary>
        /// Raised again as this control's own KeyDown, for the same reason as KeyPress.
        /// </summary>
        void textBoxMain_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }
    }
}

using System.Windows.Forms;

namespace ManagerNexoOnline.ClientApp.Bussiness.Common
{
    partial class KeyboardView
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private KeyboardOnScreen.Keyboard keyboardPanel;
        private System.Windows.Forms.Panel panelTop;
        private CustomButton.BetterButton buttonReturn;
        private Label labelTitle;
        private TextBox textBoxEnteredText;

        /// <summary>
        /// Wyczyść wszelkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zost. zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.buttonReturn = new CustomButton.BetterButton();
            this.labelTitle = new System.Windows.Forms.Label();
            this.keyboardPanel = new KeyboardOnScreen.Keyboard();
            this.textBoxEnteredText = new System.Windows.Forms.TextBox();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.panelTop.Controls.Add(this.buttonReturn);
            this.panelTop.Controls.Add(this.labelTitle);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(240, 36);
            // 
            // buttonReturn
            // 
            this.buttonReturn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonReturn.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.buttonReturn.Location = new System.Drawing.Point(0, 0);
            this.buttonReturn.Name = "buttonReturn";
            this.buttonReturn.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonReturn.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonReturn.NormalTextColour = System.Drawing.Color.White;
            this.buttonReturn.PushedBorderColour = System.Drawing.Color.White;
            this.buttonReturn.PushedColour = System.Drawing.Color.White;
            this.buttonReturn.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonReturn.Size = new System.Drawing.Size(36, 36);
            this.buttonReturn.TabIndex = 18;
            this.buttonReturn.Text = "<";
            this.buttonReturn.Click += new System.EventHandler(this.buttonReturn_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.labelTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular);
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(46, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(155, 25);
            this.labelTitle.Text = "Wprowadź tekst";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // keyboardPanel
            // 
            this.keyboardPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.keyboardPanel.Location = new System.Drawing.Point(0, 72);
            this.keyboardPanel.Name = "keyboardPanel";
            this.keyboardPanel.Size = new System.Drawing.Size(240, 248);
            this.keyboardPanel.TabIndex = 0;
            // 
            // textBoxEnteredText
            // 
            this.textBoxEnteredText.BackColor = System.Drawing.Color.White;
            this.textBoxEnteredText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxEnteredText.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.textBoxEnteredText.Location = new System.Drawing.Point(0, 36);
            this.textBoxEnteredText.Name = "textBoxEnteredText";
            this.textBoxEnteredText.Size = new System.Drawing.Size(240, 35);
            this.textBoxEnteredText.TabIndex = 2;
            // 
            // KeyboardView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.textBoxEnteredText);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.keyboardPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeyboardView";
            this.Text = "KeyboardView";
            this.Load += new System.EventHandler(this.KeyboardView_Load);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace CustomListViewPanel
{
  partial  class ListViewPanel
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.labelPageInfo = new System.Windows.Forms.Label();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.labelPageText = new System.Windows.Forms.Label();
            this.buttonPrevious = new CustomButton.BetterButton();
            this.buttonNext = new CustomButton.BetterButton();
            this.panelButtons.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(234, 160);
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.BackColor = System.Drawing.Color.Transparent;
            this.panelButtons.Controls.Add(this.buttonNext);
            this.panelButtons.Controls.Add(this.buttonPrevious);
            this.panelButtons.Location = new System.Drawing.Point(0, 160);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(234, 36);
            this.panelButtons.EnabledChanged += new System.EventHandler(this.panelButtons_EnabledChanged);
            // 
            // labelPageInfo
            // 
            this.labelPageInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPageInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.labelPageInfo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelPageInfo.ForeColor = System.Drawing.Color.White;
            this.labelPageInfo.Location = new System.Drawing.Point(148, 0);
            this.labelPageInfo.Name = "labelPageInfo";
            this.labelPageInfo.Size = new System.Drawing.Size(86, 20);
            this.labelPageInfo.Text = "1000/1000";
            this.labelPageInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelInfo
            // 
            this.panelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.panelInfo.Controls.Add(this.labelPageText);
            this.panelInfo.Controls.Add(this.labelPageInfo);
            this.panelInfo.Location = new System.Drawing.Point(0, 196);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(234, 20);
            // 
            // labelPageText
            // 
            this.labelPageText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPageText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.labelPageText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelPageText.ForeColor = System.Drawing.Color.White;
            this.labelPageText.Location = new System.Drawing.Point(90, 0);
            this.labelPageText.Name = "labelPageText";
            this.labelPageText.Size = new System.Drawing.Size(58, 20);
            this.labelPageText.Text = "strona:";
            this.labelPageText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // buttonPrevious
            // 
            this.buttonPrevious.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.buttonPrevious.Location = new System.Drawing.Point(0, 0);
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonPrevious.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonPrevious.NormalTextColour = System.Drawing.Color.White;
            this.buttonPrevious.PushedBorderColour = System.Drawing.Color.White;
            this.buttonPrevious.PushedColour = System.Drawing.Color.White;
            this.buttonPrevious.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonPrevious.Size = new System.Drawing.Size(117, 36);
            this.buttonPrevious.TabIndex = 0;
            this.buttonPrevious.Text = "<";
            this.buttonPrevious.Click += new System.EventHandler(this.buttonPrevious_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.buttonNext.Location = new System.Drawing.Point(117, 0);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonNext.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonNext.NormalTextColour = System.Drawing.Color.White;
            this.buttonNext.PushedBorderColour = System.Drawing.Color.White;
            this.buttonNext.PushedColour = System.Drawing.Color.White;
            this.buttonNext.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonNext.Size = new System.Drawing.Size(117, 36);
            this.buttonNext.TabIndex = 1;
            this.buttonNext.Text = ">";
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // ListViewPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panel1);
            this.Name = "ListViewPanel";
            this.Size = new System.Drawing.Size(234, 216);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListViewPanel_KeyDown);
            this.panelButtons.ResumeLayout(false);
            this.panelInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Panel panel1;
        private Panel panelButtons;
        private Label labelPageInfo;
        private CustomButton.BetterButton buttonNext;
        private CustomButton.BetterButton buttonPrevious;
        private int _positionWidth = 0;
        private bool isScrollBar = false;
        private bool isInit = false;
        private readonly int _panelButtonsDefaultHeigt = 36;
        private readonly int _panelInfoDefaultHeight = 20;
        private Panel panelInfo;
        private Label labelPageText;

    }
}

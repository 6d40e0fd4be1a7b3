using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MVVMMVC.Views;
using ManagerNexoOnline.ClientApp.Bussiness.Common;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Views
{
    /// <summary>
    /// Full-screen shell with a title bar and a content panel that shows one child view at a time.
    /// </summary>
    public class CompletionDocumentsMainPage : BaseMainPage
    {
        #region Constructor
        public CompletionDocumentsMainPage()
        {
            // PreInitForm runs before InitializeComponent, so it acts on the form before any of
            // its controls exist.
            new ViewSettings.PreInitForm().Execute(this);
            InitializeComponent();

        }
        #endregion

        #region Events
        /// <summary>
        /// 'Returning' button edit event.
        /// </summary>
        private void buttonReturn_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonReturn.Tag, null);
        }

        private void CompletionDocumentsMainPage_Load(object sender, EventArgs e)
        {
            // Done on Load, after the designer's ClientSize has been applied, so the full-screen
            // size is the one that stays.
            new SetFormToFullScreen().Execute(this);
        }
        #endregion

        #region Get, set methods

        public override void InitControls()
        {
            // The return button reads its command from Tag, so InitControls must run before the
            // button can be clicked.
            buttonReturn.Tag = _viewModel.ReturnCommand;
        }

        /// <summary>
        /// Displaying the view
        /// </summary>
        public override void DisplayView(IView view)
        {
            // The view must be a Control; any other IView throws InvalidCastException here.
            Control control = (Control)view;

            AddControlToPanel(control);
            control.BringToFront();
        }

        private void AddControlToPanel(Control control)
        {
            // Clearing first keeps a single view in the panel. The removed controls are not
            // disposed by this call.
            panelContent.Controls.Clear();

            control.Dock = DockStyle.Fill;
            panelContent.Controls.Add(control);
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private CustomButton.BetterButton buttonReturn;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panelContent;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonReturn = new CustomButton.BetterButton();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonReturn
            // 
            this.buttonReturn.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonReturn.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.buttonReturn.Location = new System.Drawing.Point(4, 1);
            this.buttonReturn.Name = "buttonReturn";
            this.buttonReturn.NormalBorderColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonReturn.NormalColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonReturn.NormalTextColour = System.Drawing.Color.White;
            this.buttonReturn.PushedBorderColour = System.Drawing.Color.White;
            this.buttonReturn.PushedColour = System.Drawing.Color.White;
            this.buttonReturn.PushedTextColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonReturn.Size = new System.Drawing.Size(36, 36);
            this.buttonReturn.TabIndex = 19;
            this.buttonReturn.Text = "<";
            this.buttonReturn.Click += new System.EventHandler(this.buttonReturn_Click);
            // 
            // panelTop
            // 
            this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.panelTop.Controls.Add(this.buttonReturn);
            this.panelTop.Controls.Add(this.labelTitle);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(240, 40);
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.labelTitle.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular);
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(46, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(148, 30);
            this.labelTitle.Text = "Kompletacja";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelContent
            // 
            this.panelContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContent.BackColor = System.Drawing.Color.White;
            this.panelContent.Location = new System.Drawing.Point(0, 40);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(240, 280);
            // 
            // CompletionDocumentsMainPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CompletionDocumentsMainPage";
            this.Text = "Kompletacja";
            this.Load += new System.EventHandler(this.CompletionDocumentsMainPage_Load);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

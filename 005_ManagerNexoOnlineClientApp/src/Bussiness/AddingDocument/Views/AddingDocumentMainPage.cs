using System;
using System.Windows.Forms;
using MVVMMVC.Views;
using ManagerNexoOnline.ClientApp.Bussiness.Common;
using ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.ViewModels.Main;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Views
{
    /// <summary>
    /// Full-screen shell for adding a document: title bar with return, the form pages shown one at
    /// a time, and the buttons for the previous page, adding the document and the next page.
    /// </summary>
    public class AddingDocumentMainPage : BaseMainPage
    {
        #region Constructor
        public AddingDocumentMainPage()
        {
            new ViewSettings.PreInitForm().Execute(this);
            InitializeComponent();
        }
        #endregion

        #region Events
        private void buttonReturn_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonReturn.Tag, null);
        }

        private void buttonPreviousPage_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonPreviousPage.Tag, null);
        }

        private void buttonAction_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonAction.Tag, null);
        }

        private void buttonNextPage_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonNextPage.Tag, null);
        }

        private void AddingDocumentMainPage_Load(object sender, EventArgs e)
        {
            new SetFormToFullScreen().Execute(this);
        }
        #endregion

        #region Get, set methods

        /// <summary>
        /// Each button carries its command in Tag; the page buttons are enabled as the view model
        /// says for the page on show.
        /// </summary>
        public override void InitControls()
        {
            AddingDocumentMainViewModel viewModel = (AddingDocumentMainViewModel)_viewModel;

            buttonReturn.Tag = viewModel.ReturnCommand;
            buttonPreviousPage.Tag = viewModel.MoveToPreviousPageCommand;
            buttonAction.Tag = viewModel.AddingDocumentCommand;
            buttonNextPage.Tag = viewModel.MoveToNextPageCommand;

            buttonPreviousPage.DataBindings.Add(new Binding("Enabled", viewModel, "MoveToPreviousPageEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            buttonNextPage.DataBindings.Add(new Binding("Enabled", viewModel, "MoveToNextPageEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
        }

        public override void DisplayView(IView view)
        {
            Control control = (Control)view;

            AddControlToPanel(control);
            control.BringToFront();
        }

        private void AddControlToPanel(Control control)
        {
            panelContent.Controls.Clear();

            control.Dock = DockStyle.Fill;
            panelContent.Controls.Add(control);
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private CustomButton.BetterButton buttonReturn;
        private CustomButton.BetterButton buttonPreviousPage;
        private CustomButton.BetterButton buttonAction;
        private CustomButton.BetterButton buttonNextPage;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panelBottom;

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
            this.buttonPreviousPage = new CustomButton.BetterButton();
            this.buttonAction = new CustomButton.BetterButton();
            this.buttonNextPage = new CustomButton.BetterButton();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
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
            // buttonPreviousPage
            // 
            this.buttonPreviousPage.BackColor = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonPreviousPage.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.buttonPreviousPage.Location = new System.Drawing.Point(0, 0);
            this.buttonPreviousPage.Name = "buttonPreviousPage";
            this.buttonPreviousPage.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonPreviousPage.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonPreviousPage.NormalTextColour = System.Drawing.Color.White;
            this.buttonPreviousPage.PushedBorderColour = System.Drawing.Color.White;
            this.buttonPreviousPage.PushedColour = System.Drawing.Color.White;
            this.buttonPreviousPage.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonPreviousPage.Size = new System.Drawing.Size(79, 40);
            this.buttonPreviousPage.TabIndex = 1;
            this.buttonPreviousPage.Text = "<";
            this.buttonPreviousPage.Click += new System.EventHandler(this.buttonPreviousPage_Click);
            // 
            // buttonAction
            // 
            this.buttonAction.BackColor = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonAction.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.buttonAction.Location = new System.Drawing.Point(80, 0);
            this.buttonAction.Name = "buttonAction";
            this.buttonAction.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonAction.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonAction.NormalTextColour = System.Drawing.Color.White;
            this.buttonAction.PushedBorderColour = System.Drawing.Color.White;
            this.buttonAction.PushedColour = System.Drawing.Color.White;
            this.buttonAction.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonAction.Size = new System.Drawing.Size(80, 40);
            this.buttonAction.TabIndex = 2;
            this.buttonAction.Text = "Dodaj";
            this.buttonAction.Click += new System.EventHandler(this.buttonAction_Click);
            // 
            // buttonNextPage
            // 
            this.buttonNextPage.BackColor = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonNextPage.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.buttonNextPage.Location = new System.Drawing.Point(161, 0);
            this.buttonNextPage.Name = "buttonNextPage";
            this.buttonNextPage.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonNextPage.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonNextPage.NormalTextColour = System.Drawing.Color.White;
            this.buttonNextPage.PushedBorderColour = System.Drawing.Color.White;
            this.buttonNextPage.PushedColour = System.Drawing.Color.White;
            this.buttonNextPage.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonNextPage.Size = new System.Drawing.Size(79, 40);
            this.buttonNextPage.TabIndex = 3;
            this.buttonNextPage.Text = ">";
            this.buttonNextPage.Click += new System.EventHandler(this.buttonNextPage_Click);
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
            this.labelTitle.Size = new System.Drawing.Size(190, 30);
            this.labelTitle.Text = "Nowy dokument";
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
            this.panelContent.Size = new System.Drawing.Size(240, 240);
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.panelBottom.Controls.Add(this.buttonPreviousPage);
            this.panelBottom.Controls.Add(this.buttonAction);
            this.panelBottom.Controls.Add(this.buttonNextPage);
            this.panelBottom.Location = new System.Drawing.Point(0, 280);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(240, 40);
            // 
            // AddingDocumentMainPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AddingDocumentMainPage";
            this.Text = "Nowy dokument";
            this.Load += new System.EventHandler(this.AddingDocumentMainPage_Load);
            this.panelTop.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

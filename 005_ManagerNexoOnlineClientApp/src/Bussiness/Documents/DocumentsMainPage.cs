using System;
using System.Windows.Forms;
using MVVMMVC.Views;
using ManagerNexoOnline.ClientApp.Bussiness.Common;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents
{
    /// <summary>
    /// Full-screen shell of the documents module: title bar with return, a content panel that shows
    /// one view at a time, and the buttons for the list, the details and adding a document.
    /// </summary>
    public class DocumentsMainPage : BaseMainPage
    {
        #region Constructor
        public DocumentsMainPage()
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

        private void buttonDocumentsList_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonDocumentsList.Tag, null);
        }

        private void buttonDocumentDetails_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonDocumentDetails.Tag, null);
        }

        private void buttonAddDocument_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonAddDocument.Tag, null);
        }

        private void DocumentsMainPage_Load(object sender, EventArgs e)
        {
            new SetFormToFullScreen().Execute(this);
        }
        #endregion

        #region Get, set methods

        /// <summary>
        /// Each button carries its command in Tag; the view model must be a DocumentsMainViewModel.
        /// </summary>
        public override void InitControls()
        {
            DocumentsMainViewModel viewModel = (DocumentsMainViewModel)_viewModel;

            buttonReturn.Tag = viewModel.ReturnCommand;
            buttonDocumentsList.Tag = viewModel.DisplayDocumentsListCommand;
            buttonDocumentDetails.Tag = viewModel.DisplayDocumentDetailsCommand;
            buttonAddDocument.Tag = viewModel.AddDocumentCommand;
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
        private CustomButton.BetterButton buttonDocumentsList;
        private CustomButton.BetterButton buttonDocumentDetails;
        private CustomButton.BetterButton buttonAddDocument;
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
            this.buttonDocumentsList = new CustomButton.BetterButton();
            this.buttonDocumentDetails = new CustomButton.BetterButton();
            this.buttonAddDocument = new CustomButton.BetterButton();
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
            // buttonDocumentsList
            // 
            this.buttonDocumentsList.BackColor = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonDocumentsList.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.buttonDocumentsList.Location = new System.Drawing.Point(0, 0);
            this.buttonDocumentsList.Name = "buttonDocumentsList";
            this.buttonDocumentsList.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonDocumentsList.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonDocumentsList.NormalTextColour = System.Drawing.Color.White;
            this.buttonDocumentsList.PushedBorderColour = System.Drawing.Color.White;
            this.buttonDocumentsList.PushedColour = System.Drawing.Color.White;
            this.buttonDocumentsList.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonDocumentsList.Size = new System.Drawing.Size(79, 40);
            this.buttonDocumentsList.TabIndex = 1;
            this.buttonDocumentsList.Text = "Lista";
            this.buttonDocumentsList.Click += new System.EventHandler(this.buttonDocumentsList_Click);
            // 
            // buttonDocumentDetails
            // 
            this.buttonDocumentDetails.BackColor = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonDocumentDetails.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.buttonDocumentDetails.Location = new System.Drawing.Point(80, 0);
            this.buttonDocumentDetails.Name = "buttonDocumentDetails";
            this.buttonDocumentDetails.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonDocumentDetails.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonDocumentDetails.NormalTextColour = System.Drawing.Color.White;
            this.buttonDocumentDetails.PushedBorderColour = System.Drawing.Color.White;
            this.buttonDocumentDetails.PushedColour = System.Drawing.Color.White;
            this.buttonDocumentDetails.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonDocumentDetails.Size = new System.Drawing.Size(80, 40);
            this.buttonDocumentDetails.TabIndex = 2;
            this.buttonDocumentDetails.Text = "Szczegóły";
            this.buttonDocumentDetails.Click += new System.EventHandler(this.buttonDocumentDetails_Click);
            // 
            // buttonAddDocument
            // 
            this.buttonAddDocument.BackColor = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonAddDocument.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.buttonAddDocument.Location = new System.Drawing.Point(161, 0);
            this.buttonAddDocument.Name = "buttonAddDocument";
            this.buttonAddDocument.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonAddDocument.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonAddDocument.NormalTextColour = System.Drawing.Color.White;
            this.buttonAddDocument.PushedBorderColour = System.Drawing.Color.White;
            this.buttonAddDocument.PushedColour = System.Drawing.Color.White;
            this.buttonAddDocument.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonAddDocument.Size = new System.Drawing.Size(79, 40);
            this.buttonAddDocument.TabIndex = 3;
            this.buttonAddDocument.Text = "Dodaj";
            this.buttonAddDocument.Click += new System.EventHandler(this.buttonAddDocument_Click);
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
            this.labelTitle.Text = "Dokumenty";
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
            this.panelBottom.Controls.Add(this.buttonDocumentsList);
            this.panelBottom.Controls.Add(this.buttonDocumentDetails);
            this.panelBottom.Controls.Add(this.buttonAddDocument);
            this.panelBottom.Location = new System.Drawing.Point(0, 280);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(240, 40);
            // 
            // DocumentsMainPage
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
            this.Name = "DocumentsMainPage";
            this.Text = "Dokumenty";
            this.Load += new System.EventHandler(this.DocumentsMainPage_Load);
            this.panelTop.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

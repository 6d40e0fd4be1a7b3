/*
 * Hosts the document completion screen as a borderless full-screen form: an orange header with a
 * menu picture and a title, and a content panel below it that holds one child view at a time.
 * InitControls creates the context menu from the view model and binds the title label to the view
 * model's Title, so _viewModel must be set before it runs and must be a
 * DocumentCompletionMainViewModel. DisplayView swaps the view in the content panel, and tapping
 * the header picture toggles the context menu over it.
 */
#region Using directives

using System;
using System.Windows.Forms;
using MVVMMVC;
using System.Drawing;
using ManagerNexoOnline.ClientApp.Bussiness.Common;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.Main;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Views;
using Microsoft.WindowsMobile.Status;
using System.Drawing.Printing;
using ViewSettings;
using MVVMMVC.Views;
using ManagerNexoOnline.ClientApp.UI;
#endregion

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Views
{
    public class DocumentCompletionMainPage : BaseMainPage
    {
        #region Attributes

        /// <summary>
        /// Created by InitContextMenu, so it is null until InitControls has run; the header
        /// picture's click handler reads it.
        /// </summary>
        private DocumentCompletionContextMenu _contextMenu;

        #endregion


        #region Controls

        private System.ComponentModel.IContainer components;
        private Panel panelContent;
        private Panel panelTop;
        private PictureBox pictureBoxContextMenu;
        private CustomLabel labelTitle;

        #endregion


        #region Constructors

        public DocumentCompletionMainPage()
        {
            // PreInitForm is applied before InitializeComponent, so it acts on the form before any
            // of its controls exist.
            new PreInitForm().Execute(this);

            InitializeComponent();
        }

        public override void InitControls()
        {
            this.InitContextMenu();

            //Labels
            labelTitle.DataBindings.Add("Text", _viewModel, "Title", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public override void DisplayView(MVVMMVC.Views.IView view)
        {
            // The view must be a Control; any other IView makes this cast throw
            // InvalidCastException.
            Control viewControl = (Control)view;
            AddControlToPanel(viewControl);
            
            viewControl.BringToFront();
        }

        #endregion


        #region Private Methods

        private void AddControlToPanel(Control control)
        {
            // Clearing first keeps exactly one view in the content panel.
            panelContent.Controls.Clear();

            control.Dock = DockStyle.Fill;
            panelContent.Controls.Add(control);
        }


        private void buttonContextMenu_Click(object sender, EventArgs e)
        {
            if (_contextMenu.Visible == true)
            {
                HideContextMenu();
            }
            else
            {
                ShowContextMenu();
            }
        }

        #endregion



        private void InitContextMenu()
        {
            _contextMenu = new DocumentCompletionContextMenu((Bussiness.DocumentCompletion.ViewModels.Main.DocumentCompletionMainViewModel)_viewModel);
            // Places the menu just under the 36-pixel header picture, at y = 36; it is added to
            // the form rather than to panelTop so it can lie over the content panel.
            _contextMenu.Location = new Point(0, pictureBoxContextMenu.Height);
            base.Controls.Add(_contextMenu);
            // The menu starts hidden, so the first tap on the picture shows it.
            this.HideContextMenu();
        }

        private void ShowContextMenu()
        {
            _contextMenu.Visible = true;
            _contextMenu.BringToFront();
        }

        private void HideContextMenu()
        {
            _contextMenu.Visible = false;
            // Sending it to the back as well as hiding it keeps it from covering the content view.
            _contextMenu.SendToBack();
        }

        private void DocumentCompletionMainPage_Load(object sender, EventArgs e)
        {
            new SetFormToFullScreen().Execute(this);
        }


        #region Designer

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentCompletionMainPage));
            this.panelContent = new Panel();
            this.panelTop = new Panel();
            this.pictureBoxContextMenu = new PictureBox();
            this.labelTitle = new CustomLabel();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelContent.BackColor = Color.FromArgb(232, 232, 232);
            this.panelContent.Location = new Point(0, 40);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new Size(240, 280);
            // 
            // panelTop
            // 
            this.panelTop.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelTop.BackColor = Color.FromArgb(245, 156, 0);
            this.panelTop.Controls.Add(this.labelTitle);
            this.panelTop.Controls.Add(this.pictureBoxContextMenu);
            this.panelTop.Location = new Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(240, 40);
            // 
            // pictureBoxContextMenu
            // 
            this.pictureBoxContextMenu.Image = ((Image)(resources.GetObject("pictureBoxContextMenu.Image")));
            this.pictureBoxContextMenu.Location = new Point(2, 2);
            this.pictureBoxContextMenu.Name = "pictureBoxContextMenu";
            this.pictureBoxContextMenu.Size = new Size(36, 36);
            this.pictureBoxContextMenu.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxContextMenu.Click += new EventHandler(this.buttonContextMenu_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = Color.FromArgb(245, 156, 0);
            this.labelTitle.Font = new Font("Segoe UI", 14F, FontStyle.Regular);
            this.labelTitle.ForeColor = Color.White;
            this.labelTitle.Location = new Point(46, 6);
            this.labelTitle.MaximumLegth = 15;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(148, 30);
            this.labelTitle.TextAlign = ContentAlignment.TopCenter;
            // 
            // DocumentCompletionMainPage
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocumentCompletionMainPage";
            this.Text = "Kompletacja";
            this.Load += new EventHandler(this.DocumentCompletionMainPage_Load);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

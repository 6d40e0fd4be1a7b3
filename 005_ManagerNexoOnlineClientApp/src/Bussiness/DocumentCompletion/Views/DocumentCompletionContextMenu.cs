using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.Main;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Views
{
    /// <summary>
    /// Menu opened from the completion page's title bar: realise the document or end the
    /// completion.
    /// </summary>
    public class DocumentCompletionContextMenu : UserControl
    {
        private DocumentCompletionMainViewModel _viewModel;

        public DocumentCompletionContextMenu(DocumentCompletionMainViewModel viewModel)
        {
            InitializeComponent();

            _viewModel = viewModel;

            InitControls();
        }

        private void InitControls()
        {
            // Each button carries its command in Tag, and the click handlers pass that Tag back to
            // the view model.
            buttonRealiseDocument.Tag = _viewModel.RealiseDocumentCommand;
            buttonExit.Tag = _viewModel.ExitCommand;
        }

        private void buttonRealiseDocument_Click(object sender, EventArgs e)
        {
            // The menu hides itself before running the command, so the view the command shows is
            // not covered by it.
            HideThisControl();
            _viewModel.Execute(buttonRealiseDocument.Tag, null);
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            HideThisControl();
            _viewModel.Execute(buttonExit.Tag, null);
        }

        private void HideThisControl()
        {
            Visible = false;
            SendToBack();
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private CustomButton.BetterButton buttonRealiseDocument;
        private CustomButton.BetterButton buttonExit;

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
            this.buttonRealiseDocument = new CustomButton.BetterButton();
            this.buttonExit = new CustomButton.BetterButton();
            this.SuspendLayout();
            // 
            // buttonRealiseDocument
            // 
            this.buttonRealiseDocument.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonRealiseDocument.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.buttonRealiseDocument.Location = new System.Drawing.Point(0, 0);
            this.buttonRealiseDocument.Name = "buttonRealiseDocument";
            this.buttonRealiseDocument.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonRealiseDocument.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonRealiseDocument.NormalTextColour = System.Drawing.Color.White;
            this.buttonRealiseDocument.PushedBorderColour = System.Drawing.Color.White;
            this.buttonRealiseDocument.PushedColour = System.Drawing.Color.White;
            this.buttonRealiseDocument.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonRealiseDocument.Size = new System.Drawing.Size(119, 60);
            this.buttonRealiseDocument.TabIndex = 5;
            this.buttonRealiseDocument.Text = "Realizuj";
            this.buttonRealiseDocument.Click += new System.EventHandler(this.buttonRealiseDocument_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonExit.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.buttonExit.Location = new System.Drawing.Point(121, 0);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonExit.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonExit.NormalTextColour = System.Drawing.Color.White;
            this.buttonExit.PushedBorderColour = System.Drawing.Color.White;
            this.buttonExit.PushedColour = System.Drawing.Color.White;
            this.buttonExit.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonExit.Size = new System.Drawing.Size(119, 60);
            this.buttonExit.TabIndex = 6;
            this.buttonExit.Text = "Zakończ";
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // DocumentCompletionContextMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonRealiseDocument);
            this.Name = "DocumentCompletionContextMenu";
            this.Size = new System.Drawing.Size(240, 60);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Common;

namespace ManagerNexoOnline.ClientApp
{
    /// <summary>
    /// Shown while the program starts: the program's name, its version and the progress that
    /// SplashScreenViewModel reports.
    /// </summary>
    public class FormSplashScreen : Form, ISplashScreenView
    {
        private SplashScreenViewModel _viewModel = null;

        public FormSplashScreen()
        {
            this.InitializeComponent();

            _viewModel = new SplashScreenViewModel(this);

            this.labelVersion.DataBindings.Add(AsyncBindingHelper.GetBinding(
                this.labelVersion, nameof(this.labelVersion.Text), this._viewModel, nameof(this._viewModel.ProgramVersion)));
        }

        /// <summary>
        /// Called from the view model's timer thread, which goes on after the splash is closed:
        /// values that come then are dropped.
        /// </summary>
        public void ChangeProgressValue(int value)
        {
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }

            try
            {
                this.progressBar.DisplayProgress(value);
            }
            catch (Exception)
            {
                // The splash was closed between the check and the call.
            }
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
            this.labelProgramName = new Label();
            this.labelVersion = new Label();
            this.progressBar = new BetterProgressbar.ProgressBarUC();
            this.SuspendLayout();

            //
            // labelProgramName
            //
            this.labelProgramName.AutoSize = false;
            this.labelProgramName.Font = new Font("Tahoma", 20F, FontStyle.Bold);
            this.labelProgramName.ForeColor = Color.FromArgb(245, 156, 0);
            this.labelProgramName.Location = new Point(20, 90);
            this.labelProgramName.Name = "labelProgramName";
            this.labelProgramName.Size = new Size(460, 44);
            this.labelProgramName.Text = "Manager Nexo-Online";
            this.labelProgramName.TextAlign = ContentAlignment.MiddleCenter;

            //
            // labelVersion
            //
            this.labelVersion.AutoSize = false;
            this.labelVersion.Font = new Font("Tahoma", 10F);
            this.labelVersion.ForeColor = Color.FromArgb(154, 154, 154);
            this.labelVersion.Location = new Point(20, 140);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(460, 24);
            this.labelVersion.TextAlign = ContentAlignment.MiddleCenter;

            //
            // progressBar
            //
            this.progressBar.Location = new Point(0, 274);
            this.progressBar.MaxValue = 100;
            this.progressBar.MinValue = 0;
            this.progressBar.Name = "progressBar";
            this.progressBar.ProgressFinishedColor = Color.FromArgb(245, 156, 0);
            this.progressBar.ProgressIndicatorColor = Color.FromArgb(245, 156, 0);
            this.progressBar.Size = new Size(500, 26);

            //
            // FormSplashScreen
            //
            this.BackColor = Color.White;
            this.ClientSize = new Size(500, 300);
            this.Controls.Add(this.labelProgramName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = Properties.Resources.ico_nexo_128;
            this.Name = "FormSplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Manager Nexo-Online";
            this.TopMost = true;

            this.ResumeLayout(false);
        }

        private Label labelProgramName;
        private Label labelVersion;
        private BetterProgressbar.ProgressBarUC progressBar;

        private System.ComponentModel.IContainer components = null;
    }
}

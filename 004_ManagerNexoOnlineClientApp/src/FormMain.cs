using System;
using System.Drawing;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Common;
using ViewContainerControl;

namespace ManagerNexoOnline.ClientApp
{
    /// <summary>
    /// The main window: the menu and the page chosen in it, as MainViewModel lists them.
    /// </summary>
    public class FormMain : Form, IMainView
    {
        private MainViewModel _viewModel = null;

        public FormMain()
        {
            this.InitializeComponent();

            _viewModel = new MainViewModel(this);

            this.viewContainerUC.SetMenuItems(_viewModel.GetMenuItems(), _viewModel.GetDefaultViewName());
        }

        /// <summary>
        /// Called from the tray icon's thread, so the work is handed to the window's thread.
        /// </summary>
        public void MaximizeView()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(this.MaximizeView));
                return;
            }

            this.Show();
            this.WindowState = FormWindowState.Maximized;
            this.Activate();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window closes the program: the server is stopped first.
            _viewModel.CloseApp();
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
            this.viewContainerUC = new ViewContainerUC();
            this.SuspendLayout();

            //
            // viewContainerUC
            //
            this.viewContainerUC.Dock = DockStyle.Fill;
            this.viewContainerUC.Location = new Point(0, 0);
            this.viewContainerUC.Name = "viewContainerUC";
            this.viewContainerUC.Size = new Size(880, 560);

            //
            // FormMain
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(880, 560);
            this.Controls.Add(this.viewContainerUC);
            this.Icon = Properties.Resources.ico_nexo_128;
            this.Name = "FormMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = string.Format("Manager Nexo-Online v.{0}", new ApplicationInfo().GetProgramVersion());
            this.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);

            this.ResumeLayout(false);
        }

        private ViewContainerUC viewContainerUC;

        private System.ComponentModel.IContainer components = null;
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Common;
using ManagerNexoOnline.ClientApp.ViewModels;

namespace ManagerNexoOnline.ClientApp.Views
{
    /// <summary>
    /// The Serwer page: starts and stops the collectors' server and shows its state.
    /// </summary>
    public class ServerView : UserControl
    {
        private ServerViewModel _viewModel = null;

        public ServerView() : base()
        {
            _viewModel = new ServerViewModel();

            this.InitializeComponent();
            this.InitControlsAndComponent();
        }

        private void InitControlsAndComponent()
        {
            this.labelServerStatusValue.DataBindings.Add(AsyncBindingHelper.GetBinding(
                this.labelServerStatusValue, nameof(this.labelServerStatusValue.Text), this._viewModel, nameof(this._viewModel.ServerStatus)));
            this.labelServerAddressValue.DataBindings.Add(AsyncBindingHelper.GetBinding(
                this.labelServerAddressValue, nameof(this.labelServerAddressValue.Text), this._viewModel, nameof(this._viewModel.ServerAddress)));
            this.labelServerPortValue.DataBindings.Add(AsyncBindingHelper.GetBinding(
                this.labelServerPortValue, nameof(this.labelServerPortValue.Text), this._viewModel, nameof(this._viewModel.ServerPort)));
            this.labelConnectedDevicesValue.DataBindings.Add(AsyncBindingHelper.GetBinding(
                this.labelConnectedDevicesValue, nameof(this.labelConnectedDevicesValue.Text), this._viewModel, nameof(this._viewModel.ConnectedDevices)));
        }

        private void buttonStartServer_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(_viewModel.StartServerCommand, null);
        }

        private void buttonStopServer_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(_viewModel.StopServerCommand, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private Label AddLabel(string text, int left, int top, int width, bool isValue)
        {
            var label = new Label();
            label.AutoSize = false;
            label.Text = text;
            label.Font = new Font("Tahoma", 10F, isValue ? FontStyle.Bold : FontStyle.Regular);
            label.ForeColor = isValue ? Color.FromArgb(245, 156, 0) : Color.FromArgb(154, 154, 154);
            label.Location = new Point(left, top);
            label.Size = new Size(width, 24);
            this.Controls.Add(label);
            return label;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AddLabel("Status serwera:", 30, 30, 200, false);
            this.labelServerStatusValue = this.AddLabel(string.Empty, 230, 30, 390, true);
            this.AddLabel("Adres serwera:", 30, 60, 200, false);
            this.labelServerAddressValue = this.AddLabel(string.Empty, 230, 60, 390, true);
            this.AddLabel("Port:", 30, 90, 200, false);
            this.labelServerPortValue = this.AddLabel(string.Empty, 230, 90, 390, true);
            this.AddLabel("Podłączone urządzenia:", 30, 120, 200, false);
            this.labelConnectedDevicesValue = this.AddLabel(string.Empty, 230, 120, 390, true);

            //
            // buttonStartServer
            //
            this.buttonStartServer = new Button();
            this.buttonStartServer.Font = new Font("Tahoma", 10F);
            this.buttonStartServer.Image = Properties.Resources.ServerLogo;
            this.buttonStartServer.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonStartServer.Location = new Point(30, 170);
            this.buttonStartServer.Name = "buttonStartServer";
            this.buttonStartServer.Size = new Size(180, 40);
            this.buttonStartServer.Text = "Uruchom serwer";
            this.buttonStartServer.Click += new EventHandler(this.buttonStartServer_Click);

            //
            // buttonStopServer
            //
            this.buttonStopServer = new Button();
            this.buttonStopServer.Font = new Font("Tahoma", 10F);
            this.buttonStopServer.Image = Properties.Resources.stop;
            this.buttonStopServer.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonStopServer.Location = new Point(230, 170);
            this.buttonStopServer.Name = "buttonStopServer";
            this.buttonStopServer.Size = new Size(180, 40);
            this.buttonStopServer.Text = "Zatrzymaj serwer";
            this.buttonStopServer.Click += new EventHandler(this.buttonStopServer_Click);

            //
            // ServerView
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(232, 232, 232);
            this.Controls.Add(this.buttonStartServer);
            this.Controls.Add(this.buttonStopServer);
            this.Name = "ServerView";
            this.Size = new Size(650, 525);

            this.ResumeLayout(false);
        }

        private Label labelServerStatusValue;
        private Label labelServerAddressValue;
        private Label labelServerPortValue;
        private Label labelConnectedDevicesValue;
        private Button buttonStartServer;
        private Button buttonStopServer;

        private System.ComponentModel.IContainer components = null;
    }
}

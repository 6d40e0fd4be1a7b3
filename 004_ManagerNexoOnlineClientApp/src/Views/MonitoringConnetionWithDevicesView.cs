using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.ViewModels;

namespace ManagerNexoOnline.ClientApp.Views
{
    /// <summary>
    /// The Monitorowanie połączeń page: the ping of each collector and the closing of inactive
    /// connections.
    /// </summary>
    public class MonitoringConnetionWithDevicesView : SettingsPageView
    {
        private MonitoringConnetionWithDevicesViewModel _viewModel = null;

        public MonitoringConnetionWithDevicesView() : base()
        {
            _viewModel = new MonitoringConnetionWithDevicesViewModel();

            this.InitializeComponent();
            this.InitControlsAndComponent();
        }

        private void InitControlsAndComponent()
        {
            this.Bind(this.checkBoxUseIcmp, nameof(this.checkBoxUseIcmp.Checked), this._viewModel, nameof(this._viewModel.UseIcmpConnectionMonitoring));
            this.Bind(this.textBoxPingInterval, nameof(this.textBoxPingInterval.Text), this._viewModel, nameof(this._viewModel.CheckConnectionEveryTimeValue));
            this.Bind(this.textBoxPingTimeout, nameof(this.textBoxPingTimeout.Text), this._viewModel, nameof(this._viewModel.TimeForResponse));
            this.Bind(this.textBoxPingRetry, nameof(this.textBoxPingRetry.Text), this._viewModel, nameof(this._viewModel.CloseConnectionAfterFailedAttemptsValue));
            this.Bind(this.checkBoxInactivity, nameof(this.checkBoxInactivity.Checked), this._viewModel, nameof(this._viewModel.CloseConnectionWhenDeviceIsInactivity));
            this.Bind(this.textBoxInactivityInterval, nameof(this.textBoxInactivityInterval.Text), this._viewModel, nameof(this._viewModel.CloseConnectionWhenDeviceIsInactivityThrough));
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(_viewModel.SaveParametersCommand, null);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.checkBoxUseIcmp = this.AddCheckBox("Sprawdzaj połączenie z urządzeniami (ICMP)", 30);
            this.textBoxPingInterval = this.AddTextBox("Sprawdzaj co [s]:", 65, false);
            this.textBoxPingTimeout = this.AddTextBox("Czas na odpowiedź:", 100, false);
            this.textBoxPingRetry = this.AddTextBox("Rozłącz po nieudanych próbach:", 135, false);
            this.checkBoxInactivity = this.AddCheckBox("Rozłączaj nieaktywne urządzenia", 180);
            this.textBoxInactivityInterval = this.AddTextBox("Rozłącz po [min]:", 215, false);
            this.AddButton("Zapisz", LEFT, 260, new EventHandler(this.buttonSave_Click));
            this.Name = "MonitoringConnetionWithDevicesView";

            this.ResumeLayout(false);
        }

        private CheckBox checkBoxUseIcmp;
        private TextBox textBoxPingInterval;
        private TextBox textBoxPingTimeout;
        private TextBox textBoxPingRetry;
        private CheckBox checkBoxInactivity;
        private TextBox textBoxInactivityInterval;
    }
}

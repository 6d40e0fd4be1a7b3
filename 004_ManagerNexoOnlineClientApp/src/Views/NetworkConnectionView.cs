using System;
using System.Linq;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.ViewModels;

namespace ManagerNexoOnline.ClientApp.Views
{
    /// <summary>
    /// The Adapter sieciowy page: the address and port the collectors' server listens on.
    /// </summary>
    public class NetworkConnectionView : SettingsPageView
    {
        private NetworkConnectionViewModel _viewModel = null;

        public NetworkConnectionView() : base()
        {
            _viewModel = new NetworkConnectionViewModel();

            this.InitializeComponent();
            this.InitControlsAndComponent();
        }

        private void InitControlsAndComponent()
        {
            this.comboBoxNetworkAdapter.Items.AddRange(this._viewModel.NetworkAdapters.ToArray());
            this.Bind(this.comboBoxNetworkAdapter, nameof(this.comboBoxNetworkAdapter.Text), this._viewModel, nameof(this._viewModel.NetworkAdapter));
            this.Bind(this.checkBoxAnyAdapter, nameof(this.checkBoxAnyAdapter.Checked), this._viewModel, nameof(this._viewModel.AnyAdapter));
            this.Bind(this.textBoxServerPort, nameof(this.textBoxServerPort.Text), this._viewModel, nameof(this._viewModel.ServerPort));
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(_viewModel.SaveParametersCommand, null);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.comboBoxNetworkAdapter = this.AddComboBox("Adres serwera:", 30);
            this.checkBoxAnyAdapter = this.AddCheckBox("Nasłuchuj na wszystkich adapterach", 70);
            this.textBoxServerPort = this.AddTextBox("Port:", 105, false);
            this.AddButton("Zapisz", LEFT, 150, new EventHandler(this.buttonSave_Click));
            this.AddLabel("Zmiany obowiązują od następnego uruchomienia serwera.", LEFT, 200, 600, false);
            this.Name = "NetworkConnectionView";

            this.ResumeLayout(false);
        }

        private ComboBox comboBoxNetworkAdapter;
        private CheckBox checkBoxAnyAdapter;
        private TextBox textBoxServerPort;
    }
}

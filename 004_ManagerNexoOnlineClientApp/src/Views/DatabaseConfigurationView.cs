using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.ViewModels;

namespace ManagerNexoOnline.ClientApp.Views
{
    /// <summary>
    /// The Baza danych page: the ERP's SQL server, database and login; it finds servers and
    /// databases, tests the connection, saves, and shows what the database monitor last found.
    /// </summary>
    public class DatabaseConfigurationView : SettingsPageView, IDatabaseConfigurationView
    {
        private DatabaseConfigurationViewModel _viewModel = null;

        public DatabaseConfigurationView() : base()
        {
            _viewModel = new DatabaseConfigurationViewModel(this);

            this.InitializeComponent();
            this.InitControlsAndComponent();
        }

        private void InitControlsAndComponent()
        {
            this.Bind(this.comboBoxServer, nameof(this.comboBoxServer.DataSource), this._viewModel, nameof(this._viewModel.Servers));
            this.Bind(this.comboBoxServer, nameof(this.comboBoxServer.Text), this._viewModel, nameof(this._viewModel.SqlServer));
            this.Bind(this.checkBoxNTAuthority, nameof(this.checkBoxNTAuthority.Checked), this._viewModel, nameof(this._viewModel.SqlNTAuthority));
            this.Bind(this.textBoxUserName, nameof(this.textBoxUserName.Text), this._viewModel, nameof(this._viewModel.SqlUserName));
            this.Bind(this.textBoxPassword, nameof(this.textBoxPassword.Text), this._viewModel, nameof(this._viewModel.SqlUserPassword));
            this.Bind(this.comboBoxDatabase, nameof(this.comboBoxDatabase.DataSource), this._viewModel, nameof(this._viewModel.Databases));
            this.Bind(this.comboBoxDatabase, nameof(this.comboBoxDatabase.Text), this._viewModel, nameof(this._viewModel.SqlDatabase));
            this.Bind(this.labelInfo, nameof(this.labelInfo.Text), this._viewModel, nameof(this._viewModel.Info));
            this.Bind(this.labelConnectionState, nameof(this.labelConnectionState.Text), this._viewModel, nameof(this._viewModel.ConnectionState));
        }

        public void DisplayConnectionTestInfo(string info)
        {
            this.ShowMessage(info, false);
        }

        private async void buttonGetServers_Click(object sender, EventArgs e)
        {
            await _viewModel.ExecuteAsync(_viewModel.GetServersCommand, null);
        }

        private async void buttonGetDatabases_Click(object sender, EventArgs e)
        {
            await _viewModel.ExecuteAsync(_viewModel.GetDatabasesCommand, null);
        }

        private async void buttonTestConnection_Click(object sender, EventArgs e)
        {
            await _viewModel.ExecuteAsync(_viewModel.TestConnectionToDatabaseCommand, null);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(_viewModel.SaveParametersCommand, null);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.comboBoxServer = this.AddComboBox("Serwer SQL:", 30);
            this.AddButton("Szukaj serwerów", 490, 27, new EventHandler(this.buttonGetServers_Click)).Width = 140;
            this.checkBoxNTAuthority = this.AddCheckBox("Uwierzytelnianie systemu Windows", 70);
            this.textBoxUserName = this.AddTextBox("Użytkownik SQL:", 105, false);
            this.textBoxPassword = this.AddTextBox("Hasło:", 140, true);
            this.comboBoxDatabase = this.AddComboBox("Baza danych:", 175);
            this.AddButton("Pobierz bazy", 490, 172, new EventHandler(this.buttonGetDatabases_Click)).Width = 140;
            this.AddButton("Testuj połączenie", LEFT, 225, new EventHandler(this.buttonTestConnection_Click));
            this.AddButton("Zapisz", 230, 225, new EventHandler(this.buttonSave_Click));
            this.labelInfo = this.AddLabel(string.Empty, LEFT, 275, 600, true);
            this.labelInfo.Height = 60;
            this.AddLabel("Stan połączenia z bazą:", LEFT, 345, 220, false);
            this.labelConnectionState = this.AddLabel(string.Empty, LEFT, 370, 600, true);
            this.labelConnectionState.Height = 60;
            this.Name = "DatabaseConfigurationView";

            this.ResumeLayout(false);
        }

        private ComboBox comboBoxServer;
        private CheckBox checkBoxNTAuthority;
        private TextBox textBoxUserName;
        private TextBox textBoxPassword;
        private ComboBox comboBoxDatabase;
        private Label labelInfo;
        private Label labelConnectionState;
    }
}

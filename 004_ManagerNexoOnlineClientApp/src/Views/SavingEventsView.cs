using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.ViewModels;

namespace ManagerNexoOnline.ClientApp.Views
{
    /// <summary>
    /// The Zapis zdarzeń page: which kinds of events the program writes to its log.
    /// </summary>
    public class SavingEventsView : SettingsPageView
    {
        private SavingEventsViewModel _viewModel = null;

        public SavingEventsView() : base()
        {
            _viewModel = new SavingEventsViewModel();

            this.InitializeComponent();
            this.InitControlsAndComponent();
        }

        private void InitControlsAndComponent()
        {
            this.Bind(this.checkBoxServerStartStop, nameof(this.checkBoxServerStartStop.Checked), this._viewModel, nameof(this._viewModel.LogServerStartStopCommand));
            this.Bind(this.checkBoxClients, nameof(this.checkBoxClients.Checked), this._viewModel, nameof(this._viewModel.LogClientConnectionCommand));
            this.Bind(this.checkBoxCommands, nameof(this.checkBoxCommands.Checked), this._viewModel, nameof(this._viewModel.LogClientServerCommand));
            this.Bind(this.checkBoxErrors, nameof(this.checkBoxErrors.Checked), this._viewModel, nameof(this._viewModel.LogErrors));
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(_viewModel.SaveParametersCommand, null);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.checkBoxServerStartStop = this.AddCheckBox("Uruchomienie i zatrzymanie serwera", 30);
            this.checkBoxClients = this.AddCheckBox("Połączenia i rozłączenia urządzeń", 65);
            this.checkBoxCommands = this.AddCheckBox("Polecenia urządzeń", 100);
            this.checkBoxErrors = this.AddCheckBox("Błędy", 135);
            this.AddButton("Zapisz", LEFT, 180, new EventHandler(this.buttonSave_Click));
            this.Name = "SavingEventsView";

            this.ResumeLayout(false);
        }

        private CheckBox checkBoxServerStartStop;
        private CheckBox checkBoxClients;
        private CheckBox checkBoxCommands;
        private CheckBox checkBoxErrors;
    }
}

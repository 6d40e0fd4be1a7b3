using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.ViewModels;

namespace ManagerNexoOnline.ClientApp.Views
{
    /// <summary>
    /// The Zachowania programu page: start with the system, start the server with the program.
    /// </summary>
    public class ProgramBehaviorView : SettingsPageView
    {
        private ProgramBehaviorViewModel _viewModel = null;

        public ProgramBehaviorView() : base()
        {
            _viewModel = new ProgramBehaviorViewModel();

            this.InitializeComponent();
            this.InitControlsAndComponent();
        }

        private void InitControlsAndComponent()
        {
            this.Bind(this.checkBoxStartupWithOS, nameof(this.checkBoxStartupWithOS.Checked), this._viewModel, nameof(this._viewModel.RunProgramOnSystemStart));
            this.Bind(this.checkBoxStartServer, nameof(this.checkBoxStartServer.Checked), this._viewModel, nameof(this._viewModel.StartCollectorsServerOnProgramStart));
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(_viewModel.SaveParametersCommand, null);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.checkBoxStartupWithOS = this.AddCheckBox("Uruchamiaj program razem z systemem", 30);
            this.checkBoxStartServer = this.AddCheckBox("Uruchamiaj serwer kolektorów razem z programem", 65);
            this.AddButton("Zapisz", LEFT, 110, new EventHandler(this.buttonSave_Click));
            this.Name = "ProgramBehaviorView";

            this.ResumeLayout(false);
        }

        private CheckBox checkBoxStartupWithOS;
        private CheckBox checkBoxStartServer;
    }
}

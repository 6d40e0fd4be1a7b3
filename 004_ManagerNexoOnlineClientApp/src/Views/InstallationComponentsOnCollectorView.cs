using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.ViewModels.InstallationComponentsOnCollectorVM;

namespace ManagerNexoOnline.ClientApp.Views
{
    /// <summary>
    /// The Instalator page: installs the collector program, its SQL Server CE and the PC's WMDC
    /// driver, and shows what went wrong.
    /// </summary>
    public class InstallationComponentsOnCollectorView : SettingsPageView
    {
        private InstallationComponentsOnCollectorViewModel _viewModel = null;

        public InstallationComponentsOnCollectorView() : base()
        {
            _viewModel = new InstallationComponentsOnCollectorViewModel();

            this.InitializeComponent();
            this.InitControlsAndComponent();
        }

        private void InitControlsAndComponent()
        {
            this.Bind(this.labelInfo, nameof(this.labelInfo.Text), this._viewModel, nameof(this._viewModel.Info));
        }

        private void buttonInstallProgram_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(_viewModel.InstallProgramCommand, null);
        }

        private void buttonInstallSqlServer_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(_viewModel.InstallSqlServerCommand, null);
        }

        private async void buttonInstallWMDC_Click(object sender, EventArgs e)
        {
            await _viewModel.ExecuteAsync(_viewModel.InstallWMDC, null);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AddButton("Program na kolektor", LEFT, 30, new EventHandler(this.buttonInstallProgram_Click)).Width = 260;
            this.AddButton("SQL Server CE na kolektor", LEFT, 75, new EventHandler(this.buttonInstallSqlServer_Click)).Width = 260;
            this.AddButton("Sterownik WMDC na komputer", LEFT, 120, new EventHandler(this.buttonInstallWMDC_Click)).Width = 260;
            this.labelInfo = this.AddLabel(string.Empty, LEFT, 170, 600, true);
            this.labelInfo.Height = 80;
            this.Name = "InstallationComponentsOnCollectorView";

            this.ResumeLayout(false);
        }

        private Label labelInfo;
    }
}

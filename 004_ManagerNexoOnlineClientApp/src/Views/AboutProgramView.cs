using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.ViewModels.AboutProgramVM;

namespace ManagerNexoOnline.ClientApp.Views
{
    /// <summary>
    /// The O programie page: the version, the history, manual and licence files beside the
    /// program, the updates page, the web site and an e-mail to the maker.
    /// </summary>
    public class AboutProgramView : SettingsPageView
    {
        private AboutProgramViewModel _viewModel = null;

        public AboutProgramView() : base()
        {
            _viewModel = new AboutProgramViewModel();

            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AddLabel("Manager Nexo-Online", LEFT, 30, 300, false);
            this.AddLabel(this._viewModel.ProgramVersion, LEFT, 55, 300, true);
            this.AddButton("Historia wersji", LEFT, 100, (s, e) => _viewModel.Execute(_viewModel.DisplayHistoryCommand, null));
            this.AddButton("Instrukcja", 230, 100, (s, e) => _viewModel.Execute(_viewModel.DisplayInstructionCommand, null));
            this.AddButton("Warunki licencji", 430, 100, (s, e) => _viewModel.Execute(_viewModel.DisplayLicenseTermsCommand, null));
            this.AddButton("Aktualizacje", LEFT, 145, (s, e) => _viewModel.Execute(_viewModel.CheckForUpdatesCommand, null));
            this.AddButton("Strona WWW", 230, 145, (s, e) => _viewModel.Execute(_viewModel.GoToWebsiteCommand, null));
            this.AddButton("Napisz e-mail", 430, 145, (s, e) => _viewModel.Execute(_viewModel.SendEmailCommand, null));
            this.Name = "AboutProgramView";

            this.ResumeLayout(false);
        }
    }
}

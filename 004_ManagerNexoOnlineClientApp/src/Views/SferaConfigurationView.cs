using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.ViewModels.AccessToSubiektVM.SferaConfiguration;

namespace ManagerNexoOnline.ClientApp.Views
{
    /// <summary>
    /// The Sfera page: the folder of the ERP's SDK libraries, checked and saved; the SDK's DLL
    /// copy, its download and its web site.
    /// </summary>
    public class SferaConfigurationView : SettingsPageView
    {
        private SferaConfigurationViewModel _viewModel = null;

        public SferaConfigurationView() : base()
        {
            _viewModel = new SferaConfigurationViewModel();

            this.InitializeComponent();
            this.InitControlsAndComponent();
        }

        private void InitControlsAndComponent()
        {
            this.Bind(this.textBoxPath, nameof(this.textBoxPath.Text), this._viewModel, nameof(this._viewModel.PathToNexoLibraries));
            this.Bind(this.labelInfo, nameof(this.labelInfo.Text), this._viewModel, nameof(this._viewModel.Info));
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(_viewModel.ValidateAndSaveCommand, null);
        }

        private void buttonCopyDll_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(_viewModel.CopySferaDllCommand, null);
        }

        private void buttonDownload_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(_viewModel.DownloadSferaCommand, null);
        }

        private void buttonWebsite_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(_viewModel.GoToSferaWebsiteCommand, null);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.textBoxPath = this.AddTextBox("Folder bibliotek Sfery:", 30, false);
            this.textBoxPath.Width = 370;
            this.AddButton("Zapisz", LEFT, 75, new EventHandler(this.buttonSave_Click));
            this.AddButton("Kopiuj bibliotekę", 230, 75, new EventHandler(this.buttonCopyDll_Click));
            this.AddButton("Pobierz Sferę", LEFT, 120, new EventHandler(this.buttonDownload_Click));
            this.AddButton("Strona Subiekta nexo", 230, 120, new EventHandler(this.buttonWebsite_Click));
            this.labelInfo = this.AddLabel(string.Empty, LEFT, 170, 600, true);
            this.labelInfo.Height = 60;
            this.Name = "SferaConfigurationView";

            this.ResumeLayout(false);
        }

        private TextBox textBoxPath;
        private Label labelInfo;
    }
}

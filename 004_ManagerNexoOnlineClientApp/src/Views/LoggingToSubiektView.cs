using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.ViewModels;

namespace ManagerNexoOnline.ClientApp.Views
{
    /// <summary>
    /// The Logowanie page: the ERP operator's login and password, and whether every collector is
    /// signed in with them.
    /// </summary>
    public class LoggingToSubiektView : SettingsPageView
    {
        private LoggingToSubiektViewModel _viewModel = null;

        public LoggingToSubiektView() : base()
        {
            _viewModel = new LoggingToSubiektViewModel();

            this.InitializeComponent();
            this.InitControlsAndComponent();
        }

        private void InitControlsAndComponent()
        {
            this.Bind(this.textBoxUserName, nameof(this.textBoxUserName.Text), this._viewModel, nameof(this._viewModel.SubiektUserName));
            this.Bind(this.textBoxPassword, nameof(this.textBoxPassword.Text), this._viewModel, nameof(this._viewModel.SubiektUserPassword));
            this.Bind(this.checkBoxUseDefault, nameof(this.checkBoxUseDefault.Checked), this._viewModel, nameof(this._viewModel.UseDefaultIdentificationData));
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(_viewModel.SaveParametersCommand, null);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.textBoxUserName = this.AddTextBox("Operator Subiekta:", 30, false);
            this.textBoxPassword = this.AddTextBox("Hasło:", 65, true);
            this.checkBoxUseDefault = this.AddCheckBox("Loguj wszystkie kolektory tym operatorem", 105);
            this.AddButton("Zapisz", LEFT, 150, new EventHandler(this.buttonSave_Click));
            this.Name = "LoggingToSubiektView";

            this.ResumeLayout(false);
        }

        private TextBox textBoxUserName;
        private TextBox textBoxPassword;
        private CheckBox checkBoxUseDefault;
    }
}

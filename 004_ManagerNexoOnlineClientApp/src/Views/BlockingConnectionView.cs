using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.ViewModels;

namespace ManagerNexoOnline.ClientApp.Views
{
    /// <summary>
    /// The Blokowanie połączeń page: the addresses whose connections the server refuses.
    /// </summary>
    public class BlockingConnectionView : SettingsPageView, IBlockingConnectionView
    {
        private BlockingConnectionViewModel _viewModel = null;

        public BlockingConnectionView() : base()
        {
            _viewModel = new BlockingConnectionViewModel(this);

            this.InitializeComponent();
            this.InitControlsAndComponent();
        }

        private void InitControlsAndComponent()
        {
            this.Bind(this.listBoxBlockedIps, nameof(this.listBoxBlockedIps.DataSource), this._viewModel, nameof(this._viewModel.BlockedIpsList));
        }

        public void DisplayInfo(string message)
        {
            this.ShowMessage(message, true);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            _viewModel.AddIpAddress(this.textBoxIpAddress.Text);
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (this.listBoxBlockedIps.SelectedItem != null)
            {
                _viewModel.RemoveIpAddress((string)this.listBoxBlockedIps.SelectedItem);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(_viewModel.SaveParametersCommand, null);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.textBoxIpAddress = this.AddTextBox("Adres IP:", 30, false);
            this.AddButton("Dodaj", 490, 27, new EventHandler(this.buttonAdd_Click)).Width = 140;
            this.AddLabel("Zablokowane adresy:", LEFT, 70, 220, false);
            this.listBoxBlockedIps = new ListBox();
            this.listBoxBlockedIps.Font = new System.Drawing.Font("Tahoma", 10F);
            this.listBoxBlockedIps.Location = new System.Drawing.Point(FIELD_LEFT, 70);
            this.listBoxBlockedIps.Size = new System.Drawing.Size(220, 200);
            this.Controls.Add(this.listBoxBlockedIps);
            this.AddButton("Usuń", 490, 70, new EventHandler(this.buttonRemove_Click)).Width = 140;
            this.AddButton("Zapisz", LEFT, 290, new EventHandler(this.buttonSave_Click));
            this.Name = "BlockingConnectionView";

            this.ResumeLayout(false);
        }

        private TextBox textBoxIpAddress;
        private ListBox listBoxBlockedIps;
    }
}

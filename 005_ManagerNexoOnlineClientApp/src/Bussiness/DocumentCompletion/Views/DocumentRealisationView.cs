using System;
using System.Drawing;
using System.Windows.Forms;
using MVVMMVC.Views;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.DocumentRealisation;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Views
{
    /// <summary>
    /// Realisation of the completed document: update it in the trading program with the picked
    /// quantities, or realise it as the chosen document type.
    /// </summary>
    public class DocumentRealisationView : UserControl, IView
    {
        private DocumentRealisationViewModel _viewModel;

        public DocumentRealisationView(DocumentRealisationViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
            InitControls();
        }

        private void InitControls()
        {
            // The lists are bound before the selections, so a selection has items to match.
            comboBoxDocumentType.DataBindings.Add(new Binding("DataSource", _viewModel, "DocumentTypes", true, DataSourceUpdateMode.OnPropertyChanged));
            comboBoxDocumentType.DisplayMember = "Name";
            comboBoxDocumentType.DataBindings.Add(new Binding("SelectedItem", _viewModel, "DocumentType", true, DataSourceUpdateMode.OnPropertyChanged));

            comboBoxDestinationWarehouse.DataBindings.Add(new Binding("DataSource", _viewModel, "DestinationWarehouses", true, DataSourceUpdateMode.OnPropertyChanged));
            comboBoxDestinationWarehouse.DisplayMember = "Name";
            comboBoxDestinationWarehouse.DataBindings.Add(new Binding("SelectedItem", _viewModel, "DestinationWarehouse", true, DataSourceUpdateMode.OnPropertyChanged));
            comboBoxDestinationWarehouse.DataBindings.Add(new Binding("Enabled", _viewModel, "DestinationWarehousePropertyEnabled", true, DataSourceUpdateMode.OnPropertyChanged));

            buttonUpdateDocument.Tag = _viewModel.UpdateDocumentCommand;
            buttonRealiseDocument.Tag = _viewModel.RealiseDocumentCommand;
            buttonExit.Tag = _viewModel.ExitCommand;
        }

        public MVVMMVC.BaseViewModel BaseViewModel
        {
            get { return _viewModel; }
        }

        public void RefreshView()
        {
            buttonUpdateDocument.Focus();
        }

        private void button_Click(object sender, EventArgs e)
        {
            UI.WaitCursor.Show();
            _viewModel.Execute(((Control)sender).Tag, null);
            UI.WaitCursor.Hide();
        }

        private void View_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                _viewModel.Execute(buttonExit.Tag, null);
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private Label labelDocumentType;
        private ComboBox comboBoxDocumentType;
        private Label labelDestinationWarehouse;
        private ComboBox comboBoxDestinationWarehouse;
        private CustomButton.BetterButton buttonUpdateDocument;
        private CustomButton.BetterButton buttonRealiseDocument;
        private CustomButton.BetterButton buttonExit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private CustomButton.BetterButton NewButton(string name, string text, int x, int y, int width)
        {
            CustomButton.BetterButton button = new CustomButton.BetterButton();
            button.BackColor = Color.FromArgb(245, 156, 0);
            button.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            button.Location = new Point(x, y);
            button.Name = name;
            button.NormalBorderColour = Color.FromArgb(154, 154, 154);
            button.NormalColour = Color.FromArgb(154, 154, 154);
            button.NormalTextColour = Color.White;
            button.PushedBorderColour = Color.White;
            button.PushedColour = Color.White;
            button.PushedTextColour = Color.FromArgb(154, 154, 154);
            button.Size = new Size(width, 50);
            button.Text = text;
            button.Click += new EventHandler(this.button_Click);
            button.KeyPress += new KeyPressEventHandler(this.View_KeyPress);
            return button;
        }

        private void InitializeComponent()
        {
            this.buttonUpdateDocument = NewButton("buttonUpdateDocument", "Aktualizuj dokument", 0, 0, 240);
            this.labelDocumentType = new Label();
            this.labelDocumentType.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.labelDocumentType.Location = new Point(4, 60);
            this.labelDocumentType.Size = new Size(232, 20);
            this.labelDocumentType.Text = "Realizuj jako";
            this.comboBoxDocumentType = new ComboBox();
            this.comboBoxDocumentType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDocumentType.Font = new Font("Segoe UI", 11F, FontStyle.Regular);
            this.comboBoxDocumentType.Location = new Point(7, 82);
            this.comboBoxDocumentType.Size = new Size(226, 26);
            this.labelDestinationWarehouse = new Label();
            this.labelDestinationWarehouse.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.labelDestinationWarehouse.Location = new Point(4, 114);
            this.labelDestinationWarehouse.Size = new Size(232, 20);
            this.labelDestinationWarehouse.Text = "Magazyn docelowy";
            this.comboBoxDestinationWarehouse = new ComboBox();
            this.comboBoxDestinationWarehouse.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDestinationWarehouse.Font = new Font("Segoe UI", 11F, FontStyle.Regular);
            this.comboBoxDestinationWarehouse.Location = new Point(7, 136);
            this.comboBoxDestinationWarehouse.Size = new Size(226, 26);
            this.buttonRealiseDocument = NewButton("buttonRealiseDocument", "Realizuj", 121, 230, 119);
            this.buttonRealiseDocument.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonExit = NewButton("buttonExit", "Wróć", 0, 230, 119);
            this.buttonExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(232, 232, 232);
            this.Controls.AddRange(new Control[] { this.buttonUpdateDocument, this.labelDocumentType, this.comboBoxDocumentType,
                this.labelDestinationWarehouse, this.comboBoxDestinationWarehouse, this.buttonRealiseDocument, this.buttonExit });
            this.Name = "DocumentRealisationView";
            this.Size = new Size(240, 280);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

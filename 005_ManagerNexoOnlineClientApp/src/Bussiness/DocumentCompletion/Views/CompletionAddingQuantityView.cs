using System;
using System.Drawing;
using System.Windows.Forms;
using MVVMMVC.Views;
using ManagerNexoOnline.ClientApp.Bussiness.Common;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.AddingQuantity;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Views
{
    /// <summary>
    /// The picked position with its completion state and the quantity to add, which the user may
    /// change before adding it.
    /// </summary>
    public class CompletionAddingQuantityView : UserControl, IView
    {
        private CompletionAddingQuantityViewModel _viewModel;

        public CompletionAddingQuantityView(CompletionAddingQuantityViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
            InitControls();
        }

        private void InitControls()
        {
            labelProductName.DataBindings.Add(new Binding("Text", _viewModel, "ProductName", true, DataSourceUpdateMode.OnPropertyChanged));
            labelProductSymbol.DataBindings.Add(new Binding("Text", _viewModel, "ProductSymbol", true, DataSourceUpdateMode.OnPropertyChanged));
            labelBarcode.DataBindings.Add(new Binding("Text", _viewModel, "Barcode", true, DataSourceUpdateMode.OnPropertyChanged));
            labelCompletionState.DataBindings.Add(new Binding("Text", _viewModel, "CompletionState", true, DataSourceUpdateMode.OnPropertyChanged));
            labelWarehouseState.DataBindings.Add(new Binding("Text", _viewModel, "WarehouseState", true, DataSourceUpdateMode.OnPropertyChanged));
            textBoxQuantityToAdd.DataBindings.Add(new Binding("Text", _viewModel, "QuantityToAdd", true, DataSourceUpdateMode.OnPropertyChanged));

            buttonAdd.Tag = _viewModel.UpdatePositionCommand;
            buttonReturn.Tag = _viewModel.ReturnCommand;
        }

        public MVVMMVC.BaseViewModel BaseViewModel
        {
            get { return _viewModel; }
        }

        /// <summary>
        /// The quantity is focused and selected, so typed digits replace it.
        /// </summary>
        public void RefreshView()
        {
            textBoxQuantityToAdd.Focus();
            textBoxQuantityToAdd.SelectAll();
        }

        private void AddQuantity()
        {
            _viewModel.Execute(buttonAdd.Tag, null);
        }

        private void Return()
        {
            _viewModel.Execute(buttonReturn.Tag, null);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            AddQuantity();
        }

        private void buttonReturn_Click(object sender, EventArgs e)
        {
            Return();
        }

        private void buttonPanel_Click(object sender, EventArgs e)
        {
            using (KeyboardView keyboardView = new KeyboardView())
            {
                keyboardView.SetDigitMode();
                if (keyboardView.ShowDialog() == DialogResult.OK)
                {
                    textBoxQuantityToAdd.Text = keyboardView.GetEnteredText();
                }
            }
            RefreshView();
        }

        private void textBoxQuantityToAdd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                Return();
            }
            if (e.KeyChar == (char)Keys.Enter)
            {
                AddQuantity();
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private Label labelProductName;
        private Label labelProductSymbol;
        private Label labelBarcode;
        private Label labelCompletionStateText;
        private Label labelCompletionState;
        private Label labelWarehouseStateText;
        private Label labelWarehouseState;
        private Label labelAddQuantityText;
        private TextBox textBoxQuantityToAdd;
        private CustomButton.BetterButton buttonAdd;
        private CustomButton.BetterButton buttonPanel;
        private CustomButton.BetterButton buttonReturn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private Label NewLabel(string name, string text, int x, int y, int width, float size, FontStyle style)
        {
            Label label = new Label();
            label.BackColor = Color.White;
            label.Font = new Font("Segoe UI", size, style);
            label.Location = new Point(x, y);
            label.Name = name;
            label.Size = new Size(width, size > 10F ? 22 : 20);
            label.Text = text;
            return label;
        }

        private CustomButton.BetterButton NewButton(string name, string text, int x, int y, int width, int height)
        {
            CustomButton.BetterButton button = new CustomButton.BetterButton();
            button.BackColor = Color.FromArgb(245, 156, 0);
            button.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            button.Location = new Point(x, y);
            button.Name = name;
            button.NormalBorderColour = Color.FromArgb(154, 154, 154);
            button.NormalColour = Color.FromArgb(154, 154, 154);
            button.NormalTextColour = Color.White;
            button.PushedBorderColour = Color.White;
            button.PushedColour = Color.White;
            button.PushedTextColour = Color.FromArgb(154, 154, 154);
            button.Size = new Size(width, height);
            button.Text = text;
            return button;
        }

        private void InitializeComponent()
        {
            this.labelProductName = NewLabel("labelProductName", "Nazwa produktu", 0, 0, 240, 12F, FontStyle.Bold);
            this.labelProductName.Size = new Size(240, 45);
            this.labelProductSymbol = NewLabel("labelProductSymbol", "Symbol", 0, 45, 240, 12F, FontStyle.Regular);
            this.labelBarcode = NewLabel("labelBarcode", "Kod kreskowy", 0, 67, 240, 12F, FontStyle.Regular);
            this.labelCompletionStateText = NewLabel("labelCompletionStateText", "Skompletowano:", 0, 95, 120, 10F, FontStyle.Regular);
            this.labelWarehouseStateText = NewLabel("labelWarehouseStateText", "W magazynie:", 120, 95, 120, 10F, FontStyle.Regular);
            this.labelCompletionState = NewLabel("labelCompletionState", "0/0", 0, 115, 120, 10F, FontStyle.Bold);
            this.labelWarehouseState = NewLabel("labelWarehouseState", "0", 120, 115, 120, 10F, FontStyle.Bold);
            this.labelCompletionStateText.TextAlign = this.labelWarehouseStateText.TextAlign = ContentAlignment.TopCenter;
            this.labelCompletionState.TextAlign = this.labelWarehouseState.TextAlign = ContentAlignment.TopCenter;
            this.labelAddQuantityText = NewLabel("labelAddQuantityText", "Ilość do dodania:", 19, 145, 140, 10F, FontStyle.Bold);
            this.labelAddQuantityText.BackColor = Color.FromArgb(232, 232, 232);
            this.labelAddQuantityText.ForeColor = Color.FromArgb(154, 154, 154);
            this.textBoxQuantityToAdd = new TextBox();
            this.textBoxQuantityToAdd.BorderStyle = BorderStyle.None;
            this.textBoxQuantityToAdd.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.textBoxQuantityToAdd.Location = new Point(24, 168);
            this.textBoxQuantityToAdd.Name = "textBoxQuantityToAdd";
            this.textBoxQuantityToAdd.Size = new Size(100, 29);
            this.textBoxQuantityToAdd.TabIndex = 1;
            this.textBoxQuantityToAdd.KeyPress += new KeyPressEventHandler(this.textBoxQuantityToAdd_KeyPress);
            this.buttonAdd = NewButton("buttonAdd", "Dodaj", 142, 156, 92, 41);
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.buttonReturn = NewButton("buttonReturn", "Wróć", 0, 230, 119, 50);
            this.buttonReturn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonReturn.Click += new EventHandler(this.buttonReturn_Click);
            this.buttonPanel = NewButton("buttonPanel", "Panel", 121, 230, 119, 50);
            this.buttonPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonPanel.Click += new EventHandler(this.buttonPanel_Click);

            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(232, 232, 232);
            this.Controls.AddRange(new Control[] { this.labelProductName, this.labelProductSymbol, this.labelBarcode,
                this.labelCompletionStateText, this.labelCompletionState, this.labelWarehouseStateText, this.labelWarehouseState,
                this.labelAddQuantityText, this.textBoxQuantityToAdd, this.buttonAdd, this.buttonReturn, this.buttonPanel });
            this.Name = "CompletionAddingQuantityView";
            this.Size = new Size(240, 280);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * A screen for setting how many units of one product to add to a document. Its labels show the
 * product's name, description, symbol, barcode, net and gross price, stock and quantity already on
 * the document, all bound to AddingProductQuantityViewModel. The quantity text box is bound both
 * ways. The Add and Return buttons carry the view model's commands in their Tag and run them
 * through _viewModel.Execute. Enter and Esc in the text box give the same two actions. The Panel
 * button opens a digit keyboard, whose result goes into the text box.
 */
using System;
using System.Windows.Forms;
using MVVMMVC.Views;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.AddingProductQuantity;
using ManagerNexoOnline.ClientApp.Bussiness.Common;
using System.Windows.Forms.VisualStyles;
namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Views
{
    public partial class AddingProductQuantityView : UserControl, IView
    {
        private AddingProductQuantityViewModel _viewModel;

        /// <summary>
        /// Created and placed by InitializeComponent. They must exist before InitControls binds
        /// them.
        /// </summary>
        public Label labelSlash;
        public Label labelPriceBrutto;
        public Label labelPriceNetto;

        public AddingProductQuantityView(AddingProductQuantityViewModel viewModel)
        {
            // InitializeComponent and the _viewModel assignment must both happen before
            // InitControls, because it binds the created controls to that view model.
            InitializeComponent();
            _viewModel = viewModel;
            InitControls();
        }

        private void ShowNumericPanel()
        {
            using (KeyboardView keyboardView = new KeyboardView())
            {
                keyboardView.SetDigitMode();
                if (keyboardView.ShowDialog() == DialogResult.OK)
                {
                    // Setting Text here flows through the binding into QuantityToAdd. A cancelled
                    // keyboard leaves the old value.
                    textBoxQuantityToAdd.Text = keyboardView.GetEnteredText();
                }
            }
        }

        private void InitControls()
        {
            // Dotted paths such as "Product.Name" read through the view model's Product property.
            // formattingEnabled true lets non-string values be shown as text.
            labelProductName.DataBindings.Add(new Binding("Text", _viewModel, "Product.Name", true, DataSourceUpdateMode.OnPropertyChanged));
            labelProductDescription.DataBindings.Add(new Binding("Text", _viewModel, "Product.Description", true, DataSourceUpdateMode.OnPropertyChanged));
            labelPriceNetto.DataBindings.Add(new Binding("Text", _viewModel, "PriceNetto", true, DataSourceUpdateMode.OnPropertyChanged));
            labelPriceBrutto.DataBindings.Add(new Binding("Text", _viewModel, "PriceBrutto", true, DataSourceUpdateMode.OnPropertyChanged));

            labelBarcode.DataBindings.Add(new Binding("Text", _viewModel, "Product.Barcode", true, DataSourceUpdateMode.OnPropertyChanged));
            labelProductSymbol.DataBindings.Add(new Binding("Text", _viewModel, "Product.Symbol", true, DataSourceUpdateMode.OnPropertyChanged));

            labelWarehouseState.DataBindings.Add(new Binding("Text", _viewModel, "WarehouseState", true, DataSourceUpdateMode.OnPropertyChanged));
            labelQuantityOnDocument.DataBindings.Add(new Binding("Text", _viewModel, "ProductQuantityOnDocument", true, DataSourceUpdateMode.OnPropertyChanged));

            // OnPropertyChanged mode writes QuantityToAdd on every keystroke, so Add and Enter
            // always see the current text.
            textBoxQuantityToAdd.DataBindings.Add(new Binding("Text", _viewModel, "QuantityToAdd", true, DataSourceUpdateMode.OnPropertyChanged));

            // The commands are parked in Tag, so the click and key handlers can pass them to
            // Execute without keeping extra fields.
            this.buttonAdd.Tag = _viewModel.AddingProductQuantityCommand;
            this.buttonReturn.Tag = _viewModel.ReturnCommand;
        }

        #region Public Interface

        public MVVMMVC.BaseViewModel BaseViewModel
        {
            get { return _viewModel; }
        }
        #endregion Public Interface

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            AddPosition();
        }

        private void AddPosition()
        {
            // Runs the add command with no parameter. The quantity comes from the bound
            // QuantityToAdd.
            _viewModel.Execute(this.buttonAdd.Tag, null);
        }

        private void buttonReturn_Click(object sender, EventArgs e)
        {
            Return();
        }

        private void Return()
        {
            _viewModel.Execute(this.buttonReturn.Tag, null);
        }

        /// <summary>
        /// Focusing and selecting all means the next typed digits replace the whole quantity
        /// instead of appending to it.
        /// </summary>
        public void RefreshView()
        {
            SetFocusToTextboxQuantityToAdd();
            TextboxQuantityToAddSelectAll();
        }

        private void SetFocusToTextboxQuantityToAdd()
        {
            textBoxQuantityToAdd.Focus();
        }

        private void TextboxQuantityToAddSelectAll()
        {
            textBoxQuantityToAdd.SelectAll();
        }

        private void buttonPanel_Click(object sender, EventArgs e)
        {
            ShowNumericPanel();
            // Runs after the modal keyboard closes, to put focus back in the quantity box.
            RefreshView();
        }

        /// <summary>
        /// The Esc and Enter checks run one after the other. A single character matches at most one
        /// of them.
        /// </summary>
        private void textBoxQuantityToAdd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (CheckIfKeyEscWasPressed(e))
            {
                Return();
            }
            if (CheckIfKeyEnterWasPressed(e))
            {
                AddPosition();
            }
        }

        private bool CheckIfKeyEscWasPressed(KeyPressEventArgs e)
        {
            // 27 is the ASCII Escape character.
            return e.KeyChar == 27;
        }

        private bool CheckIfKeyEnterWasPressed(KeyPressEventArgs e)
        {
            // 13 is the carriage return that the Enter key produces.
            return e.KeyChar == 13;
        }
    }
}

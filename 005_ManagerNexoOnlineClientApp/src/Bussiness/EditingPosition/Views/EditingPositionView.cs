/*
 * Shows one document position's product details and lets the user edit its quantity. Labels and
 * the quantity text box are bound to the view model's Product properties and Quantity, so values
 * move between them without explicit copying. The Panel button opens a modal digit keyboard whose
 * accepted text replaces the quantity, after which focus and full selection return to the text
 * box. The Change button runs the quantity-editing command stored in its tag.
 */
using System;
using System.Windows.Forms;
using CustomButton;
using CustomListViewPanel;
using ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.ViewModels.EditingPosition;
using MVVMMVC;
using MVVMMVC.Views;
using ManagerNexoOnline.ClientApp.Bussiness.Common;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.Views
{
    public partial class EditingPositionView : UserControl, IView
    {
        EditingPositionViewModel _viewModel;

        public EditingPositionView(EditingPositionViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
            InitControls();
        }

        private void ShowNumericPanel()
        {
            // The using block disposes the keyboard dialog when it ends, so the entered text must
            // be read inside the block.
            using (KeyboardView numericPanel = new KeyboardView())
            {
                numericPanel.SetDigitMode();
                
                DialogResult result = numericPanel.ShowDialog();

                // On Cancel or any other result, the quantity text stays as it was.
                if (result == DialogResult.OK)
                {
                    // Setting Text pushes the value into the view model's Quantity through the
                    // OnPropertyChanged binding made in InitControls.
                    textBoxQuantityToAdd.Text = numericPanel.GetEnteredText();
                }
            }
        }

        private void BackspaceKeyPressedEvent()
        {
            if (textBoxQuantityToAdd.Text.Length > 0)
            {
                textBoxQuantityToAdd.Text = textBoxQuantityToAdd.Text.Substring(0, textBoxQuantityToAdd.Text.Length -1 );
            }
        }

        private void KeyPressedEvent(string value)
        {
            textBoxQuantityToAdd.Text += value;
        }

        private void InitControls()
        {
            // Paths such as Product.Name are resolved through the view model's Product object, and
            // formatting converts non-string values such as prices to label text.
            labelProductName.DataBindings.Add("Text", _viewModel, "Product.Name", true, DataSourceUpdateMode.OnPropertyChanged);
            labelProductDescription.DataBindings.Add("Text", _viewModel, "Product.Description", true, DataSourceUpdateMode.OnPropertyChanged);
            labelPriceNetto.DataBindings.Add("Text", _viewModel, "Product.PriceNetto", true, DataSourceUpdateMode.OnPropertyChanged);
            labelPriceBrutto.DataBindings.Add("Text", _viewModel, "Product.PriceBrutto", true, DataSourceUpdateMode.OnPropertyChanged);
            labelBarcode.DataBindings.Add("Text", _viewModel, "Product.Barcode", true, DataSourceUpdateMode.OnPropertyChanged);
            // The text box and labelQuantityOnDocument share the Quantity source, so the label
            // follows typed input once the view model reports the change.
            textBoxQuantityToAdd.DataBindings.Add("Text", _viewModel, "Quantity", true, DataSourceUpdateMode.OnPropertyChanged);
            labelProductSymbol.DataBindings.Add("Text", _viewModel, "Product.Symbol", true, DataSourceUpdateMode.OnPropertyChanged);
            labelWarehouseState.DataBindings.Add("Text", _viewModel, "Product.WarehouseState", true, DataSourceUpdateMode.OnPropertyChanged);
            labelQuantityOnDocument.DataBindings.Add("Text", _viewModel, "Quantity", true, DataSourceUpdateMode.OnPropertyChanged);

            // The command is kept in the tag and passed to Execute when the button is clicked.
            buttonChangeQuantity.Tag = _viewModel.EditPositionQuantityCommand;
        }

        #region IView Members

        public BaseViewModel BaseViewModel
        {
            get { return _viewModel; }
        }

        #endregion

        public void RefreshView()
        {
            // Focus comes first and SelectAll second, so the next typed digits replace the whole
            // quantity instead of being appended.
            SetFocusToTextboxQuantityToAdd();
            TextboxQuantityToAddSelectAll();
        }

        private void buttonChangeQuantity_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonChangeQuantity.Tag, null);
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
            // Runs after the dialog closes, whatever its result, so the text box gets focus back.
            RefreshView();
        }
    }
}

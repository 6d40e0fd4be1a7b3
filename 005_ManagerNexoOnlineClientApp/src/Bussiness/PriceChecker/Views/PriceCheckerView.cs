/*
 * Binds the price-checker screen to its view model. Label texts and the search box follow
 * view-model properties, and one TextVisible flag shows or hides the price, stock and print-label
 * parts together. The search and print buttons hold their commands in Tag, and each user action
 * passes that tag to the view model's Execute. Pressing Enter in the search box runs the same
 * search command as the button. RefreshView moves the focus back into the search box.
 */
using System;
using System.Windows.Forms;

using MVVMMVC;
using MVVMMVC.Views;
using ManagerNexoOnline.ClientApp.UI;
using ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.ViewModels.PriceChecker;

namespace ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.Views
{
    public partial class PriceCheckerView : UserControl, IView
    {
        private PriceCheckerViewModel _viewModel;


        public PriceCheckerView(PriceCheckerViewModel viewModel)
        {
            // InitializeComponent must run first, because InitControls adds bindings to the
            // controls it creates.
            InitializeComponent();

            _viewModel = viewModel;

            InitControls();
        }

        private void InitControls()
        {
            // Paths such as "Product.Name" bind through the view model's Product property;
            // formatting is enabled and updates use OnPropertyChanged.
            labelProductName.DataBindings.Add(new Binding("Text", _viewModel, "Product.Name",
                                                                    true, DataSourceUpdateMode.OnPropertyChanged));
            labelProductDescription.DataBindings.Add(new Binding("Text", _viewModel, "Product.Description",
                                                                    true, DataSourceUpdateMode.OnPropertyChanged));
            labelPriceNetto.DataBindings.Add(new Binding("Text", _viewModel, "PriceNetto",
                                                                    true, DataSourceUpdateMode.OnPropertyChanged));
            labelPriceBrutto.DataBindings.Add(new Binding("Text", _viewModel, "PriceBrutto",
                                                                    true, DataSourceUpdateMode.OnPropertyChanged));
            labelBarcode.DataBindings.Add(new Binding("Text", _viewModel, "Product.Barcode",
                                                                    true, DataSourceUpdateMode.OnPropertyChanged));
            labelSymbol.DataBindings.Add(new Binding("Text", _viewModel, "Product.Symbol",
                                                                    true, DataSourceUpdateMode.OnPropertyChanged));
            labelWarehouseState.DataBindings.Add(new Binding("Text", _viewModel, "WarehouseState",
                                                                    true, DataSourceUpdateMode.OnPropertyChanged));
            // SearchedText is updated as the user types, so by the time Enter or the search button
            // fires, the view model already holds the current text.
            textBoxSearchingText.DataBindings.Add(new Binding("Text", _viewModel, "SearchedText",
                                                                    true, DataSourceUpdateMode.OnPropertyChanged));
            // Commands are kept in Tag so the click handlers can pass them to Execute without
            // knowing which command they hold.
            buttonSearch.Tag = _viewModel.SearchProductCommand;
            buttonPrintLabel.Tag = _viewModel.PrintLabelCommand;

            // These seven bindings all use TextVisible, so the stock label, both price labels, the
            // slash and the print button appear or hide as one group.
            labelWarehouseStateText.DataBindings.Add(new Binding("Visible", _viewModel, "TextVisible",
                                                                    true, DataSourceUpdateMode.OnPropertyChanged));
            labelPriceText.DataBindings.Add(new Binding("Visible", _viewModel, "TextVisible",
                                                                    true, DataSourceUpdateMode.OnPropertyChanged));
            labelSlash.DataBindings.Add(new Binding("Visible", _viewModel, "TextVisible",
                                                                    true, DataSourceUpdateMode.OnPropertyChanged));
            labelPriceNetto.DataBindings.Add(new Binding("Visible", _viewModel, "TextVisible",
                                                                    true, DataSourceUpdateMode.OnPropertyChanged));
            labelPriceBrutto.DataBindings.Add(new Binding("Visible", _viewModel, "TextVisible",
                                                                    true, DataSourceUpdateMode.OnPropertyChanged));
            labelWarehouseState.DataBindings.Add(new Binding("Visible", _viewModel, "TextVisible",
                                                                    true, DataSourceUpdateMode.OnPropertyChanged));
            buttonPrintLabel.DataBindings.Add(new Binding("Visible", _viewModel, "TextVisible",
                                                                    true, DataSourceUpdateMode.OnPropertyChanged));
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // The wait cursor wraps only the button path; a search started by Enter in the text
            // box runs without it.
            WaitCursor.Show();

                _viewModel.Execute(buttonSearch.Tag);

            WaitCursor.Hide();
        }

        private void buttonPrintLabel_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonPrintLabel.Tag);
        }

        /// <summary>
        /// Exposes the view model to IView as its base type.
        /// </summary>
        public BaseViewModel BaseViewModel
        {
            get { return _viewModel; }
        }

        /// <summary>
        /// Refreshing only moves the focus to the search box, so the next code can be typed or
        /// scanned straight away.
        /// </summary>
        public void RefreshView()
        {
            SetFocusToTextboxSearchedText();
        }

        private void SetFocusToTextboxSearchedText()
        {
            textBoxSearchingText.Focus();
        }

        private void textBoxSearchingText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (CheckIfKeyEnterWasPressed(e))
            {
                Search();
            }
        }

        private void Search()
        {
            _viewModel.Execute(buttonSearch.Tag);
        }

        private bool CheckIfKeyEnterWasPressed(KeyPressEventArgs e)
        {
            // KeyPress reports the Enter key as the carriage-return character.
            return e.KeyChar == '\r';
        }
    }
}

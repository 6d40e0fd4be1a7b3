/*
 * Hosts the document search screen. It has a warehouse combo box bound to the view model and two
 * toggle buttons that swap a by-date or by-number sub-view into the content panel. A search button
 * runs the view model's search command. Both sub-views are built once in the constructor around
 * the same view model and reused on every switch. Enter and Escape typed while the search button
 * has focus run the search or the return command, and RefreshView moves focus there so those keys
 * reach it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MVVMMVC.Views;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels;
using CustomButton;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Views
{
    public partial class SearchingDocumentsView : UserControl, IView
    {
        private SearchingDocumentViewModel _viewModel;
        private SearchingByDateView _searchingByDateView;
        private SearchingByNumberView _searchingByNumberView;
        
        public SearchingDocumentsView(SearchingDocumentViewModel viewModel)
        {
            // Controls must exist before InitControls binds them. The by-date page is shown first,
            // matching the button InitControls highlights.
            InitializeComponent();
            _viewModel = viewModel;
            _searchingByDateView = new SearchingByDateView(_viewModel);
            _searchingByNumberView = new SearchingByNumberView(_viewModel);
            InitControls();
            DisplayView(_searchingByDateView);
        }

        private void InitControls()
        {
            // DataSource is bound before DisplayMember and ValueMember are set. SelectedItem is
            // two-way, so picking a warehouse updates the view model's Warehouse as soon as it
            // changes.
            comboBoxWarehouse.DataBindings.Add("DataSource", _viewModel, "Warehouses", true, DataSourceUpdateMode.OnPropertyChanged);
            comboBoxWarehouse.DisplayMember = "Name";
            comboBoxWarehouse.ValueMember = "Id";
            comboBoxWarehouse.DataBindings.Add("SelectedItem", _viewModel, "Warehouse", true, DataSourceUpdateMode.OnPropertyChanged);
            // The command is read once here and kept in Tag; Search executes whatever Tag holds.
            buttonSearch.Tag = _viewModel.SearchDocumentCommand;
            SetToogleColorToButton(buttonSearchByDate);
        }

        private void DisplayView(Control control)
        {
            AddControlToPanel(control);
            control.BringToFront();
        }

        private void AddControlToPanel(Control control)
        {
            // Clear only detaches the previous sub-view, so the same instance can be added again
            // on the next switch.
            panelContent.Controls.Clear();
            control.Dock = DockStyle.Fill;
            panelContent.Controls.Add(control);
        }

        private void buttonSearchByDate_Click(object sender, EventArgs e)
        {
            SetButtonColors((BetterButton)sender);
            DisplayView(_searchingByDateView);
            // Switching the page also switches the search method through its command.
            _viewModel.Execute(_viewModel.SearchByDateCommand, null);
        }

        private void buttonSearchByNumber_Click(object sender, EventArgs e)
        {
            SetButtonColors((BetterButton)sender);
            DisplayView(_searchingByNumberView);
            _viewModel.Execute(_viewModel.SearchByNumberCommand, null);
        }

        #region IView Members

        public MVVMMVC.BaseViewModel BaseViewModel
        {
            get { return _viewModel; }
        }

        public void RefreshView()
        {
            buttonSearch.Focus();
        }

        #endregion

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void Search()
        {
            // The wait cursor covers the synchronous command call and is reset once it returns.
            UI.WaitCursor.Show();
            _viewModel.Execute(buttonSearch.Tag, null);
            UI.WaitCursor.Hide();
        }

        private void buttonSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (CheckIfKeyEscWasPressed(e))
            {
                Return();
            }
            if (CheckIfKeyEnterWasPressed(e))
            {
                Search();
            }
        }

        private void Return()
        {
            _viewModel.Execute(_viewModel.ReturnCommand, null);
        }

        private bool CheckIfKeyEscWasPressed(KeyPressEventArgs e)
        {
            // Keys.Escape cast to char is 27, the escape character delivered by KeyPress; Enter is
            // 13.
            return e.KeyChar == (char)Keys.Escape;
        }

        private bool CheckIfKeyEnterWasPressed(KeyPressEventArgs e)
        {
            return e.KeyChar == (char)Keys.Enter;
        }

        private void SetButtonColors(BetterButton button)
        {
            // All toggle buttons are reset first, so only the clicked one keeps the highlight.
            SetButtonsToDefaultColors();
            SetToogleColorToButton(button);
        }

        private void SetToogleColorToButton(BetterButton button)
        {
            // The highlight reverses the default palette: white background with black text,
            // turning grey when pushed.
            button.NormalColour = Color.White;
            button.NormalBorderColour = Color.White;
            button.NormalTextColour = Color.Black;

            button.PushedColour = Color.FromArgb(154, 154, 154);
            button.PushedBorderColour = Color.FromArgb(154, 154, 154);
            button.PushedTextColour = Color.White;
        }

        private void SetButtonsToDefaultColors()
        {
            SetButtonToDefaultColors(buttonSearchByDate);
            SetButtonToDefaultColors(buttonSearchByNumber);
        }

        private void SetButtonToDefaultColors(BetterButton button)
        {
            button.NormalColour = Color.FromArgb(154, 154, 154);
            button.NormalBorderColour = Color.FromArgb(154, 154, 154);
            button.NormalTextColour = Color.White;

            button.PushedColour = Color.White;
            button.PushedBorderColour = Color.White;
            button.PushedTextColour = Color.Black;
        }
    }
}

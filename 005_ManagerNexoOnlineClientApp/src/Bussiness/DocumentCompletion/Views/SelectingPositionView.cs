/*
 * Shows a barcode-entry screen with the positions still to be completed. The constructor builds
 * the controls, hands itself to the view model and then binds the label, textbox and list panel to
 * view model properties, so the bindings attach only once both sides exist. Enter in the textbox
 * runs the command stored in its Tag with the trimmed text, and Esc runs the view model's return
 * command. Arrow keys scroll the list, and after a click in the list, focus goes back to the
 * textbox.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.SelectingPosition;
using MVVMMVC;
using MVVMMVC.Views;
using CustomListViewPanel;
using CustomListViewPanel.ViewModel;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Views
{
    public partial class SelectingPositionView: UserControl, ISelectingPositionView
    {
        private SelectingPositionViewModel _viewModel;


        // - - - - -
        public SelectingPositionView(SelectingPositionViewModel viewModel)
        {
            InitializeComponent();

            _viewModel = viewModel;
            // Gives the view model this instance so it can call the ISelectingPositionView
            // methods, such as SetPositions and RefreshView.
            _viewModel.SetViewReference(this);
            InitControlsAndComponents();
        }

        // - - - - -
        private void InitControlsAndComponents()
        {
            // OnPropertyChanged pushes each change of a bound control property to the view model
            // at once.
            labelPositionsInfo.DataBindings.Add(new Binding("Text", _viewModel, "CompletionProcessInfo", true, DataSourceUpdateMode.OnPropertyChanged));

            textBoxBarcode.DataBindings.Add(new Binding("Text", _viewModel, "ReadedBarcode", true, DataSourceUpdateMode.OnPropertyChanged));
            listViewPanelCompletedPositions.DataBindings.Add(new Binding("PositionsCountLimit", _viewModel, "PositionsQunatityOnPage", true, DataSourceUpdateMode.OnPropertyChanged));
            // Moving the highlight in the panel writes the chosen item straight back to
            // SelectedPosition.
            listViewPanelCompletedPositions.DataBindings.Add(new Binding("SelectedItem", _viewModel, "SelectedPosition", true, DataSourceUpdateMode.OnPropertyChanged));

            // KeyPress runs whatever command is kept in the Tag, so the Enter handler needs no
            // direct reference to the command.
            textBoxBarcode.Tag = _viewModel.BarcodeReadedCommand;

            listViewPanelCompletedPositions.ComponentClicked += new ListViewPanel.ComponentClickedHandler(ListViewPanelCompletedPositions_ComponentClicked);
        }

        // - - - - -
        public void SetPropertiesToDisplay(List<PropertyToDisplay> propertiesToDisplay)
        {
            listViewPanelCompletedPositions.SetPropertiesToDisplay(propertiesToDisplay);
        }

        // - - - - -
        private void SetFocusToTextboxBarcode()
        {
            textBoxBarcode.Focus();
        }

        // - - - - -
        public void RefreshView()
        {
            SetFocusToTextboxBarcode();
        }
        // - - - - -
        private void textBoxBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (CheckIfKeyEscWasPressed(e))
            {
               Return();
            }

            if (CheckIfKeyEnterWasPressed(e))
            {
                // The bound ReadedBarcode already holds the raw text, and the command gets a
                // trimmed copy as its parameter.
                string readedBarcode = textBoxBarcode.Text.Trim();
                _viewModel.Execute(textBoxBarcode.Tag, readedBarcode);
            }
        }
        // - - - - -
        private void Return()
        {
            _viewModel.Execute(_viewModel.ReturnCommand, null);
        }
        // - - - - -
        private bool CheckIfKeyEscWasPressed(KeyPressEventArgs e)
        {
            return e.KeyChar == (char)Keys.Escape;
        }
        // - - - - -
        private bool CheckIfKeyEnterWasPressed(KeyPressEventArgs e)
        {
            return e.KeyChar == (char)Keys.Enter;
        }

        // - - - - -
        private void CompletionScanningBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys raise no KeyPress character, so they are caught here and passed to the
            // list. This lets the user move through the list while focus stays in the textbox.
            if (e.KeyCode == Keys.Up ||
                e.KeyCode == Keys.Down ||
                e.KeyCode == Keys.Right ||
                e.KeyCode == Keys.Left)
            {
                listViewPanelCompletedPositions.KeyPressed(e);
            }
        }
        // - - - - -
        private void ListViewPanelCompletedPositions_ComponentClicked()
        {
            // Clicking the list takes focus, and returning it to the textbox lets the next scan
            // land there.
            RefreshView();
        }

        // - - - - -
        public void SetPositions(List<object> positions)
        {
            listViewPanelCompletedPositions.SetItems(positions);
        }

        // - - - - -
        public BaseViewModel BaseViewModel
        {
            get { return _viewModel; }
        }
    }
}

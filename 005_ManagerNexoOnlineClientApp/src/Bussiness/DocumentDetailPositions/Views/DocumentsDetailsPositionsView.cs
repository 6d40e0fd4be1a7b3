/*
 * User control that lists document positions in a ListViewPanel with Edit and Delete buttons
 * underneath. The constructor gives itself to DocumentsDetailsPositionsViewModel, which sends data
 * back through SetPositions and SetPropertiesToDisplay. Each button keeps its view-model command
 * in Tag and runs it through the view model's Execute. List selection is two-way bound to
 * SelectedPosition.
 */
using System;
using System.Collections.Generic;
using MVVMMVC.Views;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.ViewModels.DocumentsDetailsPositions;
using MVVMMVC;
using CustomListViewPanel.ViewModel;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.Views
{
    public partial class DocumentsDetailsPositionsView : UserControl, IDocumentDetailsPositionsView, IView
    {
        private DocumentsDetailsPositionsViewModel _viewModel;

        public DocumentsDetailsPositionsView(DocumentsDetailsPositionsViewModel viewModel)
        {
            InitializeComponent();
            // InitializeComponent runs first, so the list control exists before the view model
            // receives this view and may call back into it.
            _viewModel = viewModel;
            _viewModel.SetViewReference(this);
            InitControls();
        }

        private void InitControls()
        {
            // Keeping the commands in Tag lets the click handlers stay generic, since they pass
            // Tag straight to Execute.
            buttonEdit.Tag = _viewModel.EditDocumentCommand;
            buttonDelete.Tag = _viewModel.DeleteDocumentCommand;
            // OnPropertyChanged writes the selection to the view model as soon as it changes, not
            // only on validation.
            listViewPanelPositions.DataBindings.Add("SelectedItem", _viewModel, "SelectedPosition", true, DataSourceUpdateMode.OnPropertyChanged);
            listViewPanelPositions.ComponentClicked += new CustomListViewPanel.ListViewPanel.ComponentClickedHandler(ListViewPanelPositions_ComponentClicked);
        }

        /// <summary>
        /// Sends focus back to the Edit button after a list click. That button's KeyDown is wired
        /// to the arrow-key handler below, so arrows keep moving the list selection.
        /// </summary>
        private void ListViewPanelPositions_ComponentClicked()
        {
            this.RefreshView();
        }

        public void SetPropertiesToDisplay(List<PropertyToDisplay> propertiesToDisplay)
        {
            listViewPanelPositions.SetPropertiesToDisplay(propertiesToDisplay);
        }

        public void SetPositions(List<Object> positions)
        {
            listViewPanelPositions.SetItems(positions);
        }

        public BaseViewModel BaseViewModel
        {
            get { return _viewModel; }
        }

        public void RefreshView()
        {
            buttonEdit.Focus();
        }

        private void DocumentsListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the four arrow keys are forwarded to the list; all other keys are ignored here.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
            {
                listViewPanelPositions.KeyPressed(e);
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonEdit.Tag, null);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonDelete.Tag, null);
        }
    }
}

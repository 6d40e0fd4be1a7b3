/*
 * Shows a list of documents with buttons to scan, realise and open a pop-up menu, and hands each
 * action to the view model. The constructor registers the view with the view model, builds the
 * menu hidden above the Menu button, and stores commands in the button tags; each click passes its
 * tag to the view model's Execute. The list's selected item is bound to the view model's Document
 * property. After an action, focus goes back to the scan button, whose key handler passes arrow
 * keys to the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CustomButton;
using CustomListViewPanel;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels;
using MVVMMVC;
using MVVMMVC.Views;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels.DocumentsList;
using CustomListViewPanel.ViewModel;
using ManagerNexoOnline.ClientApp.UI;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.Views
{
    public partial class DocumentsListView : UserControl, IDocumentsListView, IView
    {
        DocumentsListViewModel _viewModel;
        DocumentsMenu _documentsMenu;
 
        public DocumentsListView(DocumentsListViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
            // The view model receives this view as its reference before the menu and bindings are
            // created.
            _viewModel.SetViewReference(this);
            InitDocumentMenu();
            InitControls();
        }

        private void InitDocumentMenu ()
        {
            _documentsMenu = new DocumentsMenu(_viewModel);
            // Puts the menu's bottom edge on the Menu button's top edge: with the button at Y 200
            // and a menu 100 high, the menu sits at Y 100.
            _documentsMenu.Location = new Point(0, ButtonMenu.Location.Y - _documentsMenu.Height);
            Controls.Add(_documentsMenu);

            // The menu starts invisible and behind the list, so it covers nothing until the Menu
            // button toggles it.
            HideDocumentsMenu();
        }

        private void ShowDocumentsMenu()
        {
            _documentsMenu.Visible = true;
            _documentsMenu.BringToFront();
        }

        private void HideDocumentsMenu()
        {
            _documentsMenu.Visible = false;
            _documentsMenu.SendToBack();
        }

        private void InitControls()
        {
            // Each click handler reads its command back from the button's tag and passes it to
            // Execute.
            buttonRealiseDocument.Tag = _viewModel.RealiseDocumentCommand;
            buttonScannDocument.Tag = _viewModel.ScannDocumentCommand;
            // Formatting is enabled, and OnPropertyChanged updates the view model's Document as
            // soon as the list's SelectedItem changes.
            listViewPanelDocuments.DataBindings.Add("SelectedItem", _viewModel, "Document", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void buttonScannDocument_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonScannDocument.Tag, null);
        }

        private void buttonRealiseDocument_Click(object sender, EventArgs e)
        {
            // The wait cursor spans only the command run, and RefreshView then moves focus back to
            // the scan button.
            WaitCursor.Show();
            _viewModel.Execute(buttonRealiseDocument.Tag, null);
            WaitCursor.Hide();

            RefreshView();
        }

        #region IView Members

        public BaseViewModel BaseViewModel
        {
            get { return _viewModel; }
        }

        #endregion

        public void RefreshView()
        {
            // Focus goes to the scan button because only that button's KeyDown is wired to forward
            // arrow keys to the list.
            buttonScannDocument.Focus();
        }

        private void ButtonMenuDocument_Click(object sender, EventArgs e)
        {
            if (_documentsMenu.Visible)
            {
                HideDocumentsMenu();
            }
            else
            {
                ShowDocumentsMenu();
            }

            RefreshView();
        }

        public void SetDocuments(List<object> documents)
        {
            listViewPanelDocuments.SetItems(documents);
        }

        private void DocumentsListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the four arrow keys reach the list; every other key is ignored here.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
            {
                listViewPanelDocuments.KeyPressed(e);
            }
        }

        public void SetPropertiesToDisplay(List<PropertyToDisplay> propertiesToDisplay)
        {
            listViewPanelDocuments.SetPropertiesToDisplay(propertiesToDisplay);
        }
    }
}

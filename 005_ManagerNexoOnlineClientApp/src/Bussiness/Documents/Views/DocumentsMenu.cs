/*
 * Menu control of four buttons whose Tags each hold a command taken from the view model. A click
 * hides the menu, sends it behind its siblings, and then hands that button's command to the view
 * model's Execute with a null parameter.
 */
using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.Views
{
    public partial class DocumentsMenu : UserControl
    {
        private DocumentsListViewModel _viewModel;

        public DocumentsMenu(DocumentsListViewModel viewModel)
        {
            InitializeComponent();

            _viewModel = viewModel;

            // Must follow InitializeComponent, which creates the buttons whose Tags are set here.
            InitControls();
        }

        private void InitControls()
        {
            buttonDeleteAllDocuments.Tag = _viewModel.DeleteAllDocumentsCommand;
            buttonDeleteSelectedDocument.Tag = _viewModel.DeleteDocumentCommand;
            buttonEditDocument.Tag = _viewModel.EditDocumentCommand;
            buttonPositionsDocument.Tag = _viewModel.PositionsViewCommand;
        }

        private void buttonEditDocument_Click(object sender, EventArgs e)
        {
            HideThisControl();
            _viewModel.Execute(buttonEditDocument.Tag, null);
        }

        private void buttonPositionsDocument_Click(object sender, EventArgs e)
        {
            HideThisControl();
            _viewModel.Execute(buttonPositionsDocument.Tag, null);
        }

        private void buttonDeleteSelectedDocument_Click(object sender, EventArgs e)
        {
            HideThisControl();
            _viewModel.Execute(buttonDeleteSelectedDocument.Tag, null);
        }

        private void buttonDeleteAllDocuments_Click(object sender, EventArgs e)
        {
            HideThisControl();
            _viewModel.Execute(buttonDeleteAllDocuments.Tag, null);
        }

        private void HideThisControl()
        {
            // The click handlers call this before running the command, so the menu is already
            // hidden when the command acts.
            Visible = false;
            SendToBack();
        }
    }
}

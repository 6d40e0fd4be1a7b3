/*
 * Wraps one documents list view model so that executing the command calls that model's delete
 * request method.
 */
using System.Windows.Forms;

using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels.DocumentsList
{
    class DeleteDocumentCommand : ICommand
    {
        private DocumentsListViewModel _viewModel;

        public DeleteDocumentCommand(DocumentsListViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// The parameter is ignored, and each call forwards once.
        /// </summary>
        public void Execute(object parameter)
        {
            _viewModel.InvokeDeleteDocumentRequestEvent();
        }
    }
}

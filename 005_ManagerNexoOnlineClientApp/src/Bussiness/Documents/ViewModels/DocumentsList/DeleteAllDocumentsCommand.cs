/*
 * Forwards execution to the documents list view model's delete-all request event. The command
 * itself deletes nothing and ignores its parameter.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels.DocumentsList
{
    class DeleteAllDocumentsCommand : ICommand
    {
        private DocumentsListViewModel _viewModel;
        public DeleteAllDocumentsCommand(DocumentsListViewModel viewModel)
        {
            _viewModel = viewModel;
        }
        public void Execute(object parameter)
        {
            _viewModel.InvokeDeleteAllDocumentsRequestEvent();
        }
    }
}

/*
 * Command that ignores its parameter and calls InvokeScannDocumentRequestEvent on the
 * DocumentsListViewModel given at construction.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels
{
    class ScannDocumentCommand : ICommand
    {
        private DocumentsListViewModel _documentsListViewModel;

        public ScannDocumentCommand(DocumentsListViewModel documentsListViewModel)
        {
            _documentsListViewModel = documentsListViewModel;
        }

        public void Execute(object parameter)
        {
            _documentsListViewModel.InvokeScannDocumentRequestEvent();
        }
    }
}

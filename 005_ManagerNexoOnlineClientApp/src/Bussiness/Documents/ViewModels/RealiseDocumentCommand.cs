/*
 * Command that asks the documents list view model to raise its realise request.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels
{
    class RealiseDocumentCommand : ICommand
    {
        private DocumentsListViewModel _documentsListViewModel;

        public RealiseDocumentCommand(DocumentsListViewModel documentsListViewModel)
        {
            _documentsListViewModel = documentsListViewModel;
        }

        /// <summary>
        /// The parameter is not used; the view model raises the event itself.
        /// </summary>
        public void Execute(object parameter)
        {
            _documentsListViewModel.InvokeRealiseDocumentRequestEvent();
        }
    }
}

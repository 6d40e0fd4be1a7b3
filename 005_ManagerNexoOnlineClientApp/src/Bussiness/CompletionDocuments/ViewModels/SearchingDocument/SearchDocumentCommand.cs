/*
 * Forwards execution to the searching view model, which raises its search-documents request event.
 * The parameter is ignored.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SearchingDocument
{
    class SearchDocumentCommand : ICommand
    {
        private SearchingDocumentViewModel _viewModel;
        public SearchDocumentCommand(SearchingDocumentViewModel viewModel)
        {
            _viewModel = viewModel;
        }
        /// <summary>
        /// The command only triggers the event. Any search work belongs to whoever handles it.
        /// </summary>
        public void Execute(object parameter)
        {
            _viewModel.InvokeSearchDocumentsRequestEvent();
        }
    }
}

/*
 * Switches its view model's document search to the by-date method when executed.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SearchingDocument
{
    internal class SearchByDateCommand : ICommand
    {
        private SearchingDocumentViewModel _viewModel;

        public SearchByDateCommand(SearchingDocumentViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// The parameter is ignored, so every execution assigns by date, even when it is already
        /// chosen.
        /// </summary>
        public void Execute(object parameter)
        {
            _viewModel.SearchingMethod = SearchingMethods.ByDate;
        }
    }
}

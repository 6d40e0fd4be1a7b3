/*
 * Switches the searching view model into search-by-number mode when executed. The command
 * parameter is ignored.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SearchingDocument
{
    class SearchByNumberCommand : ICommand
    {
        /// <summary>
        /// Set once by the constructor. Execute dereferences it without a check, so a null view
        /// model fails only when the command runs.
        /// </summary>
        private SearchingDocumentViewModel _viewModel;
        public SearchByNumberCommand(SearchingDocumentViewModel viewModel)
        {
            _viewModel = viewModel;
        }
        public void Execute(object parameter)
        {
            _viewModel.SearchingMethod = SearchingMethods.ByNumber;
        }
    }
}

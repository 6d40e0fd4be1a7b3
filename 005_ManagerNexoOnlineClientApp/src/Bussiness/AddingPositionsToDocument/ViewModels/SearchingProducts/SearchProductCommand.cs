using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SearchingProducts
{
    /// <summary>
    /// Forwards a search request to the searching products view model; the parameter is ignored.
    /// </summary>
    class SearchProductCommand : ICommand
    {
        private SearchingProductsViewModel _viewModel;

        public SearchProductCommand(SearchingProductsViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            _viewModel.InvokeSearchProductRequestEvent();
        }
    }
}

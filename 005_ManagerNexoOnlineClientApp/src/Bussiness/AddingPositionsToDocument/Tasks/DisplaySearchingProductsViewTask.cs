/*
 * Shows and manages the product search view used when adding positions to a document. Init builds
 * the view once with a fresh SearchingProductsViewModel and subscribes to its search and return
 * requests; Execute later fetches that same view model, optionally clears the search text, and
 * shows and refreshes the view. A search request is not handled here but forwarded as the
 * SearchProduct task with the text and search method.
 */
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SearchingProducts;
using MVVMMVC;
using System.Reflection;
namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Tasks
{
    class DisplaySearchingProductsViewTask : BaseTaskPart
    {
        // fields
        private readonly string _searchingProductViewName = "ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Views.SearchingProductsView";
        // c-tors
        public DisplaySearchingProductsViewTask()
        {
            // Registers under the DisplaySearchingProductsView id so callers can reach this task.
            TaskId = (int)AddingPositionsToDocumentTasks.DisplaySearchingProductsView;
        }
        // methods
        public override void Execute(object[] parameters)
        {
            // Callers must pass a bool as the first parameter; it decides whether the previous
            // search text is kept.
            bool _clearSearchingText = (bool)parameters[0];
            SearchingProductsViewModel _viewModel = (SearchingProductsViewModel)GetBindingContext(_searchingProductViewName);
            if (_clearSearchingText == true)
            {
                _viewModel.SearchedText = string.Empty;
            }

            // The view is displayed first and then refreshed, so the cleared or kept search text
            // appears at once.
            DisplayView(_searchingProductViewName);
            RefreshView(_searchingProductViewName);
        }
        public override void Init()
        {
            // Init must run before Execute, because Execute reads the view model that this call
            // creates and registers.
            CreateAddingProductQuantityView();
        }
        private void CreateAddingProductQuantityView()
        {
            SearchingProductsViewModel _viewModel = new SearchingProductsViewModel();
            // subscribe events
            _viewModel.SearchProductRequestEvent += new SearchingProductsViewModel.SearchProductRequestHandler(SearchProductRequest);
            _viewModel.ReturnRequestEvent += new BaseViewModel.ReturnRequestHandler(ReturnRequestEvent);

            CreateView(Assembly.GetExecutingAssembly(), _searchingProductViewName, _viewModel);
        }
        private void SearchProductRequest(string searchedText, SearchingProductsMehod searchingProductMethod)
        {
            // Hands the search text and method on to the SearchProduct task through the
            // task-executed event.
            InvokeTaskExecutedEvent((int)AddingPositionsToDocumentTasks.SearchProduct, new object[] { searchedText, searchingProductMethod });
        }
        private void ReturnRequestEvent()
        {
            // Going back from the search view closes the main page.
            CloseMainPage();
        }
    }
}

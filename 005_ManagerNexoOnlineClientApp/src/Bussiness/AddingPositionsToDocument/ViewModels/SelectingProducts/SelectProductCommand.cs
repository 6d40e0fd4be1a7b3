/*
 * Forwards execution to its view model, which raises the selecting-product request event for
 * whoever listens.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SelectingProducts
{
    internal class SelectProductCommand:ICommand
    {
        private SelectingProductsViewModel _viewModel;

        public SelectProductCommand(SelectingProductsViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// The parameter is ignored, and repeated executions raise the event each time.
        /// </summary>
        public void Execute(object parameter)
        {
            _viewModel.InvokeSelectingProductRequestEvent();
        }
    }
}

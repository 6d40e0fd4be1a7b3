/*
 * Forwards execution to its view model, which raises the adding-product-quantity request event for
 * whoever listens.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.AddingProductQuantity
{
    internal class AddQuantityCommand : ICommand
    {
        private AddingProductQuantityViewModel _viewModel;

        public AddQuantityCommand(AddingProductQuantityViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// The parameter is ignored, so each execution raises the event again.
        /// </summary>
        public void Execute(object parameter)
        {
            _viewModel.InvokeAddingProductQuantityRequestEvent();
        }
    }
}

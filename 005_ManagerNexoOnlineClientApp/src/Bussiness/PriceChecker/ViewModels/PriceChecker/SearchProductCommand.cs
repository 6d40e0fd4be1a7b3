/*
 * Relays each Execute call to the price checker view model's InvokeSearchProductRequestEvent and
 * does not use the command parameter.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.ViewModels.PriceChecker
{
    class SearchProductCommand : ICommand
    {
        private PriceCheckerViewModel _viewModel;

        public SearchProductCommand(PriceCheckerViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// Reaches the view model captured at construction.
        /// </summary>
        public void Execute(object parameter)
        {
            _viewModel.InvokeSearchProductRequestEvent();
        }
    }
}

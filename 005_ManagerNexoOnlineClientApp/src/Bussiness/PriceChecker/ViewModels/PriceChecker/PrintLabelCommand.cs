/*
 * Wraps a view model so that executing this command makes that view model raise its print-label
 * request.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.ViewModels.PriceChecker
{
    internal class PrintLabelCommand : ICommand
    {
        private PriceCheckerViewModel _viewModel;

        public PrintLabelCommand(PriceCheckerViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// The parameter is ignored, and every call forwards straight to the view model.
        /// </summary>
        public void Execute(object parameter)
        {
            _viewModel.InvokePrintLabelRequestEvent();
        }
    }
}

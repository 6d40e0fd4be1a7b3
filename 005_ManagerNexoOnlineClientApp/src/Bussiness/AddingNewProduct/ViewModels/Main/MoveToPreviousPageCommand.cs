/*
 * Wraps a view model so that executing this command calls its MoveToPreviousPage, ignoring the
 * parameter.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.ViewModels.Main
{
    internal class MoveToPreviousPageCommand : ICommand
    {
        /// <summary>
        /// Set once by the constructor and used on every Execute call.
        /// </summary>
        private AddingProductMainViewModel _viewModel;
        public MoveToPreviousPageCommand(AddingProductMainViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            _viewModel.MoveToPreviousPage();
        }
    }
}

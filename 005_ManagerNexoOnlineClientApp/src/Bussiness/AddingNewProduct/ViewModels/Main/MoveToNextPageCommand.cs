/*
 * Turns a call to Execute into a move to the next page on the main view model supplied at
 * construction.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.ViewModels.Main
{
    class MoveToNextPageCommand : MVVMMVC.ICommand
    {
        AddingProductMainViewModel _viewModel;
        public MoveToNextPageCommand(AddingProductMainViewModel viewModel)
        {
            _viewModel = viewModel;
        }
        #region Interface support

        public void Execute(object parameter)
        {
            // The parameter is ignored, so every call advances the same view model.
            _viewModel.MoveToNextPage();
        }
        #endregion
    }
}

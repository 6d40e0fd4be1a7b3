/*
 * Wraps the view model's MoveToPreviousPage call in a command object that keeps the view model
 * given at construction.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.ViewModels.Main
{
    class MoveToPreviousPageCommand : MVVMMVC.ICommand
    {
        AddingDocumentMainViewModel _viewModel;

        public MoveToPreviousPageCommand(AddingDocumentMainViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// The parameter is ignored; each call goes straight to the stored view model.
        /// </summary>
        public void Execute(object parameter)
        {
            _viewModel.MoveToPreviousPage();
        }
    }
}

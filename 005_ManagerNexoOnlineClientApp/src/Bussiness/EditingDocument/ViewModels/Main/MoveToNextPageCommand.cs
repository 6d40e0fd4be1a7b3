/*
 * Executing this command moves the editing-document view model it was built with to its next page.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.ViewModels.Main
{
    class MoveToNextPageCommand:ICommand
    {
        EditingDocumentMainViewModel _viewModel;
        public MoveToNextPageCommand(EditingDocumentMainViewModel viewModel)
        {
            _viewModel = viewModel;
        }
        public void Execute(object parameter)
        {
            // The parameter is ignored, so any paging limits are up to the view model.
            _viewModel.MoveToNextPage();
        }
    }
}

/*
 * Command that hands contractor selection to the editing-document view model by having it raise
 * its select-contractor request.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.ViewModels
{
    class SelectingContractorCommand : ICommand
    {
        private EditingDocumentViewModel _viewModel;

        public SelectingContractorCommand(EditingDocumentViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// Ignores the parameter, so every call raises the request.
        /// </summary>
        public void Execute(object parameter)
        {
            _viewModel.InvokeSelectContractorRequestEvent();
        }
    }
}

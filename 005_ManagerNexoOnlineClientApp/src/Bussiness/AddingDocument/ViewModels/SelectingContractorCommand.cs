/*
 * Command that forwards each execution to the held view model's
 * InvokeSelectContractorRequestEvent, ignoring the command parameter.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.ViewModels
{
    class SelectingContractorCommand:ICommand
    {
        /// <summary>
        /// Set only in the constructor, so every Execute call goes to the same view model.
        /// </summary>
        AddingDocumentViewModel _viewModel;
        public SelectingContractorCommand(AddingDocumentViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        #region ICommand Members

        public void Execute(object parameter)
        {
            _viewModel.InvokeSelectContractorRequestEvent();
        }

        #endregion
    }
}

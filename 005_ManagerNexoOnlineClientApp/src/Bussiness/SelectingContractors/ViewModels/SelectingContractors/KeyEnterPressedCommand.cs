/*
 * Handles the Enter key while selecting a contractor: a chosen contractor is confirmed, otherwise
 * typed search text starts a search.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.ViewModels.SelectingContractors
{
    internal class KeyEnterPressedCommand : ICommand
    {
        private SelectingContractorsViewModel _viewModel;

        public KeyEnterPressedCommand(SelectingContractorsViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            // A chosen contractor wins over typed text; Enter does nothing only when Contractor is
            // null and SearchedText equals string.Empty.
            if (_viewModel.Contractor != null)
            {
                _viewModel.InvokeSelectingContractorRequestEvent();
            }
            else if (_viewModel.SearchedText != string.Empty)
            {
                _viewModel.InvokeSearchingContractorRequestEvent();
            }
        }
    }
}

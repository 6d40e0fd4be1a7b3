/*
 * Command that ignores its execution parameter and only calls the contractor-selection view
 * model's request method, leaving the selection itself to that view model.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.ViewModels.SelectingContractors
{
    class SelectContractorCommand : MVVMMVC.ICommand
    {
        
        private SelectingContractorsViewModel _viewModel;

        public SelectContractorCommand(SelectingContractorsViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            _viewModel.InvokeSelectingContractorRequestEvent();
        }
    }
}

/*
 * Executing this command passes the search request to the contractor selection view model supplied
 * at construction.
 */
using System.Windows.Forms;

using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.ViewModels.SelectingContractors
{
    class SearchContractorCommand: ICommand
    {
        private SelectingContractorsViewModel _viewModel;
        
        public SearchContractorCommand(SelectingContractorsViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// The parameter is unused, and repeated executions each forward again.
        /// </summary>
        public void Execute(object parameter)
        {
            _viewModel.InvokeSearchingContractorRequestEvent();
        }
    }
}

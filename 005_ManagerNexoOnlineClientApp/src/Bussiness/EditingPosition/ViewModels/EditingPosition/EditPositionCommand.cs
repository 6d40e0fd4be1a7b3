/*
 * Binds an editing position view model to a command whose execution calls that model's quantity
 * edit request method.
 */
using System.Windows.Forms;

using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.ViewModels.EditingPosition
{
    class EditPositionCommand : ICommand
    {
        private EditingPositionViewModel _viewModel;

        public EditPositionCommand(EditingPositionViewModel viewModel)
        {
            // A null view model is accepted here and only fails when Execute dereferences it.
            _viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            _viewModel.InvokeEditPositionQuantityRequestEvent();
        }
    }
}

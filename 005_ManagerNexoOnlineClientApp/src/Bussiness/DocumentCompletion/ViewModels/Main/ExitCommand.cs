/*
 * Forwards each Execute call to the stored view model's InvokeExitEvent. The command parameter is
 * ignored, and the command keeps no state beyond that view model reference.
 */
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.Main;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.Main
{
    class ExitCommand : ICommand
    {
        private DocumentCompletionMainViewModel _viewModel;

        public ExitCommand(DocumentCompletionMainViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            _viewModel.InvokeExitEvent();
        }
    }
}

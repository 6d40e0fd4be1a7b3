/*
 * Forwards each command execution to the held view model, which raises its realise-document event;
 * the command parameter is ignored.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.Main
{
    internal class RealiseDocumentCommand : ICommand
    {
        private DocumentCompletionMainViewModel _viewModel;

        public RealiseDocumentCommand(DocumentCompletionMainViewModel viewModel)
        {
            // No null check here, so a null view model only fails later, when Execute runs.
            _viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            _viewModel.InvokeRealiseDocumentEvent();
        }
    }
}

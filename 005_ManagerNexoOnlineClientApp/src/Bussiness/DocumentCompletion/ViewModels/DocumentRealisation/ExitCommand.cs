/*
 * Command that, when executed, asks its realisation view model to raise that view model's exit
 * event.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.DocumentRealisation
{
    class ExitCommand : MVVMMVC.ICommand
    {
        private DocumentRealisationViewModel _viewModel;

        public ExitCommand(DocumentRealisationViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// The parameter is ignored; every call does the same thing.
        /// </summary>
        public void Execute(object parameter)
        {
            _viewModel.InvokeExitEvent();
        }
    }
}

using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.DocumentRealisation
{
    /// <summary>
    /// Ignores its parameter and only raises the realise event on the realisation view model.
    /// </summary>
    class RealiseDocumentCommand : ICommand
    {
        private DocumentRealisationViewModel _viewModel;

        public RealiseDocumentCommand(DocumentRealisationViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            _viewModel.InvokeRealiseDocumentEvent();
        }
    }
}

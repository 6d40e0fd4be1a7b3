/*
 * Command that forwards its execution to the document realisation view model, which raises its
 * update event.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.DocumentRealisation
{
    class UpdateDocumentCommand : ICommand
    {
        private DocumentRealisationViewModel _documentRealisationViewModel;

        public UpdateDocumentCommand(DocumentRealisationViewModel documentRealisationViewModel)
        {
            _documentRealisationViewModel = documentRealisationViewModel;
        }

        /// <summary>
        /// The parameter is ignored; all behaviour lives in InvokeUpdateDocumentEvent.
        /// </summary>
        public void Execute(object parameter)
        {
            _documentRealisationViewModel.InvokeUpdateDocumentEvent();
        }
    }
}

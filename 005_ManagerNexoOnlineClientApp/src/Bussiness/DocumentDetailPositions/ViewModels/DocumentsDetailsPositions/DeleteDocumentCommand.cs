/*
 * Adapts a DocumentsDetailsPositionsViewModel to the MVVMMVC command interface; executing it only
 * calls the view model's InvokeDeletePositionRequestEvent, so the command asks for a position
 * deletion rather than deleting anything itself.
 */
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.ViewModels.DocumentsDetailsPositions;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.ViewModels.DocumentsDetailsPositions
    {
    class DeleteDocumentCommand : MVVMMVC.ICommand
    {
        private DocumentsDetailsPositionsViewModel _viewModel;
        public DeleteDocumentCommand(DocumentsDetailsPositionsViewModel viewModel)
        {
            _viewModel = viewModel;
        }
        public void Execute (object parameter)
        { 
            // The parameter is ignored, so every execution issues the same request.
            _viewModel.InvokeDeletePositionRequestEvent();
        }
    }
}

/*
 * Command that, on Execute, asks the documents-details-positions view model to raise its
 * edit-position request, without reading the parameter it receives.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.ViewModels.DocumentsDetailsPositions
{
    internal class EditDocumentCommand : ICommand
    {
        private readonly DocumentsDetailsPositionsViewModel _viewModel;

        public EditDocumentCommand(DocumentsDetailsPositionsViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            _viewModel.InvokeEditPositionRequestEvent();
        }
    }
}

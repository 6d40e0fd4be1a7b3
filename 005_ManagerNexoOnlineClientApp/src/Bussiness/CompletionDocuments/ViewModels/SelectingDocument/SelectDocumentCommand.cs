/*
 * Adapts a SelectingDocumentViewModel to the MVVMMVC command interface, so executing the command
 * triggers the view model's select-document request.
 */
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SelectingDocument;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SelectingDocument
{
    class SelectDocumentCommand : MVVMMVC.ICommand
    {
        private SelectingDocumentViewModel _viewModel;
        public SelectDocumentCommand(SelectingDocumentViewModel viewModel)
        {
            _viewModel = viewModel;
        }
        public void Execute(object parameter)
        {
            // The command parameter is unused, so every execution calls the same view model
            // method.
            _viewModel.InvokeSelectDocumentRequestEvent();
        }
    }
}

/*
 * Passes each Execute call on to the editing view model's InvokeEditingDocumentRequestEvent and
 * ignores the command parameter.
 */
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.ViewModels.Main;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.ViewModels.Main
{
    class EditingDocumentCommand : ICommand
    {
        private EditingDocumentMainViewModel _viewModel;

        /// <summary>
        /// The view model is stored as given, and every later Execute call forwards to this same
        /// instance.
        /// </summary>
        public EditingDocumentCommand(EditingDocumentMainViewModel addingDocumentMainViewModel)
        {
            _viewModel = addingDocumentMainViewModel;
        }

        public void Execute(object parameter)
        {
            _viewModel.InvokeEditingDocumentRequestEvent();
        }
    }
}

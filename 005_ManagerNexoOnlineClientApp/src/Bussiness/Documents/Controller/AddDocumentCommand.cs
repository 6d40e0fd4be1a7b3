/*
 * Relays an ICommand execution to the documents view model, which raises its add-document request
 * event.
 */
using System;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.Controller
{
    class AddDocumentCommand : ICommand
    {
        private DocumentsMainViewModel _viewModel;

        public AddDocumentCommand(DocumentsMainViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        #region ICommand Members

        /// <summary>
        /// The parameter is ignored, so every execution makes the same view model call.
        /// </summary>
        public void Execute(Object parameter)
        {
            _viewModel.InvokeAddDocumentRequestEvent();
        }

        #endregion
    }
}

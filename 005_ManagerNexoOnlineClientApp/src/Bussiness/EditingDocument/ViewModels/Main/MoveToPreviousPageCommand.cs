/*
 * Relays an ICommand execution to the editing-document main view model, asking it to move to the
 * previous page.
 */
using System;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.ViewModels.Main
{
    class MoveToPreviousPageCommand : ICommand
    {
        private EditingDocumentMainViewModel _viewModel;

        public MoveToPreviousPageCommand(EditingDocumentMainViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// The parameter is unused, and the view model alone decides how to move back.
        /// </summary>
        public void Execute(Object parameter)
        {
            _viewModel.MoveToPreviousPage();
        }
    }
}

/*
 * Relays an ICommand execution to the documents list view model, which raises its positions-view
 * request event.
 */
using System;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels.DocumentsList
{
    class PositionsViewCommand : ICommand
    {
        private DocumentsListViewModel _viewModel;

        public PositionsViewCommand(DocumentsListViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// Ignores the parameter and calls the view model on each execution.
        /// </summary>
        public void Execute(Object parameter)
        {
            _viewModel.InvokePositionsDocumentViewRequestEvent();
        }
    }
}

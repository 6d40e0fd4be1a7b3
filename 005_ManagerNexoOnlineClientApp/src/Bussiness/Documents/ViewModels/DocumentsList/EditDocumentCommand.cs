/*
 * Turns an edit-document command into a call on the documents list view model, which it receives
 * at construction and calls on each execution.
 */
using System.Data.SqlServerCe;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels.DocumentsList
{
    class EditDocumentCommand : ICommand
    {
        /// <summary>
        /// Set only in the constructor; Execute dereferences it without a check, so it must not be
        /// null.
        /// </summary>
        private DocumentsListViewModel _viewModel;

        public EditDocumentCommand(DocumentsListViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        #region ICommand Members

        /// <summary>
        /// Обработка команды "редактировать документ" 
        /// </summary>
        /// <param name="parameter"></param>
        public void Execute(object parameter)
        {
            // The parameter is ignored, so every execution makes the same call.
            _viewModel.InvokeEditDocumentRequestEvent();
        }
        #endregion
    }
}

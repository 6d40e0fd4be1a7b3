/*
 * Opens the document-editing window as a modal dialog for the Document passed in parameters[0]. It
 * wires the window to an EditingDocumentController backed by an EditingDocumentService for that
 * document. After the window closes, it moves the flow back to the documents list.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Views;
using ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Controller;
using ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Tasks;
using ManagerNexoOnline.ClientApp.Data.Services.EditingDocument;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.Tasks
{
    class EditDocumentTask : BaseTaskPart
    {
        #region CONSTRUCTORS

        public EditDocumentTask()
        {
            TaskId = (int)DocumentsTasks.EditDocument;
        }
        #endregion
        #region METHODS

        public override void Execute(object[] parameters)
        {
            var document = (Document)parameters[0];
            using (var editingDocumentPage = new EditingDocumentMainPage())
            {
                // The controller is built before ShowDialog so it can set up the page before the
                // modal loop starts. The page is disposed when the using block ends.
                var controller = new EditingDocumentController(editingDocumentPage, new EditingDocumentService(document));

                editingDocumentPage.ShowDialog();
            }
            // Runs only after the dialog has closed, so the list is shown again after editing.
            InvokeTaskExecutedEvent((int)DocumentsTasks.DisplayDocumentsList, true);
        }

        public override void Init()
        {

        }
        #endregion

    }
}

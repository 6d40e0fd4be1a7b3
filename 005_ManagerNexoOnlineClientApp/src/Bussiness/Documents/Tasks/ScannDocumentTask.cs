/*
 * Opens the adding-positions window as a modal dialog for the Document in parameters[0]. An
 * AddingPositionsToDocumentController and service bound to that document drive the window. Unlike
 * EditDocumentTask, no follow-up task is requested once the dialog closes.
 */
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Views;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Controller;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.Services.AddingPositionsToDocument;

using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.Tasks
{
    class ScannDocumentTask : BaseTaskPart
    {
        #region CONSTRUCTORS

        public ScannDocumentTask()
        {
            TaskId = (int)DocumentsTasks.ScannDocument;
        }
        #endregion

        #region METHODS
        public override void Execute(object[] parameters)
        {
            var document = (Document)parameters[0];
            using (var scannDocumentPage = new AddingPositionsToDocumentMainPage())
            {
                // The service is created around this document, which is the one AddPositionTask
                // later reads through GetDocument.
                var controller = new AddingPositionsToDocumentController(scannDocumentPage,
                    new AddingPositionsToDocumentService(document));

                scannDocumentPage.ShowDialog();
            }
        }

        public override void Init()
        {

        }
        #endregion
    }
}

/*
 * Task 3 opens the document adding page as a modal dialog, with a controller wired to that page
 * and to a new AddingDocumentService. When the dialog closes the page is disposed, and then the
 * task asks for the documents list task with the argument true.
 */
#region Using directives

using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Views;
using ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Controller;
using ManagerNexoOnline.ClientApp.Data.Services.AddingDocument;
using ManagerNexoOnline.ClientApp.UI;

#endregion

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.Tasks
{
    class AddDocumentTask : BaseTaskPart
    {
        public AddDocumentTask()
            : base()
        {

            //Id_Task
            base.TaskId = 3;

        }


        #region BaseTaskPart Members

        public override void Execute(object[] parameters)
        {
            using (AddingDocumentMainPage mainPage = new AddingDocumentMainPage())
            {
                AddingDocumentController controller = new AddingDocumentController(mainPage, new AddingDocumentService());
                mainPage.ShowDialog();
            }
            
            // Runs after ShowDialog returns and the page is disposed, whatever result the dialog
            // ended with.
            base.InvokeTaskExecutedEvent((int)DocumentsTasks.DisplayDocumentsList, new object[]{true});
        }


        public override void Init()
        {
        }

        #endregion
    }
}

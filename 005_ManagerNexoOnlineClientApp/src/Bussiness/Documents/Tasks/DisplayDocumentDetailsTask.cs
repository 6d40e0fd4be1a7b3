/*
 * Task 1 shows the details of the document selected in the documents list. Init creates the
 * details view with a new DocumentDetailsViewModel, so it has to run before Execute, which fetches
 * the binding contexts of both views by their full type names. With a selection, the details view
 * model is filled from that document; without one, a message is shown and the details are cleared.
 * In both cases the details view is displayed afterwards.
 */
#region Using directives

using System;
using MVVMMVC;
using System.Reflection;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels.DocumentsDetails;

#endregion

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.Tasks
{
    class DisplayDocumentDetailsTask : BaseTaskPart
    {
        /// <summary>
        /// Full type names used as view keys for CreateView, GetBindingContext and DisplayView.
        /// </summary>
        private readonly String _documentDetailsViewName = "ManagerNexoOnline.ClientApp.Bussiness.Documents.Views.DocumentDetailView";
        private readonly String _documentsListViewName = "ManagerNexoOnline.ClientApp.Bussiness.Documents.Views.DocumentsListView";

        #region Constructors

        public DisplayDocumentDetailsTask()
            : base()
        {

            //Id_Task
            base.TaskId = 1;

        }

        #endregion



        #region BaseTaskPart Members

        public override void Execute(object[] parameters)
        {
           // Casts directly, so the list view's binding context must be a DocumentsListViewModel.
           DocumentsListViewModel listViewModel = (DocumentsListViewModel)GetBindingContext(_documentsListViewName);
        
            if (listViewModel.Document != null)
            {
               Document document = (Document)listViewModel.Document;

               DocumentDetailsViewModel viewModel = (DocumentDetailsViewModel)GetBindingContext(_documentDetailsViewName);
               viewModel.UpdateData(document);
            }
            else
            {
                // Tells the user that no document was selected, then empties the details so a
                // previous document is not left on screen.
                base.DisplayInfo("Nie wybrano dokumentu", true);

                DocumentDetailsViewModel viewModel = (DocumentDetailsViewModel)GetBindingContext(_documentDetailsViewName);
                viewModel.ClearData();
            }
            
            base.DisplayView(_documentDetailsViewName);

        }


        public override void Init()
        {
            this.CreateDocumentDetailView();
        }

        #endregion


        #region Private Methods

        private void CreateDocumentDetailView()
        {
            DocumentDetailsViewModel viewModel = new DocumentDetailsViewModel();
            base.CreateView(Assembly.GetExecutingAssembly(), _documentDetailsViewName, viewModel);
        }

        #endregion
    }
}

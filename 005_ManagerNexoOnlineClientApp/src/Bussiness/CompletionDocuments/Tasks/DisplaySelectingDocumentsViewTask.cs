/*
 * Shows the list of found documents and starts completing the one the user picks. Execute takes a
 * List<Document> as its first parameter, pushes it into the view model created in Init, then shows
 * and refreshes the view. A pick either resumes the unfinished completion already in the local
 * database, or, when none exists or the user declines, clears old completions and saves a fresh
 * copy of the picked document with its positions. The completion page then opens as a modal
 * dialog.
 */
using System.Collections.Generic;
using MVVMMVC;
using System.Reflection;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SelectingDocument;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.Services.CompletionDocuments;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Views;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Controller;
using ManagerNexoOnline.ClientApp.Services;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Tasks
{
    class DisplaySelectingDocumentsViewTask : BaseTaskPart
    {
        private ICompletionDocumentsService _completionDocumentsService;

        /// <summary>
        /// Despite the field name, this holds the selecting view's name; it must match across
        /// CreateView, GetBindingContext, DisplayView and RefreshView.
        /// </summary>
        private readonly string _searchingDocumentsViewName = "ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Views.SelectingDocumentsView";

        public DisplaySelectingDocumentsViewTask(ICompletionDocumentsService completionDocumentsService)
        {
            TaskId = 1;
            _completionDocumentsService = completionDocumentsService;
        }

        public override void Execute(object[] parameters)
        {
            // A hard cast: the first parameter must be a List<Document>, otherwise an
            // InvalidCastException is thrown.
            List<Document> documents = (List<Document>)parameters[0];
            SelectingDocumentViewModel viewModel = (SelectingDocumentViewModel)GetBindingContext(_searchingDocumentsViewName);
            viewModel.UpdateData(documents);

            DisplayView(_searchingDocumentsViewName);
            RefreshView(_searchingDocumentsViewName);
        }

        public override void Init()
        {
            CreateView();
        }

        private void CreateView()
        {
            SelectingDocumentViewModel viewModel = new SelectingDocumentViewModel();
            viewModel.SelectDocumentRequestEvent += SelectDocumentRequestEvent;
            viewModel.ReturnRequestEvent += ReturnRequestEvent;
            
            CreateView(Assembly.GetExecutingAssembly(), _searchingDocumentsViewName, viewModel);
        }

        private void ReturnRequestEvent()
        {
            // 0 matches the TaskId that DisplaySearchingDocumentsViewTask sets.
            InvokeTaskExecutedEvent(0);
        }

        private void SelectDocumentRequestEvent(Document document)
        {
            if (document != null)
            {
                PrepareDataForCompletion(document);
            }
            else
            {
                DisplayInfo("Nie wybrano dokumentu", true);
            }
        }

        private void DisplayDocumentCompletionView(Document completedDocument)
        {
            // ShowDialog blocks until the completion page closes; the using block then disposes
            // the page, and the controller wired to it is not touched again here.
            using (DocumentCompletionMainPage mainPage = new DocumentCompletionMainPage())
            {
                DocumentCompletionController controller = new DocumentCompletionController(mainPage, new DocumentCompletionService(completedDocument));
                
                mainPage.ShowDialog();
            }
        }

        private void PrepareDataForCompletion(Document document)
        {
            // One ServiceInfo is shared by every service call in this method and is checked only
            // after the chosen branch finishes, so later calls in a branch still run after an
            // earlier one fails. The completion page opens only when info.IsError is false at the
            // end.
            ServiceInfo info = new ServiceInfo();
            Document completedDocument;

            if (_completionDocumentsService.CheckIfAnyCompletionDocumentExist(ref info))
            {
                // Only an explicit Yes resumes the last saved completion; any other answer
                // discards it and starts from the picked document.
                if (DisplayQuery("W lokalnej bazie danych istnieje rozpoczęta kompletacja. Czy chcesz kontynuować pracę z otwartym dokumentem?") == System.Windows.Forms.DialogResult.Yes)
                {
                    completedDocument = _completionDocumentsService.GetLastCompletionDocument(ref info);
                }
                else
                {
                    completedDocument = DeleteOldCompletionAndGetNew(document, ref info);
                }
            }
            else
            {
                completedDocument = DeleteOldCompletionAndGetNew(document, ref info);
            }

            if (info.IsError)
            {
                DisplayInfo(info.Error, true);
                return;
            }

            DisplayDocumentCompletionView(completedDocument);
        }

        private Document DeleteOldCompletionAndGetNew(Document document, ref ServiceInfo info)
        {
            // Deleting first means the document saved below is not left alongside earlier
            // completions.
            _completionDocumentsService.DeleteAllCompletionsDocuments(ref info);
            Document completedDocument = _completionDocumentsService.GetDocumentWithPositions(document, ref info);
            _completionDocumentsService.SaveDocument(completedDocument, ref info);

            return completedDocument;
        }
    }
}

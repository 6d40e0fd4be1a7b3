/*
 * Controller for the documents screen that builds the task list and the main view model, runs task
 * 0 at construction, and turns the main view model's requests into ExecuteTask calls or into
 * closing the main page.
 */
using System.Collections.Generic;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.Tasks;
using ManagerNexoOnline.ClientApp.Data.Services.Documents;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents
{
    public class DocumentsController : BaseController
    {
        private IDocumentsService _documentsService;

        public DocumentsController(IMainPage mainPage, IDocumentsService documentsService)
            : base(mainPage)
        {
            // Set before Init() and the first ExecuteTask run; GetTasks passes it to
            // DisplayDocumentsListTask and PrintingDocumentTask.
            _documentsService = documentsService;

            Init();
            ExecuteTask(0, true);
        }

        protected override IEnumerable<ITaskPart> GetTasks()
        {
            return new List<ITaskPart>()
            {
                new DisplayDocumentsListTask(_documentsService),
                new DisplayDocumentDetailsTask(),
                new ScannDocumentTask(),
                new AddDocumentTask(),
                new EditDocumentTask(),
                new PrintingDocumentTask(_documentsService)
            };
        }

        protected override MainViewModel GetMainViewModel(IMainPage mainPage)
        {
            // Each subscribed request maps to one handler below: details to 1, list to 0, add to
            // 3, and return to closing the page.
            DocumentsMainViewModel viewModel = new DocumentsMainViewModel(mainPage);
            viewModel.DisplayDocumentDetailsRequestEvent += DisplayDocumentDetailsRequestEvent;
            viewModel.DisplayDocumentsListRequestEvent += DisplayDocumentsListRequestEvent;
            viewModel.ReturnRequestEvent += ReturnRequestEvent;
            viewModel.AddDocumentRequestEvent += AddDocumentRequestEvent;

            return viewModel;
        }

        private void ReturnRequestEvent()
        {
            _mainViewModel.CloseMainPage();
        }

        private void AddDocumentRequestEvent()
        {
            ExecuteTask(3);
        }

        private void DisplayDocumentDetailsRequestEvent()
        {
            ExecuteTask(1);
        }

        private void DisplayDocumentsListRequestEvent()
        {
            // Unlike the constructor, which passes true, the list is re-run here with false.
            ExecuteTask(0, false);
        }
    }
}

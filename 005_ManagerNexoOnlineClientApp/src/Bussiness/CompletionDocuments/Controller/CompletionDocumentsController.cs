using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Tasks;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.Main;
using ManagerNexoOnline.ClientApp.Data.Services.CompletionDocuments;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Controller
{
    /// <summary>
    /// Finding a document to complete: the search form, the search and the list of documents
    /// found. The page opens on the search form.
    /// </summary>
    public class CompletionDocumentsController : BaseController
    {
        private ICompletionDocumentsService _completionDocumentsService;

        public CompletionDocumentsController(IMainPage mainPage, ICompletionDocumentsService completionDocumentsService)
            : base(mainPage)
        {
            _completionDocumentsService = completionDocumentsService;

            Init();
            ExecuteTask((int)CompletionDocumentsTasks.DisplaySearchingDocumentsView);
        }

        protected override MainViewModel GetMainViewModel(IMainPage mainPage)
        {
            return new CompletionDocumentsMainViewModel(mainPage);
        }

        protected override IEnumerable<ITaskPart> GetTasks()
        {
            return new List<ITaskPart>()
            {
                new DisplaySearchingDocumentsViewTask(_completionDocumentsService),
                new DisplaySelectingDocumentsViewTask(_completionDocumentsService),
                new SearchDocumentsTask(_completionDocumentsService)
            };
        }
    }
}

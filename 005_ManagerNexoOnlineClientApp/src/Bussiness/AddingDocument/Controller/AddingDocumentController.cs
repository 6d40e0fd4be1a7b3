/*
 * Controller for adding a document. It supplies the main view model and the three task parts, then
 * runs the display task right away, so the form appears as soon as the controller is constructed.
 * The view model raises requests that come back here: an add request runs the AddDocument task,
 * and a return request closes the main page.
 */
using System.Collections.Generic;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.ViewModels.Main;
using ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Tasks;
using ManagerNexoOnline.ClientApp.Data.Services.AddingDocument;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Controller
{
    public class AddingDocumentController : BaseController
    {
        private IAddingDocumentService _addingDocumentService;


        public AddingDocumentController(IMainPage mainPage, IAddingDocumentService addingDocumentService)
            : base(mainPage)
        {
            // GetTasks hands this service to the task constructors, so the field is set before
            // base.Init() runs.
            _addingDocumentService = addingDocumentService;

            base.Init();

            // The null parameters are harmless, because the display task ignores them and only
            // shows the view it built during its Init.
            base.ExecuteTask((int)AddingDocumentTasks.DisplayAddingDocumentView, null);
		}

        protected override MainViewModel GetMainViewModel(IMainPage mainPage)
        {
            var addingDocumentViewModel = new ViewModels.Main.AddingDocumentMainViewModel(mainPage);

            addingDocumentViewModel.AddingDocumentRequestEvent += new AddingDocumentMainViewModel.AddingDocumentRequestHandler(AddingDocumentRequestEvent);
            addingDocumentViewModel.ReturnRequestEvent += new BaseViewModel.ReturnRequestHandler(ReturnRequestEvent);

            return addingDocumentViewModel;
        }
        private void AddingDocumentRequestEvent()
        {
            base.ExecuteTask((int)AddingDocumentTasks.AddDocument);
        }
        private void ReturnRequestEvent()
        {
            _mainViewModel.CloseMainPage();
        }
        protected override IEnumerable<ITaskPart> GetTasks()
        {
            var tasks = new List<ITaskPart>()
                {
                    new DisplayAddingDocumentViewTask(_addingDocumentService),
                    new AddDocumentTask(_addingDocumentService)
                    ,new SearchContractorTask()
                };

            return tasks;
        }
    }
}

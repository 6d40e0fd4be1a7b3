/*
 * Controller for the document editing screen. It starts by showing the editing view for the
 * document held by the editing service. It wires the main view model's requests to tasks: an edit
 * request runs the EditDocument task with no parameters, and a return request closes the main
 * page. GetTasks registers three tasks, two of which receive the same editing service.
 */
using System.Collections.Generic;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.ViewModels.Main;
using ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Tasks;
using ManagerNexoOnline.ClientApp.Data.Services.EditingDocument;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Controller
{
    public class EditingDocumentController : BaseController
    {
        IEditingDocumentService _editingDocumentService;
        public EditingDocumentController(IMainPage mainPage, IEditingDocumentService editingDocumentService) : base(mainPage)
        {
            // This field is set before Init and before the first ExecuteTask, because GetTasks
            // passes it to the tasks it builds.
            _editingDocumentService = editingDocumentService;
            Init();
            ExecuteTask((int)EditingDocumentTasks.DisplayEditingDocumentView, editingDocumentService.GetDocument());
        }

        protected override MainViewModel GetMainViewModel(IMainPage mainPage)
        {
            EditingDocumentMainViewModel editingDocumentMainViewModel = new EditingDocumentMainViewModel(mainPage);
            editingDocumentMainViewModel.EditingDocumentRequestEvent += new EditingDocumentMainViewModel.EditingDocumentRequestHandler(EditingDocumentRequestEvent);
            editingDocumentMainViewModel.ReturnRequestEvent += new BaseViewModel.ReturnRequestHandler(ReturnRequestEvent);
            return editingDocumentMainViewModel;
        }

        private void EditingDocumentRequestEvent()
        {
            base.ExecuteTask((int)EditingDocumentTasks.EditDocument, null);
        }

        void ReturnRequestEvent()
        {
            _mainViewModel.CloseMainPage();
        }

        protected override IEnumerable<ITaskPart> GetTasks()
        {
            return new List<ITaskPart>()
        {
            new DisplayEditDocumentViewTask(_editingDocumentService),
            new EditDocumentTask(_editingDocumentService),
            new SearchContractorTask()
        };
        }
    }
}

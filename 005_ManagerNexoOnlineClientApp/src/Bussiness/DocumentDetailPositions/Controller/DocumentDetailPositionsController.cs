/*
 * Builds the screen that shows a document's positions. The constructor stores the positions
 * service, then calls the base Init and runs the display task. GetMainViewModel creates the main
 * view model and subscribes to its return request, so that request closes the main page. GetTasks
 * lists the two task parts, and the display task receives the stored service.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.Tasks;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.ViewModels.Main;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Data.Services.DocumentDetailsPositions;


namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.Controller
{
    public class DocumentDetailPositionsController : BaseController
    {
        private IDocumentDetailsPositionsService _documentDetailsPositionsService; 

        public DocumentDetailPositionsController(IMainPage mainPage, IDocumentDetailsPositionsService documentDetailsPositionsService)
            : base(mainPage)
        {
            // Stored before Init and the first ExecuteTask, because GetTasks passes this service
            // to the display task.
            _documentDetailsPositionsService = documentDetailsPositionsService;
            base.Init();
            // Opens the positions view straight away, so the screen shows data as soon as the
            // controller is built.
            base.ExecuteTask((int)DocumentDetailsPositionsTasks.DisplayDocumentDetailsView);
        }

        protected override MainViewModel GetMainViewModel(IMainPage mainPage)
        {
            DocumentDetailsPositionsMainViewModel mainViewModel = new DocumentDetailsPositionsMainViewModel(mainPage);
            mainViewModel.ReturnRequestEvent += new BaseViewModel.ReturnRequestHandler(ReturnRequestEvent);
            return mainViewModel;           
        }

        /// <summary>
        /// Runs when the main view model raises its return request, and closes the main page
        /// through the view model the base class holds.
        /// </summary>
        void ReturnRequestEvent()
        {
            _mainViewModel.CloseMainPage();
        }

        protected override IEnumerable<ITaskPart> GetTasks()
        {
            return new List<ITaskPart>()
            { 
                new DisplayingDocumentDetailsViewTask(_documentDetailsPositionsService),
                new EditPositionTask()
            };
        }
    }
}

/*
 * Drives the document-completion window: it fills the main view model's title and realise flag
 * from the completion service, then registers the tasks it can run and starts on the
 * position-selection view. Every task gets the same IDocumentCompletionService instance, except
 * ValidateQuantityTask, which takes none, so state changed by one task is seen by the others. User
 * actions on the main view model are turned into task runs by id: Exit runs
 * FinishingCompletionProcess and Realise runs DocumentRealisation.
 */
using System.Collections.Generic;
using System.Linq;

using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.Main;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Tasks;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.SelectingPosition;
using ManagerNexoOnline.ClientApp.Services;

using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Controller
{
    public class DocumentCompletionController : BaseController
    {
        #region MEMBERS

        /// <summary>
        /// Shared by every service-backed task created in GetTasks. It must be set before Init so
        /// those tasks receive it.
        /// </summary>
        private IDocumentCompletionService _documentCompletionService;

        #endregion

        #region CONSTRUCTORS

        public DocumentCompletionController(IMainPage mainPage, IDocumentCompletionService documentCompletionService)
            : base(mainPage)
        {
            _documentCompletionService = documentCompletionService;
            // The view model is filled from the service before any task runs, so the title and the
            // realise flag already hold service data when the first view shows.
            UpdateMainViewModelData();
            // Init comes before ExecuteTask, so the task list from GetTasks is in place when the
            // first task id is requested.
            Init();
            ExecuteTask((int)DocumentCompletionTasks.DisplaySelectingPositionsView);
        }

        #endregion

        #region METHODS

        /// <summary>
        /// The casts assume _mainViewModel holds the DocumentCompletionMainViewModel built in
        /// GetMainViewModel. Any other view-model type would make them throw.
        /// </summary>
        private void UpdateMainViewModelData()
        {
            ((DocumentCompletionMainViewModel)_mainViewModel).Title=_documentCompletionService.DocumentName;
            ((DocumentCompletionMainViewModel)_mainViewModel).DocumentCanBeRealise = _documentCompletionService.DocumentCanBeRealised;
        }

        /// <summary>
        /// Subscribes both request events here, so the exit and realise buttons go through this
        /// controller's task dispatch.
        /// </summary>
        protected override MainViewModel GetMainViewModel(IMainPage mainPage)
        {
            var mainViewModel = new DocumentCompletionMainViewModel(mainPage);
            mainViewModel.RealiseDocumentRequestEvent += RealiseDocumentRequestEvent;
            mainViewModel.ExitRequestEvent += ExitRequestEvent;
            return mainViewModel;
        }

        private void ExitRequestEvent()
        {
            base.ExecuteTask((int)DocumentCompletionTasks.FinishingCompletionProcess);
        }

        private void RealiseDocumentRequestEvent()
        {
            base.ExecuteTask((int)DocumentCompletionTasks.DocumentRealisation);
        }

        /// <summary>
        /// Holds eight tasks. The first one is not fixed: SelectingTaskAddingQuantity chooses which
        /// quantity-adding part to use from the same service, and the rest are always the same
        /// seven.
        /// </summary>
        protected override IEnumerable<ITaskPart> GetTasks()
        {
            var tasks = new List<ITaskPart>();
            var completionPart = GetCompletionPartAddingQuantity();
            tasks.Add(completionPart);
            AddCheckingIfCompletionIsFinishedTask(ref tasks);
            AddDocumentRealisationViewTask(ref tasks);
            AddSelectingPositionViewTask(ref tasks);
            AddFinishingCompletionProcess(ref tasks);
            AddUpdatingPositionTask(ref tasks);
            AddValidateQuantityTask(ref tasks);
            AddDocumentRealisationTask(ref tasks);
            return tasks;
        }
        #region TASKS ADDING

        private void AddCheckingIfCompletionIsFinishedTask(ref List<ITaskPart> tasks)
        {
            var checkingIfCompletionIsFininshedTask = new CheckingIfCompletionIsFinishedTask(_documentCompletionService);
            tasks.Add(checkingIfCompletionIsFininshedTask);
        }

        private void AddDocumentRealisationViewTask(ref List<ITaskPart> tasks)
        {
            var displayRealisationViewTask = new DisplayDocumentRealisationViewTask(_documentCompletionService);
            tasks.Add(displayRealisationViewTask);
        }

        private void AddSelectingPositionViewTask(ref List<ITaskPart> tasks)
        {
            var displaySelectingPositionViewTask = new DisplaySelectingPositionViewTask(_documentCompletionService);
            tasks.Add(displaySelectingPositionViewTask);
        }

        private void AddFinishingCompletionProcess(ref List<ITaskPart> tasks)
        {
            var finishingCompletionProcessTask = new FinishingCompletionProcess(_documentCompletionService);
            tasks.Add(finishingCompletionProcessTask);
        }

        private void AddUpdatingPositionTask(ref List<ITaskPart> tasks)
        {
            var updatingPositionTask = new UpdatingPositionTask(_documentCompletionService);
            tasks.Add(updatingPositionTask);
        }

        private void AddValidateQuantityTask(ref List<ITaskPart> tasks)
        {
            var completionValidateQuantityTask = new ValidateQuantityTask();
            tasks.Add(completionValidateQuantityTask);
        }
        private void AddDocumentRealisationTask(ref List<ITaskPart> tasks)
        {
            var documentRealisationTask = new DocumentRealisationTask(_documentCompletionService);
            tasks.Add(documentRealisationTask);
        }
        #endregion

        /// <summary>
        /// Returns whatever ITaskPart SelectingTaskAddingQuantity.Select picks. The choice is made
        /// once, when the task list is built.
        /// </summary>
        private ITaskPart GetCompletionPartAddingQuantity()
        {
            var selectingTask = new SelectingTaskAddingQuantity(_documentCompletionService);
            return selectingTask.Select();
        }
        #endregion

    }
}

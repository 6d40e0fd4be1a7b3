/*
 * Runs the contractor-selection window and keeps the contractor the user picks. On construction it
 * registers three tasks (show the view, search, select) and shows the selection view. When the
 * select task raises ContractorSelectedRequestEvent, the controller stores the contractor and
 * closes the main page. That close ends the caller's ShowDialog, after which the caller reads
 * SelectedContractor.
 */
using System.Collections.Generic;

using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.Services.SelectingContractors;
using ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.Tasks;
using ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.ViewModels.Main;

using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.Controller
{
    public class SelectingContractorsController : BaseController
    {
        #region MEMBERS

        private ISelectingContractorsService _selectingContractorsService;
        /// <summary>
        /// Stays null until a contractor is selected, and callers such as SearchContractorTask
        /// treat null as no choice.
        /// </summary>
        private Contractor _selectedContractor;

        #endregion
        #region PROPERTIES

        public Contractor SelectedContractor
        {
            get { return _selectedContractor; }
            set { _selectedContractor = value; }
        }

        #endregion
        #region CONSTRUCTORS

        public SelectingContractorsController(IMainPage mainPage,ISelectingContractorsService selectingContractorsService)
            : base(mainPage)
        {
            _selectingContractorsService = selectingContractorsService;

            // Init must run before ExecuteTask so the tasks from GetTasks are registered. The
            // display task gets a null parameter.
            Init();
            ExecuteTask((int)SelectingContractorsTasks.DisplaySelectingContractorsView, null);
        }

        #endregion
        #region METHODS

        protected override MainViewModel GetMainViewModel(IMainPage mainPage)
        {
            var mainViewModel = new SelectingContractorsMainViewModel(mainPage);
            return mainViewModel;
        }

        protected override IEnumerable<ITaskPart> GetTasks()
        {
            var tasks = new List<ITaskPart>();
            this.AddDisplaySelectingContractorsViewTask(ref tasks);
            this.AddSearchContractorsTask(ref tasks);
            this.AddSelectContractorTask(ref tasks);
            return tasks;
        }

        private void AddDisplaySelectingContractorsViewTask(ref List<ITaskPart> tasks)
        {
            var displaySelectingContractorsViewTask = new DisplaySelectingContractorsViewTask();
            tasks.Add(displaySelectingContractorsViewTask);
        }

        private void AddSearchContractorsTask(ref List<ITaskPart> tasks)
        {
            var searchContractorsTask = new SearchContractorsTask(_selectingContractorsService);
            tasks.Add(searchContractorsTask);
        }

        private void  AddSelectContractorTask(ref List<ITaskPart> tasks)
        {
            var selectContractorTask = new SelectContractorTask();
            // This subscription is the only place the chosen contractor reaches the controller, so
            // the select task must be added through this method.
            selectContractorTask.ContractorSelectedRequestEvent +=new SelectContractorTask.ContractorSelectedRequestHandler(ContractorSelectedRequestEvent);
            tasks.Add(selectContractorTask);
        }

        void ContractorSelectedRequestEvent(Contractor contractor)
        {
            this.SelectedContractor = contractor;
            // Closes the page only after storing the contractor, so the value is ready when the
            // modal dialog returns.
            _mainViewModel.CloseMainPage();
        }

        #endregion
    }
}

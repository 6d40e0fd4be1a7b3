/*
 * Sets up the position-editing screen: the constructor keeps the service, calls the inherited Init
 * and then runs task 0. GetMainViewModel builds the main view model and links its return request
 * to closing the main page. GetTasks supplies the three task parts, and two of them share one
 * service instance.
 */
using System.Collections.Generic;

using MVVMMVC;

using ManagerNexoOnline.ClientApp.Data.Services.EditingPosition;
using ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.Tasks;
using ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.ViewModels.Main;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.Controller
{
    public class EditingPositionController : BaseController
    {
        IEditingPositionService _editingPositionService;

        #region Initialization

        public EditingPositionController(IMainPage mainPage, IEditingPositionService editingPositionService)
            : base(mainPage)
        {
            // Assigned before Init because GetTasks passes this field to the task parts; if
            // GetTasks ran before this line, those tasks would receive null.
            _editingPositionService = editingPositionService;

            Init();

            ExecuteTask(0);
        }

        protected override MainViewModel GetMainViewModel(IMainPage mainPage)
        {
            var mainVM = new EditingPositionMainViewModel(mainPage);
            // A return request from the view model closes the whole main page; it does not step
            // back to an earlier view.
            mainVM.ReturnRequestEvent += new BaseViewModel.ReturnRequestHandler(ReturnRequestEvent);
            return mainVM;
        }

        private void ReturnRequestEvent()
        {
            _mainViewModel.CloseMainPage();
        }

        protected override IEnumerable<ITaskPart> GetTasks()
        {
            return new List<ITaskPart>
            {
                new DisplayEditingPositionViewTask(_editingPositionService),
                new EditPositionQuantityTask(_editingPositionService), 
                new ValidateQuantityTask()
            };
        }

        #endregion
    }
}

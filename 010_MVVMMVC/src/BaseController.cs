/*
 * Connects task parts to a main view model. Each task part raises request events, and the
 * controller answers them by forwarding to the MainViewModel it built from the page. A derived
 * class must call Init after construction, so that GetTasks is enumerated and every part is
 * subscribed, initialised and registered by TaskId. A part hands control to another part by
 * raising TaskExecuted with the next id, and ExecuteTask resolves that id through the TaskManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

namespace MVVMMVC
{
    public abstract class BaseController : IController
    {
        private TaskManager _taskManager;
        protected MainViewModel _mainViewModel;

        /// <summary>
        /// GetMainViewModel runs from the base constructor, so a derived override executes before
        /// the derived constructor body and cannot rely on fields set there.
        /// </summary>
        public BaseController(IMainPage mainPage)
        {
            _taskManager = new TaskManager();
            CreateMainViewModel(mainPage);
        }

        /// <summary>
        /// The constructor does not call this; a derived class calls it once its GetTasks can
        /// supply parts.
        /// </summary>
        protected void Init()
        {
            CreateTasks();
        }
        
        abstract protected MainViewModel GetMainViewModel(IMainPage mainPage);
        abstract protected IEnumerable<ITaskPart> GetTasks();

        private void CreateTasks()
        {
            IEnumerable<ITaskPart> tasks = GetTasks();
            foreach (ITaskPart task in tasks)
            {
                AddTaskPart(task);
            }
        }

        private void CreateMainViewModel(IMainPage mainPage)
        {
            _mainViewModel = GetMainViewModel(mainPage);
            // A return request from the main view model closes the main page through
            // CloseRequestEvent.
            _mainViewModel.ReturnRequestEvent +=new BaseViewModel.ReturnRequestHandler(CloseRequestEvent);
        }

        protected virtual void CloseRequestEvent()
        {
            CloseMainPage();
        }


        private void AddTaskPart(ITaskPart taskPart)
        {
            taskPart.DisplayViewRequest += new DisplayViewRequestHandler(DisplayView);
            taskPart.CreateViewRequest += new CreateViewRequestHandler(CreateView);
            taskPart.GettingBindingContextRequest += new GettingBindingContextHandler(GetBindingContext);
            taskPart.DisplayInfoRequest += new DisplayInfoRequestHandler(DisplayInfo);
            taskPart.DisplayQueryRequest+=new DisplayQueryRequestHandler(DisplayQueryRequest);
            taskPart.TaskExecuted += new TaskExecutedHandler(ExecuteTask);
            taskPart.RefreshViewRequest += new RefreshViewRequestHandler(RefreshView);
            taskPart.RefreshCurrentViewRequest += new RefreshCurrentViewRequestHandler(RefreshCurrentView);
            taskPart.CloseMainPageRequest += new CloseMainPageRequestHandler(CloseMainPage);

            // Handlers are attached before Init, so requests raised during Init already reach this
            // controller; a duplicate TaskId then fails at Add.
            taskPart.Init();
            _taskManager.Add(taskPart);
        }

        private void CloseMainPage()
        {
            InvokeDisactivateEventOnCurrentView();
            _mainViewModel.CloseMainPage();
        }

        private DialogResult DisplayQueryRequest(string query)
        {
            return _mainViewModel.DisplayQuery(query);
        }

        private void DisplayInfo(string message, bool isError)
        {
            _mainViewModel.DisplayInfo(message, isError);
        }

        private void CreateView(Assembly assembly, string viewName, BaseViewModel viewModel)
        {
            _mainViewModel.CreateView(assembly, viewName, viewModel);
        }

        /// <summary>
        /// Order matters: the old view is deactivated before the switch, and the new view's model
        /// is activated only after it has become the active item.
        /// </summary>
        private void DisplayView(string viewName)
        {
            InvokeDisactivateEventOnCurrentView();
            _mainViewModel.DisplayView(viewName);
            _mainViewModel.GetBindingContext(viewName).Activated();
        }

        private void InvokeDisactivateEventOnCurrentView()
        {
            string activeViewName = _mainViewModel.GetActiveControlKey();
            // The key is null before any view has been shown, so nothing is deactivated then.
            if (!String.IsNullOrEmpty(activeViewName))
            {
                _mainViewModel.GetBindingContext(activeViewName).DisActivated();
            }
        }

        private void RefreshView(string viewName)
        {
            _mainViewModel.RefreshView(viewName);
        }

        private void RefreshCurrentView()
        {
            _mainViewModel.RefreshCurrentView();
        }

        private BaseViewModel GetBindingContext(string viewName)
        {
            return _mainViewModel.GetBindingContext(viewName);
        }

        
        /// <summary>
        /// Reached through TaskExecuted events as well as by callers of IController; an unknown id
        /// throws KeyNotFoundException from the task dictionary.
        /// </summary>
        public void ExecuteTask(int taskPartId, params object[] parameters)
        {
            ITaskPart taskPart = _taskManager.GetById(taskPartId);
            taskPart.Execute(parameters);
        }

    }
}

/*
 * Gives task parts protected helpers that raise their request events toward the controller, so a
 * derived part just calls DisplayView, DisplayQuery and the like. Helpers without a return value
 * do nothing when no handler is attached, and DisplayQuery then returns Abort.
 */
using System.Windows.Forms;
using System.Reflection;

namespace MVVMMVC
{
    public abstract class BaseTaskPart : ITaskPart
    {
        public abstract void Execute(object[] parameters);
        public abstract void Init();
        
        /// <summary>
        /// Set by the derived part no later than Init. The controller registers the part under this
        /// id and TaskExecuted addresses parts by it, so the id must be unique.
        /// </summary>
        public int TaskId
        {
            get;
            protected set;
        }

        /// <summary>
        /// The controller looks up nextTaskId and runs that part's Execute with these parameters;
        /// for example, InvokeTaskExecutedEvent(2, order) runs part 2 with { order }.
        /// </summary>
        protected void InvokeTaskExecutedEvent(int nextTaskId, params object[] parameters)
        {
            if (TaskExecuted != null)
            {
                TaskExecuted(nextTaskId, parameters);
            }
        }

        protected void DisplayView(string viewName)
        {
            if (DisplayViewRequest != null)
            {
                DisplayViewRequest(viewName);
            }
        }

        protected void RefreshView(string viewName)
        {
            if (RefreshViewRequest != null)
            {
                RefreshViewRequest(viewName);
            }
        }

        protected void RefreshCurrentView()
        {
            if (RefreshCurrentViewRequest != null)
            {
                RefreshCurrentViewRequest();
            }
        }

        protected void CloseMainPage()
        {
            if (CloseMainPageRequest != null)
            {
                CloseMainPageRequest();
            }
        }

        protected void CreateView(Assembly assembly, string viewName, BaseViewModel baseViewModel)
        {
            if (CreateViewRequest != null)
            {
                CreateViewRequest(assembly, viewName, baseViewModel);
            }
        }

        /// <summary>
        /// Calls the handler without a null check, so it needs a subscriber; the controller
        /// attaches one before Init.
        /// </summary>
        protected BaseViewModel GetBindingContext(string viewName)
        {
            return GettingBindingContextRequest(viewName);
        }

        protected void DisplayInfo(string message, bool isError)
        {
            if (DisplayInfoRequest != null)
            {
                DisplayInfoRequest(message, isError);
            }
        }

        protected DialogResult DisplayQuery(string query)
        {
            if (DisplayQueryRequest != null)
            {
                return DisplayQueryRequest(query);
            }
            else
            {
                // Without a handler no dialog is shown and the caller receives Abort.
                return DialogResult.Abort;
            }
        }
        

        public event TaskExecutedHandler TaskExecuted;
        public event DisplayViewRequestHandler DisplayViewRequest;
        public event CreateViewRequestHandler CreateViewRequest;
        public event GettingBindingContextHandler GettingBindingContextRequest;
        public event DisplayInfoRequestHandler DisplayInfoRequest;
        public event RefreshViewRequestHandler RefreshViewRequest;
        public event DisplayQueryRequestHandler DisplayQueryRequest;
        public event RefreshCurrentViewRequestHandler RefreshCurrentViewRequest;
        public event CloseMainPageRequestHandler CloseMainPageRequest;
    }
}

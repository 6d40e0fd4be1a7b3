/*
 * Delegate types for the ITaskPart events, each of which BaseController subscribes with a private
 * method of the same shape. Only GettingBindingContextHandler and DisplayQueryRequestHandler
 * return values, so the raising part receives a view model or the user's answer.
 */
using MVVMMVC.Views;
using System.Reflection;
using System.Windows.Forms;

namespace MVVMMVC
{
    public delegate void TaskExecutedHandler(int nextTaskId, params object[] parameters);
    public delegate void DisplayViewRequestHandler(string viewName);
    public delegate void RefreshViewRequestHandler(string viewName);
    public delegate void RefreshCurrentViewRequestHandler();
    public delegate void CreateViewRequestHandler(Assembly assembly, string viewName, BaseViewModel viewModel);
    public delegate BaseViewModel GettingBindingContextHandler(string viewName);
    public delegate void DisplayInfoRequestHandler(string message, bool isError);
    public delegate DialogResult DisplayQueryRequestHandler(string query);
    public delegate void CloseMainPageRequestHandler();
}

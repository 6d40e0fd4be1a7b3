/*
 * Contract between a task part and its controller. The controller attaches handlers to every
 * request event, then calls Init, then registers the part by TaskId. Execute runs when another
 * part raises TaskExecuted with that id.
 */
using System.Windows.Forms;

namespace MVVMMVC
{
    public interface ITaskPart
    {
        int TaskId { get; }
        void Execute(object[] parameters);
        event TaskExecutedHandler TaskExecuted;
        event DisplayViewRequestHandler DisplayViewRequest;
        event CreateViewRequestHandler CreateViewRequest;
        event GettingBindingContextHandler GettingBindingContextRequest;
        event DisplayInfoRequestHandler DisplayInfoRequest;
        event RefreshViewRequestHandler RefreshViewRequest;
        event DisplayQueryRequestHandler DisplayQueryRequest;
        event RefreshCurrentViewRequestHandler RefreshCurrentViewRequest;
        event CloseMainPageRequestHandler CloseMainPageRequest;
        void Init();
    }
}

using ManagerNexoOnline.ClientApp.Services;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Tasks
{
    /// <summary>
    /// Base of the two ways of adding a quantity to a picked position (automatically or typed on a
    /// view); both run under the AddingQuantity id and hand on to ValidateQuantity.
    /// </summary>
    abstract class AddingQuantityTask : BaseTaskPart
    {
        protected IDocumentCompletionService _documentCompletionService;

        protected AddingQuantityTask(IDocumentCompletionService documentCompletionService)
        {
            TaskId = (int)DocumentCompletionTasks.AddingQuantity;
            _documentCompletionService = documentCompletionService;
        }
    }
}

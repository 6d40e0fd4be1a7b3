/*
 * Chooses the task that handles entering a quantity, based on one service setting. If positions
 * are confirmed with an automatic quantity it returns AddingQuantityAutomaticallyTask; otherwise
 * it returns DisplayAddingQuantityViewTask. Each call creates a new task that shares the same
 * service.
 */
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Tasks;
using ManagerNexoOnline.ClientApp.Services;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Controller
{
    internal class SelectingTaskAddingQuantity
    {
        private IDocumentCompletionService _documentCompletionService;

        //-------------------------------------------------------------------------
        public SelectingTaskAddingQuantity(IDocumentCompletionService documentCompletionService)
        {
            _documentCompletionService = documentCompletionService;
        }
        //-------------------------------------------------------------------------
        public ITaskPart Select()
        {
            ITaskPart task = null;
            // The setting is read on every call, so a change takes effect at the next selection.
            if (_documentCompletionService.ConfirmPositionWithAutomaticQuantity)
            {
                task = new AddingQuantityAutomaticallyTask(_documentCompletionService);
            }
            else
            {
                task = new DisplayAddingQuantityViewTask(_documentCompletionService); 
            }
            return task;
        }
    }
}

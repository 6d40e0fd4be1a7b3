/*
 * One step of the document completion flow. It asks the completion service whether the current
 * document is fully completed and picks the next task from the answer. IsDocumentCompleted shows
 * any service error to the user but still returns the service's result, and that result alone
 * decides the branch.
 */
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Services;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Tasks
{
    class CheckingIfCompletionIsFinishedTask : BaseTaskPart
    {
        IDocumentCompletionService _documentCompletionService;
        public CheckingIfCompletionIsFinishedTask(IDocumentCompletionService documentCompletionService)
        {
            TaskId = (int)DocumentCompletionTasks.CheckingIfCompletionIsFinished;
            _documentCompletionService = documentCompletionService;
        }
        /// <summary>
        /// Completed documents go on to their realisation; all others, including when the check
        /// failed, return to the positions view.
        /// </summary>
        public override void Execute(object[] parameters)
        {
            if (this.IsDocumentCompleted())
            {
                base.DisplayInfo("Dokument został skompletowany", false);
                base.InvokeTaskExecutedEvent((int)DocumentCompletionTasks.DocumentRealisation);
            }
            else
            {
                base.InvokeTaskExecutedEvent((int)DocumentCompletionTasks.DisplaySelectingPositionsView);
            }
        }

        public override void Init()
        {
        }

        bool IsDocumentCompleted()
        {
            ServiceInfo info = new ServiceInfo();
            bool result = _documentCompletionService.IsDocumentCompleted(ref info);
            // An error does not stop the step: the message is shown and the value the service
            // returned is used as it is.
            if(info.IsError)
            {
                base.DisplayInfo(info.Error, true);
            }
            return result;
        }
    }
}

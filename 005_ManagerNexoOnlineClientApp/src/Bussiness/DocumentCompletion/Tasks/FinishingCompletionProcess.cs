/*
 * Final step of document completion. It asks the completion service whether the document is
 * complete, then decides whether to delete the last completion and close the main page. For an
 * incomplete document the user is asked whether to set it aside: Cancel keeps the current view, No
 * deletes the last completion, and any other answer keeps it. A complete document always has its
 * last completion deleted. Service errors arrive in ServiceInfo and are shown to the user without
 * stopping the flow.
 */
using ManagerNexoOnline.ClientApp.Services;
using MVVMMVC;
using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Data;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Tasks
{
    class FinishingCompletionProcess : BaseTaskPart
    {
        private IDocumentCompletionService _documentCompletionService;

        public FinishingCompletionProcess(IDocumentCompletionService documentCompletionService)
        {
            // TaskId marks this task with its DocumentCompletionTasks value.
            base.TaskId = (int)DocumentCompletionTasks.FinishingCompletionProcess;
            _documentCompletionService = documentCompletionService;
        }

        public override void Execute(Object[] parameters)
        {
            if (!IsDocumentCompleted())
            {
                DialogResult result = base.DisplayQuery("Dokument nieskompletowany. Czy chcesz odłożyć dokument?");
                // Cancel is the only answer that returns early, so the main page stays open.
                if (result == DialogResult.Cancel)
                {
                    base.RefreshCurrentView();
                    return;
                }
                else if (result == DialogResult.No)
                {
                    DeletePreviousCompletion();
                }
            }
            else
            {
                DeletePreviousCompletion();
            }
            // Reached on every path except Cancel.
            base.CloseMainPage();
        }

        private void DeletePreviousCompletion()
        {
            ServiceInfo info = new ServiceInfo();
            _documentCompletionService.DeleteLastCompletion(ref info);
            if (info.IsError)
            {
                base.DisplayInfo(info.Error, true);
            }
        }

        /// <summary>
        /// After a service error the message is shown, but the returned value is still used to
        /// choose the branch in Execute.
        /// </summary>
        private Boolean IsDocumentCompleted()
        {
            ServiceInfo info = new ServiceInfo();
            Boolean result = _documentCompletionService.IsDocumentCompleted(ref info);
            if (info.IsError)
            {
                base.DisplayInfo(info.Error, true);
            }
            return result;
        }

        /// <summary>
        /// Init has nothing to prepare; all the work happens in Execute.
        /// </summary>
        public override void Init() { }
    }
}

using System.Data.SqlServerCe;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Services;


namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Tasks
{
    /// <summary>
    /// Takes no parameters and reports its outcome only through the TaskExecuted event.
    /// </summary>
    class DocumentRealisationTask : BaseTaskPart
    {
        private IDocumentCompletionService _documentCompletionService;
        
        public DocumentRealisationTask(IDocumentCompletionService documentCompletionService)
        {
            TaskId = 7;
            this._documentCompletionService = documentCompletionService;
        }

        #region Functions
        public override void Execute(object[] parameters)
        {
            // Exactly one event is raised per call: Sucessed when the service allows realisation,
            // otherwise Failed.
            if (_documentCompletionService.DocumentCanBeRealised)
            {
                base.InvokeTaskExecutedEvent(TaskResult.Sucessed);
                return;
            }
            base.InvokeTaskExecutedEvent(TaskResult.Failed);
        }

        public override void Init()
        {
            
        }
        #endregion
    }
}

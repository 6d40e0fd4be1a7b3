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
            // Exactly one event is raised per call: the realisation view when the service allows
            // realisation, otherwise back to the positions list after a message.
            if (_documentCompletionService.DocumentCanBeRealised)
            {
                base.InvokeTaskExecutedEvent((int)DocumentCompletionTasks.DisplayDocumentRealisationView);
                return;
            }
            base.DisplayInfo("Dokumentu tego typu nie można zrealizować", true);
            base.InvokeTaskExecutedEvent((int)DocumentCompletionTasks.DisplaySelectingPositionsView);
        }

        public override void Init()
        {
            
        }
        #endregion
    }
}

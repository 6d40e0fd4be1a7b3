using System.Collections.Generic;
using System.Reflection;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.DocumentRealisation;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Services;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Tasks
{
    /// <summary>
    /// Realisation of a completed document: update the document in the trading program with the
    /// picked quantities, or realise it as another document type. Either success ends the
    /// completion; exit goes back to the positions list.
    /// </summary>
    class DisplayDocumentRealisationViewTask : BaseTaskPart
    {
        private IDocumentCompletionService _documentCompletionService;

        private readonly string _documentRealisationViewName = "ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Views.DocumentRealisationView";

        public DisplayDocumentRealisationViewTask(IDocumentCompletionService documentCompletionService)
        {
            TaskId = (int)DocumentCompletionTasks.DisplayDocumentRealisationView;
            _documentCompletionService = documentCompletionService;
        }

        public override void Execute(object[] parameters)
        {
            DisplayView(_documentRealisationViewName);
            RefreshView(_documentRealisationViewName);
        }

        public override void Init()
        {
            var viewModel = new DocumentRealisationViewModel(_documentCompletionService.GetDocumentsTypesToRealiseAs(), GetWarehouses());
            viewModel.CheckIfDestinationWarehousePropertyIsEnabledEvent += _documentCompletionService.CheckIfDestinationWarehousePropertyIsEnabled;
            viewModel.CheckIfContractorPropertyIsEnabledEvent += _documentCompletionService.CheckIfContractorPropertyIsEnabled;
            // The constructor chose the type before anyone listened, so the enabled flags are
            // worked out again now.
            viewModel.DocumentType = viewModel.DocumentType;
            viewModel.UpdateDocumentRequestEvent += UpdateDocumentRequestEvent;
            viewModel.RealiseDocumentRequestEvent += RealiseDocumentRequestEvent;
            viewModel.ExitRequestEvent += ExitRequestEvent;

            CreateView(Assembly.GetExecutingAssembly(), _documentRealisationViewName, viewModel);
        }

        private List<Warehouse> GetWarehouses()
        {
            var info = new ServiceInfo();
            var warehouses = new List<Warehouse>();
            IEnumerable<Warehouse> result = _documentCompletionService.GetWarehouses(ref info);

            if (info.IsError)
            {
                DisplayInfo(info.Error, true);
            }
            if (result != null)
            {
                warehouses.AddRange(result);
            }
            return warehouses;
        }

        private void UpdateDocumentRequestEvent()
        {
            var info = new ServiceInfo();
            _documentCompletionService.UpdateDocument(ref info);

            if (info.IsError)
            {
                DisplayInfo(info.Error, true);
                return;
            }

            DisplayInfo("Dokument został zaktualizowany", false);
            InvokeTaskExecutedEvent((int)DocumentCompletionTasks.FinishingCompletionProcess);
        }

        private void RealiseDocumentRequestEvent(DocumentType targetDocumentType, Warehouse targetWarehouse)
        {
            if (targetDocumentType == null)
            {
                DisplayInfo("Nie wybrano typu dokumentu!", true);
                return;
            }

            var info = new ServiceInfo();
            _documentCompletionService.RealiseDocumentAsAnother(targetDocumentType, targetWarehouse, ref info);

            if (info.IsError)
            {
                DisplayInfo(info.Error, true);
                return;
            }

            // The new document's number comes back as the first parameter.
            var number = info.Parameters.Count > 0 ? info.Parameters[0].ToString() : string.Empty;
            DisplayInfo(string.Format("Utworzono dokument: {0}", number), false);
            InvokeTaskExecutedEvent((int)DocumentCompletionTasks.FinishingCompletionProcess);
        }

        private void ExitRequestEvent()
        {
            InvokeTaskExecutedEvent((int)DocumentCompletionTasks.DisplaySelectingPositionsView);
        }
    }
}

/*
 * Prepares and shows the document-editing screen. Init fetches warehouses and document types
 * through the editing service, builds one EditingDocumentViewModel from them and creates two views
 * that share it. Execute then loads the Document passed as its first parameter into that view
 * model and displays the first view. A contractor request raised by the view model is passed on as
 * a task-executed event for the contractor search task. Init has to run before Execute, because
 * Execute looks up the view model of a view created in Init.
 */
using System.Reflection;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Klasy;

using ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.ViewModels;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data;

using ManagerNexoOnline.ClientApp.Data.Services.EditingDocument;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Tasks   
{
    internal class DisplayEditDocumentViewTask : BaseTaskPart 
    {
         IEditingDocumentService _editingDocumentService;

        readonly string _editingDocumentViewPart1Name = "ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Views.EditingDocumentViewPart1";
        readonly string _editingDocumentViewPart2Name = "ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Views.EditingDocumentViewPart2";

        public DisplayEditDocumentViewTask(IEditingDocumentService editingDocumentService)
        {
            base.TaskId = (int)EditingDocumentTasks.DisplayEditingDocumentView;

            _editingDocumentService = editingDocumentService;
        }

        // - - - - -
        public override void Execute(object[] parameters)
        {
            // The cast throws if the first parameter is not a Document.
            Document document = (Document) parameters[0];

            // Both views hold the same view model, so loading the document here also updates the
            // second view.
            EditingDocumentViewModel editingDocumentViewModel = (EditingDocumentViewModel)GetBindingContext(_editingDocumentViewPart1Name);
            editingDocumentViewModel.UpdateData(document);

            DisplayView(_editingDocumentViewPart1Name);
        }

        // - - - - -
        public override void Init()
        {
            CreateEditDocumentView();
        }

        // - - - - -
        private void CreateEditDocumentView()
        {
            IEnumerable<Warehouse> warehouses = GetWarehouses();
            IEnumerable<DocumentType> documentsTypes = GetDocumentsTypes();

            EditingDocumentViewModel editDocumentViewModel = new EditingDocumentViewModel(warehouses, documentsTypes);
            editDocumentViewModel.SelectingContractorRequestEvent += new EditingDocumentViewModel.SelectingContractorRequestHandler(SelectingContractorRequestEvent);

            // Both calls pass the one view model instance, so edits made in either part are seen
            // by the other.
            CreateView(Assembly.GetExecutingAssembly(), _editingDocumentViewPart1Name, editDocumentViewModel);
            CreateView(Assembly.GetExecutingAssembly(), _editingDocumentViewPart2Name, editDocumentViewModel);
        }
        // - - - - -
        private void SelectingContractorRequestEvent()
        {
            // Reports the contractor request as a task-executed event with the SearchContractor
            // task id.
            InvokeTaskExecutedEvent((int)EditingDocumentTasks.SearchContractor);
        }
        // - - - - -
        private IEnumerable<DocumentType> GetDocumentsTypes()
        {
            ServiceInfo serviceInfo = new ServiceInfo();
            ICollection<DocumentType> documentType = _editingDocumentService.GetDocumentsTypes(ref serviceInfo);
            // A service error is only shown to the user, and whatever collection the service
            // returned is still handed back.
            if (serviceInfo.IsError)
            {
                DisplayInfo(serviceInfo.Error, true);
            }
            return documentType;
        }

        // - - - - -
        public IEnumerable<Warehouse> GetWarehouses()
        {
            ServiceInfo serviceInfo = new ServiceInfo();
            ICollection<Warehouse> warehouses = _editingDocumentService.GetWarehouses(ref serviceInfo);
            if (serviceInfo.IsError)
            {
                // Same handling as for document types: the error is shown and the service's result
                // is returned regardless.
                DisplayInfo(serviceInfo.Error, true);
            }
            return warehouses;
        }
    }
}

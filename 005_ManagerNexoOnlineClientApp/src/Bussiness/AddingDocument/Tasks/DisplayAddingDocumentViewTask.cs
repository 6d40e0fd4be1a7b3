/*
 * Prepares and opens the screen for entering a new document's data. Init loads warehouses,
 * document types and their default ids from the injected service, then builds one
 * AddingDocumentViewModel from them. It registers two views on that same instance, so both parts
 * edit shared state. Execute shows the first part under the same name string used at creation, so
 * Init has to run first. Service errors are shown through DisplayInfo, but the returned values are
 * still used. A contractor-selection request from the view model is forwarded as a task-executed
 * event.
 */
using System;
using MVVMMVC;
using System.Reflection;
using ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.ViewModels;
using ManagerNexoOnline.ClientApp.Data.Services.AddingDocument;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Data;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Tasks
{
    /// <summary>
    /// Wyświetla formatkę, w której użytkownik ma możliwość wprowadzenia danych wymaganych do dodania nowego dokumentu
    /// </summary>
    internal class DisplayAddingDocumentViewTask : BaseTaskPart
    {
        private IAddingDocumentService _addingDocumentService;
        /// <summary>
        /// Full type name of the first view part. The same string registers the view in
        /// CreateAddingDocumentView and selects it in Execute, so the two uses must stay identical.
        /// </summary>
        private readonly string _addingDocumentViewPart1Name = "ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Views.AddingDocumentViewPart1";
        private readonly string _addingDocumentViewPart2Name = "ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Views.AddingDocumentViewPart2";

        public DisplayAddingDocumentViewTask(IAddingDocumentService addingDocumentService)
        {
            base.TaskId = 0;
            _addingDocumentService = addingDocumentService;
        }

        #region BaseTask pattern

        public override void Execute(object[] parameters)
        {
            base.DisplayView(_addingDocumentViewPart1Name);
        }

        public override void Init()
        {
            CreateAddingDocumentView();
        }

        #endregion

        #region AddingDocumentView

        private void CreateAddingDocumentView()
        {
            IEnumerable<Warehouse> warehouses = GetWarehouses();
            IEnumerable<DocumentType> documentTypes = GetDocumentsTypes();
            int defaultDocumentTypeId = GetDefaultDocumentTypeId();
            int defaultWarehouseId = GetDefaultWarehouseId();

            // The defaults go in with the lists so the view model can pick its initial Type. The
            // name below is read from that Type, so it can only be set after construction.
            AddingDocumentViewModel viewModel = new AddingDocumentViewModel(warehouses, documentTypes, defaultDocumentTypeId, defaultWarehouseId);
            viewModel.Name = SetDefaultDocumentName(viewModel.Type.Name);

            viewModel.SelectingContractorRequestEvent += new AddingDocumentViewModel.SelectingContractorRequestHandler(SelectingContractorRequestEvent);
            // Both parts receive the same view model, so values entered on part 1 are visible on
            // part 2.
            base.CreateView(Assembly.GetExecutingAssembly(), _addingDocumentViewPart1Name, viewModel);
            base.CreateView(Assembly.GetExecutingAssembly(), _addingDocumentViewPart2Name, viewModel);
        }

        private string SetDefaultDocumentName(string documentTypeName)
        {
            var serviceInfo = new ServiceInfo();
            // On failure the service reports through the ref ServiceInfo. The returned name is
            // passed back anyway, after the error is shown.
            string defaultDocumentName = _addingDocumentService.SetNewDefaultDocumentName(documentTypeName, ref serviceInfo);

            if (serviceInfo.IsError)
            {
                string errorMessage = string.Format("Wystąpił błąd podczas wyznaczania nazwy dokumentu!.\r\n{0}", serviceInfo.Error);
                base.DisplayInfo(errorMessage, true);
            }
            return defaultDocumentName;
        }

        private void SelectingContractorRequestEvent()
        {
            base.InvokeTaskExecutedEvent(2, new object[0]);
        }

        #endregion

        #region ServiceFunctions

        private int GetDefaultWarehouseId()
        {
            // Unlike the list lookups, no ServiceInfo is passed here, so a failed lookup shows
            // nothing to the user.
            return _addingDocumentService.GetDefaultWarehouseId();
        }

        private int GetDefaultDocumentTypeId()
        {
            return _addingDocumentService.GetDefaultDocumentTypeId();
        }

        private IEnumerable<DocumentType> GetDocumentsTypes()
        {
            var serviceInfo = new ServiceInfo();

            ICollection<DocumentType> documentTypes = _addingDocumentService.GetDocumentsTypes(ref serviceInfo);
            if (serviceInfo.IsError)
            {
                base.DisplayInfo(serviceInfo.Error, true);
            }
            return documentTypes;
        }

        public IEnumerable<Warehouse> GetWarehouses()
        {
            var serviceInfo = new ServiceInfo();

            ICollection<BazaDanych.Models.Warehouse> warehouses = _addingDocumentService.GetWarehouses(ref serviceInfo);
            if (serviceInfo.IsError)
            {
                base.DisplayInfo(serviceInfo.Error, true);
            }
            return warehouses;
        }

        #endregion    
    }
}

/*
 * Builds the adding-document view once, in Init. Its inputs all come from the service: warehouses,
 * document types, the default warehouse and type ids, a demo flag and a suggested document name.
 * Execute then only shows that view by name. Each lookup passes a fresh ServiceInfo by ref and
 * shows any error, but still returns and uses whatever the service gave back.
 */
using System.Collections.Generic;
using System.Linq;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.ViewModels.AddingDocument;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.Services.AddingDocument;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Tasks
{
    internal class DisplayAddingDocumentViewTask : BaseTaskPart
    {
        private IAddingDocumentService _addingDocumentService;

        /// <summary>
        /// Full view type name. It is passed with the executing assembly to CreateView and reused
        /// as the key for DisplayView.
        /// </summary>
        private readonly string _addingDocumentViewName = "ManagerNexoOnline.ClientApp.Bussiness" +
                                                          ".AddingDocument.Views.AddingDocumentView";
		
        public DisplayAddingDocumentViewTask(IAddingDocumentService addingDocumentService)
		{
            this.TaskId = (int)AddingDocumentTasks.DisplayAddingDocumentView;

            _addingDocumentService = addingDocumentService;
        }

        public override void Execute(object[] parameters)
        {
            DisplayView(_addingDocumentViewName);
        }

        public override void Init()
        {
            CreateAddingDocumentView();
        }

        private void CreateAddingDocumentView()
		{
			var warehouses = GetWarehouses();

			var documentsTypes = GetDocumentsTypes();                     
		
			// First() throws if no loaded type has the default id, for example when the list came
			// back empty after an error.
			var documentTypeName = documentsTypes.Where(x => x.Id == _addingDocumentService.GetDefaultDocumentTypeId()).First().Name;

            // The service derives the suggested name from the default type's name.
            string newDefaultDocumentName = SetNewDefaultDocumentName(documentTypeName);
			var addingDocumentViewModel = new AddingDocumentViewModel(
                _addingDocumentService.IsDemoVersion, warehouses, documentsTypes, _addingDocumentService.GetDefaultWarehouseId(),
				_addingDocumentService.GetDefaultDocumentTypeId(), newDefaultDocumentName);

			CreateView(System.Reflection.Assembly.GetExecutingAssembly(),
					   _addingDocumentViewName, addingDocumentViewModel);
		}

        private string SetNewDefaultDocumentName(string documentTypeName)
        {
            var info = new ServiceInfo();

            string newDefaultDocumentName = _addingDocumentService.SetNewDefaultDocumentName(documentTypeName, ref info);

            if (info.IsError)
                DisplayInfo(info.Error, true);

            return newDefaultDocumentName;
        }

		private IEnumerable<DocumentType> GetDocumentsTypes()
		{
			var info = new ServiceInfo();

			IEnumerable<DocumentType> documentsTypes =
				_addingDocumentService.GetDocumentsTypes(ref info);

			if (info.IsError)
				DisplayInfo(info.Error, true);
			return documentsTypes;
		}

		private IEnumerable<Warehouse> GetWarehouses()
		{
			var info = new ServiceInfo();

			IList<Warehouse> warehouses =
				_addingDocumentService.GetWarehouses(ref info).ToList();

			if (info.IsError)
				DisplayInfo(info.Error, true);
			return warehouses;
		}

    }
}

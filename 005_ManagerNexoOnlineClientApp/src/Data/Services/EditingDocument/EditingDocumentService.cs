/*
 * Backs editing of the one document passed to the constructor. It lists warehouses from the server
 * and document types from the local database, saves through DocumentDatabaseRepository.Edit, and
 * checks whether a name is already taken. Results and errors travel through a ServiceInfo passed
 * by ref. Changes made to the object returned by GetDocument are what EditDocument saves, because
 * both use the same held instance.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.DatabaseRepositories;
using ManagerNexoOnline.ClientApp.Data.ServerRepositories;
using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Data.Services.EditingDocument
{
    internal class EditingDocumentService : IEditingDocumentService
    {
        private Document _document;
        private WarehouseServerRepository _warehouseServerRepository;
        private DocumentTypeDatabaseRepository _documentTypeDatabaseRepository;
        private DocumentDatabaseRepository _documentDatabaseRepository;

        public EditingDocumentService(Document document)
        {
            _document = document;
            _warehouseServerRepository = new WarehouseServerRepository();
            _documentTypeDatabaseRepository = new DocumentTypeDatabaseRepository();
            _documentDatabaseRepository = new DocumentDatabaseRepository();
        }

        public ICollection<Warehouse> GetWarehouses(ref ServiceInfo info)
        {
            return _warehouseServerRepository.GetAll(ref info);
        }

        public ICollection<DocumentType> GetDocumentsTypes(ref ServiceInfo info)
        {
            return _documentTypeDatabaseRepository.GetAll(ref info); 
        }

        public void EditDocument(ref ServiceInfo info)
        {
            _documentDatabaseRepository.Edit(_document, ref info);
        }

        public Document GetDocument()
        {
            return _document;
        }

        public bool CheckIfDocumentExistByName(string name, ref ServiceInfo info)
        {
            // Sends the document's own Id along with the name, so the repository can tell this
            // document apart from others that have the same name.
            return _documentDatabaseRepository.CheckIfDocumentExistByName(name, ref info, _document.Id);
        }
    }
}

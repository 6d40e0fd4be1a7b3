/*
 * A service behind the completion-documents screens. Warehouses and document lists come from
 * server repositories, while document types and saved completion documents go through local
 * database repositories. Every repository is created by the constructor. Errors are carried
 * through the ServiceInfo passed by reference rather than thrown. Saving marks the document as a
 * completion, stores it, and then stores its positions linked to it. The demo version caps this at
 * three positions.
 */
using System;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SearchingDocument;
using ManagerNexoOnline.ClientApp.Data.DatabaseRepositories;
using ManagerNexoOnline.ClientApp.Data.Parameters.CompletionDocuments;
using ManagerNexoOnline.ClientApp.Data.ServerRepositories;

namespace ManagerNexoOnline.ClientApp.Data.Services.CompletionDocuments
{
    class CompletionDocumentsService : ICompletionDocumentsService
    {
        private WarehouseServerRepository _warehouseServerRepository;
        private DocumentTypeDatabaseRepository _documentTypeDatabaseRepository;
        private DocumentsServerRepository _documentsServerRepository;
        private CompletionDocumentsParameters _completionDocumentsParameters;
        private DocumentDatabaseRepository _documentDatabaseRepository;
        private PositionDatabaseRepository _positionDatabaseRepository;

        public CompletionDocumentsService()
        {
            _warehouseServerRepository = new WarehouseServerRepository();
            _documentTypeDatabaseRepository = new DocumentTypeDatabaseRepository();
            _documentsServerRepository = new DocumentsServerRepository();
            _completionDocumentsParameters = new CompletionDocumentsParameters();
            _documentDatabaseRepository = new DocumentDatabaseRepository();
            _positionDatabaseRepository = new PositionDatabaseRepository();
        }

        /// <summary>
        /// Warehouses come from the server repository, while document types below come from the
        /// local database.
        /// </summary>
        public IEnumerable<Warehouse> GetWarehouses(ref ServiceInfo info)
        {
            return _warehouseServerRepository.GetAll(ref info);
        }

        public IEnumerable<DocumentType> GetDocumentsTypes(ref ServiceInfo info)
        {
            return _documentTypeDatabaseRepository.GetAll(ref info);
        }

        public IEnumerable<Document> GetDocumentsInfoByDate(DateTime date, DocumentType documentType, Warehouse warehouse, ref ServiceInfo info)
        {
            return _documentsServerRepository.GetByDateWithoutPositions(date, documentType, warehouse, ref info);
        }
        
        public IEnumerable<Document> GetDocumentsInfoByNumber(string documentName, DateRange dateRange, Warehouse warehouse, ref ServiceInfo info)
        {
            return _documentsServerRepository.GetByNumberWithoutPositions(documentName, dateRange, warehouse, ref info);
        }

        /// <summary>
        /// Passes warehouse id 0 instead of the document's own warehouse when the parameters ask
        /// for stock from all warehouses.
        /// </summary>
        public Document GetDocumentWithPositions(Document document, ref ServiceInfo info)
        {
            int warehouseId = document.Warehouse.IdTradingProgram;

            if (_completionDocumentsParameters.DisplayWarehouseStateFromAllWarehouses)
            {
                warehouseId = 0;
            }

            return _documentsServerRepository.GetById(document.IdTradingProgram, warehouseId, document.DocumentType.IdTradingProgram, ref info);
        }

        public bool CheckIfAnyCompletionDocumentExist(ref ServiceInfo info)
        {
            // This loads every completion document only to count them.
            return _documentDatabaseRepository.GetAllCompletionDocuments(ref info).Count > 0;
        }

        /// <summary>
        /// Deletes the documents one at a time by Id, all sharing the same info, so errors from
        /// several deletes collect in a single object.
        /// </summary>
        public void DeleteAllCompletionsDocuments(ref ServiceInfo info)
        {
            ICollection<Document> documentToDeleteList = _documentDatabaseRepository.GetAllCompletionDocuments(ref info);

            foreach (Document document in documentToDeleteList)
            {
                _documentDatabaseRepository.Delete(document.Id, ref info);
            }
        }

        /// <summary>
        /// Returns whichever document the repository lists first, or null when there are no
        /// completion documents.
        /// </summary>
        public Document GetLastCompletionDocument(ref ServiceInfo info)
        {
            List<Document> completionDocuments = new List<Document>(_documentDatabaseRepository.GetAllCompletionDocuments(ref info));
            Document lastCompletionDocument = null;

            if (completionDocuments.Count > 0)
            {
                lastCompletionDocument = completionDocuments[0];
            }

            return lastCompletionDocument;
        }

        public bool IsDemoVersion
        {
            get { return _completionDocumentsParameters.IsDemoVersion; }
        }
        public void SaveDocument(Document document, ref ServiceInfo info)
        {
            if (IsDemoVersion)
            {
                // The limit is inclusive: a document with 3 positions is saved, while one with 4
                // sets the error and nothing is written.
                if (document.Positions.Count > 3)
                {
                    string error = "W wersji demo można kompletować dokument, który zawiera maksymalnie 3 pozycje!";
                    info.SetError(error);
                    return;
                }

                SaveDocmentToDatabase(document, ref info);
            }
            else
            {
                SaveDocmentToDatabase(document, ref info);
            }
        }

        private void SaveDocmentToDatabase(Document document, ref ServiceInfo info)
        {
            document.Completion = true;
            _documentDatabaseRepository.Add(document, ref info);

            foreach (Position position in document.Positions)
            {
                position.ToDocumentId = document.Id;
                _positionDatabaseRepository.AddPositionToDocument(position, ref info);
            }
        }
    }
}

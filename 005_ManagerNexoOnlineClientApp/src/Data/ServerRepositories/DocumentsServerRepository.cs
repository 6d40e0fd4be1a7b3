/*
 * Thin facade over the per-operation server request classes. Each method creates a fresh request
 * object, passes the document or lookup values through, and hands on the caller's ServiceInfo for
 * errors. Adding maps to RealiseDocument, updating to UpdateDocument, and the two list queries to
 * GettingDocumentsInfo, which returns headers without positions. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.DataFromServer;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SearchingDocument;

namespace ManagerNexoOnline.ClientApp.Data.ServerRepositories
{
    class DocumentsServerRepository
    {

        public void Add(Document document, ref ServiceInfo info)
        { 
            new RealiseDocument().Realise(document, ref info);
        }

        public void Update(Document document, ref ServiceInfo info)
        {
            var service  = new UpdateDocument();
            service.Update(document, ref info);
        }


        /// <summary>
        /// This method takes warehouse before type, but GettingDocumentById.GetById expects type
        /// before warehouse, so the arguments are passed crosswise; keep both in step when
        /// reordering either signature.
        /// </summary>
        public Document GetById(int documentIdTradingProgram, int warehouseStateFromWarehouseId, int documentTypeId, ref ServiceInfo info)
        {
            return new GettingDocumentById().GetById(documentIdTradingProgram, documentTypeId, warehouseStateFromWarehouseId, ref info);
        }


        public IEnumerable<Document> GetByDateWithoutPositions(DateTime date, DocumentType documentType, Warehouse warehouse, ref ServiceInfo info)
        {
            var service = new GettingDocumentsInfo();
            // Only the IdTradingProgram values of documentType and warehouse are sent, so both
            // objects must be non-null.
            return service.GetAll(warehouse.IdTradingProgram, date, documentType.IdTradingProgram, ref info);
        }

        public IEnumerable<Document> GetByNumberWithoutPositions(string documentName, DateRange dateRange, Warehouse warehouse, ref ServiceInfo info)
        {
            var service = new GettingDocumentsInfo();
            return service.GetAll(warehouse.IdTradingProgram, documentName, dateRange.Id, ref info);
        }

        public void RealiseDocumentAsAnother(Document document, DocumentType targetDocumentType, Warehouse targetWarehouse, ref ServiceInfo info)
        {
            var service = new RealiseCompletedDocumentAsAnother();
            service.Realise(document, targetDocumentType.IdTradingProgram, targetWarehouse, ref info); 
        }

        public void PrintDocument(Document document, ref ServiceInfo info)
        { 
            var service = new PrintDocument();
            service.Print(document.IdTradingProgram, document.DocumentType.IdTradingProgram, ref info);
        }
           
        
    }
}

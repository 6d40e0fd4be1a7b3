/*
 * Finds documents for completion and manages stored completion documents. The two searches follow
 * SearchingMethods: by date takes one day plus a document type and a warehouse, and by number
 * takes a name, a DateRange and a warehouse. Calls that can fail report through a ref ServiceInfo,
 * while IsDemoVersion is a plain property.
 */
using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using System;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SearchingDocument;

namespace ManagerNexoOnline.ClientApp.Data.Services.CompletionDocuments
{
    public interface ICompletionDocumentsService
    {
        IEnumerable<Warehouse> GetWarehouses(ref ServiceInfo info);

        IEnumerable<DocumentType> GetDocumentsTypes(ref ServiceInfo info);

        IEnumerable<Document> GetDocumentsInfoByDate(DateTime date, DocumentType documentType, Warehouse warehouse,
                                                     ref ServiceInfo info);

        IEnumerable<Document> GetDocumentsInfoByNumber(string documentName, DateRange dateRange, Warehouse warehouse,
                                                       ref ServiceInfo info);

        Document GetDocumentWithPositions(Document document, ref ServiceInfo info);

        bool CheckIfAnyCompletionDocumentExist(ref ServiceInfo info);

        void DeleteAllCompletionsDocuments(ref ServiceInfo info);

        Document GetLastCompletionDocument(ref ServiceInfo info);

		void SaveDocument(Document document, ref ServiceInfo info);

        bool IsDemoVersion { get; }
    }
}

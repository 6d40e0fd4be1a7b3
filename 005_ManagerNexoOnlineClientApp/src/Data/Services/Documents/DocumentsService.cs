/*
 * Document operations over the local database and the server: listing documents without
 * completion, deleting, realising and printing. Each call delegates to a repository created once
 * in the constructor, and results or errors travel back through the ServiceInfo passed by
 * reference.
 */
using System;
using System.Collections.Generic;

using ManagerNexoOnline.ClientApp.BazaDanych.Models;


using ManagerNexoOnline.ClientApp.Data.DatabaseRepositories;
using ManagerNexoOnline.ClientApp.Data.ServerRepositories;

using ManagerNexoOnline.ClientApp.Data.Parameters.Documents;

namespace ManagerNexoOnline.ClientApp.Data.Services.Documents
{
    class DocumentsService : IDocumentsService
    {
        private DocumentDatabaseRepository _documentDatabaseRepository;
        private DocumentsServerRepository _documentsServerRepository;
        private PositionDatabaseRepository _positionDatabaseRepository;

        private DocumentsParameters _documentsParameters;

        public DocumentsService()
        {
            _documentDatabaseRepository = new DocumentDatabaseRepository();
            _documentsServerRepository = new DocumentsServerRepository();
            _positionDatabaseRepository = new PositionDatabaseRepository();

            _documentsParameters = new DocumentsParameters();
        }

        public IEnumerable<Document> GetDocuments(ref ServiceInfo info)
        {
            var documents = _documentDatabaseRepository.GetAllWithoutCompletion(ref info);

            return documents;
        }

        /// <summary>
        /// Only this method turns an exception into an error on info; the other methods here catch
        /// nothing.
        /// </summary>
        public void DeleteAll(ref ServiceInfo info)
        {
            try
            {
                _documentDatabaseRepository.DeleteAll(ref info);
            }
            catch (Exception ex)
            {
                info.SetError(ex.Message);
            }
        }

        public void DeleteDocument(int documentId, ref ServiceInfo info)
        {
            _documentDatabaseRepository.Delete(documentId, ref info);
        }

        public void RealiseDocument(Document document, ref ServiceInfo info)
        {
            // Positions are loaded from the local database onto the document first, so the
            // document passed to the server carries its stored positions.
            document.Positions = _positionDatabaseRepository.GetAllForDocument(document.Id, ref info);
            _documentsServerRepository.Add(document, ref info);
        }

        /// <summary>
        /// The answer comes from DocumentsParameters, not from the server or the document.
        /// </summary>
        public bool IsPrintingDocumentPossibilityAfterRealization()
        {
            return _documentsParameters.PrintingDocumentPossibilityAfterRealization;
        }

        public void PrintDocument(Document document, ref ServiceInfo info)
        {
            _documentsServerRepository.PrintDocument(document, ref info);
        }
    }
}

/*
 * Process-wide holder of one document identifier; PrintingDocumentTask copies it into a document's
 * IdTradingProgram before printing.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Data.Parameters.Completion
{
    public static class DocumentFromNexo
    {
        static int _documentId;
        public static int DocumentId
        {
            get { return _documentId; }
            set { _documentId = value; }
        }
    }
}

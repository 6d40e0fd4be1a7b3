/*
 * Document list operations; GetDocuments feeds the list view once, when it is created. Operations
 * that can fail report through a ref ServiceInfo, while the print-after-realisation check returns
 * a plain bool.
 */
using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Data.Services.Documents
{
	public interface IDocumentsService
	{
		IEnumerable<Document> GetDocuments(ref ServiceInfo info);

		void DeleteAll(ref ServiceInfo info);

		void DeleteDocument(int documentId, ref ServiceInfo info);

        void RealiseDocument(Document document, ref ServiceInfo info);

        bool IsPrintingDocumentPossibilityAfterRealization();

        void PrintDocument(Document document, ref ServiceInfo info);
    }
}

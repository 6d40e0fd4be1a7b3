/*
 * Data for editing a document. EditDocument takes no document argument; the service works on its
 * own document, the one GetDocument returns.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Data.Services.EditingDocument
{
    public interface IEditingDocumentService
    {
        ICollection<Warehouse> GetWarehouses(ref ServiceInfo info);

        ICollection<DocumentType> GetDocumentsTypes(ref ServiceInfo info);

		void EditDocument(ref ServiceInfo info);

        Document GetDocument();

        bool CheckIfDocumentExistByName(string name, ref ServiceInfo info);

    }
}

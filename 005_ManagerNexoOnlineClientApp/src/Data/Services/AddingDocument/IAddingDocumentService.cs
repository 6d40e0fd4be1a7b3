/*
 * Data for the add-document form; lookups report failure through a ref ServiceInfo. The default
 * type id must match a returned document type, because the form finds the type's name by that id.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Data.Services.AddingDocument
{
    public interface IAddingDocumentService
    {
        ICollection<Warehouse> GetWarehouses(ref ServiceInfo info);

        ICollection<DocumentType> GetDocumentsTypes(ref ServiceInfo info);

        int GetDefaultWarehouseId();

        int GetDefaultDocumentTypeId();

        void AddDocument(Document document, ref ServiceInfo info);

        string SetNewDefaultDocumentName(string documentTypeName, ref ServiceInfo info);

        bool CheckIfDocumentExistByName(string name, ref ServiceInfo info);

        bool IsDemoVersion { get; }

    }
}

/*
 * Drives completion of the document the service is working on. It lists uncompleted positions,
 * adds quantities to a position, updates or realises the document, and returns a progress string.
 * RealiseDocumentAsAnother takes a target type and warehouse, chosen from
 * GetDocumentsTypesToRealiseAs and GetWarehouses. Calls that can fail use a ref ServiceInfo;
 * settings such as default quantity and page size are plain properties.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data;

namespace ManagerNexoOnline.ClientApp.Services
{
    public interface IDocumentCompletionService
    {
        string DocumentName { get; }

        bool DocumentCanBeRealised { get; }

        IEnumerable<Position> GetUncompletedPositions(ref ServiceInfo info);

        bool ClearBarcodeIfPositionNotFound { get; }

        int DefaultQuantityToAdd { get; }

        bool ConfirmPositionWithAutomaticQuantity { get; }

        int PositionsQuantityOnPage { get; }

        IEnumerable<DocumentType> GetDocumentsTypesToRealiseAs();

        IEnumerable<Warehouse> GetWarehouses(ref ServiceInfo info);

        void UpdateDocument(ref ServiceInfo info);

        void RealiseDocumentAsAnother(DocumentType targetDocumentType, Warehouse targetWarhouse, ref ServiceInfo info);

        bool IsDocumentCompleted(ref ServiceInfo info);

        void DeleteLastCompletion(ref ServiceInfo info);

        void UpdatePosition(Position position, int quantityToAdd, ref ServiceInfo info);

        string GetDisplayingAccuracyFormat();

        bool CheckIfDestinationWarehousePropertyIsEnabled(int documentId);

        bool CheckIfContractorPropertyIsEnabled(int documentId);

        string GetCompletionProcessInfo(ref ServiceInfo info);
    }
}

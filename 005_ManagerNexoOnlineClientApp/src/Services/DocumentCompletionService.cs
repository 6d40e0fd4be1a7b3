/*
 * Runs the completion workflow for one document. Positions are read and updated in the local
 * database, while warehouses and document updates go to server repositories. Settings such as the
 * default quantity and the page size come from CompletionParameters. Before a document is sent to
 * the server, its position list is reloaded from the local database, so the server receives what
 * was completed locally.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.DatabaseRepositories;
using ManagerNexoOnline.ClientApp.Data.DataFromServer;
using ManagerNexoOnline.ClientApp.Data.Parameters.Completion;
using ManagerNexoOnline.ClientApp.Data.ServerRepositories;
using ManagerNexoOnline.ClientApp.Data.Services.Documents;
using ManagerNexoOnline.ClientApp.Data.ServiceWrappers;
using ManagerNexoOnline.ClientApp.Device;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.SelectingPosition;
using ManagerNexoOnline.ClientApp.Data;


namespace ManagerNexoOnline.ClientApp.Services
{
    class DocumentCompletionService : IDocumentCompletionService
    {
        /// <summary>
        /// The one document this service works on; every method uses its Id or DocumentType.
        /// </summary>
        private Document _document;
        PositionDatabaseRepository _positionDatabaseRepository;
        CompletionParameters _completionParameters;
        WarehouseServerRepository _warehouseServerRepository;
        DocumentsServerRepository _documentsServerRepository;
        DocumentDatabaseRepository _documentDatabaseRepository;
        DocumentRequiredProperties _documentRequiredProperties;

        public DocumentCompletionService(Document document)
        {
            _document = document;
            _positionDatabaseRepository = new PositionDatabaseRepository();
            _completionParameters = new CompletionParameters();
            _warehouseServerRepository = new WarehouseServerRepository();
            _documentsServerRepository = new DocumentsServerRepository();
            _documentDatabaseRepository = new DocumentDatabaseRepository();
            _documentRequiredProperties = new DocumentRequiredProperties();
        }

        #region IDocumentCompletionService Members

        public string DocumentName
        {
            get { return _document.Name; }
        }

        /// <summary>
        /// Decided by the document type's IdTradingProgram, not by the state of the positions.
        /// </summary>
        public bool DocumentCanBeRealised
        {
            get { return new DocumentsToRealisationBasedOn().CheckIfDocumentCanBeRealiseAsAnother(_document.DocumentType.IdTradingProgram); }           
        }

        public IEnumerable<Position> GetUncompletedPositions(ref Data.ServiceInfo info)
        {
            return _positionDatabaseRepository.GetAllUncompletedForDocument(_document.Id, ref info);
        }

        public bool ClearBarcodeIfPositionNotFound
        {
            get { return _completionParameters.ClearBarcodeIfPositionNotFound; }
        }

        public int DefaultQuantityToAdd
        {
            get { return _completionParameters.DefaultQuantityToAdd; }
        }

        public bool ConfirmPositionWithAutomaticQuantity
        {
            get { return _completionParameters.ConfirmPositionWithAutomaticQuantity; }
        }

        public int PositionsQuantityOnPage
        {
            get { return _completionParameters.PositionsQuantityOnPage; }
        }

        public IEnumerable<DocumentType> GetDocumentsTypesToRealiseAs()
        {
            return new DocumentsToRealisationBasedOn().GetForDocument(_document.DocumentType.IdTradingProgram);
        }

        public IEnumerable<Warehouse> GetWarehouses(ref Data.ServiceInfo info)
        {
            return _warehouseServerRepository.GetAll(ref info);
        }

        public void UpdateDocument(ref Data.ServiceInfo info)
        {
            // Reloads positions from the local database first, so the update sent to the server
            // carries the current completed quantities.
            _document.Positions = _positionDatabaseRepository.GetAllForDocument(_document.Id, ref info);
            _documentsServerRepository.Update(_document, ref info);
        }

        public void RealiseDocumentAsAnother(DocumentType targetDocumentType, Warehouse targetWarhouse, ref Data.ServiceInfo info)
        {
            // Refreshes positions as UpdateDocument does, so the realised document is built from
            // the latest local state.
            _document.Positions = _positionDatabaseRepository.GetAllForDocument(_document.Id, ref info);
                
            _documentsServerRepository.RealiseDocumentAsAnother(_document, targetDocumentType, targetWarhouse, ref info);
        }

        /// <summary>
        /// True when no position still has a completed quantity below its ordered quantity; an
        /// empty document counts as completed. With positions 4/4 and 2/3, the second one stops the
        /// loop and the result is false.
        /// </summary>
        public bool IsDocumentCompleted(ref Data.ServiceInfo info)
        {
            List<Position> positions = _positionDatabaseRepository.GetAllForDocument(_document.Id, ref info);

            bool isDocumentCompleted = true;

            foreach (Position p in positions)
            {
                if (p.QuantityAlreadyCompleted < p.Quantity)
                {
                    isDocumentCompleted = false;
                    break;
                }
            }
            return isDocumentCompleted;
        }

        public void DeleteLastCompletion(ref Data.ServiceInfo info)
        {
            _documentDatabaseRepository.DeleteLastCompletion(ref info);
        }

        /// <summary>
        /// Adds to the completed quantity rather than replacing it: 2 completed plus quantityToAdd
        /// 3 gives 5. The caller's object is changed before the database update, even if that
        /// update fails.
        /// </summary>
        public void UpdatePosition(Position position, int quantityToAdd, ref Data.ServiceInfo info)
        {
            position.QuantityAlreadyCompleted = position.QuantityAlreadyCompleted + (decimal)quantityToAdd;
            _positionDatabaseRepository.UpdatePosition(position, ref info);
            
        }

        public string GetDisplayingAccuracyFormat()
        {
            DisplayingFormat displayingFormat = new DisplayingFormat();
            // Turns the accuracy setting for product quantities into a display format string.
            return displayingFormat.Get(_completionParameters.AccuracyDisplayingQuantityOfProduct);
        }

        public bool CheckIfDestinationWarehousePropertyIsEnabled(int documentTypeId)
        {
            return _documentRequiredProperties.CheckIfDocumentRequireDestinationWarehouse(documentTypeId);
        }

        public bool CheckIfContractorPropertyIsEnabled(int documentTypeId)
        {
            return _documentRequiredProperties.CheckIfDocumentRequireContractor(documentTypeId);
        }

        public string GetCompletionProcessInfo(ref ManagerNexoOnline.ClientApp.Data.ServiceInfo info)
        {
            List<Position> positions = _positionDatabaseRepository.GetAllForDocument(_document.Id, ref info);
            // Gives CompletionProcessInfo its own copy of the list read from the database.
            return new CompletionProcessInfo(new List<Position>(positions)).Get();
        }
        #endregion

    }
}

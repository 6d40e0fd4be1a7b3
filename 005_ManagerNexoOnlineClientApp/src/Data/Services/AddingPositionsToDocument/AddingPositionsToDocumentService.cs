/*
 * Serves adding positions to one document: it looks up products on the server by barcode, symbol
 * or name, stores new positions in the local database, and exposes settings from
 * AddingPositionsToDocumentParameters. Each product lookup is scoped to the IdTradingProgram of
 * the document's warehouse and to the sum-of-all-warehouses setting. Outcomes and errors come back
 * through the ServiceInfo passed by ref, not through return values. The document, the repositories
 * and the parameters are created once, in the constructor.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.DatabaseRepositories;
using ManagerNexoOnline.ClientApp.Data.Parameters.AddingPositionsToDocument;
using ManagerNexoOnline.ClientApp.Data.Parameters.Completion;
using ManagerNexoOnline.ClientApp.Data.ServerRepositories;
using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Data.Services.AddingPositionsToDocument
{
    internal class AddingPositionsToDocumentService : IAddingPositionsToDocumentService
    {
        private ManagerNexoOnline.ClientApp.BazaDanych.Models.Document _document;
        private ProductsServerRepository _productsServerRepository;
        private PositionDatabaseRepository _positionDatabaseRepository;
        private AddingPositionsToDocumentParameters _addingPositionsToDocumentParameters;

        /// <summary>
        /// The document and its Warehouse must be non-null for the product lookups, which read
        /// _document.Warehouse.IdTradingProgram.
        /// </summary>
        public AddingPositionsToDocumentService(Document document)
        {
            _document = document;
            _productsServerRepository = new ProductsServerRepository();
            _positionDatabaseRepository = new PositionDatabaseRepository();
            _addingPositionsToDocumentParameters = new AddingPositionsToDocumentParameters();
        }

        public string DocumentName
        {
            get { return _document.Name; }
        }

        public ICollection<Product> GetProductsByBarcode(
            string barcode,
            ref ServiceInfo info)
        {
            // All three lookups pass the same arguments: the search text, the warehouse's
            // IdTradingProgram, the sum-of-all flag and info by ref.
            return _productsServerRepository.GetByBarcode(
                barcode,
                _document.Warehouse.IdTradingProgram,
                GetProductWarehouseStateAsSumOfAll,
                ref info);
        }

        public ICollection<Product> GetProductsBySymbol(
            string symbol,
            ref ServiceInfo info)
        {
            return _productsServerRepository.GetBySymbol(
                symbol,
                _document.Warehouse.IdTradingProgram,
                GetProductWarehouseStateAsSumOfAll,
                ref info);
        }

        public ICollection<Product> GetProductsByName(
            string name,
            ref ServiceInfo info)
        {
            return _productsServerRepository.GetByName(
                name, 
                _document.Warehouse.IdTradingProgram,
                GetProductWarehouseStateAsSumOfAll,
                ref info);
        }

        public void AddPositionToDocument(Position position, ref ServiceInfo info)
        {
            // In demo mode the stored positions are counted first. If 3 or more are already
            // stored, for example a count of 3, an error is set on info and nothing is added, so a
            // demo document holds at most 3 positions.
            if(IsDemoVersion)
            {
                // Loads every position of the document only to read Count.
                int currentAmountOfPositions = _positionDatabaseRepository.GetAllForDocument(
                    _document.Id,
                    ref info).Count;

                if(currentAmountOfPositions >= 3)
                {
                    const string errr = "W wersji demo można dodać maksymalnie 3 pozycje do dokumentu!";
                    // string.Format with no arguments returns the message unchanged.
                    string text = string.Format(errr);
                    info.SetError(text);
                    return;
                }

                _positionDatabaseRepository.AddPositionToDocument(
                    position,
                    ref info);
            }
            else
            {
                // Outside demo mode, positions are added with no count check.
                _positionDatabaseRepository.AddPositionToDocument(
                    position,
                    ref info);
            }
        }

        public int DefaultQuantityToAdd
        {
            get { return _addingPositionsToDocumentParameters.DefaultQuantityToAdd; }
        }

        public bool CanAddedNewProducts
        {
            get { return _addingPositionsToDocumentParameters.CanAddedNewProducts; }
        }

        /// <summary>
        /// Reads from the local database the quantity of this product already on this document.
        /// </summary>
        public decimal GetProductQuantityAlreadyOnDocument(Product product, ref ServiceInfo info)
        {
            return _positionDatabaseRepository.GetProductQuantityOnDocument(_document, product, ref info);
        }

        public Document GetDocument()
        {
            return _document;
        }

        public bool GetProductWarehouseStateAsSumOfAll
        {
            get { return _addingPositionsToDocumentParameters.GetProductWarehouseStateAsSumOfAll; }
        }

        /// <summary>
        /// DisplayingFormat turns the configured accuracy setting into a format string; the
        /// warehouse-state format below works the same way.
        /// </summary>
        public string GetPriceAccuracyFormat()
        {
            return new DisplayingFormat().Get(
                _addingPositionsToDocumentParameters.PriceAccuracyFormat);
        }

        public string GetWarehouseStateAccuracyFormat()
        {
            return new DisplayingFormat().Get(
                _addingPositionsToDocumentParameters.WarehouseStateAccuracyFormat);
        }

        /// <summary>
        /// Returns the setting that says whether the searched text is cleared when no product is
        /// found.
        /// </summary>
        public bool ClearSearchedTextIfProductNotFound()
        {
            return _addingPositionsToDocumentParameters.ClearSearchedTextIfProductNotFound;
        }

        /// <summary>
        /// This demo flag comes from the parameters object, and AddPositionToDocument checks it
        /// before every add.
        /// </summary>
        public bool IsDemoVersion
        {
            get { return _addingPositionsToDocumentParameters.IsDemoVersion; }
        }
    }
}

/*
 * Serves the price-checker screen. It looks up products by barcode through
 * ProductsServerRepository, using the default warehouse and warehouse-state mode taken from
 * PriceCheckerParameters. It also returns the display format strings for prices and warehouse
 * states. The constructor creates the repository and parameter objects, so the service needs no
 * other setup.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Common;
using ManagerNexoOnline.ClientApp.Data.Parameters.PriceChecker;
using ManagerNexoOnline.ClientApp.Data.ServerRepositories;

namespace ManagerNexoOnline.ClientApp.Data.Services.PriceChecker
{
    class PriceCheckerService : IPriceCheckerService
    {
        #region MEMBERS

        private ProductsServerRepository _productsServerRepository;
        private PriceCheckerParameters _priceCheckerParameters;

        #endregion
        #region CONSTRUCTORS

        public PriceCheckerService()
        {
            _productsServerRepository = new ProductsServerRepository();
            _priceCheckerParameters = new PriceCheckerParameters();
        }

        #endregion
        #region METHODS
        /// <summary>
        /// Several products may match one barcode, so a collection is returned. Errors come back
        /// through info, as the repository reports them.
        /// </summary>
        public ICollection<Product> GetProductsByBarcode(string barcode, ref ServiceInfo info)
        {
            // Both settings are read through the properties at call time and passed to the
            // repository with each lookup.
            return _productsServerRepository.GetByBarcode(barcode, DefaultWarehouseId, GetProductWarehouseStateAsSumOfAll, ref info);
        }

        #endregion
        #region PROPERTIES
        /// <summary>
        /// Passed to the repository to choose whether warehouse state is summed over all warehouses
        /// rather than taken for DefaultWarehouseId.
        /// </summary>
        public bool GetProductWarehouseStateAsSumOfAll
        {
            get
            {
                return _priceCheckerParameters.GetProductWarehouseStateAsSumOfAll;
            }
        }

        public int DefaultWarehouseId
        {
            get
            {
                return _priceCheckerParameters.DefaultWarehouseId;
            }
        }

        #endregion
        #region FORMAT METHODS
        /// <summary>
        /// Turns the configured accuracy setting into a format string through DisplayingFormat. A
        /// new DisplayingFormat is created on each call.
        /// </summary>
        public string GetPriceAccuracyFormat()
        {
            return new DisplayingFormat().Get(_priceCheckerParameters.PriceAccuracyFormat);
        }
        public string GetWarehouseStateAccuracyFormat()
        {
            return new DisplayingFormat().Get(_priceCheckerParameters.WarehouseStateAccuracyFormat);
        }
        #endregion
    }
}

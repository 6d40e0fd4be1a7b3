using System;
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using SubiektNexo.Sfera.Interfaces;

namespace SubiektNexo.Sfera.Data
{
    /// <summary>
    /// Documents of every kind together, for requests that name no document type; the caller
    /// tells the kinds apart by class name.
    /// </summary>
    class UnspecifedDocuments : IDocumentFromNexo
    {
        private Uchwyt _sfera;

        public UnspecifedDocuments(Uchwyt sfera)
        {
            _sfera = sfera;
        }

        /// <summary>
        /// Nothing can be created without a document type.
        /// </summary>
        public object Create(Konfiguracja configuration)
        {
            throw new NotSupportedException();
        }

        public IEnumerable<object> GetAll()
        {
            return GetSources().SelectMany(p => p.GetAll());
        }

        public IEnumerable<object> GetById(int id)
        {
            return GetSources().SelectMany(p => p.GetById(id));
        }

        public IEnumerable<object> GetByName(string name)
        {
            return GetSources().SelectMany(p => p.GetByName(name));
        }

        public IEnumerable<object> GetByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo)
        {
            return GetSources().SelectMany(p => p.GetByDateTime(dateTimeFrom, dateTimeTo));
        }

        /// <summary>
        /// FS and PA both come from SalesFactures and Receipts, each with its own symbol filter.
        /// </summary>
        private IEnumerable<IDocumentFromNexo> GetSources()
        {
            return new IDocumentFromNexo[]
            {
                new SalesFactures(_sfera), new Receipts(_sfera), new PurchaseFactures(_sfera), new ClientOrders(_sfera),
                new ProvidersOrders(_sfera), new InternalRevenue(_sfera), new ExternalRevenue(_sfera),
                new InternalExpenditure(_sfera), new ExternalReleases(_sfera), new WarehouseReleases(_sfera),
                new Stocktaking(_sfera), new StocktakingParts(_sfera)
            };
        }
    }
}

/*
 * Entry point to Sfera data for one operator: the constructor gets a Sfera handle for that
 * operator from RunningSfera, and every property wraps that handle in a new service object.
 * Nothing is cached, so each property read builds a fresh wrapper, and the wrappers shown fetch
 * their Sfera service from the handle in their own constructors. All wrappers obtained from one
 * context share the same handle.
 */
using TradingPrograms.Data;
using System.Data.SqlClient;

namespace SubiektNexo.Sfera.Data
{
    internal class SferaContext
    {
        /// <summary>
        /// The only state of the context; set once in the constructor and passed to every wrapper.
        /// </summary>
        private InsERT.Moria.Sfera.Uchwyt _sfera;

        public SferaContext(IUser subiektOperator)
        {
            // Whether this handle is new or shared with other contexts is decided by
            // RunningSfera.GetInstance; the repository classes each build their own context per
            // object.
            _sfera = new RunningSfera().GetInstance(subiektOperator);
        }

        public Assortments Assortments
        {
            get
            {
                // A new Assortments on every read; keep it in a local when calling several of its
                // methods, since each read repeats the service lookup.
                return new Assortments(_sfera);
            }
        }

        public Configurations Configurations
        {
            get
            {
                return new Configurations(_sfera);
            }
        }

        public Entities Entities
        {
            get
            {
                return new Entities(_sfera);
            }
        }

        /// <summary>
        /// AddingProduct reads this up to twice per product: once in GetUnit and again for the
        /// Piece fallback.
        /// </summary>
        public MeasurmentsUnits MeasurmentsUnits
        {
            get
            {
                return new MeasurmentsUnits(_sfera);
            }
        }

        public Warehouses WareHouses
        {
            get
            {
                return new Warehouses(_sfera);
            }
        }

        public ClientOrders ClientOrders
        {
            get
            {
                return new ClientOrders(_sfera);
            }
        }

        public SalesFactures SalesDocuments
        {
            get
            {
                // Named SalesDocuments but returns a SalesFactures wrapper.
                return new SalesFactures(_sfera);
            }
        }

        public DocumentsStatus DocumentsStatus
        {
            get
            {
                return new DocumentsStatus(_sfera);
            }
        }

        public InternalRevenue InternalRevenue
        {
            get
            {
                return new InternalRevenue(_sfera);
            }
        }

        public PurchaseFactures PurchaseDocuments
        {
            get
            {
                return new PurchaseFactures(_sfera);
            }
        }

        public StocktakingParts StocktakingParts
        {
            get
            {
                return new StocktakingParts(_sfera);
            }
        }

        public Stocktaking Stocktaking
        {
            get
            {
                return new Stocktaking(_sfera);
            }
        }

        public ExternalReleases ExternalReleases
        {
            get
            {
                return new ExternalReleases(_sfera);
            }
        }

        public PriceLevels PriceLevels
        {
            get
            {
                return new PriceLevels(_sfera);
            }
        }

        /// <summary>
        /// Used by AddingProduct to resolve a VAT rate by Guid and by GetVatRates to list all
        /// rates.
        /// </summary>
        public VatRates VatRates
        {
            get
            {
                return new VatRates(_sfera);
            }
        }

        public AssortmentsGroups AssortmentsGroups
        {
            get
            {
                return new AssortmentsGroups(_sfera);
            }
        }

        public UnspecifedDocuments UnspecifedDocument
        {
            get
            {
                return new UnspecifedDocuments(_sfera);
            }
        }

        /// <summary>
        /// Source of the user list read by GetUsers.
        /// </summary>
        public Users Users
        {
            get
            {
                return new Users(_sfera);
            }
        }

        public WarehouseReleases WarehouseRealeses
        {
            get
            {
                return new WarehouseReleases(_sfera);
            }
        }

        public Prints Prints
        {
            get
            {
                return new Prints(_sfera);
            }
        }

        public ExternalRevenue ExternalRevenue
        {
            get
            {
                return new ExternalRevenue(_sfera);
            }
        }

        public Receipts Receipts
        {
            get
            {
                return new Receipts(_sfera);
            }
        }

        public InternalExpenditure InternalExpenditure
        {
            get
            {
                return new InternalExpenditure(_sfera);
            }
        }

        public ProvidersOrders ProvidersOrders
        {
            get
            {
                return new ProvidersOrders(_sfera);
            }
        }

        public Currencies Currencies
        {
            get
            {
                return new Currencies(_sfera);
            }
        }
    }
}

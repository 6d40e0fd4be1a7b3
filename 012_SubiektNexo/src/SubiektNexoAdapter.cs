/*
 * Entry point implementing ITradingPrograms. Each property hands out one SubiektNexo service for a
 * single data area, such as products, documents or currencies.
 */
using SubiektNexo;
using TradingPrograms.Data;

namespace SubiektNexo
{
    public class SubiektNexoAdapter : ITradingPrograms
    {
        /// <summary>
        /// Every getter builds a new service object on each access, so nothing is shared between
        /// two reads of a property. None of these service classes holds fields; each takes the
        /// IUser as an argument on every method instead.
        /// </summary>
        public IAssortmentsGroups AssortmentsGroups
        {
            get { return new SubiektNexoAssortmentsGroups(); }
        }

        public IContractors Contractors
        {
            get { return new SubiektNexoContractors(); }
        }

        public IDocuments Documents
        {
            get { return new SubiektNexoDocuments(); }
        }

        public IPricesLevels PricesLevels
        {
            get { return new SubiektNexoPricesLevels(); }
        }

        public IProducts Products
        {
            get { return new SubiektNexoProducts(); }
        }

        public IVatRates VatRates
        {
            get { return new SubiektNexoVatRates(); }
        }

        public IWarehouses Warehouses
        {
            get { return new SubiektNexoWarehouses(); }
        }

        public IUsers Users
        {
            get { return new SubiektNexoUsers(); }
        }

        public IDocumentsTypes DocumentsTypes
        {
            get { return new SubiektNexoDocumentsTypes(); }
        }

        public IDocumentsStatuses DocumentsStatuses
        {
            get { return new SubiektNexoDocumentsStatuses(); }
        }

        public IMeasurmentsUnits MeasurmentsUnits
        {
            get { return new SubiektNexoMeasurmentsUnits(); }
        }

        public IIdentification Identification
        {
            get { return new SubiektNexoIdentification(); }
        }

        public ICurrencies Currencies
        {
            get { return new SubiektNexoCurrencies(); }
        }
    }
}

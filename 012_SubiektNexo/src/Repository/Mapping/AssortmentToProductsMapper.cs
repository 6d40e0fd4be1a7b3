/*
 * Expands one assortment into a flat list of IProduct, with one product per barcode across all of
 * the assortment's measurement units. Each product repeats the assortment's shared data, such as
 * id, name, symbol, cadastral price, group, VAT rate, stock states, price list and currency.
 * Products differ only in the barcode and in the unit that barcode belongs to. Helpers hand each
 * part to its own mapper, which is created again on every call.
 */
using System.Collections.Generic;
using InsERT.Moria.ModelDanych;
using System.Linq;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Mapping
{
    internal class AssortmentToProductsMapper
    {
        /// <summary>
        /// For example, an assortment with unit szt holding two barcodes and unit kg holding one
        /// yields three products, all with the same Id. An assortment without any barcodes yields
        /// an empty list.
        /// </summary>
        public IEnumerable<IProduct> Map(Asortyment assortment)
        {
            var result = new List<IProduct>();

            foreach (var measurementUnit in assortment.JednostkiMiar)
            {
                foreach (var barcode in measurementUnit.KodyKreskowe)
                {
                    var product = new Product();
                    product.Id = assortment.Id;
                    product.Barcode = barcode.Kod;
                    product.CadastralPrice = assortment.CenaEwidencyjna;
                    product.Description = assortment.Opis;
                    // The unit comes from the barcode's own assortment unit. So BaseMeasurmentUnit
                    // holds the unit of this barcode, not necessarily the assortment's base unit.
                    var measurmentUnit = GetMeasurementUnit(barcode.JednostkaMiaryAsortymentu.JednostkaMiary);
                    product.BaseMeasurmentUnitId = measurmentUnit.Id;
                    product.BaseMeasurmentUnit = measurmentUnit;
                    product.Name = assortment.Nazwa;
                    product.Symbol = assortment.Symbol;
                    var assortmentGroup = GetAssortmentGroup(assortment.Grupa);
                    // The helper turns a null group into a null id, so an assortment without a
                    // group still maps.
                    product.AssortmentGroupId = GetAssortmentGroupId(assortmentGroup);
                    product.AssortmentGroup = assortmentGroup;
                    // The VAT rate is mapped twice, once for the id and once for the object, so
                    // each call yields its own mapped instance.
                    product.VatRateId = GetVatRate(assortment.StawkaVatSprzedaz).Id;
                    product.VatRate = GetVatRate(assortment.StawkaVatSprzedaz);
                    product.WarehouseStates = GetWarehousesStates(assortment.StanyMagazynowe);
                    // The value depends only on the assortment, so every barcode of the assortment
                    // gets the same converter and the same price mapping.
                    var converterValueForPriceInWeightUnit = GetConverterValueForPriceInWeightUnit(assortment);
                    product.Prices = GetPrices(assortment.PozycjeCennika, converterValueForPriceInWeightUnit);
                    var currency = GetCurrency(assortment.WalutaCenyEwidencyjnej);
                    product.CurrencyId = currency.Id;
                    product.Currency = currency;
                    product.PKWIU = assortment.PKWiU;

                    result.Add(product);
                }
                
            }
           
            return result;
        }

        /// <summary>
        /// A base unit of "kg" or "l" gives 1. Otherwise it takes the first unit with symbol "kg"
        /// or "l", then the first of that unit's converters whose upper unit is "szt", and returns
        /// its LiczbaJednostkiNadrzednej. For example, with base unit szt and a kg unit whose
        /// converter to szt has 4, the result is 4. No matching unit or converter leaves 0. Symbols
        /// are compared case-sensitively.
        /// </summary>
        private decimal GetConverterValueForPriceInWeightUnit(Asortyment assortment)
        {
            decimal converter = 0;
            switch (assortment.PodstawowaJednostkaMiaryAsortymentu.JednostkaMiary.Symbol)
            {
                case "kg":
                case "l":
                    converter = 1;
                    break;
                default:
                    var measurementUnitConverter = assortment.JednostkiMiar.Where(p => p.JednostkaMiary.Symbol == "kg" || p.JednostkaMiary.Symbol == "l").FirstOrDefault();

                    if (measurementUnitConverter != null)
                    { 
                        foreach (var coverter in measurementUnitConverter.PrzelicznikJednostkiPodrzednej.Where(p => p.JednostkaNadrzedna.JednostkaMiary.Symbol == "szt"))
                        {
                            // The break keeps only the first matching converter, even when several
                            // point to "szt".
                            converter = coverter.LiczbaJednostkiNadrzednej;
                            break;
                        }
                    }
                    break;
                    
            }
            return converter;           
        }

        private ICurrency GetCurrency(Waluta _currency)
        {            
            Mapping.CurrencyMapper currencyMapper = new CurrencyMapper();
            return currencyMapper.Map(_currency);        
        }        

        /// <summary>
        /// Every price list entry is mapped with the same converter value, and input order is kept.
        /// An empty price list gives an empty list.
        /// </summary>
        private IEnumerable<IPrice> GetPrices(ICollection<PozycjaCennika> pozycjeCennika, decimal converterValueToPriceInWeigthOrCapacityUnit)
        {            
            var result = new List<IPrice>();
            foreach (var price in pozycjeCennika)
            {               
                var priceMapped = MapPrice(price, converterValueToPriceInWeigthOrCapacityUnit);
                result.Add(priceMapped);
            }

            return result;
        }

        private IPrice MapPrice(PozycjaCennika price, decimal coverterValueToPriceInWeigthOrCapacityUnit)
        {
            Mapping.PriceMapper priceMapper = new PriceMapper();
            return priceMapper.Map(price, coverterValueToPriceInWeigthOrCapacityUnit);            
        }

        private IEnumerable<IWarehouseState> GetWarehousesStates(ICollection<StanMagazynowy> _warehousesStates)
        {
            var result = new List<IWarehouseState>();
            // Each stock record is mapped separately, one output entry per input record.
            foreach (var state in _warehousesStates)
            {
                var stateMapped = MapWarehouseState(state);
                result.Add(stateMapped);
            }
            return result;
        }

        private IWarehouseState MapWarehouseState(StanMagazynowy warehouse)
        {
            Mapping.WarehouseStateMapper warehouseStateMapper = new WarehouseStateMapper();
            return warehouseStateMapper.Map(warehouse);                      
        }

        /// <summary>
        /// Reads Id only when a group exists. Otherwise null is returned, so an ungrouped
        /// assortment produces a null group id.
        /// </summary>
        private int? GetAssortmentGroupId(IAssortmentGroup assortmentGroup)
        {
            int? assortmentGroupId = null;
            if(assortmentGroup != null)
            {
                assortmentGroupId = assortmentGroup.Id;
            }

            return assortmentGroupId;
        }

        private IVatRate GetVatRate(StawkaVat vatRate)
        {
            Mapping.VatRateMapper vatMapper = new VatRateMapper();
            return vatMapper.Map(vatRate);            
        }

        private IAssortmentGroup GetAssortmentGroup(GrupaAsortymentu group)
        {
            Mapping.AssortmentGroupMapper assortmentGroupMapper = new AssortmentGroupMapper();
            return assortmentGroupMapper.Map(group);                 
        }

        private IMeasurmentUnit GetMeasurementUnit(JednostkaMiary jednostkaMiary)
        {
            Mapping.MeasurmentUnitMapper measurementUnitMapper = new MeasurmentUnitMapper();
            return measurementUnitMapper.Map(jednostkaMiary);
        }
    }
}

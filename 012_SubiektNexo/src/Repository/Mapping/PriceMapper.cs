/*
 * Maps a PozycjaCennika to a Price. The price level is resolved through the owning Cennik, and a
 * per-weight or per-capacity gross price is derived from a factor the caller supplies.
 */
using TradingPrograms.Data;
using InsERT.Moria.ModelDanych;

namespace SubiektNexo.Repository.Mapping
{
    class PriceMapper
    {
        /// <summary>
        /// The factor scales only CenaBrutto; for example, a gross price of 12.50 with a factor of
        /// 4 gives 50.00, while Netto is copied unscaled.
        /// </summary>
        public IPrice Map(PozycjaCennika _price, decimal converterValueToPriceInWeigthOrCapacityUnit)
        {
            return new Price
            {
                Id = _price.Id,
                PriceLevelId = _price.Cennik.PoziomCen.Id,
                PriceLevel = GetPriceLevel(_price.Cennik.PoziomCen),
                Netto = _price.CenaNetto,
                Brutto = _price.CenaBrutto,
                PriceInWeightOrCapacityUnit = _price.CenaBrutto * converterValueToPriceInWeigthOrCapacityUnit
            };
        }

        private IPriceLevel GetPriceLevel(PoziomCen poziomCen)
        {
            PriceLevelMapper _priceLevelMapper = new PriceLevelMapper();
           return _priceLevelMapper.Map(poziomCen);
        }
    }
}

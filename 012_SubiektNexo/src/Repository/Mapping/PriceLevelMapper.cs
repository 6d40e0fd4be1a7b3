/*
 * Maps a PoziomCen to a PriceLevel with the same Id and with Nazwa as Name; a null input throws.
 */
using TradingPrograms.Data;
using InsERT.Moria.ModelDanych;

namespace SubiektNexo.Repository.Mapping
{
    class PriceLevelMapper
    {
        public IPriceLevel Map(PoziomCen _priceLevel)
        {
            return new PriceLevel
            {
                Id = _priceLevel.Id,
                Name = _priceLevel.Nazwa
            };
        }
    }
}

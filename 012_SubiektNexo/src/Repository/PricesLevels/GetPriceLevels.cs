/*
 * Lists every PoziomCen reachable through a SferaContext opened for the given operator and maps
 * each to a price level. All() enumerates the query, maps the items one by one and returns them in
 * source order.
 */
using SubiektNexo.Sfera.Data;
using InsERT.Moria.ModelDanych;
using System;
using System.Collections.Generic;
using System.Linq;
using TradingPrograms.Data;
using SubiektNexo.Repository.Mapping;

namespace SubiektNexo.Repository.PricesLevels
{
    class GetPriceLevels
    {
        SferaContext _sferaContext;


        public GetPriceLevels(IUser subiektOperator)
        {
            _sferaContext = new SferaContext(subiektOperator);
        }

        public IEnumerable<IPriceLevel> All()
        {
            List<IPriceLevel> priceLevels = new List<IPriceLevel>();

            // The IQueryable from GetAllPricesLevels is enumerated inside the try, so errors
            // raised during enumeration are wrapped as well: the new Exception carries a fixed
            // prefix, a newline and the original message.
            try
            {
                foreach (PoziomCen priceLevel in GetAllPricesLevels())
                {
                    IPriceLevel mappedprice = MapPriceLevel(priceLevel);
                    priceLevels.Add(mappedprice);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Błąd podczas pobierania poziomów cen:\n{0}", ex.Message));
            }
            return priceLevels;
        }

        private IPriceLevel MapPriceLevel(PoziomCen priceLevel)
        {
            PriceLevelMapper _zamiana = new PriceLevelMapper();
            return _zamiana.Map(priceLevel);
        }

        private IQueryable<PoziomCen> GetAllPricesLevels()
        {
            return _sferaContext.PriceLevels.GetAll();
        }
    }
}

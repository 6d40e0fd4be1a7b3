/*
 * Serves IPricesLevels by building a GetPriceLevels repository for the operator on each call and
 * returning All.
 */
using System.Collections.Generic;
using System.Linq;
using SubiektNexo.Repository.PricesLevels;
using TradingPrograms.Data;

namespace SubiektNexo
{
    class SubiektNexoPricesLevels : IPricesLevels
    {
        public IEnumerable<IPriceLevel> GetAll(IUser subiektOperator)
        {
            return new GetPriceLevels(subiektOperator).All();
        }
    }
}

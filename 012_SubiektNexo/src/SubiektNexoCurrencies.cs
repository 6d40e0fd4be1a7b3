/*
 * Serves ICurrencies by building a GetCurrencies repository for the user on each call and
 * returning All.
 */
using System.Collections.Generic;
using System.Linq;
using SubiektNexo.Repository.Currencies;
using TradingPrograms.Data;

namespace SubiektNexo
{
    class SubiektNexoCurrencies : ICurrencies
    {
        public IEnumerable<ICurrency> GetAll(IUser user)
        {
            return new GetCurrencies(user).All();
        }
    }
}

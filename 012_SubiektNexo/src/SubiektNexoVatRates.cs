/*
 * Serves IVatRates by building a GetVatRates repository for the operator on each call and
 * returning All.
 */
using System.Collections.Generic;
using System.Linq;
using SubiektNexo.Repository.VatRates;
using TradingPrograms.Data;

namespace SubiektNexo
{
    class SubiektNexoVatRates : IVatRates
    {
        public IEnumerable<IVatRate> GetAll(IUser subiektOperator)
        {
            return new GetVatRates(subiektOperator).All();
        }
    }
}

/*
 * Serves IWarehouses by building a GetWarehouses repository for the operator on each call and
 * returning All.
 */
using System.Collections.Generic;
using System.Linq;
using SubiektNexo.Repository.Warehouses;
using TradingPrograms.Data;

namespace SubiektNexo
{
    class SubiektNexoWarehouses : IWarehouses
    {
        public IEnumerable<IWarehouse> GetAll(IUser subiektOperator)
        {
            return new GetWarehouses(subiektOperator).All();
        }
    }
}

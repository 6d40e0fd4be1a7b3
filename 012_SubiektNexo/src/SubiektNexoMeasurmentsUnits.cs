/*
 * Serves IMeasurmentsUnits by building a GetMeasurmentsUnits repository for the operator on each
 * call and returning All.
 */
using System.Collections.Generic;
using System.Linq;
using SubiektNexo.Repository.MeasurmentUnits;
using TradingPrograms.Data;

namespace SubiektNexo
{
    class SubiektNexoMeasurmentsUnits : IMeasurmentsUnits
    {
        public IEnumerable<IMeasurmentUnit> GetAll(IUser subiektOperator)
        {
            return new GetMeasurmentsUnits(subiektOperator).All();
        }
    }
}

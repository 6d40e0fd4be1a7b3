/*
 * Copies Id, Nazwa and Symbol of a JednostkaMiary into a new MeasurmentUnit; the argument must be
 * non-null, since each property is read directly.
 */
using TradingPrograms.Data;
using InsERT.Moria.ModelDanych;

namespace SubiektNexo.Repository.Mapping
{
    class MeasurmentUnitMapper
    {
        public IMeasurmentUnit Map(JednostkaMiary _measurmentUnit)
        {
            return new MeasurmentUnit
            {
                Id = _measurmentUnit.Id,
                Name = _measurmentUnit.Nazwa,
                Symbol = _measurmentUnit.Symbol
            };
        }
    }
}

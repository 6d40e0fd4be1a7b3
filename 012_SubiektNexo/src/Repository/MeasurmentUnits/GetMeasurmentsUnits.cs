/*
 * Reads every JednostkaMiary through a SferaContext bound to the operator given at construction.
 * All() maps each record with a new MeasurmentUnitMapper and collects the results in source order.
 */
using InsERT.Moria.ModelDanych;
using SubiektNexo.Sfera.Data;
using System;
using System.Collections.Generic;
using TradingPrograms.Data;
using SubiektNexo.Repository.Mapping;

namespace SubiektNexo.Repository.MeasurmentUnits
{
    class GetMeasurmentsUnits
    {
        /// <summary>
        /// Created once in the constructor and reused by every All() call.
        /// </summary>
        SferaContext _sferaContext = null;

        public GetMeasurmentsUnits(IUser subiektOperator)
        {
            _sferaContext = new SferaContext(subiektOperator);
        }

        public IEnumerable<IMeasurmentUnit> All()
        {
            List<IMeasurmentUnit> measurmentsUnits = new List<IMeasurmentUnit>();

            // Any failure while reading or mapping is rethrown as a plain Exception whose message
            // is a fixed prefix, a newline and the original message; the original exception is not
            // attached as inner.
            try
            {
                foreach (JednostkaMiary measurmentUnit in GetAllMeasurmentsUnits())
                {
                    IMeasurmentUnit mappedMeasurmentUnit = MapMeasurmentUnit(measurmentUnit);
                    measurmentsUnits.Add(mappedMeasurmentUnit);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Błąd podczas pobierania jednostek miar:\n{0}", ex.Message));
            }
            return measurmentsUnits;
        }

        private IMeasurmentUnit MapMeasurmentUnit(JednostkaMiary measurmentUnit)
        {
            MeasurmentUnitMapper mapper = new MeasurmentUnitMapper();
            return mapper.Map(measurmentUnit);
        }

        private IEnumerable<JednostkaMiary> GetAllMeasurmentsUnits()
        {
            return _sferaContext.MeasurmentsUnits.GetAll();
        }
    }
}

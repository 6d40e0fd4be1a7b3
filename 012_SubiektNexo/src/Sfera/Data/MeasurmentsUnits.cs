/*
 * Wraps Sfera's units-of-measure service: Piece gives the default piece unit, and the readers
 * return all units or those with one id.
 */
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;

namespace SubiektNexo.Sfera.Data
{
    internal class MeasurmentsUnits
    {
        private Uchwyt _sfera;
        private IJednostkiMiar _MeasurmentsUnits;

        public MeasurmentsUnits(Uchwyt sfera)
        {
            _sfera = sfera;
            _MeasurmentsUnits = _sfera.PodajObiektTypu<IJednostkiMiar>();
        }

        public JednostkaMiary Piece()
        {
            // AddingProduct falls back to this unit when the requested unit id is not found.
            return _MeasurmentsUnits.DaneDomyslne.Sztuka;
        }

        public IEnumerable<JednostkaMiary> GetAll()
        {
            return _MeasurmentsUnits.Dane.Wszystkie();
        }

        public IEnumerable<JednostkaMiary> GetById(int id)
        {
            // Empty for an unknown id; AddingProduct takes FirstOrDefault of it.
            return _MeasurmentsUnits.Dane.Wszystkie().Where(p => p.Id == id);
        }
    }
}

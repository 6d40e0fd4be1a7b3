/*
 * Wraps Sfera's entity service, whose single data set holds all entities; the Kontrahent flag
 * marks contractors, and each lookup filters that set.
 */
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SubiektNexo.Sfera.Data
{
    internal class Entities
    {
        private Uchwyt _sfera;
        private IPodmioty _Entities;

        public Entities(Uchwyt sfera)
        {
            _sfera = sfera;
            _Entities = _sfera.PodajObiektTypu<IPodmioty>();
        }

        public Podmiot GetById(int? entityId)
        {
            // Returns the first entity with this id, or null when none matches.
            return _Entities.Dane.Wszystkie().Where(p => p.Id == entityId).FirstOrDefault();
        }

        public IEnumerable<Podmiot> GetContractors()
        {
            return _Entities.Dane.Wszystkie().Where(p => p.Kontrahent == true);
        }

        public IEnumerable<Podmiot> GetContractorById(int id)
        {
            return _Entities.Dane.Wszystkie().Where(p => p.Kontrahent == true && p.Id == id);
        }

        public IEnumerable<Podmiot> GetContractorByName(string name)
        {
            // Case-insensitive substring match on the short name, done by upper-casing both sides;
            // e.g. "abc" finds "ABC Trade".
            return _Entities.Dane.Wszystkie().Where(p => p.Kontrahent == true && p.NazwaSkrocona.ToUpper().Contains(name.ToUpper()));
        }
    }
}

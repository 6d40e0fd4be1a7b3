/*
 * Wraps the Sfera IPrzyjeciaZewnetrzne service behind IDocumentFromNexo. The constructor fetches
 * the service once from the handle, and Create passes a configuration straight to its Utworz. Each
 * query starts from the full Wszystkie set and adds a Where, so the filter runs only when the
 * caller enumerates the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Moria.Dokumenty.Logistyka;
using SubiektNexo.Sfera.Interfaces;

namespace SubiektNexo.Sfera.Data
{
    class ExternalRevenue : IDocumentFromNexo
    {
        private Uchwyt _sfera;
        private IPrzyjeciaZewnetrzne _ExternalRevenue;

        public ExternalRevenue(Uchwyt sfera)
        {
            _sfera = sfera;
            // Resolved once here and reused by every method, so all calls go through the handle
            // given at construction.
            _ExternalRevenue = sfera.PodajObiektTypu<IPrzyjeciaZewnetrzne>();
        }

        public object Create(Konfiguracja configurationForPW)
        {
            return _ExternalRevenue.Utworz(configurationForPW);
        }

        public IEnumerable<object> GetAll()
        {
            return _ExternalRevenue.Dane.Wszystkie();
        }
        public IEnumerable<object> GetById(int id)
        {
            return _ExternalRevenue.Dane.Wszystkie().Where(p => p.Id == id);
        }

        public IEnumerable<object> GetByName(string name)
        {
            return _ExternalRevenue.Dane.Wszystkie().Where(p => p.NumerWewnetrzny.PelnaSygnatura.Contains(name));
        }

        public IEnumerable<object> GetByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo)
        {
            // Both bounds are inclusive; a from value later than the to value yields an empty
            // sequence.
            return _ExternalRevenue.Dane.Wszystkie().Where(p => p.DataWprowadzenia >= dateTimeFrom && p.DataWprowadzenia <= dateTimeTo);
        }
    }
}

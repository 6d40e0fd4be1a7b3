/*
 * Gives IDocumentFromNexo access to documents of the Sfera IPrzychodyWewnetrzne service. The
 * constructor resolves the service from the handle. Create delegates to Utworz, and each getter
 * filters Wszystkie lazily with Where, so nothing is read until the sequence is enumerated.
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
    class InternalRevenue : IDocumentFromNexo
    {
        private Uchwyt _sfera;
        private IPrzychodyWewnetrzne _InternalRevenue;

        public InternalRevenue(Uchwyt sfera)
        {
            _sfera = sfera;
            _InternalRevenue = sfera.PodajObiektTypu<IPrzychodyWewnetrzne>();
        }

        public object Create(Konfiguracja configurationForPW)
        {
            return _InternalRevenue.Utworz(configurationForPW);
        }

        public IEnumerable<object> GetAll()
        {
            return _InternalRevenue.Dane.Wszystkie();
        }

        public IEnumerable<object> GetById(int id)
        {
            return _InternalRevenue.Dane.Wszystkie().Where(p => p.Id == id);
        }

        public IEnumerable<object> GetByName(string name)
        {
            // A part of the full signature is enough to match, so one name can return several
            // documents.
            return _InternalRevenue.Dane.Wszystkie().Where(p => p.NumerWewnetrzny.PelnaSygnatura.Contains(name));
        }

        public IEnumerable<object> GetByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo)
        {
            // The entry-date range includes both bounds; with the bounds reversed nothing matches.
            return _InternalRevenue.Dane.Wszystkie().Where(p => p.DataWprowadzenia >= dateTimeFrom && p.DataWprowadzenia <= dateTimeTo);
        }
    }
}

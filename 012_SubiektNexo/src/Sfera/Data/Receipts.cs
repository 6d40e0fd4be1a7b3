/*
 * Uses the same IDokumentySprzedazy service as the sales-invoice wrapper and differs only in
 * filtering to Symbol "PA". The service is resolved once in the constructor. Each getter adds the
 * symbol test to its own condition on Wszystkie. Create applies no symbol check and returns
 * whatever Utworz builds from the configuration.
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
    class Receipts : IDocumentFromNexo
    {
        private Uchwyt _sfera;
        private IDokumentySprzedazy _salesDocuments;

        public Receipts(Uchwyt sfera)
        {
            _sfera = sfera;
            _salesDocuments = sfera.PodajObiektTypu<IDokumentySprzedazy>();
        }

        /// <summary>
        /// Unlike the queries, this method checks no symbol; the kind of new document depends only
        /// on the configuration passed to Utworz.
        /// </summary>
        public object Create(Konfiguracja configurationForFS)
        {
            return _salesDocuments.Utworz(configurationForFS);
        }

        public IEnumerable<object> GetAll()
        {
            return _salesDocuments.Dane.Wszystkie().Where(p => p.Symbol.Equals("PA"));
        }

        public IEnumerable<object> GetById(int id)
        {
            return _salesDocuments.Dane.Wszystkie().Where(p => p.Id == id && p.Symbol.Equals("PA"));
        }

        public IEnumerable<object> GetByName(string name)
        {
            // The signature match is by substring, and only "PA" documents qualify; other sales
            // documents with matching signatures are dropped.
            return _salesDocuments.Dane.Wszystkie().Where(p => p.NumerWewnetrzny.PelnaSygnatura.Contains(name) && p.Symbol.Equals("PA"));
        }

        public IEnumerable<object> GetByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo)
        {
            // The entry-date bounds are inclusive and combine with the "PA" test.
            return _salesDocuments.Dane.Wszystkie().Where(p => p.DataWprowadzenia >= dateTimeFrom && p.DataWprowadzenia <= dateTimeTo && p.Symbol.Equals("PA"));
        }
    }
}

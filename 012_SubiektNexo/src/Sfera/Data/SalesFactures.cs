/*
 * Uses the Sfera IDokumentySprzedazy service, which is fetched once from the handle, and limits
 * every query to Symbol "FS". Sales documents with other symbols share this service and are never
 * returned here. Create passes the configuration to Utworz without any symbol check. Each Where is
 * deferred until the caller enumerates the result.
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
    class SalesFactures : IDocumentFromNexo
    {
        private Uchwyt _sfera;
        private IDokumentySprzedazy _salesDocuments;

        public SalesFactures(Uchwyt sfera)
        {
            _sfera = sfera;
            _salesDocuments = sfera.PodajObiektTypu<IDokumentySprzedazy>();
        }

        public object Create(Konfiguracja configurationForFS)
        {
            return _salesDocuments.Utworz(configurationForFS);
        }

        public IEnumerable<object> GetAll()
        {
            // Only documents with symbol "FS" are kept, so other sales documents in the same set
            // are left out.
            return _salesDocuments.Dane.Wszystkie().Where(p => p.Symbol.Equals("FS"));
        }

        public IEnumerable<object> GetById(int id)
        {
            // An Id that belongs to a sales document with a different symbol yields an empty
            // sequence.
            return _salesDocuments.Dane.Wszystkie().Where(p => p.Id == id && p.Symbol.Equals("FS"));
        }

        public IEnumerable<object> GetByName(string name)
        {
            return _salesDocuments.Dane.Wszystkie().Where(p => p.NumerWewnetrzny.PelnaSygnatura.Contains(name) && p.Symbol.Equals("FS"));
        }

        public IEnumerable<object> GetByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo)
        {
            // Both date bounds are inclusive, and the "FS" symbol condition still applies.
            return _salesDocuments.Dane.Wszystkie().Where(p => p.DataWprowadzenia >= dateTimeFrom && p.DataWprowadzenia <= dateTimeTo && p.Symbol.Equals("FS"));
        }
    }
}

/*
 * Exposes the Sfera IRozchodyWewnetrzne service through IDocumentFromNexo: create from a
 * configuration, list all, or filter by Id, signature text or entry date. The service object is
 * fetched once in the constructor and shared by all methods. Results are typed only as object
 * sequences, so callers must cast back to the document type they expect.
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
    class InternalExpenditure : IDocumentFromNexo
    {
        private Uchwyt _sfera;
        private IRozchodyWewnetrzne _InternalExpenditure;

        public InternalExpenditure(Uchwyt sfera)
        {
            _sfera = sfera;
            _InternalExpenditure = sfera.PodajObiektTypu<IRozchodyWewnetrzne>();
        }

        public object Create(Konfiguracja configurationForPW)
        {
            return _InternalExpenditure.Utworz(configurationForPW);
        }

        public IEnumerable<object> GetAll()
        {
            return _InternalExpenditure.Dane.Wszystkie();
        }

        public IEnumerable<object> GetById(int id)
        {
            // Returns a sequence rather than a single document, and it is empty when no Id
            // matches.
            return _InternalExpenditure.Dane.Wszystkie().Where(p => p.Id == id);
        }

        public IEnumerable<object> GetByName(string name)
        {
            return _InternalExpenditure.Dane.Wszystkie().Where(p => p.NumerWewnetrzny.PelnaSygnatura.Contains(name));
        }

        public IEnumerable<object> GetByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo)
        {
            // Both ends are inclusive, so a to value at midnight leaves out entries made later
            // that same day.
            return _InternalExpenditure.Dane.Wszystkie().Where(p => p.DataWprowadzenia >= dateTimeFrom && p.DataWprowadzenia <= dateTimeTo);
        }
    }
}

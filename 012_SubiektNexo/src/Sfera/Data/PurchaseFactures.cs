/*
 * Reads and creates documents through the Sfera IDokumentyZakupu service, but narrows every query
 * to Symbol "FZ". The purchase set can hold documents with other symbols that these methods never
 * return. Create has no such check and passes the configuration straight to Utworz. Filters are
 * added with Where and run only when the caller enumerates.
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
    class PurchaseFactures : IDocumentFromNexo
    {
        private Uchwyt _sfera;
        private IDokumentyZakupu _purchaseDocuments;

        public PurchaseFactures(Uchwyt sfera)
        {
            _sfera = sfera;
            _purchaseDocuments = sfera.PodajObiektTypu<IDokumentyZakupu>();
        }

        public object Create(Konfiguracja configurationForFZ)
        {
            return _purchaseDocuments.Utworz(configurationForFZ);
        }

        public IEnumerable<object> GetAll()
        {
            // Only documents whose symbol equals "FZ" are listed, so this is a subset of the
            // purchase set.
            return _purchaseDocuments.Dane.Wszystkie().Where(p => p.Symbol.Equals("FZ"));
        }

        public IEnumerable<object> GetById(int id)
        {
            // A matching Id is not enough: a purchase document with this Id but a different symbol
            // gives an empty sequence.
            return _purchaseDocuments.Dane.Wszystkie().Where(p => p.Id == id && p.Symbol.Equals("FZ"));
        }

        public IEnumerable<object> GetByName(string name)
        {
            return _purchaseDocuments.Dane.Wszystkie().Where(p => p.NumerWewnetrzny.PelnaSygnatura.Contains(name) && p.Symbol.Equals("FZ"));
        }

        public IEnumerable<object> GetByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo)
        {
            // The date range is inclusive at both ends and is combined with the "FZ" symbol check.
            return _purchaseDocuments.Dane.Wszystkie().Where(p => p.DataWprowadzenia >= dateTimeFrom && p.DataWprowadzenia <= dateTimeTo && p.Symbol.Equals("FZ"));
        }
    }
}

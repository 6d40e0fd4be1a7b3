/*
 * Wraps the Sfera assortment service fetched from the handle at construction: Create starts a new
 * record for the caller to fill and save, and the readers filter the full set of assortment data.
 * Every lookup returns a sequence, so callers pick the first item or handle an empty result
 * themselves.
 */
using InsERT.Moria.Asortymenty;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SubiektNexo.Sfera.Data
{
    internal class Assortments
    {
        private Uchwyt _sfera;
        private IAsortymenty _Assortments;

        public Assortments(Uchwyt sfera)
        {
            _sfera = sfera;
            _Assortments = _sfera.PodajObiektTypu<IAsortymenty>();
        }

        public IAsortyment Create()
        {
            return _Assortments.Utworz();
        }

        public IEnumerable<Asortyment> GetAll()
        {
            return _Assortments.Dane.Wszystkie();
        }

        public IEnumerable<Asortyment> GetById(int productId)
        {
            // An unknown id gives an empty sequence rather than null.
            return _Assortments.Dane.Wszystkie().Where(t => t.Id == productId);
        }

        public IEnumerable<Asortyment> GetByName(string name)
        {
            return _Assortments.Dane.Wszystkie().Where(t => t.Nazwa.Contains(name));
        }

        public IEnumerable<Asortyment> GetByBarcode(string barcode)
        {
            // Matches when any unit of measure has a barcode equal to the text, so a second unit's
            // barcode also finds the product.
            return _Assortments.Dane.Wszystkie().Where(t => t.JednostkiMiar.Any(o => o.KodyKreskowe.Any(p => p.Kod == barcode)));
        }

        public IEnumerable<Asortyment> GetBySymbol(string symbol)
        {
            return _Assortments.Dane.Wszystkie().Where(t => t.Symbol.Contains(symbol));
        }
    }
}

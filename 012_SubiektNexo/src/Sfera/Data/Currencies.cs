/*
 * Exposes currencies from the currency business object of the Sfera handle, which is obtained once
 * at construction.
 */
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Moria.Waluty;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SubiektNexo.Sfera.Data
{
    class Currencies
    {
        private IWaluty _Currencies;

        public Currencies(Uchwyt sfera)
        {
            _Currencies = sfera.PodajObiektTypu<IWaluty>(); //Waluta
        }

        public IEnumerable<Waluta> GetAll()
        {
            // The as cast yields null instead of throwing if the sequence is not an
            // IEnumerable<Waluta>.
            return _Currencies.Dane.Wszystkie() as IEnumerable<Waluta>;
        }

        public Waluta GetById(Guid id)
        {
            // Returns null when no currency has the given Guid.
            return _Currencies.Dane.Wszystkie().Where(p => p.Id == id).FirstOrDefault();
        }
    }
}

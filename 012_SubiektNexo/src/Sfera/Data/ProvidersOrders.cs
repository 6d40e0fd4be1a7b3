/*
 * Wraps the Sfera IZamowieniaDoDostawcow service behind IDocumentFromNexo, with an extra Find that
 * this interface does not require. The constructor resolves the service once from the handle.
 * Create and Find hand their argument straight to Utworz and Znajdz. The getters filter the full
 * Wszystkie set with Where, and that filter is evaluated only on enumeration.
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

    class ProvidersOrders : IDocumentFromNexo
    {
        private IZamowieniaDoDostawcow _ProvidersOrders;
        private Uchwyt _sfera;

        public ProvidersOrders(Uchwyt sfera)
        {
            _sfera = sfera;
            _ProvidersOrders = _sfera.PodajObiektTypu<IZamowieniaDoDostawcow>();
        }

        public object Create(Konfiguracja configurationForZK)
        {
            return _ProvidersOrders.Utworz(configurationForZK);
        }
        /// <summary>
        /// Passes the given DokumentZD to Znajdz and returns whatever it yields, typed only as
        /// object.
        /// </summary>
        public object Find(DokumentZD documentZD)
        {
            return _ProvidersOrders.Znajdz(documentZD);
        }

        public IEnumerable<object> GetAll()
        {
            return _ProvidersOrders.Dane.Wszystkie();
        }

        public IEnumerable<object> GetById(int id)
        {
            // The result stays a sequence, and it is empty when no order has this Id.
            return _ProvidersOrders.Dane.Wszystkie().Where(p => p.Id == id);
        }

        public IEnumerable<object> GetByName(string name)
        {
            return _ProvidersOrders.Dane.Wszystkie().Where(p => p.NumerWewnetrzny.PelnaSygnatura.Contains(name));
        }

        public IEnumerable<object> GetByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo)
        {
            // Both bounds are inclusive; a from value after the to value returns nothing.
            return _ProvidersOrders.Dane.Wszystkie().Where(p => p.DataWprowadzenia >= dateTimeFrom && p.DataWprowadzenia <= dateTimeTo);
        }
    }
}

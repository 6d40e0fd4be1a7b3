/*
 * Gives access to Sfera's customer order service for one handle. Create needs a document
 * configuration, such as Configurations.ForZK, and returns the new order typed as object. The
 * readers filter all orders by id, by the full signature of the internal number or by entry date.
 */
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SubiektNexo.Sfera.Data
{
    internal class ClientOrders : Interfaces.IDocumentFromNexo
    {
        private Uchwyt _sfera;
        private IZamowieniaOdKlientow _ClientOrders;

        public ClientOrders(Uchwyt sfera)
        {
            _sfera = sfera;
            _ClientOrders = _sfera.PodajObiektTypu<IZamowieniaOdKlientow>();
        }

        public object Create(Konfiguracja configurationForZK)
        {
            return _ClientOrders.Utworz(configurationForZK);
        }

        public object Find(DokumentZK documentZK)
        {
            return _ClientOrders.Znajdz(documentZK);
        }

        public IEnumerable<object> GetAll()
        {
            return _ClientOrders.Dane.Wszystkie();
        }

        public IEnumerable<object> GetById(int id)
        {
            return _ClientOrders.Dane.Wszystkie().Where(p => p.Id == id);
        }

        public IEnumerable<object> GetByName(string name)
        {
            // Substring match on the full signature, so a partial number finds every order whose
            // signature contains it.
            return _ClientOrders.Dane.Wszystkie().Where(p => p.NumerWewnetrzny.PelnaSygnatura.Contains(name));
        }

        public IEnumerable<object> GetByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo)
        {
            // Both bounds are inclusive; with dateTimeTo at midnight of a day, orders entered
            // later that day are excluded.
            return _ClientOrders.Dane.Wszystkie().Where(p => p.DataWprowadzenia >= dateTimeFrom && p.DataWprowadzenia <= dateTimeTo);
        }
    }
}

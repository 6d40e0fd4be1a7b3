/*
 * Implements IDocumentFromNexo over the external release documents that the Sfera handle exposes.
 * Results are returned as object so that callers handle them through the shared interface. Create
 * hands the configuration it receives to the business object's Utworz. Each query filters the full
 * set returned by Dane.Wszystkie.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.API;
using InsERT.Moria.DaneDomyslne;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.ObiektyBiznesowe.Ograniczenia;
using InsERT.Mox.Product;
using SubiektNexo.Sfera.Interfaces;

namespace SubiektNexo.Sfera.Data
{
    class ExternalReleases : IDocumentFromNexo
    {
        private Uchwyt _sfera;
        private IWydaniaZewnetrzne _ExternalReleases;

        public ExternalReleases(Uchwyt sfera)
        {
            _sfera = sfera;
            _ExternalReleases = sfera.PodajObiektTypu<IWydaniaZewnetrzne>();
        }

        public object Create(Konfiguracja configurationForWZ)
        {
            return _ExternalReleases.Utworz(configurationForWZ);
        }

        public IEnumerable<object> GetAll()
        {
            return _ExternalReleases.Dane.Wszystkie();
        }

        public IEnumerable<object> GetById(int id)
        {
            return _ExternalReleases.Dane.Wszystkie().Where(p => p.Id == id);
        }

        public IEnumerable<object> GetByName(string name)
        {
            // Matches any document whose full internal number signature contains name as a
            // substring, so a short name can return many documents.
            return _ExternalReleases.Dane.Wszystkie().Where(p => p.NumerWewnetrzny.PelnaSygnatura.Contains(name));
        }

        public IEnumerable<object> GetByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo)
        {
           // Both bounds are inclusive, so a document entered exactly at dateTimeTo is included.
           return _ExternalReleases.Dane.Wszystkie().Where(p => p.DataWprowadzenia >= dateTimeFrom && p.DataWprowadzenia <= dateTimeTo);
        }
    }
}

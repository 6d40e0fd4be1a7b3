using System;
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using SubiektNexo.Sfera.Interfaces;

namespace SubiektNexo.Sfera.Data
{
    /// <summary>
    /// Access to inter-warehouse release (MMW) documents on one open handle.
    /// </summary>
    class WarehouseReleases : IDocumentFromNexo
    {
        private Uchwyt _sfera;
        private IWydaniaMiedzymagazynowe _WarehouseReleases;

        public WarehouseReleases(Uchwyt sfera)
        {
            _sfera = sfera;
            _WarehouseReleases = sfera.PodajObiektTypu<IWydaniaMiedzymagazynowe>();
        }

        /// <summary>
        /// Typed, because CreatorWM takes the result without a cast.
        /// </summary>
        public IWydanieMiedzymagazynowe Create(Konfiguracja configurationForWM)
        {
            return _WarehouseReleases.Utworz(configurationForWM);
        }

        object IDocumentFromNexo.Create(Konfiguracja configuration)
        {
            return Create(configuration);
        }

        public IEnumerable<object> GetAll()
        {
            return _WarehouseReleases.Dane.Wszystkie();
        }

        public IEnumerable<object> GetById(int id)
        {
            return _WarehouseReleases.Dane.Wszystkie().Where(p => p.Id == id);
        }

        public IEnumerable<object> GetByName(string name)
        {
            return _WarehouseReleases.Dane.Wszystkie().Where(p => p.NumerWewnetrzny.PelnaSygnatura.Contains(name));
        }

        public IEnumerable<object> GetByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo)
        {
            return _WarehouseReleases.Dane.Wszystkie().Where(p => p.DataWprowadzenia >= dateTimeFrom && p.DataWprowadzenia <= dateTimeTo);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.Inwentaryzacja;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using SubiektNexo.Sfera.Interfaces;

namespace SubiektNexo.Sfera.Data
{
    /// <summary>
    /// Access to stocktaking sheets (IS) on one open handle.
    /// </summary>
    class StocktakingParts : IDocumentFromNexo
    {
        private Uchwyt _sfera;
        private ISpisyInwentaryzacyjne _StocktakingParts;

        public StocktakingParts(Uchwyt sfera)
        {
            _sfera = sfera;
            _StocktakingParts = sfera.PodajObiektTypu<ISpisyInwentaryzacyjne>();
        }

        public object Create(Konfiguracja configurationForIS)
        {
            return _StocktakingParts.Utworz(configurationForIS);
        }

        public IEnumerable<object> GetAll()
        {
            return _StocktakingParts.Dane.Wszystkie();
        }

        public IEnumerable<object> GetById(int id)
        {
            return _StocktakingParts.Dane.Wszystkie().Where(p => p.Id == id);
        }

        public IEnumerable<object> GetByName(string name)
        {
            return _StocktakingParts.Dane.Wszystkie().Where(p => p.NumerSpisu.PelnaSygnatura.Contains(name));
        }

        public IEnumerable<object> GetByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo)
        {
            return _StocktakingParts.Dane.Wszystkie().Where(p => p.DataWprowadzenia >= dateTimeFrom && p.DataWprowadzenia <= dateTimeTo);
        }
    }
}

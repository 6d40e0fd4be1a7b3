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
    /// Access to stocktakings (IW) on one open handle.
    /// </summary>
    class Stocktaking : IDocumentFromNexo
    {
        private Uchwyt _sfera;
        private IInwentaryzacje _Stocktaking;

        public Stocktaking(Uchwyt sfera)
        {
            _sfera = sfera;
            _Stocktaking = sfera.PodajObiektTypu<IInwentaryzacje>();
        }

        public object Create(Konfiguracja configurationForIW)
        {
            return _Stocktaking.Utworz(configurationForIW);
        }

        public IEnumerable<object> GetAll()
        {
            return _Stocktaking.Dane.Wszystkie();
        }

        public IEnumerable<object> GetById(int id)
        {
            return _Stocktaking.Dane.Wszystkie().Where(p => p.Id == id);
        }

        public IEnumerable<object> GetByName(string name)
        {
            return _Stocktaking.Dane.Wszystkie().Where(p => p.NumerInwentaryzacji.PelnaSygnatura.Contains(name));
        }

        public IEnumerable<object> GetByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo)
        {
            return _Stocktaking.Dane.Wszystkie().Where(p => p.DataWprowadzenia >= dateTimeFrom && p.DataWprowadzenia <= dateTimeTo);
        }
    }
}

/*
 * Reads price levels through the Sfera IPoziomyCen service, which is resolved once in the
 * constructor. GetAll returns the queryable set as is, and GetById narrows it by Id.
 */
using System.Linq;
using InsERT.Moria.CennikiICeny;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;

namespace SubiektNexo.Sfera.Data
{
    class PriceLevels
    {
        private IPoziomyCen _PriceLevels;

        public PriceLevels(Uchwyt sfera)
        {
            _PriceLevels = sfera.PodajObiektTypu<IPoziomyCen>();
        }

        public IQueryable<PoziomCen> GetAll()
        {
            return _PriceLevels.Dane.Wszystkie();
        }

        public PoziomCen GetById(int id)
        {
            // FirstOrDefault gives null when no level has this Id.
            return _PriceLevels.Dane.Wszystkie().Where(p => p.Id == id).FirstOrDefault();
        }

    }
}

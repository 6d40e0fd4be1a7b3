/*
 * Wraps Sfera's warehouse service: GetById returns the single warehouse or null when the id is
 * unknown, and GetAll hands back the queryable set unfiltered for callers such as GetWarehouses.
 */
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.Sfera;
using System.Linq;

namespace SubiektNexo.Sfera.Data
{
    internal class Warehouses
    {
        private Uchwyt _sfera;
        private IMagazyny _Warehouses;

        public Warehouses(Uchwyt sfera)
        {
            _sfera = sfera;
            _Warehouses = _sfera.PodajObiektTypu<IMagazyny>();
        }

        public Magazyn GetById(int warehouseId)
        {
            return _Warehouses.Dane.Wszystkie().Where(m => m.Id == warehouseId).FirstOrDefault();
        }

        public IQueryable<Magazyn> GetAll()
        {
            return _Warehouses.Dane.Wszystkie();
        }
    }
}

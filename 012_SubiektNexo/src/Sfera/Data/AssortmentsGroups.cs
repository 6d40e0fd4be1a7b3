/*
 * Reads assortment groups through the business object that the given Sfera handle supplies. That
 * object is fetched once in the constructor and reused by both queries.
 */
using System.Linq;
using InsERT.Moria.API;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.DaneDomyslne;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.Product;

namespace SubiektNexo.Sfera.Data
{
    class AssortmentsGroups
    {
        private IGrupyAsortymentu _AssortmentsGroups;

        public AssortmentsGroups(Uchwyt sfera)
        {
            _AssortmentsGroups = sfera.PodajObiektTypu<IGrupyAsortymentu>();
        }

        public IQueryable<GrupaAsortymentu> GetAll()
        {
            return _AssortmentsGroups.Dane.Wszystkie();
        }

        /// <summary>
        /// Returns the first group whose Id matches, or null when none does.
        /// </summary>
        public GrupaAsortymentu GetById(int id)
        {
            return _AssortmentsGroups.Dane.Wszystkie().Where(p => p.Id == id).FirstOrDefault();
        }
    }
}

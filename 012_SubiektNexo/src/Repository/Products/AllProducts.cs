/*
 * Variant of ProductsGetter whose LoadAssortments fills the inherited Assortments with every
 * assortment, read through the base class's Sfera context with no filter.
 */
using System.Collections.Generic;

using TradingPrograms.Data;

using InsERT.Moria.ModelDanych;
using SubiektNexo.Sfera.Data;

namespace SubiektNexo.Repository.Products
{
    internal class AllProducts : ProductsGetter
    {
        public AllProducts(IUser subiektOperator) : base(subiektOperator) { }

        protected override void LoadAssortments()
        {
            Assortments = GetAssortments();
        }

        private IEnumerable<Asortyment> GetAssortments()
        {
            return _sferaContext.Assortments.GetAll();
        }
    }
}

/*
 * Looks up products by name: the stored name is passed to the context's GetByName when the base
 * Get calls LoadAssortments, so the query runs in Get and not in the constructor, and each
 * returned assortment is then mapped.
 */
using InsERT.Moria.Asortymenty;
using InsERT.Moria.ModelDanych;
using System.Collections.Generic;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Products
{
    class ProductByName : ProductsGetter
    {
       string _name;
        public ProductByName(string name, IUser subiektOperator) : base(subiektOperator)
        {
            _name = name;
        }
       

        protected override void LoadAssortments()
        {
            Assortments = GetAssortmentByName(_name);
        }


        IEnumerable<Asortyment> GetAssortmentByName(string name)
        {
            return _sferaContext.Assortments.GetByName(name);
        }
    }
}

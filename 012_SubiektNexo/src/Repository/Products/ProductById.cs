/*
 * Looks up products by numeric id: LoadAssortments fills the inherited Assortments from the
 * context's GetById, and the base Get maps the result, which may hold zero or more assortments.
 */
using InsERT.Moria.ModelDanych;
using System.Collections.Generic;
using InsERT.Moria.Asortymenty;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Products
{
    class ProductById : ProductsGetter
    {
        int _id;
        public ProductById(int id,IUser subiektOperator) : base(subiektOperator)
        {
           _id = id;
        }

        protected override void LoadAssortments()
        {
            Assortments = GetAssortmentById(_id);
        }


        IEnumerable<Asortyment> GetAssortmentById(int id)
        {
            return _sferaContext.Assortments.GetById(id);
        }

    }
}

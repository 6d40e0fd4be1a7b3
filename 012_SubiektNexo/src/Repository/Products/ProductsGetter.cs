/*
 * Base for the product lookups, built as a template method. A subclass implements LoadAssortments
 * to fill Assortments from the SferaContext created for the operator. Get then maps each loaded
 * assortment to one or more products and flattens them into a single list.
 */
using SubiektNexo.Sfera.Data;
using InsERT.Moria.ModelDanych;
using System;
using System.Collections.Generic;
using TradingPrograms.Data;
using SubiektNexo.Repository.Mapping;

namespace SubiektNexo.Repository.Products
{
    abstract class ProductsGetter
    {

        protected SferaContext _sferaContext = null;
        protected IEnumerable<Asortyment> Assortments;

        public ProductsGetter(IUser subiektOperator)
        {
            _sferaContext = new SferaContext(subiektOperator);
        }


        protected abstract void LoadAssortments();

        public IEnumerable<IProduct> Get()
        {
            List<IProduct> products = new List<IProduct>();

            try
            {
                // Each Get call reloads Assortments first; if a subclass leaves it null, the loop
                // fails and the error is wrapped like any other, as a plain Exception holding a
                // fixed prefix and the original message.
                LoadAssortments();
                foreach (Asortyment assortment in Assortments)
                {
                    var mappedProductsList = MapAssortmentToProduct(assortment);

                    foreach (IProduct product in mappedProductsList)
                    {
                        products.Add(product);
                    }
                }
            }

            catch (Exception ex)
            {
                throw new Exception(string.Format("Błąd pobierania produktu:\n{0}", ex.Message));
            }

            return products;
        }

        private IEnumerable<IProduct> MapAssortmentToProduct(Asortyment assortment)
        {
            AssortmentToProductsMapper _assortmentMapper = new AssortmentToProductsMapper();
            return _assortmentMapper.Map(assortment);
        }
    }
}

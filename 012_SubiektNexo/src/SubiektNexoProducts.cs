/*
 * Serves IProducts by creating one repository object per call, passing it the product or search
 * value along with the operator. Add writes a product and returns nothing, while every other
 * method returns the sequence produced by the repository's Get.
 */
using System.Collections.Generic;
using SubiektNexo.Repository.Products;
using TradingPrograms.Data;

namespace SubiektNexo
{
    class SubiektNexoProducts : IProducts
    {
        public void Add(IProduct product, IUser subiektOperator)
        {
            new AddingProduct(product, subiektOperator).Add();
        }

        public IEnumerable<IProduct> GetAll(IUser subiektOperator)
        {
            return new AllProducts(subiektOperator).Get();
        }

        public IEnumerable<IProduct> GetByBarcode(string barcode, IUser subiektOperator)
        {
            return new ProductByBarcode(barcode, subiektOperator).Get();
        }

        /// <summary>
        /// Lookup by id returns a sequence, not a single product, in the same way as the name,
        /// symbol and barcode searches.
        /// </summary>
        public IEnumerable<IProduct> GetById(int productId, IUser subiektOperator)
        {
            return new ProductById(productId, subiektOperator).Get();
        }

        public IEnumerable<IProduct> GetByName(string name, IUser subiektOperator)
        {
            return new ProductByName(name, subiektOperator).Get();
        }

        public IEnumerable<IProduct> GetBySymbol(string symbol, IUser subiektOperator)
        {
            return new ProductBySymbol(symbol, subiektOperator).Get();
        }
    }
}

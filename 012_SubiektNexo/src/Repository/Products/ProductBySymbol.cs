/*
 * Looks up products by symbol: the symbol stored by the constructor reaches the context's
 * GetBySymbol only when the base Get calls LoadAssortments, and each assortment it returns is
 * mapped to products.
 */
using InsERT.Moria.Asortymenty;
using InsERT.Moria.ModelDanych;
using System.Collections.Generic;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Products
{
    class ProductBySymbol : ProductsGetter
    {
        string _symbol;
        public ProductBySymbol(string symbol, IUser subiektOperator) : base(subiektOperator)
        {
            _symbol = symbol;
        }

        protected override void LoadAssortments()
        {
            Assortments = GetAssortmentBySymbol(_symbol);
        }

        IEnumerable<Asortyment> GetAssortmentBySymbol(string symbol)
        {
            return _sferaContext.Assortments.GetBySymbol(symbol);
        }
    }
}

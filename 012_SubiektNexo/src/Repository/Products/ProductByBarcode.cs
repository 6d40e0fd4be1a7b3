/*
 * Variant of ProductsGetter whose LoadAssortments fills Assortments with the assortments carrying
 * the barcode given to the constructor.
 */
using InsERT.Moria.ModelDanych;
using System.Collections.Generic;

using TradingPrograms.Data;
using SubiektNexo.Sfera.Data;

namespace SubiektNexo.Repository.Products
{
    internal class ProductByBarcode : ProductsGetter
    {
        private string _barcode;

        public ProductByBarcode(string barcode, IUser subiektOperator) : base(subiektOperator)
        {
            _barcode = barcode;
        }

        protected override void LoadAssortments()
        {
            Assortments = GetAssortmentByBarcode(_barcode);
        }

        private IEnumerable<Asortyment> GetAssortmentByBarcode(string barcode)
        {
            // Exact match against the barcodes of any unit of measure, so a barcode shared by
            // several products returns all of them.
            return _sferaContext.Assortments.GetByBarcode(barcode);
        }
    }
}

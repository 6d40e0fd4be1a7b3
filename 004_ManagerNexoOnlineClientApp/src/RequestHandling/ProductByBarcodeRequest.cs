using ManagerNexoOnline.ClientApp.Nexo;
using ManagerNexoOnline.Common;
using System.Collections.Generic;
using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Finds products whose barcode equals ValueString. The base ProductRequest builds the reply
    /// from what GetProducts returns.
    /// </summary>
    class ProductByBarcodeRequest : ProductRequest
    {
        private string _barcode;

        /// <summary>
        /// The argument order is communique then clientId, the reverse of the base constructor.
        /// </summary>
        public ProductByBarcodeRequest(KomunikatClass communique, string clientId) : base(clientId, communique)
        {
            _barcode = communique.ValueString;
        }

        protected override IEnumerable<IProduct> GetProducts(IUser user)
        {
            return new Products().GetByBarcode(_barcode, user);
        }
    }
}

using ManagerNexoOnline.ClientApp.Nexo;
using ManagerNexoOnline.Common;
using System.Collections.Generic;
using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Finds products by the symbol sent in ValueString. The reply is built by the base
    /// ProductRequest.
    /// </summary>
    class ProductBySymbolRequest : ProductRequest
    {
        private string _symbol;

        /// <summary>
        /// The argument order is communique then clientId, the reverse of the base constructor.
        /// </summary>
        public ProductBySymbolRequest(KomunikatClass communique, string clientId) : base(clientId, communique)
        {
            _symbol = communique.ValueString;
        }

        protected override IEnumerable<IProduct> GetProducts(IUser user)
        {
            return new Products().GetBySymbol(_symbol, user);
        }
    }
}

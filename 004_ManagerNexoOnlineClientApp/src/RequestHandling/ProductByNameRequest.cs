using ManagerNexoOnline.ClientApp.Nexo;
using ManagerNexoOnline.Common;
using System.Collections.Generic;
using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Finds products by the name sent in ValueString. The reply is built by the base
    /// ProductRequest.
    /// </summary>
    class ProductByNameRequest : ProductRequest
    {
        private string _name;

        /// <summary>
        /// The argument order is communique then clientId, the reverse of the base constructor.
        /// </summary>
        public ProductByNameRequest(KomunikatClass communique, string clientId) : base(clientId, communique)
        {
            _name = communique.ValueString;
        }

        protected override IEnumerable<IProduct> GetProducts(IUser user)
        {
            return new Products().GetByName(_name, user);
        }
    }
}

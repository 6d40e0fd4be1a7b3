using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SearchingProducts
{
    /// <summary>
    /// The ways of searching for a product offered on the searching view. Each Id is the value of
    /// SearchingProductsMehod it stands for.
    /// </summary>
    class GettingSearchingProductsMethods
    {
        public IEnumerable<SearchingProductMethod> Get()
        {
            return new List<SearchingProductMethod> {
                new SearchingProductMethod { Id = (int)SearchingProductsMehod.ByBarcode, Name = "Kod kreskowy" },
                new SearchingProductMethod { Id = (int)SearchingProductsMehod.BySymbol, Name = "Symbol" },
                new SearchingProductMethod { Id = (int)SearchingProductsMehod.ByName, Name = "Nazwa" }};
        }
    }
}

/*
 * Search kinds: ByBarcode 0, BySymbol 1, ByName 2, compared against method ids.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SearchingProducts
{
    public enum SearchingProductsMehod
    {
        ByBarcode,
        BySymbol,
        ByName
    }
}

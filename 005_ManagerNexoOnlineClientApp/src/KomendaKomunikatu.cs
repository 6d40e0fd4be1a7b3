/*
 * Command codes. empty is 0, GetAllWarehouses is 100, and each following member adds one, so
 * GetProductsByBarcode is 105 and Disconnect is 116.
 */
namespace ManagerNexoOnline.ClientApp
{
    public enum KomendaKomunikatu
    {
        empty,
        GetAllWarehouses = 100,
        GetAllAssortmentsGroups,
        GetAllDocumentsTypes,
        GetContractorsByName,
        GetAllVatsRates,
        GetProductsByBarcode,
        GetProductsBySymbol,
        GetProductsByName,
        AddNewProduct,
        GetDocumentsInfo,
        AddDocument,
        GetDocumentsById,
        PrintDocument,
        RealiseCompletedOrder,
        UpdateCompletedOrder,
        MakeIdentification,
        Disconnect
    }

}

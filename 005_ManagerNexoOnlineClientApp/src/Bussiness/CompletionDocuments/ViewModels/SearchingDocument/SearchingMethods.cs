/*
 * Document search by date (0) or by number (1).
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SearchingDocument
{
    public enum SearchingMethods
    {
        ByDate,
        ByNumber
    }
}

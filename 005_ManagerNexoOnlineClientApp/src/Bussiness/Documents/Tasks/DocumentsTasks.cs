/*
 * Task ids for the documents module, from DisplayDocumentsList 0 to PrintingDocument 5.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.Tasks
{
    enum DocumentsTasks
    {
        DisplayDocumentsList,
        DisplayDocumentDetails,
        ScannDocument,
        AddDocument,
        EditDocument, 
        PrintingDocument
    }
}

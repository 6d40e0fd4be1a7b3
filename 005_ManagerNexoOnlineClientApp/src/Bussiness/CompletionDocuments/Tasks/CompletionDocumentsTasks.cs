/*
 * Task ids for completion documents: search view 0, selection view 1, search 2.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Tasks
{
	enum CompletionDocumentsTasks
	{
		DisplaySearchingDocumentsView,
		DisplaySelectingDocumentsView,
		SearchDocuments
	}
}

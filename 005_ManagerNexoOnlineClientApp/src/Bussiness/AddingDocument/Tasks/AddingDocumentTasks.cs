/*
 * Task ids, cast to int: display view 0, add 1, contractor search 2.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Tasks
{
	enum AddingDocumentTasks
	{
		DisplayAddingDocumentView,
        AddDocument,
        SearchContractor
	}
}

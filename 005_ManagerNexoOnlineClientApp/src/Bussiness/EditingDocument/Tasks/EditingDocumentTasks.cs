/*
 * Task ids: display view 0, edit 1, contractor search 2.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Tasks
{
    enum EditingDocumentTasks
    {
        DisplayEditingDocumentView,
		EditDocument,
        SearchContractor
    }
}

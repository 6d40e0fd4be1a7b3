/*
 * Task ids: show document details 0, edit position 1.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.Tasks
{
	enum DocumentDetailsPositionsTasks
	{
		DisplayDocumentDetailsView,
		EditPosition		
	}
}

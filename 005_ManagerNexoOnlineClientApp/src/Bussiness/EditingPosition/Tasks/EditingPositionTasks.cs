/*
 * Task ids: display view 0, edit quantity 1, validate quantity 2.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.Tasks
{
	enum EditingPositionTasks
	{
		DisplayEditingPositionView,
		EditPositionQuantity,
		ValidateQuantity
	}
}

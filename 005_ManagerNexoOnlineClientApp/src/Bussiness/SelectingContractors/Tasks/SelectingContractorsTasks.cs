/*
 * Task ids, in order, from display view 0 to FinishSelectingContactor 3.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.Tasks
{
	enum SelectingContractorsTasks
	{
		DisplaySelectingContractorsView,
		SearchContractors,
		SelectContractor,
		FinishSelectingContactor
	}
}

/*
 * Task ids: display view 0, product search 1, label print 2.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.Tasks
{
	enum PriceCheckerTasks
	{
		DisplayPriceCheckerView,
		SearchProduct,
		PrintLabel
	}
}

/*
 * Task ids as ints: display view 0, add product 1.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.Tasks
{
	enum AddingProductTasks
	{
		DisplayAddingProductView,
		AddProduct
	}
}

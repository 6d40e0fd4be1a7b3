/*
 * Task ids for adding positions, numbered in order from DisplaySearchingProductsView 0 to
 * AddPosition 6.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Tasks
{
    enum AddingPositionsToDocumentTasks
    {
        DisplaySearchingProductsView,
        DisplayAddingProductQuantityView,
		SearchProduct,
		SelectingProduct,
		DisplaySelectingProductView,         
		ValidationQuantity,
		AddPosition
    }
}

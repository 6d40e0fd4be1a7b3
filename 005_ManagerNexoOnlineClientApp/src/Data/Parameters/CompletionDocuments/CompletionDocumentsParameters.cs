/*
 * Reads two settings when it is created: whether product stock is taken from all warehouses, and
 * whether the program runs as a demo.
 */
namespace ManagerNexoOnline.ClientApp.Data.Parameters.CompletionDocuments
{
    class CompletionDocumentsParameters
    {
        public bool DisplayWarehouseStateFromAllWarehouses;
        public bool IsDemoVersion = true;

        public CompletionDocumentsParameters()
        {
            DisplayWarehouseStateFromAllWarehouses = Parametry.CompletionGetProductStateFromAllWarehouses;
            IsDemoVersion = Program.IsDemo;
        }
    }
}

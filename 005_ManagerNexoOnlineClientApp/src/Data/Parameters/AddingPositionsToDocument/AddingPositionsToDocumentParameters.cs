/*
 * Gathers the settings for adding positions to a document. The constructor overwrites every field
 * from Parametry and Program.IsDemo, so the field initializers never survive construction.
 */
namespace ManagerNexoOnline.ClientApp.Data.Parameters.AddingPositionsToDocument
{
    class AddingPositionsToDocumentParameters
    {
        public bool GetProductWarehouseStateAsSumOfAll;
        public bool ClearSearchedTextIfProductNotFound;
        public int DefaultQuantityToAdd = 1;
        public bool CanAddedNewProducts = true;
        public int PriceAccuracyFormat = 2;
        public int WarehouseStateAccuracyFormat = 2;
        public bool IsDemoVersion = true;

        public AddingPositionsToDocumentParameters()
        {
            DefaultQuantityToAdd = Parametry.DocumentsDefaultQuantityToAdd;
            CanAddedNewProducts = Parametry.CanAddedNewProducts;
            GetProductWarehouseStateAsSumOfAll = Parametry.DocumentsGetProductStateFromAllWarehouses;
            PriceAccuracyFormat = Parametry.PriceAccuracyFormat;
            WarehouseStateAccuracyFormat = Parametry.ProductStateAccuracyFormat;
            ClearSearchedTextIfProductNotFound = Parametry.DocumentsClearSearchedTextIfProductNotFound;
            IsDemoVersion = Program.IsDemo;
        }
    }
}

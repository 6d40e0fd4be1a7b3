/*
 * Copies the price checker settings from Parametry when constructed; the constructor overwrites
 * every field initializer, so the values are those Parametry held at that moment.
 */
namespace ManagerNexoOnline.ClientApp.Data.Parameters.PriceChecker
{
    class PriceCheckerParameters
    {
        public int DefaultWarehouseId = 0;
        public int WarehouseStateAccuracyFormat = 0;
        public bool GetProductWarehouseStateAsSumOfAll = true;
        public int PriceAccuracyFormat = 2;

        public PriceCheckerParameters()
        {
            GetProductWarehouseStateAsSumOfAll = Parametry.PriceCheckerGetProductStateFromAllWarehouses;
            DefaultWarehouseId = Parametry.PriceCheckerDefaultWarehouseId;
            PriceAccuracyFormat = Parametry.PriceAccuracyFormat;
            WarehouseStateAccuracyFormat = Parametry.ProductStateAccuracyFormat;
        }
    }
}

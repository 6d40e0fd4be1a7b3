/*
 * Maps a Magazyn to a WareHouse, with its Id and with Nazwa as Name; the argument must be
 * non-null.
 */
using TradingPrograms.Data;
using InsERT.Moria.ModelDanych;

namespace SubiektNexo.Repository.Mapping
{
    class WarehouseMapper
    {
        public IWarehouse Map(Magazyn warehouse)
        {
            return new WareHouse
            {
                Id = warehouse.Id,
                Name = warehouse.Nazwa
            };
        }
    }
}

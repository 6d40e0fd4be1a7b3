/*
 * Maps a StanMagazynowy to a WarehouseState, using IloscDostepna as Quantity. Its Magazyn is used
 * twice: once for WarehouseId and once as a full warehouse mapped through WarehouseMapper.
 */
using TradingPrograms.Data;
using InsERT.Moria.ModelDanych;

namespace SubiektNexo.Repository.Mapping
{
    class WarehouseStateMapper
    {
        /// <summary>
        /// Magazyn must be non-null.
        /// </summary>
        public IWarehouseState Map(StanMagazynowy _warehouseState)
        {
            return new WarehouseState
            {
                Id = _warehouseState.Id,
                Quantity = _warehouseState.IloscDostepna,
                WarehouseId = _warehouseState.Magazyn.Id,
                Warehouse = GetWarehouse(_warehouseState.Magazyn)
            };
        }

        private IWarehouse GetWarehouse(Magazyn warehouse)
        {
            WarehouseMapper _warehouseMapper = new WarehouseMapper();
            return _warehouseMapper.Map(warehouse);
        }
    }
}

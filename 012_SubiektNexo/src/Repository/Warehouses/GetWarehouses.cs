/*
 * Reads all warehouses through a Sfera context opened for the given operator, maps each with
 * WarehouseMapper and returns them as a fully built list.
 */
using SubiektNexo.Repository.Mapping;
using SubiektNexo.Sfera.Data;
using System;
using System.Collections.Generic;

using TradingPrograms.Data;

namespace SubiektNexo.Repository.Warehouses
{
    internal class GetWarehouses
    {
        private SferaContext _sferaContext;

        public GetWarehouses(IUser subiektOperator)
        {
            _sferaContext = new SferaContext(subiektOperator);
        }

        public IEnumerable<IWarehouse> All()
        {
            List<IWarehouse> warehouses = new List<IWarehouse>();

            try
            {
                foreach (var wh in GetAllWarehouses())
                {
                    IWarehouse warehouse = MapWarehouse(wh);

                    warehouses.Add(warehouse);
                }
            }
            catch (Exception exception)
            {
                // Any error during enumeration or mapping drops the partial list and rethrows with
                // only the original message under a Polish prefix.
                throw new Exception($"Błąd podczas pobierania magazynów:\n{ exception.Message }");
            }

            return warehouses;
        }

        IWarehouse MapWarehouse(InsERT.Moria.ModelDanych.Magazyn warehouse)
        {
            return new WarehouseMapper().Map(warehouse);
        }

        private IEnumerable<InsERT.Moria.ModelDanych.Magazyn> GetAllWarehouses()
        {
            // Hands the IQueryable from Warehouses.GetAll on as a plain sequence, read once by the
            // loop in All.
            return _sferaContext.WareHouses.GetAll();
        }
    }
}

/*
 * Product queries and product adding on the server. Each call creates a new GettingProducts or
 * AddProduct object and passes its arguments through unchanged, including info by reference for
 * errors.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.DataFromServer;

namespace ManagerNexoOnline.ClientApp.Data.ServerRepositories
{
    class ProductsServerRepository
    { 
        public ICollection<Product> GetByBarcode(string barcode, int warehouseId, bool stateFromAllWarehouses, ref ServiceInfo info)
        {
            return new GettingProducts().GetByBarcode(barcode, warehouseId, stateFromAllWarehouses, ref info);
        }

        public ICollection<Product> GetBySymbol(string symbol, int warehouseId, bool stateFromAllWarehouses, ref ServiceInfo info)
        {
            return new GettingProducts().GetBySymbol(symbol, warehouseId, stateFromAllWarehouses, ref info);
        }

        public ICollection<Product> GetByName(string name, int warehouseId, bool stateFromAllWarehouses, ref ServiceInfo info)
        {
            return new GettingProducts().GetByName(name, warehouseId, stateFromAllWarehouses, ref info);
        }

        public void Add(Product product, ref ServiceInfo info)
        {
            new AddProduct().Add(product, ref info);
        }
    }
}

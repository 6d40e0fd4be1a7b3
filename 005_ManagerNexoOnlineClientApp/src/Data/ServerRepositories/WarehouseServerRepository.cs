/*
 * Fetches the warehouse list by passing each call to a new GettingWarehouses instance, with the
 * caller's ServiceInfo passed through by reference.
 */
namespace ManagerNexoOnline.ClientApp.Data.ServerRepositories
{
    using System.Collections.Generic;
    using ManagerNexoOnline.ClientApp.BazaDanych.Models;
    using ManagerNexoOnline.ClientApp.Data.DataFromServer;

    internal class WarehouseServerRepository
    {
        public ICollection<Warehouse> GetAll(ref ServiceInfo info)
        {
              return new GettingWarehouses().GetAll(ref info);
        }
    }
}

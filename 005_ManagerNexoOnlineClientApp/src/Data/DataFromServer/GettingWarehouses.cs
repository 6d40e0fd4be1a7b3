/*
 * Asks the server for the list of warehouses and turns each row of the returned table into a
 * Warehouse. A reply whose command is not GetAllWarehouses yields an empty list with no error. An
 * exception is caught and written into info, and the call then returns whatever warehouses were
 * added so far.
 */
using System;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.DataFromServer;
using ManagerNexoOnline.ClientApp.Klasy;using System.Data;

namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    class GettingWarehouses : BaseServerRequest
    {
        public List<Warehouse> GetAll (ref ServiceInfo info)
        {
            List<Warehouse> warehouses = new List<Warehouse>();
            try
            {
                SubiektCPU cpu = new SubiektCPU();
                Komunikat x = cpu.ZapytanieListaMagazynow();
                Komunikat wynikKomendy = SendCommuniqueAndGetResponse(x);
                if (wynikKomendy.KomunikatKomenda == KomendaKomunikatu.GetAllWarehouses)
                {
                    foreach (DataRow item in wynikKomendy.Tabela.Rows)
                    {
                        var warehouse = this.GetWarehouseFromResponse(item);
                        warehouses.Add(warehouse);
                    }
                }   
            }
            catch (Exception ex)
            {
                info.SetError(ex.Message);
                return warehouses;
            }

            return warehouses;
        }

        private Warehouse GetWarehouseFromResponse(DataRow item)
        {
            // The Id column is cast directly to int, so any other type there throws, and GetAll
            // then reports the failure through info.
            return new Warehouse()
            {
                IdTradingProgram = (int)item["Id"],
                Name = item["Nazwa"].ToString(),
            };
        }
    }
}

/*
 * Looks up products on the server by barcode, symbol or name, each for a warehouse id and a flag
 * for stock from all warehouses. Each public method builds its request with a new SubiektCPU and
 * passes it to GetProducts together with the response command it expects. GetProducts sends the
 * request, checks the command that comes back, and maps each row of the response table to a
 * Product. Errors are written into the caller's ServiceInfo rather than thrown.
 */
namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using ManagerNexoOnline.ClientApp.BazaDanych.Models;
    using ManagerNexoOnline.ClientApp.Klasy;

    internal class GettingProducts : BaseServerRequest
    {
        public List<Product> GetByBarcode(string barcode, int warehouseId, bool stateFromAllWarehouses, ref ServiceInfo info)
        {
            Komunikat communique = new SubiektCPU().GetProductByBarcode(barcode, warehouseId, stateFromAllWarehouses);
            return this.GetProducts(communique, KomendaKomunikatu.GetProductsByBarcode, ref info);
        }

        public List<Product> GetBySymbol(string symbol, int warehouseId, bool stateFromAllWarehouses, ref ServiceInfo info)
        {
            Komunikat communique = new SubiektCPU().GetProductBySymbol(symbol, warehouseId, stateFromAllWarehouses);
            return this.GetProducts(communique, KomendaKomunikatu.GetProductsBySymbol, ref info);
        }

        public List<Product> GetByName(string name, int warehouseId, bool stateFromAllWarehouses, ref ServiceInfo info)
        {
            Komunikat communique = new SubiektCPU().GetProductByName(name, warehouseId, stateFromAllWarehouses);
            return this.GetProducts(communique, KomendaKomunikatu.GetProductsByName, ref info);
        }

        private List<Product> GetProducts(Komunikat communique, KomendaKomunikatu expectedResponseCommand, ref ServiceInfo info)
        {
            List<Product> products = new List<Product>();

            try
            {
                Komunikat response = this.SendCommuniqueAndGetResponse(communique);
                // A response with any other command gives an empty list and leaves info untouched.
                if (response.KomunikatKomenda == expectedResponseCommand)
                {
                    foreach (DataRow item in response.Tabela.Rows)
                    {
                        Product product;
                        product = this.GetProductsFromResponse(item);
                        products.Add(product);
                    }
                }
            }   
            catch (Exception e)
            {
                // A failed send or row cast stops the loop; products mapped before the failure are
                // still returned, and the error is recorded in info.
                info.SetError(e.Message);
            }

            return products;
        }

        private Product GetProductsFromResponse(DataRow item)
        {
            // Each cast needs the column to hold exactly that type; DBNull or a different numeric
            // type throws InvalidCastException, which GetProducts catches. The VatRate line sets
            // Value on the VatRate object the new Product already holds instead of assigning a new
            // one.
            return new Product()
            {
                IdTradingProgram = (int)item["Id"],
                Symbol = item["Symbol"].ToString(),
                Name = item["Nazwa"].ToString(),
                Description = item["Opis"].ToString(),
                Barcode = item["KodKreskowy"].ToString(),
                PriceBrutto = (decimal)item["CenaBrutto"],
                PriceNetto = (decimal)item["CenaNetto"],
                WarehouseState = (decimal)item["StanMagazynu"],
                MeasurmentUnit = item["Jm"].ToString(),
                VatRate = { Value = (decimal)item["Vat"] },
                Currency = item["Waluta"].ToString(),
                PriceInWeightOrCapacityUnit = (decimal)item["CenaPrzelicznikowa"]
            };
        }
    }
}

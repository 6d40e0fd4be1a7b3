/*
 * Price-check lookup by barcode only, returning a collection. Also gives the default warehouse,
 * the stock-summing flag, and the price and stock accuracy formats.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Data.Services.PriceChecker
{
    public interface IPriceCheckerService
    {
        ICollection<Product> GetProductsByBarcode(string barcode, ref ServiceInfo info);

        bool GetProductWarehouseStateAsSumOfAll { get; }

        int DefaultWarehouseId { get; }

        string GetPriceAccuracyFormat();

        string GetWarehouseStateAccuracyFormat();
    }
}

/*
 * Copies a Product's fields into a new LabelData for the ProductLabel library. Weight_Capacity is
 * always "0", and ConversionPrice is taken from PriceInWeightOrCapacityUnit.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ProductLabel;

namespace ManagerNexoOnline.ClientApp.Printer
{
    internal class ProductToLabelDataMapper
    {
        public ILabelData Get(Product product)
        {
            return new LabelData()
            {
                Barcode = product.Barcode,
                Currency = GetCurrency(product.Currency),
                MeasurmentUnit = product.MeasurmentUnit,
                ProductName = product.Name,
                ProductSymbol = product.Symbol,
                Weight_Capacity = "0",
                PriceBrutto = product.PriceBrutto,
                PriceNetto = product.PriceNetto,
                ConversionPrice = product.PriceInWeightOrCapacityUnit,
            };
        }

        /// <summary>
        /// Turns the code "PLN" into "zł"; any other value, null included, is returned unchanged
        /// through the default branch.
        /// </summary>
        private string GetCurrency(string currency)
        {
            switch (currency)
            {
                case "PLN":
                    return "zł";
                default:
                    return currency;
            }
        }
    }
}

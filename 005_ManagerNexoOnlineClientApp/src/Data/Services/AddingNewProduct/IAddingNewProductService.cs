/*
 * Contract for adding a product: the search context that led to it, lookups for VAT rates and
 * assortment groups, and saving the product. Each operation reports errors through a ServiceInfo
 * passed by reference.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SearchingProducts;
using System;
using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Data.Services.AddingNewProduct
{
    interface IAddingNewProductService
    {
        SearchingProductMethod SearchingProductMethod { get; }
        String SearchedText { get; }
        ICollection<VatRate> GetVatRates(ref ServiceInfo info);
        ICollection<AssortmentGroup> GetAssortmentsGroups(ref ServiceInfo info);
        void AddProduct(Product product, ref ServiceInfo info);
    }
}

/*
 * Data for the new-product form: VAT rates and assortment groups, plus the search method and text
 * that prefill the form. AddProduct reports failure through a ref ServiceInfo.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SearchingProducts;

namespace ManagerNexoOnline.ClientApp.Data.Services.AddingNewProduct
{
    public interface IAddingNewProductService
	{
        ICollection<VatRate> GetVatRates(ref ServiceInfo info);

        ICollection<AssortmentGroup> GetAssortmentsGroups(ref ServiceInfo info);

        void AddProduct(Product product, ref ServiceInfo info);

        SearchingProductMethod SearchingProductMethod { get; } 

        string SearchedText { get; }	
    }
}

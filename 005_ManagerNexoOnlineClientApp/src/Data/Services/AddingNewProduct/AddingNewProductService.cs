/*
 * Service behind adding a new product. It keeps the text and SearchingProductMethod from the
 * search that started it, and it forwards VAT-rate lookups, assortment-group lookups and the
 * product save to three server repositories. Every call passes the caller's ServiceInfo by
 * reference, and the caller must check it for errors.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.ServerRepositories;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SearchingProducts;
using System;
using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Data.Services.AddingNewProduct
{
    class AddingNewProductService : IAddingNewProductService
    {
        AssortmentsGroupsServerRepository _assortmentsGroupsServerRepository;
        VatRatesServerRepository _vatRatesServerRepository;
        ProductsServerRepository _productsServerRepository;

        /// <summary>
        /// Both values are fixed by the constructor and read-only from outside.
        /// </summary>
        public SearchingProductMethod SearchingProductMethod { get; private set; }
        public String SearchedText { get; private set; }

        public AddingNewProductService(String searchedText, SearchingProductMethod searchingProductMethod)
        {
            SearchedText = searchedText;
            SearchingProductMethod = searchingProductMethod;
            // The constructor creates each repository once, and this service instance reuses them
            // for every call.
            _assortmentsGroupsServerRepository = new AssortmentsGroupsServerRepository();
            _vatRatesServerRepository = new VatRatesServerRepository();
            _productsServerRepository = new ProductsServerRepository();
        }

        public ICollection<VatRate> GetVatRates(ref ServiceInfo info)
        {
            return _vatRatesServerRepository.GetAll(ref info);
        }

        public ICollection<AssortmentGroup> GetAssortmentsGroups(ref ServiceInfo info)
        {
            return _assortmentsGroupsServerRepository.GetAll(ref info);
        }

        /// <summary>
        /// Returns nothing; success or failure is known only from info.
        /// </summary>
        public void AddProduct(Product product, ref ServiceInfo info)
        {
            _productsServerRepository.Add(product, ref info);
        }
    }
}

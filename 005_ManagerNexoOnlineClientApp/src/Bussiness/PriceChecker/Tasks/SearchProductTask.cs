/*
 * Looks up a product by barcode, using the text passed as the first parameter, and shows it in the
 * price checker view. When nothing is found, the view's data is cleared and a message is shown. In
 * both cases the search text is emptied and the view refreshed.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.ViewModels.PriceChecker;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.Services.PriceChecker;

using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.Tasks
{
    class SearchProductTask : BaseTaskPart
    {
        private IPriceCheckerService _priceCheckerService;
        private readonly string _priceCheckerViewName = "ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.Views.PriceCheckerView";
        
        public SearchProductTask(IPriceCheckerService priceCheckerService)
        {
             TaskId = 1;
            _priceCheckerService = priceCheckerService;
        }

        public override void Execute(object[] parameters)
        {
            // parameters must hold at least one element, and the first must be a string or null,
            // or the cast and indexing throw.
            var searchedText = (string)parameters[0];

            var product = FindProduct(searchedText);

            var viewModel = (PriceCheckerViewModel) base.GetBindingContext(_priceCheckerViewName);
            if (product != null)
            {
                viewModel.UpdateData(product);
            }
            else
            {
                viewModel.ClearData();
                base.DisplayInfo("Nie znaleziono produktu!",true);
            }

            viewModel.SearchedText = string.Empty;

            base.RefreshView(_priceCheckerViewName);
        }

        private Product FindProduct(string searchedText)
        {
            var serviceInfoObject = new ServiceInfo();
            var products = _priceCheckerService.GetProductsByBarcode(searchedText, ref serviceInfoObject);
            // A service error is shown but does not stop the method; the count of products is
            // still checked after it.
            if (serviceInfoObject.IsError)
            {
                base.DisplayInfo(serviceInfoObject.Error,true);
            }
            if (products.Count > 0)
                return new List<Product>(products)[0];
            else
                return null;
        }

        public override void Init()
        {
     
        }
    }
}

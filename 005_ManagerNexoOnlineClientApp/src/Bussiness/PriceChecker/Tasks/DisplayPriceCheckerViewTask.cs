/*
 * Sets up and shows the price-checker view. Init builds the view model with two format strings
 * taken from the service, one for prices and one for stock levels. It then hooks the view model's
 * three events and registers the view under its full type name. Execute only displays and
 * refreshes that view and ignores its parameters. A search request goes on with code 1 and the
 * text, and a print-label request with code 2 and the product. Return closes the whole main page
 * instead of raising a task event.
 */
using System.Reflection;
using ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.Controller;
using ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.ViewModels.PriceChecker;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Data.Services.PriceChecker;

namespace ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.Tasks
{
    internal class DisplayPriceCheckerViewTask : BaseTaskPart
    {
        private IPriceCheckerService _priceCheckerService;
        private readonly string _priceCheckerViewName = 
            "ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.Views.PriceCheckerView";
        //-------------------------------------------------------------------------
        public DisplayPriceCheckerViewTask(IPriceCheckerService priceCheckerService)
        {
            TaskId = 0;
            _priceCheckerService = priceCheckerService;
        }
        //-------------------------------------------------------------------------
        public override void Execute(object[] parameters)
        {
            DisplayView(_priceCheckerViewName);
            RefreshView(_priceCheckerViewName);
        }

        public override void Init()
        {
            CreatePriceCheckerView();
        }
       
        private void CreatePriceCheckerView()
        {
            // The format strings are fetched once, when the view is created, so later changes in
            // the service settings do not reach this view model.
            var priceCheckerViewModel = new PriceCheckerViewModel(
                GetPriceAccuracyFormat(),
                GetWarehouseStateAccuracyFormat());

            priceCheckerViewModel.SearchProductRequestEvent += SearchProductRequest;
            priceCheckerViewModel.ReturnRequestEvent += ReturnRequestEvent;
            priceCheckerViewModel.PrintLabelRequestEvent += PrintLabelRequestEvent;

            CreateView(Assembly.GetExecutingAssembly(), _priceCheckerViewName, priceCheckerViewModel);
        }

        private void PrintLabelRequestEvent(Product product)
        {
            InvokeTaskExecutedEvent(2, product);
        }

        private string GetWarehouseStateAccuracyFormat()
        {
            return _priceCheckerService.GetWarehouseStateAccuracyFormat();
        }
        
        private string GetPriceAccuracyFormat()
        {
            return _priceCheckerService.GetPriceAccuracyFormat();
        }

        private void SearchProductRequest(string searchedText)
        {
            InvokeTaskExecutedEvent(1, searchedText);
        }

        private void ReturnRequestEvent()
        {
            // Return ends the whole main page here rather than reporting an outcome code to a
            // controller.
            CloseMainPage();
        }

        
    }
}

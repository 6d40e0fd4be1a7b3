/*
 * Shows a product-choice view filled with a given list of products and reports the user's choice
 * or return through the task-executed event. Init must run before Execute. It builds the view
 * model, hooks its two events and registers the view under its full type name. Execute later uses
 * that name to fetch the view model, push the new list, then show and refresh the view. Picking a
 * product raises code 1 with the product; returning raises code 0 with false.
 */
using System.Collections.Generic;
using System.Reflection;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SelectingProducts;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Tasks
{
    internal class DisplaySelectingProductViewTask : BaseTaskPart
    {
        private readonly string _selectingProductViewName =
            "ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Views.SelectingProductView";

        //-------------------------------------------------------------------------
        public DisplaySelectingProductViewTask()
        {
            TaskId = 4;
        }
        //-------------------------------------------------------------------------
        public override void Execute(object[] parameters)
        {
            // parameters[0] must be a List<Product>. Another type throws InvalidCastException, and
            // an empty parameters array throws IndexOutOfRangeException.
            var selectedProduct = (List<Product>)parameters[0];
            var selectingProductsViewModel = 
                (SelectingProductsViewModel)GetBindingContext(_selectingProductViewName);
            // The data is pushed before the view is displayed and refreshed, so the view first
            // appears with the new list.
            selectingProductsViewModel.UpdateData(selectedProduct);
            DisplayView(_selectingProductViewName);
            RefreshView(_selectingProductViewName);
        }
        //-------------------------------------------------------------------------
        public override void Init()
        {
             CreateSelectingProductView();
        }
        //-------------------------------------------------------------------------
        private void CreateSelectingProductView()
        {
            var selectingProductsViewModel = new SelectingProductsViewModel();
            selectingProductsViewModel.SelectingProductRequestEvent += SelectingProductRequest;
            selectingProductsViewModel.ReturnRequestEvent += ReturnRequestEvent;

            // The name passed here is the key that Execute later uses with GetBindingContext,
            // DisplayView and RefreshView.
            CreateView(Assembly.GetExecutingAssembly(), _selectingProductViewName, selectingProductsViewModel);
        }
        //-------------------------------------------------------------------------
        private void ReturnRequestEvent()
        {
            InvokeTaskExecutedEvent(0, false);
        }
        //-------------------------------------------------------------------------
        private void SelectingProductRequest(Product product)
        {
            InvokeTaskExecutedEvent(1, product);   
        }
    }
}

/*
 * Displays a quantity-entry view for a chosen product and turns the user's actions on that view
 * into requests for other task parts. Init builds the view and its view model, using default
 * quantity and number formats read from the service. Execute then fills that same view model with
 * the product and the quantity already on the document, and shows the view. A quantity request
 * from the view goes to the quantity validation task, and a return request goes to the product
 * search view. Init must run before Execute, because Execute reads the binding context that
 * CreateView registered under the view name.
 */
using System.Reflection;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.AddingProductQuantity;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.Services.AddingPositionsToDocument;
using ManagerNexoOnline.ClientApp.Data;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Tasks
{
    class DisplayAddingProductQuantityViewTask : BaseTaskPart
    {
        private IAddingPositionsToDocumentService _addingPositionsToDocumentService;
        /// <summary>
        /// The full type name is used as the key both for loading the view from the executing
        /// assembly and for retrieving its binding context later.
        /// </summary>
        private readonly string _addingProductQuantityViewName = "ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Views.AddingProductQuantityView";

        public DisplayAddingProductQuantityViewTask(IAddingPositionsToDocumentService addingPositionsToDocumentService)
        {
            TaskId = (int)AddingPositionsToDocumentTasks.DisplayAddingProductQuantityView;
            _addingPositionsToDocumentService = addingPositionsToDocumentService;
        }

        public override void Execute(object[] parameters)
        {
            // The caller must put a Product in the first slot, or the cast throws.
            var product = (Product)parameters[0];
            var bindingContext = (AddingProductQuantityViewModel)base.GetBindingContext(_addingProductQuantityViewName);
            // If the service reports an error, the user sees a message, but the returned quantity
            // is still passed to the view model.
            bindingContext.UpdateData(product, GetProductQuantityOnDocument(product));

            base.DisplayView(_addingProductQuantityViewName);
            base.RefreshView(_addingProductQuantityViewName);
        }

        private decimal GetProductQuantityOnDocument(Product product)
        {
            var serviceInfo = new ServiceInfo();
            // The service reports failure through ServiceInfo passed by ref rather than by
            // throwing, so IsError must be checked after the call.
            var productQuantity = _addingPositionsToDocumentService.GetProductQuantityAlreadyOnDocument(product, ref serviceInfo);

            if (serviceInfo.IsError)
            {
                var error = string.Format("Wystąpił błąd podczas pobierania ilości produktu na dokumencie.\r\n{0}", serviceInfo.Error);
                base.DisplayInfo(error, true);
            }

            return productQuantity;
        }

        public override void Init()
        {
            CreateAddingProductQuantityView();
        }

        private void CreateAddingProductQuantityView()
        {
            // The default quantity and both format strings are read from the service each time
            // Init runs.
            var bindingContext = new AddingProductQuantityViewModel(GetDefaultQuantityToAdd(), GetPriceAccuracyFormat(), GetWarehouseStateAccuracyFormat());
            bindingContext.AddingProductQuantityRequestEvent += new AddingProductQuantityViewModel.AddingProductQuantityRequestHandler(AddingProductQuantityRequest);
            bindingContext.ReturnRequestEvent += new MVVMMVC.BaseViewModel.ReturnRequestHandler(ReturnRequestEvent);

            base.CreateView(Assembly.GetExecutingAssembly(), _addingProductQuantityViewName, bindingContext);
        }

        private string GetWarehouseStateAccuracyFormat()
        {
            return _addingPositionsToDocumentService.GetWarehouseStateAccuracyFormat();
        }

        private string GetPriceAccuracyFormat()
        {
            return _addingPositionsToDocumentService.GetPriceAccuracyFormat();
        }

        private int GetDefaultQuantityToAdd()
        {
            return _addingPositionsToDocumentService.DefaultQuantityToAdd;
        }

        private void AddingProductQuantityRequest(Product product, string quantityToAdd)
        {
            // The quantity goes on as the raw text the user entered, and the ValidationQuantity
            // task checks it.
            base.InvokeTaskExecutedEvent((int)AddingPositionsToDocumentTasks.ValidationQuantity, new object[] { product, quantityToAdd });
        }

        private void ReturnRequestEvent()
        {
            // The search view task receives false as its only parameter.
            base.InvokeTaskExecutedEvent((int)AddingPositionsToDocumentTasks.DisplaySearchingProductsView, new object[] { false });
        }
    }
}

/*
 * Adds a new product from the form held by the first adding-product view. Execute takes that
 * view's view model, checks that the price text parses, builds a Product, then checks name,
 * barcode and symbol. Only then is the product passed to the service with a ServiceInfo. A service
 * error is shown and the page stays open; on success the main page closes. Any failed check shows
 * its own message and ends Execute without adding anything.
 */
using System.Windows.Forms;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.Services.AddingPositionsToDocument;
using ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.ViewModels.AddingProduct;
using ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.Views;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.Services.AddingNewProduct;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.Tasks
{
    class AddProductTask : BaseTaskPart
    {
        private IAddingNewProductService _addingNewProductService;
        /// <summary>
        /// Key for GetBindingContext; the context stored under this view name is cast to
        /// AddingProductViewModel in Execute, so it must be of that type.
        /// </summary>
        private readonly string _addingProductViewPart1Name = "ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.Views.AddingProductViewPart1";

        public AddProductTask(IAddingNewProductService addingNewProductService)
        {
            TaskId = 1;
            _addingNewProductService = addingNewProductService;
        }

        public override void Execute(object[] parameters)
        {
            AddingProductViewModel _viewModel = (AddingProductViewModel)(GetBindingContext(_addingProductViewPart1Name));

            if (ValidateValues(_viewModel))
            {
                Product product = CreateProductFromViewModel(_viewModel);

                if (ValidateProduct(product))
                {
                    var serviceInfoObject = new ServiceInfo();
                    // The service reports failure through IsError and Error on the ServiceInfo
                    // passed by ref, so the result is read from that object after the call.
                    _addingNewProductService.AddProduct(product,ref serviceInfoObject);
                    if (serviceInfoObject.IsError)
                    {
                        base.DisplayInfo(serviceInfoObject.Error,true);
                        return;
                    }
                    CloseMainPage();
                }
            }
        }

        /// <summary>
        /// All three fields are checked even after one fails, so a product missing both name and
        /// barcode shows two messages before false is returned.
        /// </summary>
        private bool ValidateProduct(Product product)
        {
            bool valid = true;

            if (string.IsNullOrEmpty(product.Name))
            {
                valid = false;
                base.DisplayInfo("Nie zdefiniowano nazwy produktu!", true);
            }
            if (string.IsNullOrEmpty(product.Barcode))
            {
                valid = false;
                base.DisplayInfo("Nie zdefiniowano kodu kreskowego produktu!", true);
            }
            if (string.IsNullOrEmpty(product.Symbol))
            {
                valid = false;
                base.DisplayInfo("Nie zdefiniowano symbolu produktu!", true);
            }

            return valid;
        }

        private bool ValidateValues(AddingProductViewModel viewModel)
        {
            bool valid = true;
            try
            {
                // decimal.Parse uses the current culture. A null, empty or malformed price throws,
                // and the catch turns that into false plus a message, so
                // CreateProductFromViewModel only sees text that parses.
                decimal.Parse(viewModel.CadastralPrice);
            }
            catch
            {
                valid = false;
                base.DisplayInfo("Podana cena ma niewłaściwy format", true);
            }
            return valid;
        }

        private Product CreateProductFromViewModel(AddingProductViewModel viewModel)
        {
            // The price is parsed a second time here, which is only reached after ValidateValues
            // accepted the same text. Gross and net prices start at 0.
            Product product = new Product()
            {
                AssortmentGroup = viewModel.AssortmentGroup,
                Barcode = viewModel.ProductBarcode,
                CadastralPrice = decimal.Parse( viewModel.CadastralPrice),
                Description = viewModel.ProductDescription,
                Name = viewModel.ProductName,
                PKWiU = viewModel.PKWiU,
                PriceBrutto = 0,
                PriceNetto = 0,
                Symbol = viewModel.ProductSymbol,
                VatRate = viewModel.VatRate
            };

            return product;
        }

        public override void Init()
        {
            
        }
    }
}

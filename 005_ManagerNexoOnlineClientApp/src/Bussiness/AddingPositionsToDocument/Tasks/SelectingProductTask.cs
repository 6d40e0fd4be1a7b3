/*
 * Decides what happens after a product search, based on how many products came back. The first
 * parameter holds the found list. One match fires event 1 with that product, and several matches
 * fire event 4 with the whole list. A null or empty result goes to not-found handling. That step
 * may offer to create the product in a modal dialog, seeded from the search screen's text and
 * method. It then always fires event 0 with a flag saying whether the search text should be
 * cleared.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.Services.AddingPositionsToDocument;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.Views;
using ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.Controller;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SearchingProducts;
using ManagerNexoOnline.ClientApp.Data.Services.AddingNewProduct;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Tasks
{
    internal class SelectingProductTask : BaseTaskPart
    {
        private IAddingPositionsToDocumentService _addingPositionsToDocumentService;
        /// <summary>
        /// The full type name of the search view, used as the key for GetBindingContext to reach
        /// that screen's view model.
        /// </summary>
        private readonly string _searchingProductViewName = "ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Views.SearchingProductsView";

        public SelectingProductTask(IAddingPositionsToDocumentService addingPositionsToDocumentService)
        {
            TaskId = 3;
            _addingPositionsToDocumentService = addingPositionsToDocumentService;
        }

        /// <summary>
        /// parameters must hold at least one element, and parameters[0] must be null or a
        /// List&lt;Product&gt;. Any other type makes the cast throw.
        /// </summary>
        public override void Execute(object[] parameters)
        {
            if (parameters[0] != null)
            {
                List<Product> foundProducts = (List<Product>)parameters[0];
                if (foundProducts.Count == 0)
                {
                    ProductNotFoundHandling();
                    return;
                }
                if (foundProducts.Count == 1)
                {
                    InvokeTaskExecutedEvent(1, new object[1] { foundProducts[0] });
                    return;
                }
                // After the 0 and 1 checks, this condition always holds for a non-null list.
                if (foundProducts.Count > 1)
                {
                    GoToProductsListTask(foundProducts);
                    return;
                }
            }
            else
            {
                ProductNotFoundHandling();
            }
        }

        private void GoToProductsListTask(List<Product> products)
        {
            InvokeTaskExecutedEvent(4, new object[1] { products });
        }

        /// <summary>
        /// The query is shown only when the service allows new products; otherwise an info message
        /// appears. Either way event 0 is raised afterwards, whether the user declined, cancelled
        /// or added a product.
        /// </summary>
        private void ProductNotFoundHandling()
        {
            if (_addingPositionsToDocumentService.CanAddedNewProducts)
            {
                if (DisplayQuery("Dodać nowy produkt?") == DialogResult.Yes)
                {
                    AddNewProduct();
                }
            }
            else
            {
                DisplayInfo("Nie znaleziono produktu!", true);
            }
            InvokeTaskExecutedEvent(0, new object[1] { ShouldClearSearchedTextField() });
        }

        private bool ShouldClearSearchedTextField()
        {
            // The service decides the clear-text flag, so the search screen's behaviour can differ
            // by configuration.
            return _addingPositionsToDocumentService.ClearSearchedTextIfProductNotFound();
        }

        private void AddNewProduct()
        {
            using (AddingNewProductMainPage addingNewProductMainPage = new AddingNewProductMainPage())
            {
                // Reuses what the user typed and the chosen search method, so the new-product flow
                // starts from the failed search.
                SearchingProductsViewModel searchingProductsViewModel = (SearchingProductsViewModel)GetBindingContext(_searchingProductViewName);
                AddingNewProductController addingNewProductController = new AddingNewProductController(addingNewProductMainPage,
                    new AddingNewProductService(searchingProductsViewModel.SearchedText, searchingProductsViewModel.SelectedSearchingMethod));
                // ShowDialog blocks until the page closes, so event 0 in ProductNotFoundHandling
                // fires only after the new-product flow ends. The using block then disposes the
                // page.
                addingNewProductMainPage.ShowDialog();
            }
        }

        public override void Init()
        {
        }

    }
}

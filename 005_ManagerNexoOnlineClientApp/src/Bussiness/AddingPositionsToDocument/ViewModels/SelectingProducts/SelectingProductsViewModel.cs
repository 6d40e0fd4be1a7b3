/*
 * Presents a list of products for picking one and reports the choice to subscribers. The view is
 * attached through SetViewReference, which also tells it which product properties to show.
 * UpdateData then maps the products to plain objects and hands them to that view. SelectedProduct
 * holds the current pick with change notification. SelectingProductCommand is built lazily around
 * this view model, and InvokeSelectingProductRequestEvent raises the event with the current pick.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.Common;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SelectingProducts
{
    public class SelectingProductsViewModel : BaseViewModel
    {
        private ISelectingProductsView _view;
        public event SelectingProductRequestHandler SelectingProductRequestEvent;
        public delegate void SelectingProductRequestHandler(Product product);
        public Product _selectedProduct;
        public IEnumerable<Product> _products;
        private ICommand _selectingProductCommand;

        /// <summary>
        /// Requires SetViewReference to have run first, since _view is used here without a null
        /// check.
        /// </summary>
        public void UpdateData(IEnumerable<Product> products)
        {
            _view.SetProducts(GetProductsAsObjects(products));
        }

        private List<object> GetProductsAsObjects(IEnumerable<Product> products)
        {
            return new MappingToObjectsList().Map<Product>(products);
        }

        public void SetViewReference(ISelectingProductsView view)
        {
            _view = view;
            // The column layout is pushed once, when the view is attached, so the view knows which
            // properties to show before any data arrives.
            _view.SetPropertiesToDisplay(new ProductsPropertiesToDisplay().Get());
        }

        private Product GetDefaultSelectedProduct(List<Product> products)
        {
            Product defaultSelectedProduct = null;

            if (products.Count > 0)
            {
                defaultSelectedProduct = products[0];
            }

            return defaultSelectedProduct;
        }

        public Product SelectedProduct
        {
            get
            {
                return _selectedProduct;
            }

            set
            {
                _selectedProduct = value;

                OnPropertyChanged("SelectedProduct");
            }
        }

        public IEnumerable<Product> Products
        {
            get
            {
                return _products;
            }

            set
            {
                _products = value;

                OnPropertyChanged("Products");
            }
        }

        public ICommand SelectingProductCommand
        {
            get
            {
                // Created on first read and reused afterwards, so every caller gets the same
                // command instance bound to this view model.
                if (_selectingProductCommand == null)
                {
                    _selectingProductCommand = new SelectProductCommand(this);
                }

                return _selectingProductCommand;
            }
        }

        public void InvokeSelectingProductRequestEvent()
        {
            // With no subscriber the request is dropped silently; the product passed stays null
            // until something sets SelectedProduct.
            if (SelectingProductRequestEvent != null)
            {
                SelectingProductRequestEvent(SelectedProduct);
            }
        }
    }
}

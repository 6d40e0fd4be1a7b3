/*
 * Holds the product chosen for adding to a document and turns its prices and stock level into
 * display strings, using format strings given at construction. UpdateData swaps in a new product,
 * formats how much of it the document already holds, and resets the entered quantity to the
 * default. InvokeAddingProductQuantityRequestEvent passes the current product and the quantity
 * text, unparsed, to subscribers.
 */
using MVVMMVC;
using System.Data.SqlServerCe;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.AddingProductQuantity
{
    public class AddingProductQuantityViewModel : BaseViewModel
    {
        public delegate void AddingProductQuantityRequestHandler(BazaDanych.Models.Product product, string quantityToAdd);
        public event AddingProductQuantityRequestHandler AddingProductQuantityRequestEvent;

        private int _defaultQuantityToAdd;
        private string _displayingPriceFormat;
        private string _displayingProductStateFormat;

        public BazaDanych.Models.Product _product;
        public string _priceNetto;
        public string _priceBrutto;
        public string _warehouseState;
        public string _quantityToAdd;
        public string _productQuantityOnDocument;
        private ICommand _addingProductQuantityCommand;

        /// <summary>
        /// The formats are stored before Product is set because the Product setter already uses
        /// them. Setting the empty Product fills the three display strings straight away.
        /// </summary>
        public AddingProductQuantityViewModel(int defaultQuantityToAdd, string displayingPriceFormat, string displayingProductStateFormat)
        {
            _defaultQuantityToAdd = defaultQuantityToAdd;
            QuantityToAdd = defaultQuantityToAdd.ToString();
            _displayingPriceFormat = displayingPriceFormat;
            _displayingProductStateFormat = displayingProductStateFormat;

            Product = new BazaDanych.Models.Product();
        }

        public void UpdateData(BazaDanych.Models.Product product, decimal quantityOnDocument)
        {
            Product = product;
            ProductQuantityOnDocument = quantityOnDocument.ToString(_displayingProductStateFormat);
            // Any quantity typed for the previous product is discarded; with a default of 1 the
            // field shows "1" again.
            QuantityToAdd = _defaultQuantityToAdd.ToString();
        }

        #region ViewModelProperties

        public BazaDanych.Models.Product Product
        {
            get { return _product; }
            // The value must not be null, since its prices and stock are read at once. Example:
            // with a price format of "0.00", a PriceNetto of 12.5 is shown as 12.50, with the
            // decimal separator of the current culture.
            set
            {
                _product = value;
                PriceNetto = _product.PriceNetto.ToString(_displayingPriceFormat);
                PriceBrutto = _product.PriceBrutto.ToString(_displayingPriceFormat);
                WarehouseState = _product.WarehouseState.ToString(_displayingProductStateFormat);
                OnPropertyChanged("Product");
            }
        }

        public string PriceNetto
        {
            get { return _priceNetto; }
            set
            {
                _priceNetto = value;
                OnPropertyChanged("PriceNetto");
            }
        }

        public string PriceBrutto
        {
            get { return _priceBrutto; }
            set
            {
                _priceBrutto = value;
                OnPropertyChanged("PriceBrutto");
            }
        }       

        public string WarehouseState
        {
            get { return _warehouseState; }
            set
            {
                _warehouseState = value;
                OnPropertyChanged("WarehouseState");
            }
        }

        public string QuantityToAdd
        {
            get { return _quantityToAdd; }
            set
            {
                _quantityToAdd = value;
                OnPropertyChanged("QuantityToAdd");
            }
        }

        public string ProductQuantityOnDocument
        {
            get { return _productQuantityOnDocument; }
            set
            {
                _productQuantityOnDocument = value;
                OnPropertyChanged("ProductQuantityOnDocument");
            }
        }

        #endregion

        #region ViewModelCommands

        public ICommand AddingProductQuantityCommand
        {
            get
            {
                if (_addingProductQuantityCommand == null)
                {
                    _addingProductQuantityCommand = new AddQuantityCommand(this);
                }
                return _addingProductQuantityCommand;
            }
        }

        #endregion

        public void InvokeAddingProductQuantityRequestEvent()
        {
            if (AddingProductQuantityRequestEvent != null)
            {
                // QuantityToAdd is sent as the raw text from the field, so validation and parsing
                // are left to the subscriber.
                AddingProductQuantityRequestEvent(this.Product, this.QuantityToAdd);
            }
        }
    }
}

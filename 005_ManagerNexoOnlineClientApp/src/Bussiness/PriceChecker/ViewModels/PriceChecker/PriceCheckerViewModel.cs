/*
 * View model for the price checker screen. It holds the product being shown and exposes its net
 * price, gross price and warehouse state as strings formatted with the formats given to the
 * constructor. Search and label printing are passed outward as events that a subscriber handles.
 * While the view model is active, it watches the scanner and runs a search for each barcode read.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Device;



namespace ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.ViewModels.PriceChecker
{
    public class PriceCheckerViewModel : BaseViewModel, IScannerObserver
    {

        public delegate void SearchProductRequestHandler(string searchedText);

        public event SearchProductRequestHandler SearchProductRequestEvent;

        public delegate void PrintLabelRequestHandler(Product product);

        public event PrintLabelRequestHandler PrintLabelRequestEvent;

        /// <summary>
        /// Format string used for both net and gross price in the Product setter.
        /// </summary>
        private string _displayingPriceFormat;

        /// <summary>
        /// Format string used for the warehouse state in the Product setter.
        /// </summary>
        private string _displayingProductStateFormat;

        #region display objects

        public string _searchedText;

        public bool _textVisible;

        public Product _product;

        public string _priceNetto;

        public string _priceBrutto;

        public string _warehouseState; 

        #endregion

        #region vm constructor

        public PriceCheckerViewModel(string displayingPriceFormat, string displayingProductStateFormat)
        {
            _displayingPriceFormat = displayingPriceFormat;
            _displayingProductStateFormat = displayingProductStateFormat;
            // Must run after the two formats are stored, because the Product setter formats with
            // them; the screen starts with an empty Product and hidden text.
            ClearData();
        } 
        #endregion

        #region update UI, Clear UI

        /// <summary>
        /// Shows the found product; the Product setter also refreshes the three formatted strings,
        /// each raising its own change notification.
        /// </summary>
        public void UpdateData(Product product)
        {
            Product = product;
            TextVisible = true;
        }
        public void ClearData()
        {
            // A new Product rather than null, because the Product setter reads members of the
            // value it is given.
            Product = new Product();
            TextVisible = false;
        }

        #endregion

        #region display object properties

        public string SearchedText
        {
            get { return _searchedText; }
            set { _searchedText = value; OnPropertyChanged("SearchedText"); }
        }

        public bool TextVisible
        {
            get { return _textVisible; }
            set { _textVisible = value; OnPropertyChanged("TextVisible"); }
        }

        /// <summary>
        /// Setting the product also rewrites PriceNetto, PriceBrutto and WarehouseState, so the
        /// bound strings always match the current product.
        /// </summary>
        public Product Product
        {
            get { return _product; }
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
            set { _priceNetto = value; OnPropertyChanged("PriceNetto"); }
        }

        public string PriceBrutto
        {
            get { return _priceBrutto; }
            set { _priceBrutto = value; OnPropertyChanged("PriceBrutto"); }
        }

        public string WarehouseState
        {
            get { return _warehouseState; }
            set { _warehouseState = value; OnPropertyChanged("WarehouseState"); }
        } 
        #endregion

        #region vm communication

        private ICommand _searchProductCommand;

        public ICommand SearchProductCommand
        {
            // Created on first read and reused afterwards, so every binding gets the same command
            // instance.
            get
            {
                if (_searchProductCommand == null)
                {
                    _searchProductCommand = new SearchProductCommand(this);
                }
                return _searchProductCommand;
            }
        }

        private ICommand _printLabelCommand;

        public ICommand PrintLabelCommand
        {
            get 
            {
                if (_printLabelCommand == null)
                {
                    _printLabelCommand = new PrintLabelCommand(this);
                }
                return _printLabelCommand;
            }
        }

        /// <summary>
        /// Sends the current SearchedText to the subscriber and does nothing if there is none.
        /// </summary>
        public void InvokeSearchProductRequestEvent()
        {
            if (SearchProductRequestEvent != null)
            {
                SearchProductRequestEvent(SearchedText);
            }
        }

        /// <summary>
        /// Passes the current Product to whoever prints labels; with no subscriber the request is
        /// dropped.
        /// </summary>
        public void InvokePrintLabelRequestEvent()
        {
            if (PrintLabelRequestEvent != null)
            {
                PrintLabelRequestEvent(Product);
            }
        } 
        #endregion

        #region scanner implementation

        public override void Activated()
        {
            base.Activated();
            // Registers with the scanner singleton only while the view is active; DisActivated
            // removes the registration again.
            Scanner.GetInstance().AddObserver(this);
        }

        public override void DisActivated()
        {
            base.DisActivated();
            Scanner.GetInstance().RemoveObserver(this);
        }

        #region IScannerObserver Members

        /// <summary>
        /// Puts the scanned barcode into the search box, then runs the search command, so a scan
        /// behaves like typing the code and pressing search.
        /// </summary>
        public void BarcodeReaded(string barcode)
        {
            SearchedText = barcode;
            this.SearchProductCommand.Execute(null); 
        }


        #endregion 
        #endregion

    }
}

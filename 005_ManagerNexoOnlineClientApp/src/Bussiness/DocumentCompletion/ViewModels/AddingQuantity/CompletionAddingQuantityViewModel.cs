/*
 * View model for entering a quantity against one document position during completion. UpdateData
 * loads a position and fills the bound display properties, each of which raises a change
 * notification. The command from UpdatePositionCommand later reaches InvokeUpdatePositionQuantity,
 * which hands the position and a quantity to the UpdatePositionQuantity subscribers. The default
 * quantity and the number format come in through the constructor and are reused for every
 * position.
 */
using MVVMMVC;

using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.AddingQuantity
{
    public class CompletionAddingQuantityViewModel : BaseViewModel
    {
        public delegate void UpdatePositionQuantityHandler(Position position, int quantity);
        public event UpdatePositionQuantityHandler UpdatePositionQuantity;

        /// <summary>
        /// Format string passed to ToString for both the completed and the required quantity in
        /// CompletionState.
        /// </summary>
        private string _formatDisplayingQuantityOfProduct;
        private int _defaultQuantityToAdd;

        private string _barcode = string.Empty;
        private string _productName = string.Empty;
        private string _productSymbol = string.Empty;
        private string _completionState = string.Empty;
        private string _quantityToAdd = string.Empty;

        private Position _position;
        private decimal _warehouseState;

        private ICommand _updatePositionCommand;

        public CompletionAddingQuantityViewModel(int defaultQuantityToAdd, string formatDisplayingQuantityOfProduct)
        {
            _formatDisplayingQuantityOfProduct = formatDisplayingQuantityOfProduct;
            _defaultQuantityToAdd = defaultQuantityToAdd;
        }

        /// <summary>
        /// Example with format "0": QuantityAlreadyCompleted 3 and Quantity 10 give CompletionState
        /// "3/10". QuantityToAdd is reset to the default on every call, so a value typed for an
        /// earlier position does not carry over.
        /// </summary>
        public void UpdateData(Position position)
        {
            // Must come first: the Position setter fills Barcode, ProductName and ProductSymbol,
            // and the lines below read from Position.
            Position = position;
            CompletionState = string.Format("{0}/{1}",
                                                Position.QuantityAlreadyCompleted.ToString(_formatDisplayingQuantityOfProduct),
                                                Position.Quantity.ToString(_formatDisplayingQuantityOfProduct));
            QuantityToAdd = _defaultQuantityToAdd.ToString();

            WarehouseState = position.Product.WarehouseState;
        }

        public Position Position
        {
            get
            {
                return _position;
            }
            // Reads value.Product straight away, so a null position or a position without a
            // product throws NullReferenceException. The setter itself raises no change
            // notification; only the three properties it fills do.
            set
            {
                _position = value;

                Barcode = _position.Product.Barcode;
                ProductName = _position.Product.Name;
                ProductSymbol = _position.Product.Symbol;
            }
        }

        public string Barcode
        {
            get
            {
                return _barcode;
            }
            set
            {
                _barcode = value;
                OnPropertyChanged("Barcode");
            }
        }

        public string ProductName
        {
            get
            {
                return _productName;
            }
            set
            {
                _productName = value;
                OnPropertyChanged("ProductName");
            }
        }

        public string ProductSymbol
        {
            get
            {
                return _productSymbol;
            }
            set
            {
                _productSymbol = value;
                OnPropertyChanged("ProductSymbol");
            }
        }

        public string CompletionState
        {
            get
            {
                return _completionState;
            }
            set
            {
                _completionState = value;
                OnPropertyChanged("CompletionState");
            }
        }

        public decimal WarehouseState
        {
            get
            {
                return _warehouseState;
            }
            set
            {
                _warehouseState = value;
                OnPropertyChanged("WarehouseState");
            }
        }

        public string QuantityToAdd
        {
            get
            {
                return _quantityToAdd;
            }
            set
            {
                _quantityToAdd = value;
                OnPropertyChanged("QuantityToAdd");
            }
        }
        
        /// <summary>
        /// Created on first read and reused, so every caller shares the same command bound to this
        /// instance.
        /// </summary>
        public ICommand UpdatePositionCommand
        {
            get
            {
                if (_updatePositionCommand == null)
                {
                    _updatePositionCommand = new UpdatePositionQuantityCommand(this);
                }

                return _updatePositionCommand;
            }
        }

        /// <summary>
        /// With no subscribers nothing happens; the position sent is the one last set, and the
        /// quantity comes from the caller.
        /// </summary>
        internal void InvokeUpdatePositionQuantity(int quantity)
        {
            if (UpdatePositionQuantity != null)
            {
                UpdatePositionQuantity(Position, quantity);
            }
        }
    }
}

/*
 * Carries a product's editable fields for data binding. Name, description, barcode, symbol, price
 * and PKWiU are kept as plain strings, and the assortment group and VAT rate are kept as model
 * objects. Each setter stores the value and then calls OnPropertyChanged with the property's name.
 * This lets WinForms bindings and other listeners refresh. Nothing here validates or converts
 * input.
 */
using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.ViewModels
{
    /// <summary>
    /// The base for AddingProductViewModel, which fills AssortmentGroup and VatRate with defaults.
    /// This class itself leaves every field null.
    /// </summary>
    public class ProductViewModel : BaseViewModel
    {
        public string _productName;
        public string _productDescription;
        public string _productBarcode;
        public string _productSymbol;
        public string _cadastralPrice;
        public string _PKWiU;
        public AssortmentGroup _assortmentGroup;
        public VatRate _vatRate;

        public ProductViewModel()
        {
        }

        public string ProductName
        {
            get { return _productName; }
            set
            {
                _productName = value;
                // The string passed to OnPropertyChanged must match the property name exactly, or
                // bound controls will not see the change.
                OnPropertyChanged("ProductName");
            }
        }

        public string ProductDescription
        {
            get { return _productDescription; }
            set
            {
                _productDescription = value;
                OnPropertyChanged("ProductDescription");
            }
        }

        public string ProductBarcode
        {
            get { return _productBarcode; }
            set
            {
                _productBarcode = value;
                OnPropertyChanged("ProductBarcode");
            }
        }

        public string ProductSymbol
        {
            get { return _productSymbol; }
            set
            {
                _productSymbol = value;
                OnPropertyChanged("ProductSymbol");
            }
        }

        /// <summary>
        /// Stored as entered text. Any parsing into a number is left to whoever reads it.
        /// </summary>
        public string CadastralPrice
        {
            get { return _cadastralPrice; }
            set
            {
                _cadastralPrice = value;
                OnPropertyChanged("CadastralPrice");
            }
        }

        public string PKWiU
        {
            get { return _PKWiU; }
            set
            {
                _PKWiU = value;
                OnPropertyChanged("PKWiU");
            }
        }

        /// <summary>
        /// Holds the chosen group itself, not an index into AssortmentGroups.
        /// </summary>
        public AssortmentGroup AssortmentGroup
        {
            get { return _assortmentGroup; }
            set
            {
                _assortmentGroup = value;
                OnPropertyChanged("AssortmentGroup");
            }
        }

        public VatRate VatRate
        {
            get { return _vatRate; }
            set
            {
                _vatRate = value;
                OnPropertyChanged("VatRate");
            }
        }
    }
}

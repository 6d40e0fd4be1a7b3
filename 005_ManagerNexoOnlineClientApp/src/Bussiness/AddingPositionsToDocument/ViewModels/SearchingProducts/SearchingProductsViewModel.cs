/*
 * Holds the state of the product search form: the search text, the available search methods and
 * the selected one. A search becomes a SearchProductRequestEvent carrying the text and the
 * selected method's Id cast to SearchingProductsMehod. While the view model is active it is
 * registered as an observer of the Scanner singleton. A scanned barcode is then written into
 * SearchedText and the search command runs as if the user had asked for it. Activated and
 * DisActivated add and remove the registration, so they belong together.
 */
using System.Collections.Generic;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Device;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SearchingProducts
{
    /// <summary>
    /// Modul przeszukujący bazę danych produktów - udostępnione metody wyszukujące.
    /// </summary>
    public class SearchingProductsViewModel : BaseViewModel, IScannerObserver
    {
        #region zdarzenia

        public delegate void SearchProductRequestHandler(string searchedText, SearchingProductsMehod searchingProductMethod);

        #endregion

        #region pola

        public string _searchedText;
        public SearchingProductMethod _selectedSearchingMethod;
        public IEnumerable<SearchingProductMethod> _searchingMethods;

        #endregion

        #region konstruktor

        public SearchingProductsViewModel()
        {
            SearchingMethods = GetSearchingMethods();
            // The default method is the one with Id 0. List.Find returns null when no method has
            // that Id, so the loaded list needs an entry with Id 0 for a later search to read
            // SelectedSearchingMethod.Id.
            SelectedSearchingMethod = new List<SearchingProductMethod>(SearchingMethods).Find(p => p.Id == 0);
        }

        #endregion

        #region metody prywatne

        private IEnumerable<SearchingProductMethod> GetSearchingMethods()
        {
            return new GettingSearchingProductsMethods().Get();
        }

        #endregion

        #region metody publiczne

        /// <summary>
        /// The selected method's Id is cast straight to the SearchingProductsMehod enum, so method
        /// Ids must match the enum values. Nothing is raised when no handler is subscribed.
        /// </summary>
        public void InvokeSearchProductRequestEvent()
        {
            if (SearchProductRequestEvent != null)
            {
                SearchProductRequestEvent(SearchedText, (SearchingProductsMehod)SelectedSearchingMethod.Id);
            }
        }

        #endregion

        #region eventy

        public event SearchProductRequestHandler SearchProductRequestEvent;

        #endregion

        #region dostęp do danych

        public string SearchedText
        {
            get { return _searchedText; }
            set
            {
                _searchedText = value;
                OnPropertyChanged("SearchedText");
            }
        }

        public SearchingProductMethod SelectedSearchingMethod
        {
            get { return _selectedSearchingMethod; }
            set
            {
                _selectedSearchingMethod = value;
                OnPropertyChanged("SelectedSearchingMethod");
            }
        }

        public IEnumerable<SearchingProductMethod> SearchingMethods
        {
            get { return _searchingMethods; }
            set
            {
                _searchingMethods = value;
                OnPropertyChanged("SearchingMethods");
            }
        }

        #endregion

        #region komendy

        private ICommand _searchProductCommand;

        /// <summary>
        /// The command is created on first access and the same instance is reused afterwards.
        /// </summary>
        public ICommand SearchProductCommand
        {
            get
            {
                if (_searchProductCommand == null)
                {
                    _searchProductCommand = new SearchProductCommand(this);
                }

                return _searchProductCommand;
            }
        }

        #endregion

        #region IScannerObserver

        /// <summary>
        /// Registers with the scanner only while the view is active, so barcode reads reach this
        /// view model only in that period.
        /// </summary>
        public override void Activated()
        {
            base.Activated();
            Scanner.GetInstance().AddObserver(this);
        }

        public override void DisActivated()
        {
            base.DisActivated();
            Scanner.GetInstance().RemoveObserver(this);
        }

        /// <summary>
        /// Called with a read barcode. It sets the text and runs the search command with a null
        /// parameter. The search method is not switched to barcode here, so the currently selected
        /// method is used.
        /// </summary>
        public void BarcodeReaded(string barcode)
        {
            SearchedText = barcode;
            SearchProductCommand.Execute(null);
        }

        #endregion
    }
}

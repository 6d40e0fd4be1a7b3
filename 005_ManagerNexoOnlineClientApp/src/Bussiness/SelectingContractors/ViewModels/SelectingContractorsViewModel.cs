/*
 * Holds the state for picking a contractor: the search text, the selected contractor and the
 * contractor list, and each property setter raises a change notification with its own name.
 * SetViewReference must be called before UpdateData, since UpdateData calls into the view;
 * attaching the view also sends it the columns to display. The commands are created on first read,
 * get this view model and are then reused. Selection and search requests leave through events,
 * raised with the current Contractor or SearchedText.
 */
using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.ViewModels.SelectingContractors;
using ManagerNexoOnline.ClientApp.Bussiness.Common;

namespace ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.ViewModels
{
    public class SelectingContractorsViewModel : BaseViewModel
    {
        private ISelectingContractorsView _view;

        /// <summary>
        /// Subscribers receive the Contractor property as it stands, which is null until one is
        /// set.
        /// </summary>
        public event SelectingContractorRequestHandler SelectingContractorRequestEvent;
        public event SearchContractorRequestHandler SearchContractorRequestEvent;

        public delegate void SelectingContractorRequestHandler(Contractor contractor);
        public delegate void SearchContractorRequestHandler(string searchedText);

        private ICommand _selectingContractorCommand;
        private ICommand _searchingContractorCommand;
        private ICommand _keyEnterPressedCommand;

        /// <summary>
        /// _searchedText and _contractor are public fields, so writing them directly skips the
        /// notification that their properties raise.
        /// </summary>
        public string _searchedText;
        public Contractor _contractor;
        private IEnumerable<Contractor> _contractors;

        /// <summary>
        /// Maps the contractors into objects and hands them to the view without storing them in
        /// Contractors; with no view attached this throws NullReferenceException.
        /// </summary>
        public void UpdateData(IEnumerable<Contractor> contractors)
        {
            _view.SetContractors(GetProductsAsObjects(contractors));
        }

        /// <summary>
        /// MappingToObjectsList turns the contractors into the List&lt;object&gt; that
        /// ISelectingContractorsView.SetContractors takes.
        /// </summary>
        private List<object> GetProductsAsObjects(IEnumerable<Contractor> products)
        {
            return new MappingToObjectsList().Map<Contractor>(products);
        }

        public void SetViewReference(ISelectingContractorsView view)
        {
            _view = view;
            // Column setup goes to the view only here, so each newly attached view receives it on
            // its own call.
            _view.SetPropertiesToDisplay(new ContractorsPropertiesToDisplay().Get());
        }

        public SelectingContractorsViewModel()
        {
            // Set through the property, so a search raised before any typing passes an empty
            // string rather than null.
            SearchedText = string.Empty;
        }

        public string SearchedText
        {
            get => _searchedText;
            set
            {
                _searchedText = value;
                OnPropertyChanged("SearchedText");
            }
        }

        public Contractor Contractor
        {
            get { return _contractor; }
            set
            {
                _contractor = value;
                OnPropertyChanged("Contractor");
            }
        }

        public IEnumerable<Contractor> Contractors
        {
            get { return _contractors; }
            set
            {
                _contractors = value;
                OnPropertyChanged("Contractors");
            }
        }

        public ICommand SelectingContractorCommand
        {
            get
            {
                // Created on first read and cached, so every caller gets the same command
                // instance.
                if (_selectingContractorCommand == null)
                    _selectingContractorCommand = new SelectContractorCommand(this);

                return _selectingContractorCommand;
            }
        }

        public ICommand SearchingContractorCommand
        {
            get
            {
                if (_searchingContractorCommand == null)
                    _searchingContractorCommand = new SearchContractorCommand(this);

                return _searchingContractorCommand;
            }
        }

        public ICommand KeyEnterPressedCommand
        {
            get
            {
                if (_keyEnterPressedCommand == null)
                    _keyEnterPressedCommand = new KeyEnterPressedCommand(this);

                return _keyEnterPressedCommand;
            }
        }

        public void InvokeSelectingContractorRequestEvent()
        {
            // The null-conditional call does nothing when no handler is subscribed.
            SelectingContractorRequestEvent?.Invoke(Contractor);
        }

        public void InvokeSearchingContractorRequestEvent()
        {
            SearchContractorRequestEvent?.Invoke(SearchedText);
        }
    }
}

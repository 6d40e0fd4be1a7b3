using System;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SearchingDocument;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels
{
    /// <summary>
    /// Criteria for finding documents to complete: by date (date, type) or by number (name, date
    /// range), always in one warehouse.
    /// </summary>
    public class SearchingDocumentViewModel : BaseViewModel
    {
        public delegate void SearchDocumentsRequestHandler(SearchingDocumentViewModel viewModel);
        public event SearchDocumentsRequestHandler SearchDocumentsRequestEvent;

        private SearchingMethods _searchingMethod;
        private DateTime _dateTime;
        private DateRange _dateRange;
        private IEnumerable<DateRange> _dateRanges;
        private DocumentType _type;
        private IEnumerable<DocumentType> _documentTypes;
        private string _documentName = string.Empty;
        private Warehouse _warehouse;
        private IEnumerable<Warehouse> _warehouses;

        private ICommand _searchDocumentCommand;
        private ICommand _searchByDateCommand;
        private ICommand _searchByNumberCommand;

        public SearchingDocumentViewModel(IEnumerable<Warehouse> warehouses, IEnumerable<DocumentType> documentTypes, IEnumerable<DateRange> dateRanges)
        {
            SearchingMethod = SearchingMethods.ByDate;
            // A DateTimePicker does not take default(DateTime), so the search starts at today.
            DateTime = DateTime.Today;

            Warehouses = warehouses;
            Warehouse = GetFirst(warehouses);
            DocumentTypes = documentTypes;
            Type = GetFirst(documentTypes);
            DateRanges = dateRanges;
            DateRange = GetFirst(dateRanges);
        }

        /// <summary>
        /// The first item, or null for a null or empty list.
        /// </summary>
        private T GetFirst<T>(IEnumerable<T> items) where T : class
        {
            if (items != null)
            {
                foreach (T item in items)
                {
                    return item;
                }
            }
            return null;
        }

        public void InvokeSearchDocumentsRequestEvent()
        {
            if (SearchDocumentsRequestEvent != null)
            {
                SearchDocumentsRequestEvent(this);
            }
        }

        public SearchingMethods SearchingMethod
        {
            get { return _searchingMethod; }
            set
            {
                _searchingMethod = value;
                OnPropertyChanged("SearchingMethod");
            }
        }

        public DateTime DateTime
        {
            get { return _dateTime; }
            set
            {
                _dateTime = value;
                OnPropertyChanged("DateTime");
            }
        }

        public DateRange DateRange
        {
            get { return _dateRange; }
            set
            {
                _dateRange = value;
                OnPropertyChanged("DateRange");
            }
        }

        public IEnumerable<DateRange> DateRanges
        {
            get { return _dateRanges; }
            set
            {
                _dateRanges = value;
                OnPropertyChanged("DateRanges");
            }
        }

        public DocumentType Type
        {
            get { return _type; }
            set
            {
                _type = value;
                OnPropertyChanged("Type");
            }
        }

        public IEnumerable<DocumentType> DocumentTypes
        {
            get { return _documentTypes; }
            set
            {
                _documentTypes = value;
                OnPropertyChanged("DocumentTypes");
            }
        }

        public string DocumentName
        {
            get { return _documentName; }
            set
            {
                _documentName = value;
                OnPropertyChanged("DocumentName");
            }
        }

        public Warehouse Warehouse
        {
            get { return _warehouse; }
            set
            {
                _warehouse = value;
                OnPropertyChanged("Warehouse");
            }
        }

        public IEnumerable<Warehouse> Warehouses
        {
            get { return _warehouses; }
            set
            {
                _warehouses = value;
                OnPropertyChanged("Warehouses");
            }
        }

        public ICommand SearchDocumentCommand
        {
            get
            {
                if (_searchDocumentCommand == null)
                {
                    _searchDocumentCommand = new SearchDocumentCommand(this);
                }
                return _searchDocumentCommand;
            }
        }

        public ICommand SearchByDateCommand
        {
            get
            {
                if (_searchByDateCommand == null)
                {
                    _searchByDateCommand = new SearchByDateCommand(this);
                }
                return _searchByDateCommand;
            }
        }

        public ICommand SearchByNumberCommand
        {
            get
            {
                if (_searchByNumberCommand == null)
                {
                    _searchByNumberCommand = new SearchByNumberCommand(this);
                }
                return _searchByNumberCommand;
            }
        }
    }
}

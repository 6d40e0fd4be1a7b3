/*
 * Builds the document search form once, filling it with warehouses and document types loaded from
 * the completion documents service, and shows it again on each Execute. When the form asks to
 * search, the task reads the chosen method, date, range, type, name and warehouse from the view
 * model and validates them. Only if every check passes does it call InvokeTaskExecutedEvent with 2
 * followed by those values. Service errors while loading the lists are shown to the user but do
 * not stop the form from being built.
 */
using System;
using System.Collections.Generic;
using MVVMMVC;
using System.Reflection;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SearchingDocument;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.Services.CompletionDocuments;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Tasks
{
    class DisplaySearchingDocumentsViewTask : BaseTaskPart
    {
        private ICompletionDocumentsService _completionDocumentsService;

        /// <summary>
        /// Full type name of the search view; the same string, together with the executing
        /// assembly, registers the view in CreateView and selects it in DisplayView and
        /// RefreshView, so all three must use this one value.
        /// </summary>
        private readonly string _searchingDocumentsViewName = "ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Views.SearchingDocumentsView";

        public DisplaySearchingDocumentsViewTask(ICompletionDocumentsService completionDocumentsService)
        {
            // DisplaySelectingDocumentsViewTask comes back to this form by passing 0 to
            // InvokeTaskExecutedEvent.
            TaskId = 0;
            _completionDocumentsService = completionDocumentsService;
        }

        public override void Execute(object[] parameters)
        {
            // The parameters are not read; the view was built once in Init, so Execute only shows
            // and refreshes it.
            DisplayView(_searchingDocumentsViewName);
            RefreshView(_searchingDocumentsViewName);
        }

        public override void Init()
        {
            CreateView();
        }

        private void CreateView()
        {
            SearchingDocumentViewModel viewModel = new SearchingDocumentViewModel(GetWarehouses(), 
                GetDocumentsTypes(), new DateRanges().Get());

            viewModel.SearchDocumentsRequestEvent += SearchDocumentsRequestEvent;
            // Esc on the search form leaves the completion page.
            viewModel.ReturnRequestEvent += CloseMainPage;
            CreateView(Assembly.GetExecutingAssembly(), _searchingDocumentsViewName, viewModel);
        }

        private void SearchDocumentsRequestEvent(SearchingDocumentViewModel viewModel)
        {
            SearchingMethods searchingMethod = viewModel.SearchingMethod;
            DateTime dateTime = viewModel.DateTime;
            DateRange dateRange = viewModel.DateRange;
            DocumentType documentType = viewModel.Type;
            string documentName = viewModel.DocumentName;
            Warehouse warehouse = viewModel.Warehouse;

            if (ValidateParameters(searchingMethod, dateTime, dateRange, documentType, 
                documentName, warehouse))
            {
                // The values are passed as method, date, type, range, name, warehouse, which
                // differs from the order ValidateParameters takes; the receiver reads them by
                // position.
                InvokeTaskExecutedEvent(2, searchingMethod, dateTime, documentType, 
                    dateRange, documentName, warehouse);
            }
        }

        private bool ValidateParameters(SearchingMethods searchingMethod, DateTime dateTime,
            DateRange dateRange, DocumentType documentType, string documentName, Warehouse warehouse)
        {
            // Every check runs without returning early, so each missing value gets its own
            // message; e.g. ByNumber with an empty name and no date range shows two messages and
            // returns false. Methods other than ByDate and ByNumber are only checked for a
            // warehouse.
            bool result = true;

            if (warehouse == null)
            {
                result = false;
                DisplayInfo("Nie wybrano magazynu!", true);
            }
            
            if (searchingMethod == SearchingMethods.ByDate)
            {
                if (documentType == null)
                {
                    result = false;
                    DisplayInfo("Nie wybrano typu dokumentu!", true);
                }
            }
            else if (searchingMethod == SearchingMethods.ByNumber)
            {
                if (string.IsNullOrEmpty(documentName))
                {
                    result = false;
                    DisplayInfo("Nie wprowadzono nazwy dokumentu!", true);
                }

                if (dateRange == null)
                {
                    result = false;
                    DisplayInfo("Nie wybrano zakresu dat!", true);
                }
            }

            return result;
        }

        private IEnumerable<Warehouse> GetWarehouses()
        {
            ServiceInfo serviceInfo = new ServiceInfo();
            IEnumerable<Warehouse> warehouses =  _completionDocumentsService.GetWarehouses(ref serviceInfo);

            // On error the message is shown but the service's result is still returned, so the
            // form is built anyway.
            if(serviceInfo.IsError)
            {
                DisplayInfo(serviceInfo.Error, true);
            }

            return warehouses;
        }

        private IEnumerable<DocumentType> GetDocumentsTypes()
        {
            ServiceInfo serviceInfo = new ServiceInfo();
            IEnumerable<DocumentType> documentsTypes = _completionDocumentsService.GetDocumentsTypes(ref serviceInfo);

            if (serviceInfo.IsError)
            {
                DisplayInfo(serviceInfo.Error, true);
            }

            return documentsTypes;
        }
    }
}

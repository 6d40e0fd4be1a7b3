/*
 * Searches documents either by date or by number through the injected service, and passes any
 * results on through the task-executed event with code 1. Execute unpacks six positional
 * parameters in a fixed order and casts each one. When nothing is found, a message is shown
 * instead. A service error is shown as well, so an error with an empty result leads to two
 * DisplayInfo calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Controller;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SearchingDocument;
using ManagerNexoOnline.ClientApp.Bussiness.Common;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.Services.CompletionDocuments;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Tasks
{
    internal class SearchDocumentsTask : BaseTaskPart
    {
        private ICompletionDocumentsService _completionDocumentsService;
       
        //-------------------------------------------------------------------------
        public SearchDocumentsTask(ICompletionDocumentsService completionDocumentsService)
        {
            TaskId = 2;
            _completionDocumentsService = completionDocumentsService;
        }
        //-------------------------------------------------------------------------
        public override void Execute(object[] parameters)
        {
            // Order: searching method, date, document type, date range, document name, warehouse.
            // A value of the wrong type throws InvalidCastException.
            var searchingMethod = (SearchingMethods)parameters[0];
            // Unboxing null to DateTime throws. parameters[1] must therefore hold a date even for
            // a number search, where it is ignored.
            var date = (DateTime)parameters[1];
            var documentType = (DocumentType)parameters[2];
            var dateRange = (DateRange)parameters[3];
            var documentName = (string)parameters[4];
            var warehouse = (Warehouse)parameters[5];

            var documents = GetDocuments(searchingMethod, date, documentType, dateRange, 
                documentName, warehouse);

            // The result is counted through ICollection, so the service must return a collection
            // such as a list or an array, not null.
            if (((ICollection)documents).Count > 0)
            {
                InvokeTaskExecutedEvent(1, documents);
            }
            else
            {
                DisplayInfo("Nie znaleziono żadnego dokumentu", true);
            }
        }
        //-------------------------------------------------------------------------
        private IEnumerable<Document> GetDocuments(SearchingMethods searchingMethod, DateTime date,
            DocumentType documentType, DateRange dateRange, string documentName, Warehouse warehouse)
        {
            // Passed by ref so the service can report an error without throwing. The documents it
            // returns are used even when an error is flagged.
            ServiceInfo serviceInfo = new ServiceInfo();

            IEnumerable<Document> documents;
            // Any method other than ByDate searches by number. A date search ignores
            // dateRange and documentName; a number search ignores date and documentType.
            if (searchingMethod == SearchingMethods.ByDate)
            {
                documents = _completionDocumentsService.GetDocumentsInfoByDate(date, 
                    documentType, warehouse, ref serviceInfo);
            }
            else
            {
                documents = _completionDocumentsService.GetDocumentsInfoByNumber(documentName, 
                    dateRange, warehouse, ref serviceInfo);
            }

            if (serviceInfo.IsError)
            {
                DisplayInfo(serviceInfo.Error, true);
            }

            return documents;
        }
        //-------------------------------------------------------------------------
        public override void Init()
        {
           
        }
      
    }
}

/*
 * Runs a product search for the document-position flow. Execute unpacks the search text and the
 * search method from its parameters, and FindProducts picks the matching service query. The
 * resulting collection is passed on through the task-executed event, tagged with the
 * SelectingProduct task id. Service errors are recorded in a ServiceInfo and shown with
 * DisplayInfo, and whatever collection the service returned is still forwarded.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.Services.AddingPositionsToDocument;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SearchingProducts;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Tasks
{
    /// <summary>
    /// Zadnie wyszukujące towary, wywoływane podczas wyszukiwania towarów na dokumencie.
    /// </summary>
    internal class SearchProductTask : BaseTaskPart
    {
        #region konstruktor

        /// <summary>
        /// Zadnie wyszukujące towary, wywoływane podczas wyszukiwania towarów na dokumencie.
        /// </summary>
        /// <param name="addingPositionsToDocumentService">Klasa udostępniająca metody do wyszukiwania towarów</param>
        public SearchProductTask(IAddingPositionsToDocumentService addingPositionsToDocumentService)
        {
            this.TaskId = 2;
            _addingPositionsToDocumentService = addingPositionsToDocumentService;
        }

        #endregion

        #region pola

        private IAddingPositionsToDocumentService _addingPositionsToDocumentService;

        #endregion

        #region metody publiczne 

        /// <summary>
        /// Expects two positional parameters: a string at index 0 and a SearchingProductsMehod at
        /// index 1. Both are cast directly, so a missing element throws IndexOutOfRangeException
        /// and a wrong type throws InvalidCastException. The found products are then sent with the
        /// SelectingProduct id, so a listener receives them even when the search reported an error.
        /// </summary>
        public override void Execute(params object[] parameters)
        {
            //pobranie parametrow wejsciowych zadania
            string searchedText = (string)parameters[0];                                                //szukany tekst
            SearchingProductsMehod searchingProductMethod = (SearchingProductsMehod)parameters[1];      //metoda wyszukiwania

            //wyszukanie produktow
            ICollection<Product> products = FindProducts(searchedText, searchingProductMethod);

            //wyslanie powiadomienia o wyszukanych produktach
            InvokeTaskExecutedEvent((int)AddingPositionsToDocumentTasks.SelectingProduct, products);
        }

        public override void Init()
        {
        }

        #endregion

        #region metody prywatne

        /// <summary>
        /// Dispatches on the method. ByBarcode, BySymbol and ByName each call their own service
        /// query, and any other enum value falls back to the barcode query. For example, a value
        /// cast from an Id outside the enum is searched as a barcode.
        /// </summary>
        private ICollection<Product> FindProducts(string searchedText, SearchingProductsMehod searchingProductsMethod)
        {
            ICollection<Product> products;
            // A fresh ServiceInfo is passed by ref so the chosen service query can record an error
            // in it.
            ServiceInfo info = new ServiceInfo();

            switch (searchingProductsMethod)
            {
                case SearchingProductsMehod.ByBarcode:
                    products = _addingPositionsToDocumentService.GetProductsByBarcode(searchedText, ref info);
                    break;
                case SearchingProductsMehod.BySymbol:
                    products = _addingPositionsToDocumentService.GetProductsBySymbol(searchedText, ref info);
                    break;
                case SearchingProductsMehod.ByName:
                    products = _addingPositionsToDocumentService.GetProductsByName(searchedText, ref info);
                    break;
                default:
                    products = _addingPositionsToDocumentService.GetProductsByBarcode(searchedText, ref info);
                    break;
            }

            // Errors are only displayed here, not thrown. The method still returns whatever the
            // service query produced.
            if (info.IsError)
            {
                base.DisplayInfo(info.Error, true);
            }

            return products;
        }

        #endregion
    }
}

/*
 * Asks the trading program's server, through BaseServerRequest, for all document types and turns
 * each returned row into a DocumentType. GetAll builds the request with SubiektCPU, sends it, and
 * reads rows only when the reply's command is GetAllDocumentsTypes; any other reply gives an empty
 * list. Exceptions are caught and their message put into the caller's ServiceInfo, so callers
 * check info instead of catching.
 */
using System;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Data;
using System.Data;
using System.Data.SqlServerCe;
using ManagerNexoOnline.ClientApp.Common;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    class GettingDocumentsTypes : BaseServerRequest
    {             
        /// <summary>
        /// Pobiera z bazy programu handlowego wszystkie dostępne typy dokumentów
        /// </summary>      
        public List<DocumentType> GetAll(ref ServiceInfo info)
        {
            List<DocumentType> documentsTypes = new List<DocumentType>();

            try
            {
                Klasy.Komunikat komunikat = new SubiektCPU().ZapytanieDocumentsTypes();

                Klasy.Komunikat odp = SendCommuniqueAndGetResponse(komunikat);

                if (odp.KomunikatKomenda == KomendaKomunikatu.GetAllDocumentsTypes)
                {                   
                    foreach (DataRow item in odp.Tabela.Rows)
                    {
                        DocumentType documentType = GetDocumentTypeFromResponse(item);   

                        documentsTypes.Add(documentType); 
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows already converted before the exception stay in the returned list, so the
                // list may be partial when info holds an error.
                info.SetError(ex.Message);
            }

            return documentsTypes;
        }        

        private DocumentType GetDocumentTypeFromResponse(DataRow item)
        {
            // The Id column must hold a boxed int or the cast throws, ending the loop in GetAll; a
            // DBNull name becomes an empty string through ToString.
            return new DocumentType()
            {
                IdTradingProgram = (int)item["Id"],
                Name = item["Nazwa"].ToString()
            };
        }
    }
}

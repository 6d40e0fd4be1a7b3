/*
 * Fetches document headers, without positions, from the server. Both GetAll overloads build a
 * GetDocumentsInfo request with SubiektCPU: one searches by date and document type, the other by
 * searched text and date range. Each runs the request through GetDocuments and then stamps the
 * requested warehouse id on every result. GetDocuments returns an empty list whenever the
 * connection, the reply or the row parsing fails, and records any exception message in the
 * ServiceInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.ServerRepositories;
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SearchingDocument;

namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    class GettingDocumentsInfo : BaseServerRequest
    {
        public List<Document> GetAll(int warehouseId, DateTime date, int documentTypeId, ref ServiceInfo info)
        {
            Komunikat komunikat = new SubiektCPU().ZapytanieListaDokumentow(warehouseId, date, documentTypeId);
            return SetWarehouse(GetDocuments(komunikat, ref info), warehouseId);
        }

        public List<Document> GetAll(int WarehouseId, string searchedText, int dateRangeId, ref ServiceInfo info)
        {
            Komunikat komunikat = new SubiektCPU().ZapytanieListaDokumentow(WarehouseId, searchedText, dateRangeId);
            return SetWarehouse(GetDocuments(komunikat, ref info), WarehouseId);
        }

        // The rows do not name the warehouse: the documents are the searched warehouse's.
        private List<Document> SetWarehouse(List<Document> documents, int warehouseId)
        {
            documents.ForEach(document => document.Warehouse.IdTradingProgram = warehouseId);
            return documents;
        }

        /// <summary>
        /// Public and takes any prepared communique. When the reply's command or status does not
        /// match, the list stays empty and no error is set.
        /// </summary>
        public List<Document> GetDocuments(Komunikat communique, ref ServiceInfo info)
        {
            List<Document> documents = new List<Document>();
            try
            {
                Komunikat response = SendCommuniqueAndGetResponse(communique);
                // Only an answer to this command with ValueInt 1 (the server's success) is read.
                if (response.KomunikatKomenda == KomendaKomunikatu.GetDocumentsInfo && response.ValueInt == 1)
                {
                    foreach (DataRow item in response.Tabela.Rows)
                    {
                        Document document = GetDocumentsFromResponse(item);
                        documents.Add(document);
                    }
                }
            }
            catch (Exception ex)
            {
                info.SetError(ex.Message);
            }
            return documents;
        }

        private Document GetDocumentsFromResponse(DataRow item)
        {
            // Contractor = { ... } and DocumentType = { ... } are nested object initializers. They
            // set properties on the objects that Document already holds rather than creating new
            // ones, so those objects must exist right after construction.
            return new Document()
            {
                IdTradingProgram = (int)item["DokumentId"],
                Name = item["NumerPelny"].ToString(),
                Contractor = { Name = item["Kontrahent"].ToString() },
                DocumentType = { IdTradingProgram = (int)item["TypDokumentu"] }
            };
        }
    }
}

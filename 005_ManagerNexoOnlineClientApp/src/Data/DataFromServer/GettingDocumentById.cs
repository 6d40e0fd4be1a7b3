/*
 * Loads one document with its positions from the server. GetById builds the request with
 * SubiektCPU and sends it through the base class. It copies the header from the reply's Pole
 * fields, ValueInt and ValueString, then turns each table row into a Position when the reply
 * carries the GetDocumentsById command. Any exception, whether from sending or from parsing, is
 * swallowed into the ServiceInfo, and the document built so far is still returned.
 */
using System;
using System.Data;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Klasy;

namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    class GettingDocumentById : BaseServerRequest
    {
        public Document GetById(int documentId, int documentType, int warehouseId, ref ServiceInfo info)
        {
            Document document = new Document();
            try
            {
                Komunikat communique = new SubiektCPU().ZapytanieDokumentKompletacjaPozycje(documentId, documentType, warehouseId);
                Komunikat response = SendCommuniqueAndGetResponse(communique);
                // The header is filled before the command check, so a reply with another command
                // still sets it. The int.Parse calls there throw on a missing or non-numeric
                // Pole08 or Pole09.
                FillDocument(ref document, response);
                if (response.KomunikatKomenda == KomendaKomunikatu.GetDocumentsById)
                {
                    foreach (DataRow row in response.Tabela.Rows)
                    {
                        // Each position is tied to its document through the document id that the
                        // reply carried in ValueInt.
                        Position position = GetPositionFromResponse(row, document.IdTradingProgram);
                        document.Positions.Add(position);
                    }
                }
            }
            catch (Exception ex)
            {
                info.SetError(ex.Message);
            } 
            return document;
        }

        private void FillDocument(ref Document document, Komunikat response)
        {
            document.DocumentType.IdTradingProgram = int.Parse(response.Pole09);
            document.DocumentType.Name = response.Pole10;
            document.Contractor.Symbol = response.Pole01;
            document.Contractor.Name = response.Pole02;
            document.Contractor.FullName = response.Pole03;
            document.Contractor.Nip = response.Pole04;
            document.Contractor.City = response.Pole05;
            document.Contractor.PostalCode = response.Pole06;
            document.Contractor.Street = response.Pole07;
            document.Contractor.IdTradingProgram = int.Parse(response.Pole08);
            document.IdTradingProgram = response.ValueInt;
            document.Name = response.ValueString;
        }

        private Position GetPositionFromResponse(DataRow row, int documentId)
        {
            Position position = new Position();
            position.ToDocumentId = documentId;
            position.Product.Barcode = row["KodKreskowy"].ToString();
            // The (decimal) and (int) casts unbox, so each column must hold exactly that type.
            // ProduktId instead goes through ToString and int.Parse, so any numeric column type
            // works there.
            position.Product.PriceBrutto = (decimal)row["CenaBrutto"];
            position.Product.PriceNetto = (decimal)row["CenaNetto"];
            position.QuantityAlreadyCompleted = new decimal(0);
            position.Quantity = (decimal)row["Ilosc"];
            position.Product.Name = row["TowarNazwa"].ToString();
            position.Product.Symbol = row["TowarSymbol"].ToString();
            position.IdTradingProgram = (int)row["Id"];
            position.Product.WarehouseState = (decimal)row["Stan"];
            position.Product.IdTradingProgram = int.Parse(row["ProduktId"].ToString());
            return position;
        }
    } 
}

/*
 * Builds the request communiques the client sends to the server; nothing is sent here. Each method
 * returns a new Komunikat of some table type, marked as a question, carrying a command and a flag
 * saying whether an answer is needed. Arguments travel as text in the Pole fields, in ValueString
 * or in ValueInt. The DataFromServer classes pass these messages through BaseServerRequest and
 * read the replies. Requests that carry document positions replace the message table with one
 * built by DataTableConverter.
 */
using System;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using System.Data;
using ManagerNexoOnline.ClientApp.Klasy;


namespace ManagerNexoOnline.ClientApp
{
    /// <summary>
    /// Centrum techniczne, które przetwarza dane.
    /// </summary>
    public class SubiektCPU
    {

        private Komunikat _komunikat;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public SubiektCPU()
        {
            _komunikat = new Komunikat(TypTabeli.Pusta);
        }

        /// <summary>
        /// Zapytanie do serwera o dodanie nowego produktu.
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        public Komunikat ZapytanieDodajNowyTowar(Product product)
        {
            // Product values go into Pole01 to Pole04 and Pole06 to Pole08, leaving Pole05 unset.
            // The assortment group and VAT rate are sent by their IdTradingProgram, so both must
            // be non-null on the product.
            return new Komunikat(TypTabeli.Towar)
            {
                KomunikatKomenda = KomendaKomunikatu.AddNewProduct,
                KomunikatTyp = TypKomunikatu.question,
                KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.TAK,

                ValueString = string.Empty,
                Pole01 = product.Barcode,
                Pole02 = product.Symbol,
                Pole03 = product.Name,
                Pole04 = product.CadastralPrice.ToString(),


                Pole06 = product.AssortmentGroup.IdTradingProgram.ToString(),
                Pole07 = product.VatRate.IdTradingProgram.ToString(),               
                Pole08 = product.PKWiU
            };
        }
        
        /// <summary>
        /// Zapytanie do serwera o towar pasujący do zeskanowanego przez użytkownika kodu kreskowego.
        /// </summary>
        /// <param name="barcode">Oryginalny kod kreskowy towaru.</param>
        public Komunikat GetProductByBarcode(string barcode, int warehouseId, bool stateFromAllWarehouses) 
        {
            // When stateFromAllWarehouses is set, the warehouse id is replaced by -1 before it is
            // written. So (code, 3, true) gives Pole01 "-1" and Pole02 "True", while (code, 3,
            // false) gives "3" and "False".
            Komunikat komunikat = new Komunikat(TypTabeli.Towar);
            komunikat.KomunikatKomenda = KomendaKomunikatu.GetProductsByBarcode;
            komunikat.KomunikatTyp = TypKomunikatu.question;
            komunikat.KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.TAK;
            
            komunikat.ValueString = barcode;
            if (stateFromAllWarehouses)
            { 
                warehouseId = -1;
            }
            komunikat.Pole01 = warehouseId.ToString();
            komunikat.Pole02 = stateFromAllWarehouses.ToString();
            return komunikat; 
        }

        /// <summary>
        /// Zapytanie do serwera o towary których symbol zawiera szukany przez użytkownika symbol.
        /// </summary>
        /// <param name="symbol">Symbol towaru.</param>
        public Komunikat GetProductBySymbol(string symbol, int warehouseId, bool stateFromAllWarehouses)
        {
            // Same warehouse rule as the barcode query, but the flag itself is not sent. The
            // server sees only Pole01, for example "-1" when stock from all warehouses is asked
            // for.
            Komunikat komunikat = new Komunikat(TypTabeli.Towar);
            komunikat.KomunikatKomenda = KomendaKomunikatu.GetProductsBySymbol;
            komunikat.KomunikatTyp = TypKomunikatu.question;
            komunikat.KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.TAK;
            komunikat.ValueString = symbol;

            if (stateFromAllWarehouses)
            {
                warehouseId = -1;
            }
            komunikat.Pole01 = warehouseId.ToString();
            return komunikat;
        }

        /// <summary>
        /// Zapytanie do serwera o towary których nazwa zawiera szukaną przez użytkownika nazwę towaru.
        /// </summary>
        /// <param name="name">Fragment nazwy szukanego towaru.</param>
        public Komunikat GetProductByName(string name, int warehouseId, bool stateFromAllWarehouses)
        {
            // Follows the symbol query exactly, with the name fragment in ValueString and -1 in
            // Pole01 when all warehouses are wanted.
            Komunikat komunikat = new Komunikat(TypTabeli.Towar);
            komunikat.KomunikatKomenda = KomendaKomunikatu.GetProductsByName;
            komunikat.KomunikatTyp = TypKomunikatu.question;
            komunikat.KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.TAK;
            komunikat.ValueString = name;
            if (stateFromAllWarehouses)
            {
                warehouseId = -1;
            }
            komunikat.Pole01 = warehouseId.ToString();
            return komunikat; 
        }

        /// <summary>
        /// Zapytanie do serwera o listę magazynów.
        /// </summary>
        public Komunikat ZapytanieListaMagazynow()
        {
            // The warehouse and assortment group lists are marked as not needing an answer, while
            // the VAT rate list below is marked TAK. The flag is set per request here, not derived
            // from the command.
            return new Komunikat(TypTabeli.Pusta)
            {               
                KomunikatKomenda = KomendaKomunikatu.GetAllWarehouses,
                KomunikatTyp = TypKomunikatu.question,
                KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.NIE
            };
            
        }

        /// <summary>
        /// Zapytanie do serwera o listę grup towarowych.
        /// </summary>
        public Komunikat ZapytanieListaGrupTowarowych()
        {
            return new Komunikat(TypTabeli.Pusta)
            {  
                KomunikatKomenda = KomendaKomunikatu.GetAllAssortmentsGroups,
                KomunikatTyp = TypKomunikatu.question,
                KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.NIE
            };
        }

        /// <summary>
        /// Zapytanie do serwera o listę dostępnych stawek podatku VAT.
        /// </summary>
        public Komunikat ZapytanieListaStawekVAT()
        {
            return new Komunikat(TypTabeli.Pusta)
            {
                KomunikatKomenda = KomendaKomunikatu.GetAllVatsRates,
                KomunikatTyp = TypKomunikatu.question,
                KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.TAK               
            };
        }

        /// <summary>
        /// Zapytanie do serwera o listę dokumentów.
        /// </summary>
        /// <param name="MagazynId">Identyfikator magazynu.</param>
        /// <param name="Data">Data dokumentów.</param>
        public Komunikat ZapytanieListaDokumentow(int MagazynId, DateTime Data, int typ_dokumentu)
        {
            // The date uses the custom pattern yyyy-MM-dd, so it is sent as four-digit year, month
            // and day joined by dashes whatever the culture, and its time of day is dropped.
            return new Komunikat(TypTabeli.Dokument)
            {
                KomunikatKomenda = KomendaKomunikatu.GetDocumentsInfo,
                KomunikatTyp = TypKomunikatu.question,
                KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.TAK,
                Pole01 = MagazynId.ToString(),
                Pole02 = Data.ToString("yyyy-MM-dd"),
                Pole03 = typ_dokumentu.ToString(),
                ValueString = string.Empty
            };
        }
        /// <summary>
        /// Zapytanie do serwera o listę dokumentów.
        /// </summary>
        /// <param name="warehouseId">Identyfikator magazynu.</param>
        /// <param name="searchedText">Szukany tekst.</param>
        public Komunikat ZapytanieListaDokumentow(int warehouseId, string searchedText, int dateRangeId)
        {
            // This overload reuses the GetDocumentsInfo command. Pole02 always holds today's date,
            // and Pole03 holds "0" where the other overload puts the document type. Pole04 carries
            // the date range id and ValueString the searched text.
            return new Komunikat(TypTabeli.Dokument)
            {
                KomunikatKomenda = KomendaKomunikatu.GetDocumentsInfo,
                KomunikatTyp = TypKomunikatu.question,
                KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.TAK,
                Pole01 = warehouseId.ToString(),
                Pole02 = DateTime.Today.ToString("yyyy-MM-dd"),
                Pole03 = "0",
                Pole04 = dateRangeId.ToString(),
                ValueString = searchedText
            };
        }

        /// <summary>
        /// Zapytanie do serwera o liste produktów do kompletacji.
        /// </summary>
        public Komunikat ZapytanieDokumentKompletacjaPozycje(int id_dok, int documentType, int magazinId)
        {
            // The document id travels in ValueInt, the type in Pole01 and the warehouse in Pole10.
            // GettingDocumentById reads positions from the reply only when it comes back with this
            // same GetDocumentsById command.
            return new Komunikat(TypTabeli.DokumentKompletacja)
            {
                KomunikatKomenda = KomendaKomunikatu.GetDocumentsById,
                KomunikatTyp = TypKomunikatu.question,
                KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.TAK,
                ValueInt = id_dok,
                Pole01 = documentType.ToString(),
                Pole10 = magazinId.ToString()
            };
        }

        /// <summary>
        /// Zapytanie do serwera o zamknięcie połączenia.
        /// </summary>
        public Komunikat ZapytanieDisconnect()
        {
            // Carries no arguments; only the Disconnect command and the no-answer flag are set.
            return new Komunikat(TypTabeli.Pusta)
            {
                KomunikatKomenda = KomendaKomunikatu.Disconnect,
                KomunikatTyp = TypKomunikatu.question,
                KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.NIE
            };
        }

        /// <summary>
        /// Zapytanie do serwera o wydruk dokumentu.
        /// </summary>
        /// <param name="documentId">Id dokumentu do wydruku.</param>
        public Komunikat ZapytanieDrukujDokument(string documentId, int documentType)
        {
            // The document id is sent as text in ValueString and the document type in Pole04, and
            // no answer is requested.
            return new Komunikat(TypTabeli.Pusta)
            {
                KomunikatKomenda = KomendaKomunikatu.PrintDocument,
                KomunikatTyp = TypKomunikatu.question,
                KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.NIE,
                ValueString = documentId,
                Pole04 = documentType.ToString()
            };
        }

        /// <summary>
        /// Zapytanie do serwera o rodzaje dokumentów handlowych.
        /// </summary>
        public Komunikat ZapytanieDocumentsTypes()
        {
            return new Komunikat(TypTabeli.Pusta)
            {
                KomunikatKomenda = KomendaKomunikatu.GetAllDocumentsTypes,
                KomunikatTyp = TypKomunikatu.question,
                KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.NIE
            };
        }

        /// <summary>
        /// The Dokument table name is read from a fresh communique and then put back on the
        /// positions table that replaces Tabela. This way the message keeps the table name its
        /// table type gives while carrying the positions.
        /// </summary>
        public Komunikat RealiseDocumentRequest(Document document)
        {         
            Komunikat communique = new Komunikat(TypTabeli.Dokument);
            var tableName = communique.Tabela.TableName;

            communique.Tabela = GetPositionsAsDataTable(document.Positions);
            communique.Tabela.TableName = tableName;
            communique.KomunikatTyp = TypKomunikatu.question;
            communique.KomunikatKomenda = KomendaKomunikatu.AddDocument;
            communique.KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.TAK;
            // Header values are sent by IdTradingProgram, so Warehouse, Contractor,
            // DestinationWarehouse and DocumentType must all be non-null on the document.
            communique.Pole01 = document.Warehouse.IdTradingProgram.ToString();
            communique.Pole02 = document.Contractor.IdTradingProgram.ToString();
            communique.Pole03 = document.DestinationWarehouse.IdTradingProgram.ToString();
            communique.Pole04 = document.DocumentType.IdTradingProgram.ToString();
            communique.Pole05 = document.ExternalNumber;
            communique.Pole06 = document.Comments;
            communique.Pole10 = document.Subtitle;
            return communique;
        }  

        /// <summary>
        /// Used for new documents. The completion variant below builds the table for
        /// UpdateCompletedDocument and RealiseCompletedDocumentAsAnother.
        /// </summary>
        public DataTable GetPositionsAsDataTable(ICollection<Position> positions)
        {
            var converter = new ManagerNexoOnline.ClientApp.Common.DataTableConverter();
            return converter.GetDataTableWithPositions(positions);
        }

        public DataTable GetPositionsAsDataTableForCompletionDocument(ICollection<Position> positions)
        {
            var converter = new ManagerNexoOnline.ClientApp.Common.DataTableConverter();
            return converter.GetDataTableWithPositionsForCompletionDocument(positions);
        }


        /// <summary>
        /// Uses the same table-name swap as RealiseDocumentRequest, but with the
        /// completion-document table. It sends only the document type in Pole04 and the document's
        /// own id in Pole05.
        /// </summary>
        public Komunikat UpdateCompletedDocument(Document document)
        {
            Komunikat communique = new Komunikat(TypTabeli.Dokument);
            var tableName = communique.Tabela.TableName;

            communique.Tabela = GetPositionsAsDataTableForCompletionDocument(document.Positions);
            communique.Tabela.TableName = tableName;
            communique.KomunikatTyp = TypKomunikatu.question;
            communique.KomunikatKomenda = KomendaKomunikatu.UpdateCompletedOrder;
            communique.KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.TAK;
            communique.Pole04 = document.DocumentType.IdTradingProgram.ToString();
            communique.Pole05 = document.IdTradingProgram.ToString();
            
            return communique;
        }

        /// <summary>
        /// Builds on the UpdateCompletedDocument layout and adds the target type in Pole06 and the
        /// target warehouse in Pole03. A null targetWarehouse leaves Pole03 null through the ?.
        /// operator.
        /// </summary>
        public Komunikat RealiseCompletedDocumentAsAnother(Document document, int? documentTypeToRealise, Warehouse targetWarehouse)
        {
            Komunikat communique = new Komunikat(TypTabeli.Dokument);
            var tableName = communique.Tabela.TableName;

            communique.Tabela = GetPositionsAsDataTableForCompletionDocument(document.Positions);
            communique.Tabela.TableName = tableName;
            communique.KomunikatTyp = TypKomunikatu.question;
            communique.KomunikatKomenda = KomendaKomunikatu.RealiseCompletedOrder;
            communique.KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.TAK;
            communique.Pole04 = document.DocumentType.IdTradingProgram.ToString();
            communique.Pole05 = document.IdTradingProgram.ToString();
            // A null documentTypeToRealise yields an empty string here instead of throwing, since
            // a Nullable with no value returns that from ToString.
            communique.Pole06 = documentTypeToRealise.ToString();
            // The destination warehouse (MMW) goes in Pole03, as in RealiseDocumentRequest.
            communique.Pole03 = targetWarehouse?.IdTradingProgram.ToString();

            return communique;
        }

        public Komunikat GetContractorsByName(string name)
        {
            // The name fragment goes in ValueString and an answer is required; the table type is
            // Pusta, unlike the product queries.
            return new Komunikat(TypTabeli.Pusta)
            {
                KomunikatKomenda = KomendaKomunikatu.GetContractorsByName,
                KomunikatTyp = TypKomunikatu.question,
                KomunikatWymagaOdpowiedzi = KomunikatWymagaOdpowiedzi.TAK,
                ValueString = name
            };
        }

    }
}

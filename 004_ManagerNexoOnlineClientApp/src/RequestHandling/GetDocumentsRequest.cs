using ManagerNexoOnline.ClientApp.Nexo;
using ManagerNexoOnline.Common;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Base for requests that return document positions. The table has one row per position, and
    /// the document header goes into Pole01..Pole10, ValueInt and ValueString.
    /// </summary>
    abstract class GetDocumentsRequest : BaseRequest
    {
        private IEnumerable<IDocument> _documents { get; set; }
        private KomunikatClass _communique;

        protected abstract IEnumerable<IDocument> GetDocuments(IUser user);

        public GetDocumentsRequest(string clientId, KomunikatClass communique) : base(clientId)
        {
            _communique = communique;
        }

        protected override void ExecuteRequest()
        {
            _documents = GetDocuments(User);
        }

        public override KomunikatClass GetResponse()
        {
            return PrepareResponse(_documents);
        }

        private KomunikatClass PrepareResponse(IEnumerable<IDocument> documents)
        {
            KomunikatClass response = InitResponseForAddingNewProductRequest();
            foreach (var document in documents)
            {
                // Lp numbering restarts at 1 for each document.
                int sequenceNumber = 0;
                foreach (var position in document.Positions)
                {
                    sequenceNumber++;

                    DataRow nextRow = response.Tabela.NewRow();
                    nextRow["Lp"] = sequenceNumber;
                    nextRow["Ilosc"] = position.Quantity;
                    nextRow["Stan"] = GetWarehouseState(position.Product.WarehouseStates);
                    // Each product needs at least one price. Only the first one in the list is
                    // sent.
                    nextRow["CenaNetto"] = position.Product.Prices.FirstOrDefault().Netto;
                    nextRow["CenaBrutto"] = position.Product.Prices.FirstOrDefault().Brutto;
                    nextRow["TowarSymbol"] = position.Product.Symbol;
                    nextRow["TowarNazwa"] = position.Product.Name;
                    nextRow["KodKreskowy"] = position.Product.Barcode;
                    nextRow["Id"] = position.Id;
                    nextRow["ProduktId"] = position.Product.Id;
                    response.Tabela.Rows.Add(nextRow);
                }

                // Contractor fields are written only when the document has a contractor id.
                // Otherwise Pole01..Pole08 stay as created.
                if (document.ContractorId != null)
                {
                    response.Pole01 = document.Contractor.Symbol;
                    response.Pole02 = document.Contractor.Name;
                    response.Pole03 = document.Contractor.FullName;
                    response.Pole04 = document.Contractor.NIP;
                    response.Pole05 = document.Contractor.City;
                    response.Pole06 = document.Contractor.PostalCode;
                    response.Pole07 = document.Contractor.Street;
                    response.Pole08 = document.Contractor.Id.ToString();
                }

                // The header fields are overwritten for each document. With several documents the
                // header describes the last one, while the table holds positions from all of them.
                response.Pole09 = document.DocumentType.Id.ToString();
                response.Pole10 = document.DocumentType.Shortcut;
                response.ValueInt = document.Id;
                response.ValueString = document.Signature;
            }

            return response;
        }

        private KomunikatClass InitResponseForAddingNewProductRequest()
        {
            KomunikatClass communique = new KomunikatClass(RodzajTabeli.DokumentKompletacja);
            communique.KomunikatTyp = RodzajKomunikatu.answer;
            communique.KomunikatKomenda = _communique.KomunikatKomenda;
            communique.KomunikatWymagaOdpowiedzi = Odpowiedz.NIE;

            return communique;
        }

        /// <summary>
        /// Pole10 of the request names the warehouse whose stock is reported. It is parsed again
        /// for every position.
        /// </summary>
        private decimal GetWarehouseState(IEnumerable<IWarehouseState> warehouseStates)
        {
            decimal quantity = 0;
            int warehouseStateId = int.Parse(_communique.Pole10);

            // If the product has a state in that warehouse, its quantity is used. Otherwise all
            // warehouses are summed: with 3 in warehouse 1 and 5 in warehouse 2, asking for 2
            // gives 5 and asking for 4 gives 8. An empty list gives 0.
            if (warehouseStates.Any(p => p.WarehouseId == warehouseStateId))
            {
                quantity = warehouseStates.Where(p => p.WarehouseId == warehouseStateId).FirstOrDefault().Quantity;
            }
            else
            {
                foreach (var warehouseState in warehouseStates)
                {
                    quantity = quantity + warehouseState.Quantity;
                }
            }

            return quantity;
        }
    }
}

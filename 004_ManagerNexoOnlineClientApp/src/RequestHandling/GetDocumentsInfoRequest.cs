using ManagerNexoOnline.Common;
using System.Collections.Generic;
using System.Data;
using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Base for document searches. The reply has one row per document with id, full number,
    /// contractor and type, and no positions.
    /// </summary>
    abstract class GetDocumentsInfoRequest : BaseRequest
    {
        private Komenda _command;
        private IEnumerable<IDocument> _documents { get; set; }

        protected abstract IEnumerable<IDocument> GetDocuments(IUser user);

        public GetDocumentsInfoRequest(string clientId, Komenda command) : base(clientId)
        {
            _command = command;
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
            // Columns come from the GenerycznaTabelaDanychDwa layout, so the names written below
            // must exist in it.
            KomunikatClass response = InitResponseForAddingNewProductRequest();
            foreach (var document in documents)
            {
                DataRow nextRow = response.Tabela.NewRow();
                nextRow["DokumentId"] = document.Id;
                nextRow["NumerPelny"] = document.Signature;

                // Kontrahent is left unset for documents without a contractor.
                if (document.Contractor != null)
                {
                    nextRow["Kontrahent"] = document.Contractor.FullName;
                }

                nextRow["TypDokumentu"] = document.DocumentTypeId;
                response.Tabela.Rows.Add(nextRow);
            }

            return response;
        }

        private KomunikatClass InitResponseForAddingNewProductRequest()
        {
            KomunikatClass communique = new KomunikatClass(RodzajTabeli.Dokument);
            communique.KomunikatTyp = RodzajKomunikatu.answer;
            communique.KomunikatKomenda = _command;
            communique.KomunikatWymagaOdpowiedzi = Odpowiedz.NIE;
            // ValueInt 1 and an empty ValueString are sent even when no rows are found. An empty
            // result is an empty table.
            communique.ValueString = string.Empty;
            communique.ValueInt = 1;

            return communique;
        }
    }
}

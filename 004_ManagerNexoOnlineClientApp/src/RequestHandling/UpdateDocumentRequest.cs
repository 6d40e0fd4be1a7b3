using ManagerNexoOnline.ClientApp.Nexo;
using ManagerNexoOnline.Common;
using System.Linq;
using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Replaces the positions of an existing document. Pole04 is the type, Pole05 the id, and the
    /// positions come from the table.
    /// </summary>
    class UpdateDocumentRequest : BaseRequest
    {
        private IDocument _document;
        private KomunikatClass _communique;
        public UpdateDocumentRequest(string clientId, KomunikatClass komunikat) : base(clientId)
        {
            _communique = komunikat;
        }

        protected override void ExecuteRequest()
        {
            _document = UpdateDocument();
        }

        public override KomunikatClass GetResponse()
        {
            return PrepareResponse(_document);
        }

        private KomunikatClass PrepareResponse(IDocument document)
        {
            KomunikatClass response = InitResponseForAddingNewProductRequest();

            // Pole08 "1" with id and signature on success, "0" with the error in Pole10 otherwise.
            if(!IsError && document != null)
            {
                response.Pole08 = "1";
                response.Pole09 = document.Id.ToString();
                response.Pole10 = document.Signature;
            }
            else
            {
                response.Pole08 = "0";
                response.Pole10 = Error;
            }

            return response;
        }

        private KomunikatClass InitResponseForAddingNewProductRequest()
        {
            KomunikatClass communique = new KomunikatClass(RodzajTabeli.Pusta);
            communique.KomunikatTyp = RodzajKomunikatu.answer;
            communique.KomunikatKomenda = _communique.KomunikatKomenda;
            communique.KomunikatWymagaOdpowiedzi = Odpowiedz.NIE;

            return communique;
        }

        private IDocument UpdateDocument()
        {
            int documentTypeId = int.Parse(_communique.Pole04);
            int documentId = int.Parse(_communique.Pole05);

            // The stored document is loaded first so its header is kept as saved. All positions
            // are replaced by the request table, so an empty table leaves none.
            IDocument document = new Documents().GetById(documentTypeId, documentId, User).FirstOrDefault();
            document.Positions = new CommuniqueToPositionsMapper().Map(_communique);
            new Documents().Update(document, User);

            return document;
        }
    }
}

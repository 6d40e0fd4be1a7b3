using ManagerNexoOnline.ClientApp.Common;
using ManagerNexoOnline.ClientApp.Nexo;
using ManagerNexoOnline.Common;
using System.Data;
using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Creates a document of the type sent in Pole04. The mapper used is chosen for that type.
    /// </summary>
    class AddDocumentRequest : BaseRequest
    {
        private IDocument _document;
        private KomunikatClass _communique;

        public AddDocumentRequest(string clientId, KomunikatClass komunikat) : base(clientId)
        {
            _communique = komunikat;
        }

        protected override void ExecuteRequest()
        {
            _document = AddDocument();
        }

        public override KomunikatClass GetResponse()
        {
            return PrepareResponse(_document);
        }

        private KomunikatClass PrepareResponse(IDocument document)
        {
            KomunikatClass response = InitResponseForAddingNewProductRequest();

            // Same result scheme as the other document replies: Pole08 "1" with id and signature,
            // or "0" with the error in Pole10.
            if (!IsError && document != null)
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

        private IDocument AddDocument()
        {
            // The cast does no range check. A number outside NexoDocumentsTypes still maps,
            // through the default universal mapper.
            NexoDocumentsTypes type = (NexoDocumentsTypes)int.Parse(_communique.Pole04);
            CommuniqueToDocumentMapper mapper = new SelectingMapper().Select(type);
            // The mapper records User.Id as the issuer.
            IDocument document = mapper.Map(_communique, User.Id);

            new Documents().Create(document, User);
            return document;
        }
    }
}

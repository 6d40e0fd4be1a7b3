using ManagerNexoOnline.ClientApp.Common;
using ManagerNexoOnline.ClientApp.Nexo;
using ManagerNexoOnline.Common;
using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Creates a new document from an existing one. The request gives the source document id, a
    /// transform type and the positions for the new document.
    /// </summary>
    class AddDocumentBasedOnRequest : BaseRequest
    {
        private IDocument _document;
        private KomunikatClass _communique;
        public AddDocumentBasedOnRequest(string clientId, KomunikatClass komunikat) : base(clientId)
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
            KomunikatClass response = InitResponse();

            // Pole08 is the result flag, "1" or "0". On success Pole09 gets the id and Pole10 the
            // signature as read from the document after CreateBasedOn. On failure Pole10 carries
            // the error text.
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

        private KomunikatClass InitResponse()
        {
            KomunikatClass communique = new KomunikatClass(RodzajTabeli.Pusta);
            communique.KomunikatTyp = RodzajKomunikatu.answer;
            // The reply carries the same command as the request.
            communique.KomunikatKomenda = _communique.KomunikatKomenda;
            communique.KomunikatWymagaOdpowiedzi = Odpowiedz.NIE;

            return communique;
        }


        private IDocument AddDocument()
        {
            // Pole06 is the new type, Pole04 the base document's type and Pole05 its id (the
            // local names have them the other way round, and so are passed to CreateBasedOn as
            // its id and type). A non-numeric value throws here, before anything is created.
            int documentType = int.Parse(_communique.Pole06);
            IDocument document = new Document()
            {
                DocumentTypeId = documentType,
                Positions = new CommuniqueToPositionsMapper().Map(_communique)
            };
            // An MMW is a warehouse transfer to the warehouse in Pole03; the user issues and
            // receives it, as CommuniqueToWarehouseTransferMapper has it for AddDocument.
            if ((NexoDocumentsTypes)documentType == NexoDocumentsTypes.MMW)
            {
                document = new WarehouseTransfer()
                {
                    DocumentTypeId = documentType,
                    Positions = document.Positions,
                    IssuerId = User.Id,
                    TargetWarehouseId = int.Parse(_communique.Pole03),
                    ReceiverId = User.Id
                };
            }

            int documentId = int.Parse(_communique.Pole04);
            int documentTransformType = int.Parse(_communique.Pole05);
            new Documents().CreateBasedOn(document, User, documentTransformType, documentId);
            return document;
        }
    }
}

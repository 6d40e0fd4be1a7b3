using ManagerNexoOnline.ClientApp.Nexo;
using ManagerNexoOnline.Common;
using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Sends a document to the printer by its id (ValueString) and type (Pole04). Only these two
    /// fields are set on the document passed to Print.
    /// </summary>
    class PrintingDocumentRequest : BaseRequest
    {
        private KomunikatClass _communique;
        public PrintingDocumentRequest(string clientId, KomunikatClass komunikat) : base(clientId)
        {
            _communique = komunikat;
        }

        protected override void ExecuteRequest()
        {
            PrintDocument();
        }

        public override KomunikatClass GetResponse()
        {
            return PrepareResponse(IsError, Error);
        }

        /// <summary>
        /// Pole01 is the message title and Pole02 the Polish text shown to the user. On failure the
        /// error text follows a newline.
        /// </summary>
        private KomunikatClass PrepareResponse(bool IsError, string error)
        {
            KomunikatClass response = InitResponseForAddingNewProductRequest();

            if(!IsError)
            {
                response.Pole01 = "Informacja";
                response.Pole02 = "Dokument wysłany do drukarki.";
            }
            else
            {
                response.Pole01 = "Błąd";
                response.Pole02 = "Wystąpił błąd przy próbie wydruku dokumentu:\n" + error;
            }

            return response;
        }

        private KomunikatClass InitResponseForAddingNewProductRequest()
        {
            // Only the command is set on this reply. Type and answer flag are not set here, unlike
            // the other replies.
            KomunikatClass communique = new KomunikatClass(RodzajTabeli.Pusta);
            communique.KomunikatKomenda = _communique.KomunikatKomenda;

            return communique;
        }

        private void PrintDocument()
        {
            int documentTypeId = int.Parse(_communique.Pole04);
            int documentId = int.Parse(_communique.ValueString);

            IDocument document = new Document()
            {
                Id = documentId,
                DocumentTypeId = documentTypeId
            };

            new Documents().Print(document, User);
        }
    }
}

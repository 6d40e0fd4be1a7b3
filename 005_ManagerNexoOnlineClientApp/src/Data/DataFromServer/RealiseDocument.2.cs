/*
 * Sends a realise-document request for a document to the server and reports the outcome through
 * the ServiceInfo passed by reference. On success it stores the new document id in the shared
 * completion parameters. It also adds the id and the signature to the info.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Klasy;

namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    class RealiseDocument : BaseServerRequest
    {
        public void Realise(Document document, ref ServiceInfo info)
        {
            try
            {
                Komunikat komunikat = new SubiektCPU().RealiseDocumentRequest(document);
                Komunikat receivedCommunique = SendCommuniqueAndGetResponse(komunikat);

                // Success needs both the AddDocument command in the reply and Pole08 equal to "1";
                // in every other case Pole10 is shown as the error text.
                if ((receivedCommunique.KomunikatKomenda == KomendaKomunikatu.AddDocument) && (receivedCommunique.Pole08 == "1"))
                {
                    string documentIdString = receivedCommunique.Pole09;
                    string documentSignature = receivedCommunique.Pole10;

                    // If int.Parse throws here, the parameters are never added and the catch below
                    // reports the failure as a communication error.
                    Parameters.Completion.DocumentFromNexo.DocumentId = int.Parse(documentIdString);
                    info.AddParameters(new object[] { documentIdString, documentSignature });
                }
                else
                {
                    string error = string.Format("Wystąpił błąd podczas realizacji dokumentu:\n{0}", receivedCommunique.Pole10);
                    info.SetError(error);
                }
            }
            catch (System.Exception exception)
            {
                string error = string.Format("Błąd podczas komunikacji z serwerem:\n{0}", exception.Message);
                info.SetError(error);
            }
        }
    }
}

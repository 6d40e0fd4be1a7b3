/*
 * Asks the server to print a document, sending the id as a string together with the document type,
 * and puts the first two reply fields into info as parameters. Any exception becomes an error in
 * info instead.
 */
using System;
using ManagerNexoOnline.ClientApp.Klasy;

namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    class PrintDocument : BaseServerRequest
    {
        public void Print(int documentId, int documentType, ref ServiceInfo info)
        {
            try
            {
                Komunikat request = new SubiektCPU().ZapytanieDrukujDokument(documentId.ToString(), documentType);
                Komunikat response = SendCommuniqueAndGetResponse(request);
                // A reply with any other command leaves info unchanged.
                if(response.KomunikatKomenda == KomendaKomunikatu.PrintDocument)
                {
                    string name = response.Pole01;
                    string accuracy = response.Pole02;

                    info.AddParameters(name, accuracy);
                }
            }
            catch (Exception ex)
            {
                info.SetError(string.Format("Błąd podczas próby wydruku dokumentu.\n{0}", ex.Message));
            }
        }
    }
}

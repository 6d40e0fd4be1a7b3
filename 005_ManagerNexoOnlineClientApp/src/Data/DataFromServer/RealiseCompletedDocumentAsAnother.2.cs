/*
 * Asks the server to realise a completed document as a different document type, optionally into a
 * target warehouse. It builds the request communique with SubiektCPU, sends it and reads the
 * reply. It reports the outcome only through the ServiceInfo passed by ref: a success parameter,
 * or an error text.
 */
using System;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Klasy;

namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    class RealiseCompletedDocumentAsAnother : BaseServerRequest
    {
        #region METHODS

        /// <summary>
        /// Never throws to the caller. Every failure, including communication exceptions, ends up
        /// in info.SetError.
        /// </summary>
        public void Realise(Document document, int? documentTypeToRealise, Warehouse targetWarehouse, ref ServiceInfo info)
        {
            try
            {
                var subiektCPU = new SubiektCPU();
                var communique = subiektCPU.RealiseCompletedDocumentAsAnother(document, documentTypeToRealise, targetWarehouse);
                var responseCommunique = SendCommuniqueAndGetResponse(communique);
                // A reply with any other command is treated as a server-side error, and Pole10 is
                // shown as its details.
                if (responseCommunique.KomunikatKomenda == KomendaKomunikatu.RealiseCompletedOrder)
                {
                    var result = responseCommunique.Pole08;
                    var parameters = responseCommunique.Pole10;
                    // Only the exact string "1" counts as success. Any other value puts the Pole10
                    // text into info as the error.
                    if (result == "1")
                    {
                        var numberAdded = parameters;
                        // On success the Pole10 value is passed back as the single parameter in
                        // info.
                        info.AddParameters(new object[] { numberAdded });
                    }
                    else
                    {
                        var numberExist = parameters;
                        info.SetError(numberExist);
                    }
                }
                else
                {
                    var msg = string.Format("Wystąpił błąd podczas realizacji dokumentu:\n{0}", responseCommunique.Pole10);
                    info.SetError(msg);
                }
            }
            catch (Exception ex)
            {
                var msg = string.Format("Błąd podczas komunikacji z serwerem:\n{0}", ex.Message);
                info.SetError(msg);
            }
        }
        #endregion
    }
}

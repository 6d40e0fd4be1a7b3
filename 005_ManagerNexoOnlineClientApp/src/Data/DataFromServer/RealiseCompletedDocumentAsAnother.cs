/*
 * Asks the server to realise an already completed document as a document of another type. It sends
 * the request SubiektCPU builds and does not inspect the reply; any exception is recorded in the
 * ServiceInfo instead of being thrown.
 */
using System;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.Data.ServerRepositories;

namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    class RealiseCompletedDocumentAsAnother : BaseServerRequest
    {
        public void Realise(Document document, int? documentTypeToRealise, ref ServiceInfo info)
        {
            try
            {
                Komunikat communiqueRequest = new SubiektCPU().RealiseCompletedDocumentAsAnother(document, documentTypeToRealise);
                Komunikat communiqueResult = SendCommuniqueAndGetResponse(communiqueRequest);
            }
            catch (Exception ex)
            {
                info.SetError(ex.Message);
            }
        }
    }
}

/*
 * Sends a new document with its positions to the server as an AddDocument request. The reply is
 * read but not examined, so only an exception, copied into the ServiceInfo, signals failure.
 */
using System;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.ServerRepositories;
using ManagerNexoOnline.ClientApp.Klasy;

namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    class RealiseDocument : BaseServerRequest
    {
        public void Realise(Document document, ref ServiceInfo info)
        {
            try
            {
                Komunikat communiqueRequest = new SubiektCPU().RealiseDocumentRequest(document);
                Komunikat communiqueResponse = SendCommuniqueAndGetResponse(communiqueRequest);
            }
            catch (Exception ex)
            {
                info.SetError(ex.Message);
            }
        }
    }
}

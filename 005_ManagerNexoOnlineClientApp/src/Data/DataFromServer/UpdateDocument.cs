/*
 * Sends a completed document's positions back to the server as an UpdateCompletedOrder request.
 * The reply is not examined, and any exception ends up as the ServiceInfo error rather than being
 * thrown.
 */
using System;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.Data.ServerRepositories;

namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    class UpdateDocument : BaseServerRequest
    {
        public void Update(Document document, ref ServiceInfo info)
        {
            try
            {
                Komunikat communiqueRequest = new SubiektCPU().UpdateCompletedDocument(document);
                Komunikat communiqueResult = SendCommuniqueAndGetResponse(communiqueRequest);
            }
            catch (Exception ex)
            {
                info.SetError(ex.Message);
            }
        }
    }
}

/*
 * Sends a completed document to the server as an update and reports the outcome through the
 * caller's ServiceInfo instead of throwing.
 */
namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    using System;
    using ManagerNexoOnline.ClientApp.BazaDanych.Models;
    using ManagerNexoOnline.ClientApp.Klasy;

    internal class UpdateDocument : BaseServerRequest
    {
        public void Update(Document document, ref ServiceInfo info)
        {
            try
            {
                Komunikat communique = new SubiektCPU().UpdateCompletedDocument(document);
                Komunikat response = SendCommuniqueAndGetResponse(communique);

                if (response.KomunikatKomenda == KomendaKomunikatu.UpdateCompletedOrder)
                {
                    string isSuccess = response.Pole08;
                    string error = response.Pole10;
                    // When Pole08 is "1" the update succeeded and Pole10 is added to info as a
                    // parameter; any other value makes Pole10 the error message.
                    if (isSuccess == "1")
                    {
                        string parameter = error;
                        info.AddParameters(parameter);
                    }
                    else
                    {
                        string message = error;
                        info.SetError(message);
                    }
                }
                else
                {
                    // A reply with an unexpected command is reported as a fixed message followed
                    // by Pole10.
                    string message = string.Format("Wystąpił błąd podczas aktualizacji dokumentu:\n{0}", response.Pole10);
                    info.SetError(message);
                }
            }
            catch (Exception ex)
            {
                string message = string.Format("Błąd podczas komunikacji z serwerem:\n{0}", ex.Message);
                info.SetError(message);
            }
        }
    }
}

/*
 * Sends a request to add a new product to the server and reports the outcome through a ServiceInfo
 * passed by reference.
 */
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    class AddProduct : BaseServerRequest
    {
        public void Add(Product product,ref ServiceInfo info)
        {
            try
            {
                Komunikat komunikat = new SubiektCPU().ZapytanieDodajNowyTowar(product);

                Komunikat response = SendCommuniqueAndGetResponse(komunikat);
                // Success needs both a ValueInt of 1 and a reply for the AddNewProduct command;
                // anything else is recorded as an error, with Pole10 appended.
                if (response.ValueInt != 1 || response.KomunikatKomenda != KomendaKomunikatu.AddNewProduct)
                {
                    info.SetError("Błąd podczas dodawania nowego towaru.\n" + response.Pole10);
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are not rethrown; they become error text in info, so callers must
                // check info.
                string message = string.Format("Błąd podczas komunikacji z serwerem:\n{0}", ex.Message);
                info.SetError(message);
            }
        }
    }
}

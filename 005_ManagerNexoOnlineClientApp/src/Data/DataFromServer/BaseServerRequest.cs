/*
 * Shared base for the server request classes: it sends one Komunikat over the ServerConnection
 * singleton and reads back one reply, but only after CheckConnectionWithServer reports a working
 * connection.
 */
using ManagerNexoOnline.ClientApp.Data.ServerRepositories;
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SearchingDocument;

namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    abstract class BaseServerRequest
    {
        /// <summary>
        /// Without a connection nothing is sent and an empty TypTabeli.Pusta communique comes back;
        /// Send must come before ReadDataKomunikat, and any exception passes up to the caller.
        /// </summary>
        protected Komunikat SendCommuniqueAndGetResponse(Komunikat communique)
        {
            Komunikat response = new Komunikat(TypTabeli.Pusta);
            bool connection = new CheckConnectionWithServer().Do();
            if (connection)
            {
                ServerConnection.GetInstance().Send(communique);
                response = ServerConnection.GetInstance().ReadDataKomunikat();
            }
            return response;
        }
    }
}

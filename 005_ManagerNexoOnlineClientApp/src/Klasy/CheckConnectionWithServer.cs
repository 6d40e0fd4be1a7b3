/*
 * Makes sure the client is connected to the server, either connecting on its own or asking the
 * user, and shows message boxes for the connection events it hears while doing so. The constructor
 * registers the instance as an observer of the ServerConnection singleton, and Do removes it
 * before returning. An instance therefore reports messages only between its construction and its
 * Do call. Do returns the connection state read after the attempt.
 */
namespace ManagerNexoOnline.ClientApp.Klasy
{
    using System.Windows.Forms;
    using CustomMessageBox;
    using ClientApp.Klasy.Interfaces;
    using ManagerNexoOnline.ClientApp.Okna;

    public class CheckConnectionWithServer : IWatchingObject
    {
        public CheckConnectionWithServer()
        {
            ServerConnection.GetInstance().AddObserver(this);
        }

        public bool Do()
        {
            bool connectedToServer = false;
            if (!CheckIfClientIsConnectedToServer())
            {
                // When ServerAutoConnection is set, the connection starts without asking;
                // otherwise the Connect dialog is shown modally, and Do waits for it to close
                // before checking again.
                if (Parametry.ServerAutoConnection == true)
                    this.ConnectToServer();
                else
                    this.AskIfShouldConnectToServer();
                connectedToServer = CheckIfClientIsConnectedToServer();
            }
            else
            {
                connectedToServer = true;
            }
            ServerConnection.GetInstance().DeleteObserver(this);
            return connectedToServer;
        }

        private bool CheckIfClientIsConnectedToServer()
        {
            return ServerConnection.GetInstance().IsConnected();
        }

        private void AskIfShouldConnectToServer()
        {
            using (Connect connect = new Connect())
            {
                connect.ShowDialog();
            }
        }

        private void ConnectToServer()
        {
            ServerConnection.GetInstance().ConnectToServer();
        }

        /// <summary>
        /// Message kinds other than the three handled here are ignored.
        /// </summary>
        public void Update(Message message, object data)
        {
            switch (message)
            {
                case Message.ErrorOccuredWhileConnectingToServer:
                {
                    new cMessageBox("Nie można połączyć się z serwerem", MessageBoxButtons.OK, "Błąd");
                    break;
                }
                case Message.IdentificationSuccessfull:
                {
                    new cMessageBox("Identyfikacja użytkownika przebiegła pomyślnie", MessageBoxButtons.OK, "Błąd");
                    break;
                }
                case Message.IdentificationError:
                {
                    new cMessageBox("Błąd identyfikacji użytkownika", MessageBoxButtons.OK, "Błąd");
                    break;
                }
                default:
                break;
            }
        }
    }
}

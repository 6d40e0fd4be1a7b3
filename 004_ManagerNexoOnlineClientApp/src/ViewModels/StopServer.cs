/*
 * Command whose Execute only delegates to StopServer on the ApplicationController instance
 * returned by GetInstance, holding no server logic itself.
 */
using ManagerNexoOnline.ClientApp.Interfaces;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
    class StopServer : ICommand
    {
        public ServerViewModel ViewModel { get; set; }

        public StopServer(ServerViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public void Execute(object sender)
        {
            ApplicationController.GetInstance().StopServer();
        }
    }
}

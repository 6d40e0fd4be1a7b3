/*
 * Command whose Execute only delegates to StartServer on the ApplicationController instance
 * returned by GetInstance, holding no server logic itself.
 */
using ManagerNexoOnline.ClientApp.Interfaces;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
    class StartServer : ICommand
    {
        public ServerViewModel ViewModel { get; set; }

        public StartServer(ServerViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public void Execute(object sender)
        {
            ApplicationController.GetInstance().StartServer();
        }
    }
}

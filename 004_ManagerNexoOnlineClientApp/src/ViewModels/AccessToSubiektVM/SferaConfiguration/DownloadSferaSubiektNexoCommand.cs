namespace ManagerNexoOnline.ClientApp.ViewModels.AccessToSubiektVM.SferaConfiguration
{
    using System.Diagnostics;

    using ClientApp.Interfaces;

    /// <summary>
    /// Opens Download page of Subiekt nexo SDK.
    /// </summary>
    class DownloadSferaSubiektNexoCommand : ICommand
    {
        /// <summary>
        /// Executes command.
        /// </summary>
        /// <param name="sender">Object which invoked command.</param>
        public void Execute(object sender)
        {
            var sInfo = new ProcessStartInfo("http://www.insert.com.pl/download/57619790/pub/demo/InsERT_nexo/nexoSDK.exe");
            // The URL is opened in the default browser through the shell. Nothing here catches a
            // failure, so it reaches the caller.
            Process.Start(sInfo);
        }
    }
}

namespace ManagerNexoOnline.ClientApp.ViewModels.AccessToSubiektVM.SferaConfiguration
{
    using System.Diagnostics;

    using ClientApp.Interfaces;

    /// <summary>
    /// Opens Subiekt Nexo page.
    /// </summary>
    class GoToSferaSubiektNexoWebsiteCommand : ICommand
    {
        /// <summary>
        /// Executes command, open Subiekt nexo site.
        /// </summary>
        /// <param name="sender">Object which invoked command.</param>
        public void Execute(object sender)
        {
            ProcessStartInfo sInfo = new ProcessStartInfo("https://www.insert.com.pl/programy_dla_firm/sprzedaz/subiekt_nexo_pro/opis.html");
            // Opened through the shell in the default browser. Unlike the About commands, a
            // failure to start is not caught here.
            Process.Start(sInfo);
        }
    }
}

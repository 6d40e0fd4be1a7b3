namespace ManagerNexoOnline.ClientApp.ViewModels.AboutProgramVM
{
    using ClientApp.Interfaces;
    using System.Diagnostics;

    /// <summary>
    /// Opens application updates page.
    /// </summary>
    class CheckForUpdatesCommand : ICommand
    {
        /// <summary>
        /// Executes command, open updates site.
        /// </summary>
        /// <param name="sender">Object which invoked command.</param>
        public void Execute(object sender)
        {
            // Any exception from starting the shell is ignored, so the user gets no message if the
            // page does not open.
            try
            {
                ProcessStartInfo sInfo = new ProcessStartInfo("www.collector-vendor.example/pl/kolektory-danych.html-0#PC");
                Process.Start(sInfo);
            }
            catch
            {
            }
        }
    }
}

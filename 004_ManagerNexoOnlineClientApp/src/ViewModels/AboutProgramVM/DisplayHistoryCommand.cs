namespace ManagerNexoOnline.ClientApp.ViewModels.AboutProgramVM
{
    using ManagerNexoOnline.ClientApp.Common;
    using ManagerNexoOnline.ClientApp.Interfaces;
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Opens file which contains information about history all versions program
    /// </summary>
    class DisplayHistoryCommand : ICommand
    {
        /// <summary>
        /// Executes command, open file with history.
        /// </summary>
        /// <param name="sender">Object which invoked command.</param>
        public void Execute(object sender)
        {
            try
            {
                var path = new AppStartupPath();

                // The shell opens the file with its associated program. A missing file or a
                // missing association throws, and the empty catch hides it.
                System.Diagnostics.Process.Start(path.Get() + "\\historia.txt");
            }
            catch
            {
            }
        }
    }
}

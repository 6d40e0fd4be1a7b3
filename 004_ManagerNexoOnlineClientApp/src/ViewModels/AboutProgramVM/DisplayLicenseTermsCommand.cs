namespace ManagerNexoOnline.ClientApp.ViewModels.AboutProgramVM
{
    using ManagerNexoOnline.ClientApp.Common;
    using ManagerNexoOnline.ClientApp.Interfaces;
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Opens file with license terms.
    /// </summary>
    class DisplayLicenseTermsCommand : ICommand
    {
        /// <summary>
        /// Executes command, open file with license terms.
        /// </summary>
        /// <param name="sender">Object which invoked command.</param>
        public void Execute(object sender)
        {
            try
            {
                AppStartupPath path = new AppStartupPath();

                // The PDF must lie directly in the startup folder. Failures to open it are
                // swallowed, so the user sees nothing happen.
                System.Diagnostics.Process.Start(path.Get() + "\\Licencja.pdf");
            }
            catch
            {
            }
        }
    }
}

namespace ManagerNexoOnline.ClientApp.ViewModels.AboutProgramVM
{
    using ManagerNexoOnline.ClientApp.Common;
    using ManagerNexoOnline.ClientApp.Interfaces;
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Displays the instruction.
    /// </summary>
    class DisplayInstructionCommand : ICommand
    {
        /// <summary>
        /// Executes command, open file with instruction.
        /// </summary>
        /// <param name="sender">Object which invoked command.</param>
        public void Execute(object sender)
        {
            try
            {
                var path = new AppStartupPath();

                // The PDF must lie directly in the startup folder. Without a PDF viewer or with
                // the file absent, nothing opens and no error is shown.
                System.Diagnostics.Process.Start(path.Get() + "\\Instrukcja.pdf");
            }
            catch
            {
            }
        }
    }
}

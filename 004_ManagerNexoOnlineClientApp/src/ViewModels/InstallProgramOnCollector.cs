/*
 * Installs the collector program by passing the quoted path of Kolektor\mno.ini, under the
 * application's startup folder, to the shared InstallOnDevice routine.
 */
using ManagerNexoOnline.ClientApp.Interfaces;
using System.Windows.Forms;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
    class InstallProgramOnCollector : InstallComponentsOnCollector, ICommand
    {
        public void Execute(object sender)
        {
            InstallProgram();
        }

        private void InstallProgram()
        {
            var pathToCabFile = @"Kolektor\mno.ini";
            // The quotes keep a startup path containing spaces together as one command-line
            // argument.
            var fullPath = "\"" + Application.StartupPath + @"\" + pathToCabFile + "\"";
            InstallOnDevice(fullPath);
        }
    }
}

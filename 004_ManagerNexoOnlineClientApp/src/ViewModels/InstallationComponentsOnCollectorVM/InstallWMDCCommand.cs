namespace ManagerNexoOnline.ClientApp.ViewModels.InstallationComponentsOnCollectorVM
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using ClientApp.Interfaces;

    /// <summary>
    /// Command to install WMDC.
    /// </summary>
    class InstallWMDCCommand : ICommandAsync
	{
        /// <summary>
        /// View model of Installation Dlls On Cellector.
        /// </summary>
        private InstallationComponentsOnCollectorViewModel _vievModel;

        /// <summary>
        /// x64bit windows version path
        /// </summary>
        private readonly string _wmdcx64bit = "WMDC\\drvupdate-amd64.exe";

        /// <summary>
        /// x32bit windows version path
        /// </summary>
        private readonly string _wmdcx32bit = "WMDC\\drvupdate-x86.exe";

        /// <summary>
        /// Initializes a new instance of the InstallWMDCCommand class.
        /// </summary>
        /// <param name="vievModel">Installation Dlls On Cellector view model</param>
        public InstallWMDCCommand(InstallationComponentsOnCollectorViewModel vievModel)
        {
            _vievModel = vievModel;
        }

        /// <summary>
        /// Executes command
        /// </summary>
        /// <param name="sender">Object which invoked command</param>
        public async Task Execute(object sender)
        {
            var wmdcPath = string.Empty;
            // The installer is picked by the bitness of Windows, not of this process, so a 32-bit
            // build on 64-bit Windows still gets the amd64 driver package.
            if (Environment.Is64BitOperatingSystem)
            {
                // The path is built from Application.StartupPath, so the WMDC folder must sit
                // beside the executable, not in the working directory.
                wmdcPath = Path.Combine(Application.StartupPath, _wmdcx64bit);
            }
            else
            {
                wmdcPath = Path.Combine(Application.StartupPath, _wmdcx32bit);
            }

            // Every failure, including a missing installer or a declined prompt, is handled inside
            // InstallSoft, so awaiting this never throws.
            await InstallSoft(wmdcPath);
        }

        /// <summary>
        /// Installs soft from the passed path.
        /// </summary>
        /// <param name="softwarePath">Software path.</param>
        private async Task InstallSoft(string softwarePath)
        {
            try
            {
                await InstallSoftAsync(softwarePath);
            }
            catch (Exception ex)
            {
                var message = $"Wystąpił błąd podczas próby instalacji aplikajci WMDC: {ex.Message}";
                _vievModel.DisplayInfo(message, isError: true);
            }
        }

        private void RunInstallingProcess(string softwarePath)
        {
            var process = new Process();
            process.StartInfo.FileName = softwarePath;
            // The "runas" verb makes Windows ask for elevation. It relies on shell execution,
            // which is the default on .NET Framework. If the user declines, Start throws and the
            // error is shown to the user.
            process.StartInfo.Verb = "runas";
            process.Start();
            // WaitForExit blocks until the installer closes. That is why this method is only ever
            // run through Task.Run.
            process.WaitForExit();
        }

        private async Task InstallSoftAsync(string softwarePath)
        {
            // Runs on a pool thread so the window stays responsive while the installer is open.
            // Exceptions come back through the await to the catch in InstallSoft.
            await Task.Run(() => RunInstallingProcess(softwarePath));
        }
    }
}

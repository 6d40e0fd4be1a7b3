/*
 * Runs a device-side installation through the desktop sync tool's ceappmgr.exe and reports
 * failures to registered observers. The abstract base picks the tool's folder from the OS version,
 * checks that the executable exists, then starts it with elevation and blocks until it exits. Each
 * derived command only builds a quoted setup-file path under the startup folder and hands it to
 * InstallOnDevice. Observers are kept in one list per instance, so each command object notifies
 * only the observers added to it.
 */
using ManagerNexoOnline.ClientApp.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using ViewContainerControl;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
    public abstract class InstallComponentsOnCollector : IObservedObject
    {
        private readonly List<IObserverObject> _obserwers = new List<IObserverObject>();

        protected void InstallOnDevice(string pathCabFile)
        {
            // Fallback kept only if the environment lookup below throws.
            var pathToDevicesProgram = "C:\\Program Files\\Microsoft ActiveSync\\";

            try
            {
                pathToDevicesProgram = Environment.GetEnvironmentVariable("ProgramFiles") + "\\Microsoft ActiveSync\\";
            }
            catch { }

            OperatingSystem os = Environment.OSVersion;
            // Major version 6 uses the Windows Mobile folder under windir; any other version keeps
            // the ActiveSync folder.
            if (os.Version.Major == 6)
                pathToDevicesProgram = Environment.GetEnvironmentVariable("windir") + "\\WindowsMobile\\";

            pathToDevicesProgram += "ceappmgr.exe";

            // When the executable is missing, observers get InstallingProgramOnCollectorError with
            // a message naming the expected tool, and nothing is launched.
            if (System.IO.File.Exists(pathToDevicesProgram) == false)
            {
                if (os.Version.Major == 6)
                {
                    var information = "Nie można odnaleźć programu Windows Mobile Device.\nInstalacja zostanie przerwana.";
                    InformObserwers(Information.InstallingProgramOnCollectorError, information);
                }
                else
                {
                    var information = "Nie można odnaleźć programu ActiveSync.\nInstalacja zostanie przerwana.";
                    InformObserwers(Information.InstallingProgramOnCollectorError, information);
                }

                return;
            }

            try
            {
                // Any exception from starting, such as a refused elevation prompt, is swallowed,
                // so observers hear nothing in that case.
                Process ceappmgr = new Process();
                ceappmgr.StartInfo.FileName = pathToDevicesProgram;
                ceappmgr.StartInfo.Arguments = pathCabFile;
                ceappmgr.StartInfo.Verb = "runas"; //administrator
                ceappmgr.Start();
                // Blocks the calling thread until ceappmgr.exe closes.
                ceappmgr.WaitForExit();
            }
            catch { }
        }

        /// <summary>
        /// Observers are called in the order they were added, each with the same pair of arguments.
        /// </summary>
        public void InformObserwers(Object information, Object objectData)
        {
            foreach (var observer in _obserwers)
                observer.Update(information, objectData);
        }

        public void AddObserver(IObserverObject observer)
        {
            _obserwers.Add(observer);
        }

        public void DeleteObserver(IObserverObject observer)
        {
            // Removes only the first matching entry, so an observer added twice stays registered
            // once.
            _obserwers.Remove(observer);
        }
    }

    class InstallSqlServerOnCollector : InstallComponentsOnCollector, ICommand
    {
        public void Execute(object sender)
        {
            InstallSqlServer();
        }

        private void InstallSqlServer()
        {
            // Same flow as the program install, but with the SQL setup file.
            var pathToCabFile = @"Kolektor\sql.ini";
            var fullPath = "\"" + Application.StartupPath + @"\" + pathToCabFile + "\"";
            InstallOnDevice(fullPath);
        }
    }
}

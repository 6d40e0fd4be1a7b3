/*
 * Application entry point that prepares the device and database, runs the main form, then cleans
 * up and ends the process. Startup runs in a fixed order: hide the taskbar, stop if another
 * instance is running, load settings, set up the scanner, set the application path, open the
 * database, test the local connection, then build the main form and close the start page. An
 * exception escaping the message loop becomes one text that is logged and shown. Failures outside
 * the loop reach the outer catch, which restores the taskbar and shows the message.
 */
using ManagerNexoOnline.ClientApp.Device;
using System;
using System.Net.Sockets;
using System.Security;
using System.Threading;
using CustomMessageBox;

using ViewSettings;
using ManagerNexoOnline.ClientApp.Okna;
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.Klasy.Interfaces;
using ManagerNexoOnline.ClientApp.Data.Services;
using System.Windows.Forms;
using MVVMMVC.Views;
using System.Data.SqlServerCe;


namespace ManagerNexoOnline.ClientApp
{
    internal static class Program
    {
        /// <summary>
        /// Holds string.Empty until SetApplicationPath runs, which happens after settings and
        /// scanner setup.
        /// </summary>
        public static string ApplicationPath = string.Empty;

        public static bool IsDemo = true;

        public static SqlCeConnection ConnectionCE;
        #region StartAplikacji

        [MTAThread]
        private static void Main()
        {
            try
            {
                // The taskbar stays hidden for the whole session. It is shown again after the
                // main form's message loop has ended, or when startup fails.
                new Taskbar().HideByMovingOutOfScreen();

                if (CheckIfAnotherProgramInstanceIsRunning())
                {
                    return;
                }

                // The start page is registered as the observer of the settings step and of the
                // connection test.
                StartPage startedPage = new StartPage();
                
                SettingParameters(startedPage);
                // ScannerSetup reads Parametry.ScannerHandledByExternalProgram, so this call comes
                // after SettingParameters.
                InitializeScanner();

                SetApplicationPath();
                // When InitDatabase returns false, the taskbar is restored and Main ends without a
                // message and without creating the main form.
                if (!InitDatabase())
                {
                    new Taskbar().ShowByMovingOnScreen();
                    return;
                }

                TestConnectionWithLocalDatabase(startedPage);
                DatabaseActualization();
  
                // The main form is built while the start page is still showing; the start page is
                // closed only afterwards, just before the message loop starts.
                Main newMain = new Main();

                CloseStartPage(startedPage);

                var systemError = string.Empty;

                // These handlers only cover exceptions thrown out of Application.Run, and each one
                // builds the same text, so the specific types first and Exception last all give
                // the same result.
                try
                {
                    Application.Run(newMain);
                }
                catch (SqlCeException sce)
                {
                    // A null InnerException adds nothing to the concatenation. Example: a message
                    // X with no inner exception gives a newline followed by X, which is non-empty
                    // and therefore logged.
                    systemError = sce.InnerException + "\n" + sce.Message;
                }
                catch (System.IO.IOException ioe)
                {
                    systemError = ioe.InnerException + "\n" + ioe.Message;
                }
                catch (SocketException se)
                {
                    systemError = se.InnerException + "\n" + se.Message;
                }
                catch (ThreadStateException tse)
                {
                    systemError = tse.InnerException + "\n" + tse.Message;
                }
                catch (OutOfMemoryException oofe)
                {
                    systemError = oofe.InnerException + "\n" + oofe.Message;
                }
                catch (NullReferenceException nre)
                {
                    systemError = nre.InnerException + "\n" + nre.Message;
                }
                catch (NotSupportedException nse)
                {
                    systemError = nse.InnerException + "\n" + nse.Message;
                }
                catch (InvalidCastException ice)
                {
                    systemError = ice.InnerException + "\n" + ice.Message;
                }
                catch (IndexOutOfRangeException ioore)
                {
                    systemError = ioore.InnerException + "\n" + ioore.Message;
                }
                catch (ApplicationException ae)
                {
                    systemError = ae.InnerException + "\n" + ae.Message;
                }
                catch (Exception e)
                {
                    systemError = e.InnerException + "\n" + e.Message;
                }

                // An empty systemError means the loop ended normally, and nothing is logged or
                // shown.
                SaveLogAndDisplayErrorMessageIfOccured(systemError);
                // After the loop, the terminal is disposed, the taskbar restored, and the process
                // ended.
                Terminal.Instance.Dispose();
                new Taskbar().ShowByMovingOnScreen();
                CloseApplication();
            }
            catch (Exception e)
            {
                new Taskbar().ShowByMovingOnScreen();
                new cMessageBox(e.Message, MessageBoxButtons.OK, "Błąd");
            }
        }

        private static void CloseStartPage(StartPage startPage)
        {
            startPage.Hide();
            startPage.Dispose();
        }

        private static bool CheckIfAnotherProgramInstanceIsRunning()
        {
            return new CheckIfAnotherProgramInstanceIsRunning().Do();
        }

        private static void SaveLogAndDisplayErrorMessageIfOccured(string errorMessage)
        {
            // Any non-empty text, even a lone newline, is written to the log and then shown in a
            // message box.
            if (errorMessage != String.Empty)
            {
                new Log().Write(errorMessage);
                new cMessageBox(errorMessage, MessageBoxButtons.OK, "Błąd");
            }
        }

        private static void CloseApplication()
        {
            // Kill ends the process even if Application.Exit throws or other threads are still
            // running. Failures of both calls are swallowed, so neither escapes from here.
            GC.Collect();
            try
            {
                Application.Exit();
            }
            catch
            { }
            try
            {
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            catch
            { }
        }

        private static void DatabaseActualization()
        {
        }

        /// <summary>
        /// The observer is added before Do, so it receives the notifications raised while the test
        /// runs.
        /// </summary>
        private static void TestConnectionWithLocalDatabase(IWatchingObject watchingObject)
        {
            var testConnection = new TestConnectionWithLocalDatabase();
            testConnection.AddObserver(watchingObject);
            testConnection.Do();
        }

        /// <summary>
        /// A false result makes Main stop startup.
        /// </summary>
        private static bool InitDatabase()
        {
            return new InitDatabase().Do();
        }

        private static void SetApplicationPath()
        {
            ApplicationPath = new ApplicationPath().Get();
        }

        /// <summary>
        /// As with the connection test, the observer is added before Do so it sees every
        /// notification from the settings step.
        /// </summary>
        private static void SettingParameters(IWatchingObject watchingObject)
        {
            var settingParameters = new SettingParameters();
            settingParameters.AddObserver(watchingObject);
            settingParameters.Do();
        }

        private static void InitializeScanner()
        {
            new ScannerSetup(Parametry.ScannerHandledByExternalProgram);
        }
        #endregion StartApp      
    }
}

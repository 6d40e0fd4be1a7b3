/*
 * Main menu form: it builds a bottom status bar and a column of buttons that open the documents,
 * completion, price-checker and configuration dialogs modally, checking the server connection
 * before each one. At start it sets icon visibility from the device type and settings, hooks the
 * server connection events, hands itself to the IP, battery and Wi-Fi monitors, runs the licence
 * check and can connect automatically. Monitors report through Update, which routes each Message
 * to a handler that casts the payload and moves the icon or label change onto the form's thread
 * with BeginInvoke. Server events use Invoke instead. Exit closes the server connection before
 * closing the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using ManagerNexoOnline.ClientApp.Okna;
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.Klasy.Interfaces;
using ManagerNexoOnline.ClientApp.Properties;
using ManagerNexoOnline.ClientApp.Battery;
using ManagerNexoOnline.ClientApp.Bussiness.Documents;
using ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.Views;
using System.Net;
using ViewSettings;
using ManagerNexoOnline.ClientApp.Data.Services;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Views;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Controller;
using ManagerNexoOnline.ClientApp.Data.Services.CompletionDocuments;
using ManagerNexoOnline.ClientApp.Data.Services.PriceChecker;
using ManagerNexoOnline.ClientApp.Data.Services.Documents;
using ManagerNexoOnline.ClientApp.Device;
using Message = ManagerNexoOnline.ClientApp.Klasy.Message;
using ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.Controller;
using ManagerNexoOnline.ClientApp.Bussiness.Common;

using Lorrerio.DeviceInfo;


namespace ManagerNexoOnline.ClientApp
{
    public partial class Main : Form, IWatchingObject
    {

        /// <summary>
        /// Order matters here. PreInitForm works on the form before the designer controls exist,
        /// and Show is called only after icons and monitors are set up, so the first screen already
        /// shows the start icons.
        /// </summary>
        public Main()
        {
            new PreInitForm().Execute(this);
            InitializeComponent();
            // InitializationUI comes first: it sets the failed and not-in-range icons, which the
            // monitors and a connection made at start (auto-connect) then replace.
            InitializationUI();
            Initialization();
            this.Show();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // Raised during the constructor's Show call, so the full-screen change is made as the
            // form is first displayed.
            new SetFormToFullScreen().Execute(this);
        }

        #region Initialization

        /// <summary>
        /// Server events are hooked first and auto-connect runs last, so any ConnectedEvent or
        /// DisconnectedEvent raised by that attempt reaches the handlers. SetIPAdress shows the
        /// address at once, and later monitor notices update it through ObtainingIPAddressNotify.
        /// </summary>
        private void Initialization()
        {
            StartMonitoringConnectionWithServer();
            CreateLinks();
            SetIPAdress();
            StartDetectingWirelessNetworkSignal();
            StartMonitoringbatteryLevel();
            StartMonitoringIPAddress();
            CheckLicense();
            CheckIfShouldConnectAutomaticallyToServerAndDoIt();
        }

        /// <summary>
        /// Device type sets the Wi-Fi and battery icon visibility first. WidocznoscIkon runs last
        /// and overwrites both from Parametry, so the saved settings decide what is finally shown.
        /// An Unknown device hides the whole status panel regardless.
        /// </summary>
        private void InitializationUI()
        {
            SetVisibilityWifiIcon();
            SetVisibilityBatteryIcon();
            CheckIfShouldDisplayStatusBar();
            InitIcons();
            WidocznoscIkon();
        }


        private void StartMonitoringConnectionWithServer()
        {
            // These events may be raised from another thread, so each handler checks
            // InvokeRequired before touching the icon.
            ServerConnection.GetInstance().ConnectedEvent += new eventConnected(notifyServerConnected);
            ServerConnection.GetInstance().DisconnectedEvent += new eventDisconnected(notifyServerDisconnected);
        }

        private void StartMonitoringIPAddress()
        {
            // The form is added as observer before Start, so it is already registered when the
            // monitor begins reporting.
            MonitorIPAddress.GetInstance().AddObserver(this);
            MonitorIPAddress.GetInstance().Start();
        }

        private void StartMonitoringbatteryLevel()
        {
            // Battery notices reach the form through Update, as BatteryLevelNotify with a
            // BatteryInfo or as ErrorReadingBatteryLevel with a string.
            BatteryLevel.GetInstance().Start(this);
        }

        private void StartDetectingWirelessNetworkSignal()
        {
            // If the Wi-Fi monitor cannot start, the exception is caught and the icon shows
            // not-in-range, so the form still opens.
            try
            {
                WirelessNetworkSignal.GetInstance().Start(this);
            }
            catch (Exception)
            {
                pictureBoxWifiRange.Image = Resources.WifiNotInRange_25x25;
            }
        }

        private void CheckIfShouldConnectAutomaticallyToServerAndDoIt()
        {
            // With auto-connection off, the server icon keeps the failed image from InitIcons
            // until a ConnectedEvent arrives.
            if (Parametry.ServerAutoConnection)
            {
                ServerConnection.GetInstance().ConnectToServer();
            }
        }

        /// <summary>
        /// Start state before any monitor reports: server failed, Wi-Fi not in range, and an empty
        /// battery percentage in place of the designer's placeholder text.
        /// </summary>
        private void InitIcons()
        {
            pictureBoxServerConnection.Image = Resources.ServerConnectionFailed_29x25;
            pictureBoxWifiRange.Image = Resources.WifiNotInRange_25x25;
            label_batstatus.Text = string.Empty;
        }

        private void CheckLicense()
        {
            // Only the constructor's side effect is wanted, setting Program.IsDemo. The instance
            // itself is discarded.
            new CheckLicense();
        }

        #endregion

        #region UI

        private void CheckIfShouldDisplayStatusBar()
        {
            // An Unknown device type hides the whole bottom panel: the server, Wi-Fi and battery
            // icons, the battery percentage and the IP address.
            if (Terminal.Instance.Type == DeviceType.Unknown)
                panel1.Visible = false;
        }

        private void SetVisibilityBatteryIcon()
        {
            // QT6 variants show the icon and PC hides it. Any other type keeps its current
            // visibility, and WidocznoscIkon later overrides this anyway.
            if (Terminal.Instance.Type == DeviceType.QT6 || 
                Terminal.Instance.Type == DeviceType.QT6B || 
                Terminal.Instance.Type == DeviceType.QT6B_RP)
            {
                pictureBoxBatteryLevel.Visible = true;
            }

            if (Terminal.Instance.Type == DeviceType.PC)
            {
                pictureBoxBatteryLevel.Visible = false;
            }
        }

        private void SetVisibilityWifiIcon()
        {
            // Same device rule as the battery icon, applied to the Wi-Fi icon.
            if (Terminal.Instance.Type == DeviceType.QT6 ||
                Terminal.Instance.Type == DeviceType.QT6B ||
                Terminal.Instance.Type == DeviceType.QT6B_RP)
            {
                pictureBoxWifiRange.Visible = true;
            }

            if (Terminal.Instance.Type == DeviceType.PC)
            {
                pictureBoxWifiRange.Visible = false;
            }
        }

        private void SetIPAdress()
        {
            string ipAdress = new IpAddress().GetAsString();
            DisplayIPAddress(ipAdress);
        }

        private void DisplayIPAddress(string ipAddress)
        {
            if (ipAddress == IPAddress.Parse("127.0.0.1").ToString())
            {
                label_net.ForeColor = Color.Red;
            }
            else
            {
                label_net.ForeColor = Color.Black;
            }

            label_net.Text = ipAddress;
            // Refresh repaints the label at once instead of waiting for the next paint cycle.
            label_net.Refresh();
        }

        private void CreateLinks()
        {
            // Four shortcuts point at the same executable: one in the application folder and three
            // under \windows (Desktop, Programs, Start Menu\Programs). All four are created again
            // on every start.
            new CreateLink(Program.ApplicationPath + "\\ManagerNexoOnline.exe",
                Program.ApplicationPath + "\\Manager Nexo Online.lnk", "");
            new CreateLink(Program.ApplicationPath + "\\ManagerNexoOnline.exe",
                @"\windows\Desktop\Manager Nexo Online.lnk", "");
            new CreateLink(Program.ApplicationPath + "\\ManagerNexoOnline.exe",
                @"\windows\Programs\Manager Nexo Online.lnk", "");
            new CreateLink(Program.ApplicationPath + "\\ManagerNexoOnline.exe",
                @"\windows\Start Menu\Programs\Manager Nexo Online.lnk", "");
        }

        #endregion

        private void WidocznoscIkon()
        {
            // The battery icon and percentage share one setting, and the Wi-Fi icon has its own.
            // This replaces the device-type visibility set earlier and can make icons hidden by
            // battery errors visible again.
            pictureBoxBatteryLevel.Visible = Parametry.ShowBatteryLevel;
            label_batstatus.Visible = Parametry.ShowBatteryLevel;
            pictureBoxWifiRange.Visible = Parametry.ShowWlanSignal;
        }

        #region Button's Events Handler

        private void buttonExit_Click(object sender, EventArgs e)
        {
            // The server connection is closed before the form, so it is not left open once the
            // main window closes.
            ServerConnection.GetInstance().CloseConnection();
            this.Close();
        }

        private void buttonKonfiguracja_Click(object sender, EventArgs e)
        {
            //sprawdzenie połączenia przed każdym wchodzeniem w konkretne menu.
            new CheckConnectionWithServer().Do();
            // The using disposes the dialog once the modal ShowDialog returns, and only then are
            // the icons re-read from settings.
            using (Konfiguracja frmKonfiguracja = new Konfiguracja())
            {
                frmKonfiguracja.ShowDialog();
            }
            //wyświetlenie/ukrycie ikon na podstawie parametrów w pliku XML. Jeżeli administrator włącza/wyłącza w konfiguracji i zapisze dane to ikony będą zgodne z ustawieniami.
            WidocznoscIkon();
        }



        private void buttonDokumenty_Click(object sender, EventArgs e)
        {
            new CheckConnectionWithServer().Do();
            // The controller gets the view and a fresh service before ShowDialog, so whatever it
            // sets up on the view is in place when the dialog opens. The view is disposed when the
            // modal dialog returns. Kompletacja and Sprawdzarka follow the same pattern.
            using (DocumentsMainPage view = new DocumentsMainPage())
            {
                DocumentsController controller = new DocumentsController(view, new DocumentsService());
                view.ShowDialog();
            }
        }

        private void buttonKompletacja_Click(object sender, EventArgs e)
        {
            new CheckConnectionWithServer().Do();
            using (CompletionDocumentsMainPage view = new CompletionDocumentsMainPage())
            {
                CompletionDocumentsController controller = new CompletionDocumentsController(view, new CompletionDocumentsService());
                view.ShowDialog();
            }
        }
      

        private void buttonSprawdzarka_Click(object sender, EventArgs e)
        {
            new CheckConnectionWithServer().Do();
            using (PriceCheckerMainPage view = new PriceCheckerMainPage())
            {
                PriceCheckerController controller = new PriceCheckerController(view, new PriceCheckerService());
                view.ShowDialog();
            }
        }

        #endregion

        #region Wireless Network Signal

        private void WirelessNetworkOutOfRange()
        {
            // Notifications come from monitor threads; BeginInvoke moves the UI change to the
            // form's thread without blocking the caller. Before the form has its handle (the
            // first tick can come while start-up still runs) the notice is dropped.
            try
            {
                BeginInvoke(new MethodInvoker(
                     delegate()
                     {
                         WirelessNetworkOutOfRangeNotify();
                     }
                 ));
            }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// Same marshalling as WirelessNetworkOutOfRange. IsAssociated is captured by the anonymous
        /// delegate, so the value the monitor reported is used when it runs on the form's thread.
        /// </summary>
        private void WirelessNetworkInRange(bool IsAssociated)
        {
            try
            {
                BeginInvoke(new MethodInvoker(
                     delegate()
                     {
                         WirelessNetworkInRangeNotify(IsAssociated);
                     }
                 ));
            }
            catch (InvalidOperationException) { }
        }

        private void WirelessNetworkInRangeNotify(bool IsAssociated)
        {
            // In range but not associated is treated like out of range: both the Wi-Fi and server
            // icons switch to their failed images.
            if (IsAssociated)
            {
                pictureBoxWifiRange.Image = Resources.WifiInRange_25x29;
            }
            else
            {
                pictureBoxWifiRange.Image = Resources.WifiNotInRange_25x25;
                pictureBoxServerConnection.Image = Resources.ServerConnectionFailed_29x25;
            }
        }

        private void WirelessNetworkOutOfRangeNotify()
        {
            // Losing Wi-Fi also marks the server as failed, without waiting for a
            // DisconnectedEvent.
            pictureBoxWifiRange.Image = Resources.WifiNotInRange_25x25;
            pictureBoxServerConnection.Image = Resources.ServerConnectionFailed_29x25;
        }

        #endregion

        #region Connection with Server

        /// <summary>
        /// Parameterless delegate types used to re-enter the server handlers through
        /// Control.Invoke.
        /// </summary>
        public delegate void imgserver1_invoke();
        public delegate void imgserver2_invoke();

        private void notifyServerConnected()
        {
            // When called from another thread, the handler calls itself again through Invoke,
            // which blocks the caller until the form's thread has run it. The return keeps the
            // first call from touching the control off-thread.
            if (pictureBoxServerConnection.InvokeRequired)
            {
                pictureBoxServerConnection.Invoke(new imgserver1_invoke(notifyServerConnected));
                return;
            }
            pictureBoxServerConnection.Image = Resources.ServerSuccessfullConnection_29_25;

        }

        private void notifyServerDisconnected()
        {
            // Same pattern as notifyServerConnected, but it sets the failed image.
            if (pictureBoxServerConnection.InvokeRequired)
            {
                pictureBoxServerConnection.Invoke(new imgserver2_invoke(notifyServerDisconnected));
                return;
            }
            pictureBoxServerConnection.Image = Resources.ServerConnectionFailed_29x25;
        }

        #endregion

        #region Battery Level

        private void ErrorReadingBatteryLevel(string errorMessage)
        {
            MethodInvoker methodInvoker = null;
            // BeginInvoke queues the hide on the form's thread. Any exception, for example before
            // the form has a window handle, is swallowed and the notice is lost.
            try
            {
                if (methodInvoker == null)
                {
                    methodInvoker = new MethodInvoker(
                      delegate()
                      {
                          ErrorReadingbatteryLevel();
                      });
                }
                this.BeginInvoke(methodInvoker);
            }
            catch { }
        }

        /// <summary>
        /// Once hidden here, the icon and percentage stay hidden until WidocznoscIkon runs again
        /// after configuration.
        /// </summary>
        private void ErrorReadingbatteryLevel()
        {
            pictureBoxBatteryLevel.Visible = false;
            label_batstatus.Visible = false;
        }

        private void BatteryLevelNotify(BatteryInfo batteryInfo)
        {
            // With the battery display switched off, notices are dropped entirely, including any
            // warning text.
            if (!Parametry.ShowBatteryLevel)
                return;

            // Level text and icon are queued as two separate BeginInvoke calls, which the form's
            // thread runs in that order.
            DisplayBatteryLevel(batteryInfo.Level);
            DisplayBatteryLevelIcon(batteryInfo.Status);

            // A non-empty Information string raises a warning box. Unlike the icon updates, the
            // box is created in this call rather than through BeginInvoke.
            if (batteryInfo.Information != System.String.Empty)
                new CustomMessageBox.cMessageBox(batteryInfo.Information, MessageBoxButtons.OK, "Ostrzeżenie");

        }

        private void DisplayBatteryLevel(string batteryLevel)
        {
            MethodInvoker methodInvoker = null;
            try
            {
                if (methodInvoker == null)
                {
                    methodInvoker = new MethodInvoker(
                        delegate()
                        {
                            InvokeDisplayBatteryLevel(batteryLevel);
                        });
                }
                // Queues the label update on the form's thread. Failures are swallowed, as in the
                // other battery handlers.
                this.BeginInvoke(methodInvoker);
            }
            catch (Exception) { }
        }

        private void InvokeDisplayBatteryLevel(string batteryLevel)
        {
            label_batstatus.Text = batteryLevel;
        }

        private void DisplayBatteryLevelIcon(BatteryChargingStatus batteryChargingStatus)
        {
            MethodInvoker methodInvoker = null;
            try
            {
                if (methodInvoker == null)
                {
                    methodInvoker = new MethodInvoker(
                         delegate()
                         {
                             InvokeDisplayBatteryLevelIcon(batteryChargingStatus);
                         });
                }
                this.BeginInvoke(methodInvoker);
            }
            catch { }
        }

        private void InvokeDisplayBatteryLevelIcon(BatteryChargingStatus batteryChargingStatus)
        {
            // Low shows red text, and Middle and High show black. Unknown hides the icon and
            // label, and later Low, Middle or High notices do not show them again. A value not
            // listed changes nothing.
            switch (batteryChargingStatus)
            {
                case BatteryChargingStatus.Low:
                    pictureBoxBatteryLevel.Image = Resources.BatteryLow_15x27;
                    label_batstatus.ForeColor = Color.Red;
                    break;

                case BatteryChargingStatus.Middle:
                    pictureBoxBatteryLevel.Image = Resources.BatteryMiddle_15x27;
                    label_batstatus.ForeColor = Color.Black;
                    break;

                case BatteryChargingStatus.High:
                    pictureBoxBatteryLevel.Image = Resources.BatteryFull_15x27;
                    label_batstatus.ForeColor = Color.Black;
                    break;

                case BatteryChargingStatus.Unknown:
                    pictureBoxBatteryLevel.Visible = false;
                    label_batstatus.Visible = false;
                    break;
            }
        }

        #endregion

        #region IPAddress

        private void ObtainingIPAddressNotify(string ipAddress)
        {
            MethodInvoker methodInvoker = null;
            try
            {
                if (methodInvoker == null)
                {
                    methodInvoker = new MethodInvoker(
                        delegate()
                        {
                            InvokeObtainingIPAddress(ipAddress);
                        });
                }
                this.BeginInvoke(methodInvoker);
            }
            catch { }
        }

        private void InvokeObtainingIPAddress(string ipAddress)
        {
            DisplayIPAddress(ipAddress);
        }

        #endregion

        #region Update

        /// <summary>
        /// Single entry point for the monitors. The type of data depends on the message: bool for
        /// WirelessNetworkInRangeNotify, BatteryInfo for BatteryLevelNotify and string for the
        /// error and IP messages. A mismatched payload throws InvalidCastException on the caller's
        /// thread. SignalLevelNotify and any unlisted message are ignored.
        /// </summary>
        public void Update(Message message, object data)
        {
            switch (message)
            {
                case Message.WirelessNetworkInRangeNotify:
                    WirelessNetworkInRange((bool)data);
                    break;

                case Message.WirelessNetworkOutOfRangeNotify:
                    WirelessNetworkOutOfRange();
                    break;

                case Message.BatteryLevelNotify:
                    BatteryLevelNotify((BatteryInfo)data);
                    break;

                case Message.ErrorReadingBatteryLevel:
                    ErrorReadingBatteryLevel((string)data);
                    break;

                case Message.ObtainingIPAddressNotify:
                    ObtainingIPAddressNotify((string)data);
                    break;

                case Message.SignalLevelNotify:
                    break;
            }
        }

        #endregion

        private void buttonSearch_Click(object sender, EventArgs e)
        {

        }

        #region DllImport
        /// <summary>
        /// P/Invoke declaration of SHFullScreen from aygshell.dll, taking a window handle and a
        /// state value. SetLastError lets Marshal.GetLastWin32Error read the error after a failed
        /// call.
        /// </summary>
        [DllImport("aygshell.dll", EntryPoint = "SHFullScreen", SetLastError = true)]
        private static extern bool SHFullScreen(IntPtr hwnd, int state);
        #endregion
    }
}

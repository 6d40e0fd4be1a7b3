/*
 * Shows the program in the Windows notification area and turns user actions there into tray
 * events. Double-click and the open menu item send OpenMainWindow, and the close menu item sends
 * CloseProgram, to every observer in the list taken from the shared SystemTrayIconObservers
 * registry. ApplicationController adds itself to that registry and handles CloseProgram. The
 * balloon text shows the current server state and device count read from ApplicationController,
 * and it is rebuilt on each double-click, so it never shows stale figures. The icon is hidden when
 * the application exits.
 */
using System.Drawing;
using System.Collections.Generic;

using System.Windows.Forms;

using ManagerNexoOnline.ClientApp;
using ManagerNexoOnline.ClientApp.SystemTrayIcon;
using ManagerNexoOnline.ClientApp.Properties;
using ManagerNexoOnline.ClientApp.Common;

namespace ManagerNexoOnline.SystemTrayIcon
{
    public class SystemTrayIconContext : ApplicationContext, ISystemTrayIconObservedObject
    {
        private NotifyIcon TrayIcon;
        /// <summary>
        /// Taken from the registry once, at construction.
        /// </summary>
        private List<ISystemTrayIconObserver> _observers;

        public SystemTrayIconContext()
        {
            // Observers registered before this point are included; the list comes from the
            // registry's GetAll.
            _observers = SystemTrayIconObservers.GetInstance().GetAll();

            // Hooks application exit so that OnApplicationExit can hide the icon.
            Application.ApplicationExit += new System.EventHandler(this.OnApplicationExit);
            InitializeComponent();
            // The icon only becomes visible after InitializeComponent has set its image, texts and
            // menu.
            TrayIcon.Visible = true;
        }

        /// <summary>
        /// The balloon text set here is only an initial value; ShowBalloonTip sets it again before
        /// each display.
        /// </summary>
        private void InitializeComponent()
        {
            TrayIcon = new NotifyIcon();

            TrayIcon.BalloonTipIcon = ToolTipIcon.Info;
            SetBalloonTipText();
            TrayIcon.BalloonTipTitle = GetBalloonTipTitle();

            TrayIcon.Text = GetTrayIconText();
            TrayIcon.Icon = Resources.ico_nexo_128;

            TrayIcon.DoubleClick += TrayIcon_DoubleClick;
            TrayIcon.ContextMenuStrip = GetTrayIconContextMenu();
        }

        private void SetBalloonTipText()
        {
            TrayIcon.BalloonTipText = GetBalloonTipText();
        }

        private ContextMenuStrip GetTrayIconContextMenu()
        {
            ContextMenuStrip trayIconContextMenu = new ContextMenuStrip();

            ToolStripMenuItem menuItemClose = GetCloseMenuItem();
            ToolStripMenuItem viewItemOpen = GetOpenProgramViewItem();

            trayIconContextMenu.SuspendLayout();

            // The open item is listed before the close item, so it appears first in the menu.
            trayIconContextMenu.Items.AddRange(new ToolStripItem[] { viewItemOpen, menuItemClose });
            trayIconContextMenu.Name = "TrayIconContextMenu";
            trayIconContextMenu.Size = new System.Drawing.Size(153, 70);

            trayIconContextMenu.ResumeLayout(false);

            return trayIconContextMenu;
        }

        private ToolStripMenuItem GetOpenProgramViewItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem();

            item.Name = "OpenProgramViewItem";
            item.Size = new System.Drawing.Size(152, 22);
            item.Text = "Otwórz okno programu";
            item.Click += new System.EventHandler(this.OpenProgramViewItem_Click);
            item.Image = Resources.ServerLogo;
            item.ForeColor = Color.FromArgb(245, 156, 0);

            return item;
        }

        private ToolStripMenuItem GetCloseMenuItem()
        {
            ToolStripMenuItem menuItemClose = new ToolStripMenuItem();

            menuItemClose.Name = "CloseMenuItem";
            menuItemClose.Size = new System.Drawing.Size(152, 22);
            menuItemClose.Text = "Zamknij program";
            menuItemClose.Click += new System.EventHandler(this.CloseMenuItem_Click);
            menuItemClose.Image = Resources.stop;
            menuItemClose.ForeColor = Color.FromArgb(245, 156, 0);

            return menuItemClose;
        }

        private string GetBalloonTipText()
        {
            return GetProgramInfo();
        }

        private string GetTrayIconText()
        {
            return GetAboutProgramInfo();
        }

        private string GetBalloonTipTitle()
        {
            return GetAboutProgramInfo();
        }

        /// <summary>
        /// Program name and version joined by a space, used both as the hover text and as the
        /// balloon title.
        /// </summary>
        private string GetAboutProgramInfo()
        {
            ApplicationInfo programInfo = new ApplicationInfo();

            return $"{programInfo.GetProgramName()} {programInfo.GetProgramVersion()}";
        }

        /// <summary>
        /// Calling GetInstance builds the controller on first use, which also starts the network
        /// and database setup. The status text picks one of two words from IsServerRunning and puts
        /// the device count on a second line.
        /// </summary>
        private string GetProgramInfo()
        {
            bool isServerRunning = ApplicationController.GetInstance().IsServerRunning();
            string serverStatusMessage = "wyłączony";

            if (isServerRunning)
            {
                serverStatusMessage = "włączony";
            }

            int connectedDevicesQuantity = ApplicationController.GetInstance().GetConnectedDevicesQuantity();

            var info = $"Status serwera: {serverStatusMessage}" + 
                       $"\nAktywne urządzenia: {connectedDevicesQuantity}";

            return info;
        }

        private void OnApplicationExit(object sender, System.EventArgs e)
        {
            // Hidden here so the icon is taken down when the application closes.
            TrayIcon.Visible = false;
        }
        
        /// <summary>
        /// Shows the status balloon first, then asks observers to open the main window.
        /// </summary>
        private void TrayIcon_DoubleClick(object sender, System.EventArgs e)
        {
            ShowBalloonTip();
            InformObserwers(SystemTrayIconInfo.OpenMainWindow, null);
        }

        private void ShowBalloonTip()
        {
            SetBalloonTipText();

            // Passed to NotifyIcon.ShowBalloonTip, which reads it in milliseconds, so this is 10
            // seconds.
            int timeout = 10000;
            TrayIcon.ShowBalloonTip(timeout);
        }

        private void CloseMenuItem_Click(object sender, System.EventArgs e)
        {
            InformObserwers(SystemTrayIconInfo.CloseProgram, null);
        }

        private void OpenProgramViewItem_Click(object sender, System.EventArgs e)
        {
            InformObserwers(SystemTrayIconInfo.OpenMainWindow, null);
        }

        public void AddObserver(ISystemTrayIconObserver observer)
        {
            _observers.Add(observer);
        }

        /// <summary>
        /// Removes the observer only from the list held here.
        /// </summary>
        public void DeleteObserver(ISystemTrayIconObserver observer)
        {
            _observers.Remove(observer);
        }

        /// <summary>
        /// Observers are called one after another on the caller's thread, in list order, and the
        /// same info and data go to each of them.
        /// </summary>
        public void InformObserwers(SystemTrayIconInfo info, object data)
        {
            foreach (ISystemTrayIconObserver observer in _observers)
            {
                observer.Update(info, data);
            }
        }
    }
}

/*
 * Receives a tray icon event code and its data from the observed object.
 */
namespace ManagerNexoOnline.ClientApp.SystemTrayIcon
{
    public interface ISystemTrayIconObserver
    {
        void Update(SystemTrayIconInfo info, object data);
    }
}

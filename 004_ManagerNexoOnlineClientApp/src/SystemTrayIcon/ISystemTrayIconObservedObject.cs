/*
 * Subject side of the tray icon observer pattern: registers and removes observers, and passes an
 * event code with data to them.
 */
namespace ManagerNexoOnline.ClientApp.SystemTrayIcon
{
    public interface ISystemTrayIconObservedObject
    {
        void AddObserver(ISystemTrayIconObserver observer);
        void DeleteObserver(ISystemTrayIconObserver observer);
        void InformObserwers(SystemTrayIconInfo info, object data);
    }
}

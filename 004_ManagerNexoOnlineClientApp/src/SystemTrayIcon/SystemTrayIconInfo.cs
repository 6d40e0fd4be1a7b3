/*
 * Names the two tray icon events: opening the main window and closing the program.
 */
namespace ManagerNexoOnline.ClientApp.SystemTrayIcon
{
    public enum SystemTrayIconInfo
    {
        OpenMainWindow,
        CloseProgram
    }
}

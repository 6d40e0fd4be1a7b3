/*
 * Two parameterless void delegate types for connect and disconnect notifications.
 */
namespace ManagerNexoOnline.ClientApp.Klasy
{
    public delegate void eventConnected();
    public delegate void eventDisconnected();
}

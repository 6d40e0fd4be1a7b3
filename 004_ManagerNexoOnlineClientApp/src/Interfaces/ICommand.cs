/*
 * Synchronous command whose Execute takes a sender object and returns nothing.
 */
namespace ManagerNexoOnline.ClientApp.Interfaces
{
    public interface ICommand
    {
        void Execute(object sender);
    }
}

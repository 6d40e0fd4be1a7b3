/*
 * Awaitable form of ICommand: Execute returns a Task for the caller to await.
 */
namespace ManagerNexoOnline.ClientApp.Interfaces
{
    using System.Threading.Tasks;

    public interface ICommandAsync
    {
        Task Execute(object sender);
    }
}

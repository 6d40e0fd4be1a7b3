/*
 * A request that runs through Execute, gives a KomunikatClass response and exposes an error flag
 * and message.
 */
namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    using ManagerNexoOnline.Common;

    public interface IRequest
    {
        void Execute();
        KomunikatClass GetResponse();

        bool IsError { set; get; }
        string Error { set; get; }
    }
}

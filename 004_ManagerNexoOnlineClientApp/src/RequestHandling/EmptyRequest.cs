using ManagerNexoOnline.Common;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Null-object request. It does nothing and replies with a bare message that has no table and
    /// no command set.
    /// </summary>
    class EmptyRequest : IRequest
    {
        public bool IsError { get; set; }
        public string Error { get; set; }

        public void Execute()
        {
        }

        public KomunikatClass GetResponse()
        {
            return new KomunikatClass(RodzajTabeli.Pusta);
        }
    }
}

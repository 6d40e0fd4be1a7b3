/*
 * The two outcomes the monitor reports to observers after each connection test.
 */
namespace ManagerNexoOnline.Infrastructure
{
    public enum ConnectionToDatabaseMessage
    {
        SuccesfullConnectedToSqlServer,
        SqlServerErrorConnected
    }
}

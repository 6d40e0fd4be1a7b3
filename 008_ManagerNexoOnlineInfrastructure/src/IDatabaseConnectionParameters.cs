/*
 * The connection settings from which the SQL classes build their SqlConnectionStringBuilder
 * connection strings.
 */
namespace ManagerNexoOnline.Infrastructure
{
    public interface IDatabaseConnectionParameters
    {
        string Server { get; set; }
        string UserID { get; set; }
        string Password { get; set; }
        string InitialCatalog { get; set; }
        bool IntegratedSecurity { get; set; }
    }
}

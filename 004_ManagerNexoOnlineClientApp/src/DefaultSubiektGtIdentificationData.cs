/*
 * Builds a SubiektIdentificationData from the settings stored in the ParametersContainer
 * singleton. It uses the uncrypted forms of the SQL and Subiekt passwords and the NT-authority
 * flag as the integrated security setting. IdentificationDataFromCommunique fills the same fields
 * from a message instead.
 */
using ManagerNexoOnline.ClientApp.Configuration;
using ManagerNexoOnline.ClientApp.Identification;

namespace ManagerNexoOnline.ClientApp
{
    public class DefaultSubiektGtIdentificationData
    {
        public SubiektIdentificationData Get()
        {
            return new SubiektIdentificationData()
            {
                Database = ParametersContainer.Instance.SqlDatabase,
                SqlServer = ParametersContainer.Instance.SqlServer,
                SqlUserName = ParametersContainer.Instance.SqlUserName,
                SqlUserPassword = ParametersContainer.Instance.SqlUserPasswordNotCrypted,
                SubiektUserLogin = ParametersContainer.Instance.SubiektUserName,
                SubiektUserPassword = ParametersContainer.Instance.SubiektUserPasswordNotCrypted,
                IntegratedSecurity = ParametersContainer.Instance.SqlNTAuthority
            };
        }
    }
}

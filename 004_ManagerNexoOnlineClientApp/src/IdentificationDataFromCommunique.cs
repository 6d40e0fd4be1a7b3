/*
 * Fills the Subiekt and SQL login data from a received message rather than from local settings.
 * Fields 04 to 09 map in order to database, server, SQL user, SQL password, Subiekt login and
 * Subiekt password, and ValueBool chooses integrated security.
 */
using ManagerNexoOnline.Common;
using ManagerNexoOnline.ClientApp.Identification;

namespace ManagerNexoOnline.ClientApp
{
    public class IdentificationDataFromCommunique
    {
        public SubiektIdentificationData Get(KomunikatClass communique)
        {
            return new SubiektIdentificationData()
            {
                Database = communique.Pole04,
                SqlServer = communique.Pole05,
                SqlUserName = communique.Pole06,
                SqlUserPassword = communique.Pole07,
                SubiektUserLogin = communique.Pole08,
                SubiektUserPassword = communique.Pole09,
                IntegratedSecurity = communique.ValueBool
            };
        }
    }
}

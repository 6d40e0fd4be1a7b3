/*
 * Builds an IdentificationData snapshot for the current device. It takes the database connection
 * settings and user login from the static Parametry settings, and the serial number and type from
 * the Terminal singleton. The IP address is read fresh on each call through IpAddress.
 */
using System;

namespace ManagerNexoOnline.ClientApp.Identification
{
    public class GetIdentificationData
    {
        public IdentificationData Do()
        {
            return new IdentificationData()
            {
                Database = Parametry.SubiektDatabase,
                DeviceSerialNumber = ManagerNexoOnline.ClientApp.Device.Terminal.Instance.SerialNumber,
                DeviceType = ManagerNexoOnline.ClientApp.Device.Terminal.Instance.Type.ToString(),
                IpAddress = new IpAddress().GetAsString(),
                SqlServer = Parametry.SubiektSqlServer,
                SqlUserName = Parametry.SubiektSqlUserName,
                SqlUserPassword = Parametry.SubiektSqlUserPassword,
                SubiektUserLogin = Parametry.SubiektUserLogin,
                SubiektUserPassword = Parametry.SubiektUserPassword,
                IntegratedSecurity = Parametry.SubiektDatabaseIntegratedSecurity
            };
        }
    }
}

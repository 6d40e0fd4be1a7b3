/*
 * Points the shared Program.ConnectionCE at mgtol.sdf in the application folder, then creates the
 * database when missing and returns whether Database.Create succeeded.
 */
using System;
using ManagerNexoOnline.ClientApp.BazaDanych;
using ManagerNexoOnline.ClientApp.Klasy;
using System.Data.SqlServerCe;
using System.IO;

namespace ManagerNexoOnline.ClientApp
{
    public class InitDatabase
    {
        public bool Do()
        {
            bool result = true;

            Program.ConnectionCE = new SqlCeConnection("Data Source=\"" + Program.ApplicationPath + "\\" + "mgtol.sdf\";SSCE:Max Buffer Size=256;");

            if (new Database().Create() == false)
            {
                result = false;                
            }

            return result;
        }
    }
}

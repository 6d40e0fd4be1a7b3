/*
 * Discovers SQL Server instances visible on the network through SqlDataSourceEnumerator and
 * formats each as a connectable server name. Failures are stored in IsError and Error instead of
 * being thrown.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;

namespace ManagerNexoOnline.Infrastructure
{
    public class GettingSqlServers
    {
        public List<string> Servers { get; private set; }

        public bool IsError { get; private set; }

        public string Error { get; private set; }

        public GettingSqlServers()
        {
            Servers = new List<string>();
            IsError = false;
            Error = string.Empty;
        }

        public void Execute()
        {
            try
            {
                DataTable table = SqlDataSourceEnumerator.Instance.GetDataSources();

                foreach (DataRow row in table.Rows)
                {
                    // A default instance has an empty InstanceName and is listed by host only,
                    // e.g. "PC01". A named one becomes "PC01\SQLEXPRESS".
                    if (string.IsNullOrEmpty(row["InstanceName"].ToString()))
                    {
                        Servers.Add(row["ServerName"].ToString());
                    }
                    else
                    {
                        Servers.Add(row["ServerName"].ToString() + @"\" + row["InstanceName"].ToString());
                    }
                }
            }
            catch (System.Exception e)
            {
                // Servers keeps whatever was added before the exception.
                this.IsError = true;
                this.Error = e.Message;
            }
        }
    }
}

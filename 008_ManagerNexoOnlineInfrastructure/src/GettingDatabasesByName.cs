/*
 * Lists database names on a SQL Server that contain a given substring. It builds a connection
 * string from the supplied parameters and queries master.dbo.sysdatabases. Results and failures
 * are kept in properties, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ManagerNexoOnline.Infrastructure
{
    public class GettingDatabasesByName
    {
        public List<string> Databases { get; private set; }

        public Boolean IsError { get; private set; }

        public string Error { get; private set; }

        private string _searchedName = string.Empty;

        public GettingDatabasesByName(string databaseName)
        {
            Databases = new List<string>();
            IsError = false;
            Error = string.Empty;

            // An empty string matches every database, because the pattern becomes '%%'.
            _searchedName = databaseName;
        }

        /// <summary>
        /// Names are appended to Databases, and IsError is never cleared here. Calling Execute
        /// again on the same instance therefore adds to the previous results and keeps any earlier
        /// error.
        /// </summary>
        public void Execute(IDatabaseConnectionParameters databaseConnectionParameters)
        {
            var builder = new SqlConnectionStringBuilder();

            builder.DataSource = databaseConnectionParameters.Server;
            builder.UserID = databaseConnectionParameters.UserID;
            builder.Password = databaseConnectionParameters.Password;
            builder.IntegratedSecurity = databaseConnectionParameters.IntegratedSecurity;
            builder.InitialCatalog = databaseConnectionParameters.InitialCatalog;

            SqlConnection sqlConnection = new SqlConnection(builder.ConnectionString.ToString());

            try
            {
                sqlConnection.Open();

                // The name is bound as a parameter and concatenated inside SQL. Any '%' or '_' in
                // it still act as LIKE wildcards. For example, "Nexo" matches both "NexoFirma" and
                // "TestNexo".
                SqlCommand sqlCommand = new SqlCommand("SELECT name FROM master.dbo.sysdatabases WHERE name like '%'+ @name +'%'", sqlConnection);
                sqlCommand.Parameters.AddWithValue("@name", _searchedName);

                // The inner catch covers query and read failures, so the command and connection
                // are still closed. Databases may then hold the rows read before the failure.
                try
                {
                    SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();

                    while (sqlDataReader.Read())
                    {
                        string database = sqlDataReader["name"].ToString();
                        Databases.Add(database);
                    }
                    sqlDataReader.Close();
                }
                catch (Exception e)
                {
                    this.IsError = true;
                    this.Error = e.Message;
                }
                sqlCommand.Dispose();
                sqlConnection.Close();
            }
            catch (Exception e)
            {
                this.IsError = true;
                this.Error = e.Message;
            }
            sqlConnection.Dispose();
        }
    }
}

/*
 * Checks whether SQL Server is reachable with the given settings by opening and immediately
 * closing a connection. It stores the result in IsConnection, IsError and Error. The monitor
 * reuses one instance, so each call overwrites the previous result.
 */
using System;
using System.Data.SqlClient;

namespace ManagerNexoOnline.Infrastructure
{
    public class TestConnectionToDatabase
    {
        /// <summary>
        /// After any Execute, this is the opposite of IsError.
        /// </summary>
        public bool IsConnection { get; private set; }

        public bool IsError { get; private set; }

        public string Error { get; private set; }

        public TestConnectionToDatabase()
        {
            IsConnection = false;
            IsError = false;
            Error = string.Empty;
        }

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
                sqlConnection.Close();
                // Clearing the error here matters for a reused instance. Without it, one failure
                // would keep being reported after the server came back.
                this.IsError = false;
                this.Error = string.Empty;
                this.IsConnection = true;
            }
            catch (Exception e)
            {
                this.IsError = true;
                this.Error = e.Message;
                this.IsConnection = false;
            }
            // Reached on both the success and failure paths, so the connection object is released
            // after every attempt.
            sqlConnection.Dispose();
        }
    }
}

/*
 * Wraps SQL Server Compact commands that run on the shared connection taken from
 * Program.ConnectionCE. Every method swallows exceptions and signals failure through its return
 * value: false for non-queries, a placeholder object for scalars, and an empty DataTable for
 * selects. The connection is never opened or closed here, so callers depend on it already being
 * open.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using ManagerNexoOnline.ClientApp.Klasy;
using System.Globalization;

namespace ManagerNexoOnline.ClientApp.Klasy
{
    public class ExecuteSqlCommand
    {
        #region zmienne

        private SqlCeConnection _sqlConnection;

        #endregion

        #region konstruktorz

        public ExecuteSqlCommand()
        {
            // The connection is shared rather than owned: commands are disposed after use, but the
            // connection is not.
            _sqlConnection = Program.ConnectionCE;
        }

        #endregion

        #region metody

        /// <summary>
        /// Returns false on any exception, and the exception itself is discarded.
        /// </summary>
        public bool ExecuteNonQuery(string sqlQuery)
        {
            bool isSucces = true;

            using (SqlCeCommand sqlCommand = new SqlCeCommand(sqlQuery, _sqlConnection))
            {
                try
                {
                    sqlCommand.ExecuteNonQuery();
                }
                catch
                {
                    isSucces = false;
                }
            }

            return isSucces;
        }

        public object ExecuteScalar(string sqlQuery)
        {
            // On failure the caller gets this new object() instead of null. A null result
            // therefore means the query ran and returned no value.
            object returnValue = new object();

            using (SqlCeCommand sqlCommand = new SqlCeCommand(sqlQuery, _sqlConnection))
            {
                try
                {
                    returnValue = sqlCommand.ExecuteScalar();
                }
                catch (Exception)
                {
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Zwraca DataTable z SqlCeCommand-u.
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public System.Data.DataTable ToDataTable(string sqlQuery)
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();

            using (SqlCeCommand sqlCommand = new SqlCeCommand(sqlQuery, _sqlConnection))
            {
                dataTable = FillDataTableCE(sqlCommand);
            }

            return dataTable;
        }

        public DataTable FillDataTableCE(System.Data.SqlServerCe.SqlCeCommand selectCommand)
        {
            System.Data.DataTable returnValue = new System.Data.DataTable();

            // A connection that is not open is not opened here. It yields an empty table with no
            // error.
            if (selectCommand.Connection.State == System.Data.ConnectionState.Open)
            {
                try
                {
                    SqlCeDataAdapter dataAdapter = new SqlCeDataAdapter(selectCommand);
                    // Invariant culture keeps the table's string comparisons independent of the
                    // device culture.
                    returnValue.Locale = CultureInfo.InvariantCulture;
                    dataAdapter.Fill(returnValue);
                }
                catch (Exception)
                {
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Metoda ExecuteNonQuery - ustawiony jest SqlCeCommand.Connection
        /// </summary>
        /// <param name="sqlCommand"></param>
        /// <returns></returns>
        internal bool ExecuteNonQuery(System.Data.SqlServerCe.SqlCeCommand sqlCommand)
        {
            bool isSucces = true;
            // Replaces any connection already set on the passed command with the shared one.
            sqlCommand.Connection = this._sqlConnection;

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            catch
            {
                isSucces = false;
            }

            return isSucces;
        }

        #endregion
    }
}

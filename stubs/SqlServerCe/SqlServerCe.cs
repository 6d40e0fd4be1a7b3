// Stand-in for System.Data.SqlServerCe (SQL Server Compact, the collector's local database file
// mgtol.sdf). It hands the work to SQLite through Microsoft.Data.Sqlite and translates the SQL CE
// dialect that the collector's SQL uses. Only the members the collector calls are here.
namespace System.Data.SqlServerCe
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text.RegularExpressions;
    using Microsoft.Data.Sqlite;

    public class SqlCeException : Exception
    {
        public SqlCeException(string message) : base(message) { }
        public SqlCeException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>The database file named by "Data Source" (quoted or not); SSCE:* keys are ignored.</summary>
    internal static class SqlCeConnectionString
    {
        public static string GetFileName(string connectionString)
        {
            Match match = Regex.Match(connectionString ?? "", "Data Source\\s*=\\s*(\"(?<f>[^\"]*)\"|(?<f>[^;]*))", RegexOptions.IgnoreCase);
            if (!match.Success)
                throw new ArgumentException("Brak \"Data Source\" w ciągu połączenia.");
            string fileName = match.Groups["f"].Value.Trim();
            if (fileName.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                fileName = fileName.Substring(5);
            if (Path.DirectorySeparatorChar == '/')
                fileName = fileName.Replace('\\', '/');
            return fileName;
        }
    }

    public class SqlCeConnection : IDisposable
    {
        static SqlCeConnection()
        {
            SQLitePCL.Batteries_V2.Init();
        }

        private readonly string _connectionString;
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            _connectionString = connectionString;
            // ReadWrite: like SQL CE, opening a file that does not exist fails (SqlCeEngine creates it).
            Inner = new SqliteConnection(new SqliteConnectionStringBuilder
            {
                DataSource = SqlCeConnectionString.GetFileName(connectionString),
                Mode = SqliteOpenMode.ReadWrite,
                Pooling = false
            }.ToString());
        }

        public string ConnectionString { get { return _connectionString; } }

        public ConnectionState State { get { return Inner.State; } }

        public void Open()
        {
            try
            {
                Inner.Open();
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public class SqlCeEngine : IDisposable
    {
        private readonly string _fileName;

        public SqlCeEngine(string connectionString)
        {
            _fileName = SqlCeConnectionString.GetFileName(connectionString);
        }

        /// <summary>Creates the empty database file; fails when it already exists, as SQL CE does.</summary>
        public void CreateDatabase()
        {
            if (File.Exists(_fileName))
                throw new SqlCeException("Plik bazy danych już istnieje: " + _fileName);
            File.Create(_fileName).Dispose();
        }

        public void Dispose()
        {
        }
    }

    public class SqlCeParameter
    {
        public SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class SqlCeParameterCollection
    {
        internal readonly List<SqlCeParameter> Items = new List<SqlCeParameter>();

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            SqlCeParameter parameter = new SqlCeParameter(parameterName, value);
            Items.Add(parameter);
            return parameter;
        }

        public int Count { get { return Items.Count; } }

        public void Clear()
        {
            Items.Clear();
        }
    }

    public class SqlCeCommand : IDisposable
    {
        private readonly SqlCeParameterCollection _parameters = new SqlCeParameterCollection();

        public SqlCeCommand() { }

        public SqlCeCommand(string commandText) : this(commandText, null) { }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public SqlCeConnection Connection { get; set; }

        public SqlCeParameterCollection Parameters { get { return _parameters; } }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = CreateSqliteCommand())
            {
                try
                {
                    return command.ExecuteNonQuery();
                }
                catch (SqliteException e)
                {
                    throw new SqlCeException(e.Message, e);
                }
            }
        }

        public object ExecuteScalar()
        {
            using (SqlCeDataReader reader = ExecuteReader())
            {
                return reader.Read() ? reader[0] : null;
            }
        }

        public SqlCeDataReader ExecuteReader()
        {
            SqliteCommand command = CreateSqliteCommand();
            try
            {
                return new SqlCeDataReader(command, command.ExecuteReader());
            }
            catch (SqliteException e)
            {
                command.Dispose();
                throw new SqlCeException(e.Message, e);
            }
        }

        private SqliteCommand CreateSqliteCommand()
        {
            if (Connection == null)
                throw new InvalidOperationException("Connection property has not been initialized.");
            SqliteCommand command = Connection.Inner.CreateCommand();
            command.CommandText = SqlCeDialect.ToSqlite(CommandText);
            foreach (SqlCeParameter parameter in _parameters.Items)
            {
                // Parameters that the text does not name are left out (SQL CE tolerates them).
                if (SqlCeDialect.Names(command.CommandText, parameter.ParameterName))
                    command.Parameters.AddWithValue(parameter.ParameterName, parameter.Value ?? DBNull.Value);
            }
            return command;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The SQL CE dialect of the collector's SQL, rewritten for SQLite.</summary>
    internal static class SqlCeDialect
    {
        public static string ToSqlite(string sql)
        {
            // IDENTITY(1,1) → a rowid column that counts on; AUTOINCREMENT never reuses a deleted Id.
            sql = Regex.Replace(sql, "\\bint\\s+IDENTITY\\s*\\(\\s*\\d+\\s*,\\s*\\d+\\s*\\)", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            // INSERT t (...) → INSERT INTO t (...)
            sql = Regex.Replace(sql, "^(\\s*INSERT)\\s+(?!INTO\\b)", "$1 INTO ", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, "@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
        }

        public static bool Names(string sql, string parameterName)
        {
            string name = parameterName.TrimStart('@', ':', '$');
            return Regex.IsMatch(sql, "[@:$]" + Regex.Escape(name) + "\\b", RegexOptions.IgnoreCase);
        }

        /// <summary>The CLR type SQL CE gives for a declared column type.</summary>
        public static Type ClrType(string declaredType)
        {
            string type = (declaredType ?? "").Trim().ToLowerInvariant();
            if (type.StartsWith("int"))
                return typeof(Int32);
            if (type.StartsWith("bigint"))
                return typeof(Int64);
            if (type.StartsWith("bit"))
                return typeof(Boolean);
            if (type.StartsWith("money") || type.StartsWith("decimal") || type.StartsWith("numeric"))
                return typeof(Decimal);
            if (type.StartsWith("float") || type.StartsWith("real"))
                return typeof(Double);
            if (type.StartsWith("datetime"))
                return typeof(DateTime);
            return null;
        }
    }

    public class SqlCeDataReader : IDisposable
    {
        private readonly SqliteCommand _command;
        private readonly SqliteDataReader _reader;

        internal SqlCeDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            _command = command;
            _reader = reader;
        }

        public bool Read()
        {
            return _reader.Read();
        }

        public int FieldCount { get { return _reader.FieldCount; } }

        public string GetName(int ordinal)
        {
            return _reader.GetName(ordinal);
        }

        public object this[string name]
        {
            get { return this[_reader.GetOrdinal(name)]; }
        }

        /// <summary>Values come back as SQL CE gives them: int → Int32, bit → Boolean, money → Decimal.</summary>
        public object this[int ordinal]
        {
            get
            {
                if (_reader.IsDBNull(ordinal))
                    return DBNull.Value;
                Type type = FieldType(ordinal);
                if (type == typeof(Decimal))
                    return _reader.GetDecimal(ordinal);
                if (type == typeof(DateTime))
                    return _reader.GetDateTime(ordinal);
                if (type != null)
                    return Convert.ChangeType(_reader.GetValue(ordinal), type, CultureInfo.InvariantCulture);
                return _reader.GetValue(ordinal);
            }
        }

        internal Type FieldType(int ordinal)
        {
            string declared = null;
            try
            {
                declared = _reader.GetDataTypeName(ordinal);
            }
            catch (InvalidOperationException)
            {
            }
            return SqlCeDialect.ClrType(declared) ?? _reader.GetFieldType(ordinal);
        }

        public void Close()
        {
            _reader.Dispose();
            _command.Dispose();
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class SqlCeDataAdapter : IDisposable
    {
        private readonly SqlCeCommand _selectCommand;

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            _selectCommand = selectCommand;
        }

        public int Fill(DataTable dataTable)
        {
            int rows = 0;
            using (SqlCeDataReader reader = _selectCommand.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    if (!dataTable.Columns.Contains(reader.GetName(i)))
                        dataTable.Columns.Add(reader.GetName(i), reader.FieldType(i));
                }
                while (reader.Read())
                {
                    DataRow row = dataTable.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[reader.GetName(i)] = reader[i];
                    dataTable.Rows.Add(row);
                    rows++;
                }
            }
            return rows;
        }

        public void Dispose()
        {
        }
    }
}

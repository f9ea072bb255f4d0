// Stands in for System.Data.SqlClient, the client of the SQL Server (sqlserver01.example, catalog
// Runout_DB) that cannot be had here. Compiled into the exe only when not building on Windows; the
// work goes to SQLite through Mono.Data.Sqlite. Only the members the program calls.
// - The connection string's "initial catalog" names the database file (<catalog>.db) in the folder
//   named by the environment variable FST_DATABASE_DIR (default: the working folder). A missing
//   database is created from stubs/schema.sql.
// - Text commands run as written, with two dialect changes: "SELECT TOP n ..." becomes "... LIMIT n",
//   and 'True'/'False' compared with a BIT column become 1/0.
// - A stored procedure is stubs/procedures/<name>.sql, run with the caller's parameters; output
//   parameters take the same-named columns of the body's last result row (DBNull when none).
// - A unique-key failure surfaces with "duplicate key" in its message, as SQL Server's does.
// The .sql files are embedded in the exe (see FieldServiceTool.csproj).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        private string m_connectionString;
        internal SqliteConnection m_sqlite;

        public SqlConnection(string connectionString)
        {
            m_connectionString = connectionString;
        }

        public ConnectionState State
        {
            get { return m_sqlite == null ? ConnectionState.Closed : m_sqlite.State; }
        }

        public void Open()
        {
            string catalog = "";
            foreach (string part in m_connectionString.Split(';'))
            {
                string[] pair = part.Split(new char[] { '=' }, 2);
                if (pair.Length == 2 && pair[0].Trim().ToLowerInvariant() == "initial catalog")
                    catalog = pair[1].Trim();
            }
            string folder = Environment.GetEnvironmentVariable("FST_DATABASE_DIR");
            string file = Path.Combine(string.IsNullOrEmpty(folder) ? Directory.GetCurrentDirectory() : folder, catalog + ".db");
            bool isNew = !File.Exists(file);
            // SqlConnection throws InvalidOperationException when Open is called on an open
            // connection. This stub instead opens a fresh SQLite connection and drops the old one
            // without closing it.
            m_sqlite = new SqliteConnection("Data Source=" + file);
            m_sqlite.Open();
            if (isNew)
            {
                using (SqliteCommand command = m_sqlite.CreateCommand())
                {
                    command.CommandText = ReadStandInFile("schema.sql");
                    command.ExecuteNonQuery();
                }
            }
        }

        public void Close()
        {
            if (m_sqlite != null)
                m_sqlite.Close();
        }

        public void Dispose()
        {
            Close();
        }

        public SqlCommand CreateCommand()
        {
            return new SqlCommand(null, this);
        }

        internal static string ReadStandInFile(string name)
        {
            using (Stream stream = typeof(SqlConnection).Assembly.GetManifestResourceStream("stubs." + name))
            {
                if (stream == null)
                    throw new InvalidOperationException("Could not find '" + name + "' among the SQL Server stand-in's files.");
                using (StreamReader reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }
    }

    /// <summary>
    /// Unlike SqlCommand, this stub is not IDisposable, so it cannot be placed in a using block.
    /// </summary>
    public class SqlCommand
    {
        private SqlConnection m_connection;

        public SqlCommand(string commandText, SqlConnection connection)
        {
            CommandText = commandText;
            m_connection = connection;
            CommandType = CommandType.Text;
            Parameters = new SqlParameterCollection();
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public SqlParameterCollection Parameters { get; private set; }

        public SqlDataReader ExecuteReader()
        {
            SqliteCommand command = toSqlite();
            return new SqlDataReader(Translate(() => command.ExecuteReader()));
        }

        /// <summary>
        /// Runs every statement; output parameters then take the last result row's columns.
        /// </summary>
        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = toSqlite())
            {
                return Translate(() =>
                {
                    Dictionary<string, object> lastRow = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        do
                        {
                            while (reader.Read())
                            {
                                lastRow.Clear();
                                for (int i = 0; i < reader.FieldCount; i++)
                                    lastRow[reader.GetName(i)] = reader.GetValue(i);
                            }
                        } while (reader.NextResult());

                        foreach (SqlParameter parameter in Parameters.m_list)
                        {
                            if (parameter.Direction == ParameterDirection.Input)
                                continue;
                            object value;
                            lastRow.TryGetValue(parameter.ParameterName.TrimStart('@'), out value);
                            parameter.Value = toType(value, parameter.SqlDbType);
                        }
                        return reader.RecordsAffected;
                    }
                });
            }
        }

        internal SqliteCommand toSqlite()
        {
            // With a connection that was never opened, this throws NullReferenceException, where
            // SqlCommand throws InvalidOperationException.
            SqliteCommand command = m_connection.m_sqlite.CreateCommand();
            if (CommandType == CommandType.StoredProcedure)
                command.CommandText = SqlConnection.ReadStandInFile("procedures." + CommandText + ".sql");
            else
                command.CommandText = toSqliteDialect(CommandText, m_connection.m_sqlite);
            foreach (SqlParameter parameter in Parameters.m_list)
            {
                if (parameter.Direction != ParameterDirection.Output)
                    command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value ?? DBNull.Value));
            }
            return command;
        }

        private static string toSqliteDialect(string sql, SqliteConnection connection)
        {
            Match top = Regex.Match(sql, @"\bSELECT\s+TOP\s+(\d+)\s", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = sql.Remove(top.Index, top.Length).Insert(top.Index, "SELECT ") + " LIMIT " + top.Groups[1].Value;

            Regex bitComparison = new Regex(@"([\w.]+)(\s*(?:=|<>|!=)\s*)'(True|False)'", RegexOptions.IgnoreCase);
            if (bitComparison.IsMatch(sql))
            {
                HashSet<string> bitColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT p.name FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table' AND upper(p.type) = 'BIT'";
                    using (SqliteDataReader reader = command.ExecuteReader())
                        while (reader.Read())
                            bitColumns.Add(reader.GetString(0));
                }
                sql = bitComparison.Replace(sql, m =>
                {
                    string column = m.Groups[1].Value.Substring(m.Groups[1].Value.LastIndexOf('.') + 1);
                    if (!bitColumns.Contains(column))
                        return m.Value;
                    return m.Groups[1].Value + m.Groups[2].Value + (m.Groups[3].Value.ToLowerInvariant() == "true" ? "1" : "0");
                });
            }
            return sql;
        }

        private static object toType(object value, SqlDbType type)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            switch (type)
            {
                case SqlDbType.Bit: return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                case SqlDbType.Int: return Convert.ToInt32(value, CultureInfo.InvariantCulture);
                case SqlDbType.DateTime:
                case SqlDbType.SmallDateTime: return Convert.ToDateTime(value, CultureInfo.InvariantCulture);
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gives a unique-key failure SQL Server's wording, which the program looks for.
        /// </summary>
        internal static T Translate<T>(Func<T> work)
        {
            try
            {
                return work();
            }
            catch (SqliteException e) when (e.Message.Contains("UNIQUE constraint failed"))
            {
                // This throws DataException, not the SqlException that SqlClient raises, so a
                // catch for SqlException misses it.
                throw new DataException("Cannot insert duplicate key row. " + e.Message, e);
            }
        }
    }

    public class SqlParameter
    {
        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
            Direction = ParameterDirection.Input;
        }

        public SqlParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
            Direction = ParameterDirection.Input;
        }

        /// <summary>
        /// ParameterName and SqlDbType are internal here, while SqlParameter makes both public and
        /// settable.
        /// </summary>
        internal string ParameterName { get; private set; }
        internal SqlDbType SqlDbType { get; private set; }
        public object Value { get; set; }
        public ParameterDirection Direction { get; set; }
    }

    public class SqlParameterCollection
    {
        internal List<SqlParameter> m_list = new List<SqlParameter>();

        public SqlParameter Add(SqlParameter parameter)
        {
            m_list.Add(parameter);
            return parameter;
        }

        public SqlParameter Add(string parameterName, SqlDbType dbType)
        {
            return Add(new SqlParameter(parameterName, dbType));
        }

        public SqlParameter Add(string parameterName, SqlDbType dbType, int size)
        {
            // The size is ignored here, whereas SqlParameterCollection.Add sets it as the
            // parameter's Size.
            return Add(new SqlParameter(parameterName, dbType));
        }

        public SqlParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlParameter(parameterName, value));
        }
    }

    public class SqlDataReader
    {
        private SqliteDataReader m_reader;

        internal SqlDataReader(SqliteDataReader reader)
        {
            m_reader = reader;
        }

        public bool HasRows
        {
            get { return m_reader.HasRows; }
        }

        public object this[int i]
        {
            get { return m_reader.GetValue(i); }
        }

        public bool Read()
        {
            return m_reader.Read();
        }

        public object GetValue(int i)
        {
            return m_reader.GetValue(i);
        }

        public object GetSqlValue(int i)
        {
            // This returns the plain value, where SqlDataReader.GetSqlValue gives a
            // System.Data.SqlTypes value such as SqlString or SqlInt32.
            return m_reader.GetValue(i);
        }

        public void Close()
        {
            m_reader.Close();
        }
    }

    public class SqlDataAdapter
    {
        public SqlCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand command = SelectCommand.toSqlite())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
                return SqlCommand.Translate(() => adapter.Fill(dataTable));
        }
    }
}

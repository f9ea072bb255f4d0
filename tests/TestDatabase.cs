using System;
using System.IO;
using Mono.Data.Sqlite;

namespace FieldServiceTool.Tests
{
    /// <summary>
    /// A test's own database for the SQL Server stand-in.
    /// </summary>
    static class TestDatabase
    {
        static string m_database;

        /// <summary>
        /// Makes a database from the stand-in's schema and the given rows in a new temporary folder
        /// and points the stand-in at that folder; returns the folder.
        /// </summary>
        public static string newDatabase(string rows)
        {
            string folder = Path.Combine(Path.GetTempPath(), "fst-db-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("FST_DATABASE_DIR", folder);
            m_database = Path.Combine(folder, "Runout_DB.db");
            using (StreamReader schema = new StreamReader(typeof(MainMenu).Assembly.GetManifestResourceStream("stubs.schema.sql")))
                query(schema.ReadToEnd() + rows);
            return folder;
        }

        public static string query(string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + m_database))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    return Convert.ToString(command.ExecuteScalar());
                }
            }
        }
    }
}

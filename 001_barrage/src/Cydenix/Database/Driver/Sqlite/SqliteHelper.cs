using System.Data;
using System.IO;
using Microsoft.Data.Sqlite;

namespace Cydenix.Database.Driver.Sqlite
{
    /// <summary>
    /// Runs SQL on one SQLite file, opening a connection for each statement.
    /// </summary>
    public class SqliteHelper
    {
        private readonly string connectionString;

        public SqliteHelper(string dbFile)
        {
            // The callers join paths with backslashes, which SQLite itself does not read as
            // separators outside Windows.
            connectionString = "Data Source=" + dbFile.Replace('\\', Path.DirectorySeparatorChar);
        }

        public DataTable ExecuteQuery(string sql)
        {
            using (var connection = new SqliteConnection(connectionString))
            using (var command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                var table = new DataTable();
                using (var reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }

                return table;
            }
        }

        /// <summary>
        /// Returns the number of rows changed, or -1 when the statement fails.
        /// </summary>
        public int ExecuteNonQuery(string sql)
        {
            using (var connection = new SqliteConnection(connectionString))
            using (var command = new SqliteCommand(sql, connection))
            {
                try
                {
                    connection.Open();
                    return command.ExecuteNonQuery();
                }
                catch (SqliteException)
                {
                    return -1;
                }
            }
        }
    }
}

using System.Configuration;
using System.Data;
using MySqlConnector;

namespace Insurance.Tests
{
    /// <summary>
    /// The tests' own rows: inserted straight into the MariaDB that the site reads, values as parameters @p0, @p1, ….
    /// </summary>
    public static class Db
    {
        // This run's own values, so rows left by an earlier run against the same database don't matter.
        public static readonly string Tag = System.Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();

        static MySqlCommand Command(MySqlConnection connection, string sql, object[] values)
        {
            var command = new MySqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            return command;
        }

        static MySqlConnection Open()
        {
            var connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["DbConn"].ConnectionString);
            connection.Open();
            return connection;
        }

        public static void Execute(string sql, params object[] values)
        {
            using (var connection = Open())
                Command(connection, sql, values).ExecuteNonQuery();
        }

        public static DataTable Query(string sql, params object[] values)
        {
            using (var connection = Open())
            {
                var table = new DataTable();
                table.Load(Command(connection, sql, values).ExecuteReader());
                return table;
            }
        }
    }
}

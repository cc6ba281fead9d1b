// Stand-in for the Enterprise Library Data block (Microsoft.Practices.EnterpriseLibrary.Data): only the members the DAL
// calls, running its commands on MariaDB through MySqlConnector.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            if (settings == null)
                throw new ConfigurationErrorsException("No connection string named '" + name + "'.");
            // Every named connection string yields this MySqlConnector-backed Database, whatever
            // its provider name. The Enterprise Library picks the database class (SqlDatabase and
            // others) from that provider name.
            return new Database(settings.ConnectionString);
        }
    }

    public class Database
    {
        // Declared parameters (name, mode) of each procedure, read once from information_schema.
        static readonly ConcurrentDictionary<string, KeyValuePair<string, string>[]> procedures = new ConcurrentDictionary<string, KeyValuePair<string, string>[]>();
        readonly string connectionString;

        public Database(string connectionString)
        {
            // OUT parameters come back through session variables.
            this.connectionString = new MySqlConnectionStringBuilder(connectionString) { AllowUserVariables = true }.ConnectionString;
        }

        public string ConnectionString { get { return connectionString; } }

        public DbCommand GetStoredProcCommand(string name)
        {
            return new Command { CommandType = CommandType.StoredProcedure, CommandText = name };
        }

        public DbCommand GetSqlStringCommand(string sql)
        {
            return new Command { CommandType = CommandType.Text, CommandText = sql };
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            Add(command, name, dbType, value, ParameterDirection.Input);
        }

        public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            Add(command, name, dbType, DBNull.Value, ParameterDirection.Output).Size = size;
        }

        public object GetParameterValue(DbCommand command, string name)
        {
            // A name missing from the command ends in a NullReferenceException here, where
            // SqlClient's parameter collection throws IndexOutOfRangeException.
            return Find(command, name).Value;
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            DataSet ds = new DataSet();
            Run(command, c => new MySqlDataAdapter(c).Fill(ds));
            return ds;
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            int rows = 0;
            Run(command, c => rows = c.ExecuteNonQuery());
            return rows;
        }

        public object ExecuteScalar(DbCommand command)
        {
            object value = null;
            Run(command, c => value = c.ExecuteScalar());
            return value;
        }

        static DbParameter Add(DbCommand command, string name, DbType dbType, object value, ParameterDirection direction)
        {
            // Text of a value of another type that converts itself (IConvertible, e.g. a JSON value), as SqlClient sends it.
            if (dbType == DbType.String && value is IConvertible && Type.GetTypeCode(value.GetType()) == TypeCode.Object)
                value = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            // DbType.Xml is sent as a plain string here, while SqlClient, which the real block
            // uses for SQL Server, sends it as xml.
            MySqlParameter p = new MySqlParameter { ParameterName = name, DbType = dbType == DbType.Xml ? DbType.String : dbType, Direction = direction, Value = value ?? DBNull.Value };
            command.Parameters.Add(p);
            return p;
        }

        static string Bare(string name)
        {
            return name.Trim().TrimStart('@');
        }

        static DbParameter Find(DbCommand command, string name)
        {
            return command.Parameters.Cast<DbParameter>().FirstOrDefault(p => string.Equals(Bare(p.ParameterName), Bare(name), StringComparison.OrdinalIgnoreCase));
        }

        // Opens a connection, runs the command and closes, as the real block does.
        void Run(DbCommand command, Action<MySqlCommand> execute)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                MySqlCommand cmd = new MySqlCommand { Connection = connection, CommandTimeout = command.CommandTimeout };
                if (command.CommandType != CommandType.StoredProcedure)
                {
                    // [names] are taken by sql_mode MSSQL; the rest of T-SQL is adapted by ToMariaDb.
                    cmd.CommandText = "SET SESSION sql_mode = 'MSSQL'";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = ToMariaDb(command.CommandText);
                    foreach (DbParameter p in command.Parameters)
                        cmd.Parameters.Add(new MySqlParameter { ParameterName = p.ParameterName, DbType = p.DbType, Value = p.Value });
                    execute(cmd);
                    return;
                }
                // CALL name(...) in declared order: parameters bind by name, a missing one is NULL, OUT ones go through @_outN.
                KeyValuePair<string, string>[] declared = procedures.GetOrAdd(connection.Database + "." + command.CommandText.ToLowerInvariant(), k => Declared(connection, command.CommandText));
                List<string> args = new List<string>(), outs = new List<string>();
                List<DbParameter> outParams = new List<DbParameter>();
                for (int i = 0; i < declared.Length; i++)
                {
                    DbParameter p = Find(command, declared[i].Key);
                    if (declared[i].Value == "IN")
                    {
                        args.Add("@_p" + i);
                        cmd.Parameters.Add(new MySqlParameter { ParameterName = "@_p" + i, DbType = p == null ? DbType.String : p.DbType, Value = p == null ? DBNull.Value : p.Value });
                    }
                    else
                    {
                        args.Add("@_out" + i);
                        if (p != null) { outs.Add("@_out" + i); outParams.Add(p); }
                    }
                }
                cmd.CommandText = "CALL " + command.CommandText + "(" + string.Join(", ", args) + ")";
                execute(cmd);
                if (outs.Count == 0)
                    return;
                using (MySqlDataReader reader = new MySqlCommand("SELECT " + string.Join(", ", outs), connection).ExecuteReader())
                {
                    reader.Read();
                    for (int i = 0; i < outParams.Count; i++)
                        outParams[i].Value = reader.GetValue(i);
                }
            }
        }

        static KeyValuePair<string, string>[] Declared(MySqlConnection connection, string procedure)
        {
            MySqlCommand cmd = new MySqlCommand("SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION", connection);
            cmd.Parameters.AddWithValue("@name", procedure);
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            using (MySqlDataReader reader = cmd.ExecuteReader())
                while (reader.Read())
                    list.Add(new KeyValuePair<string, string>(reader.GetString(0), reader.GetString(1)));
            return list.ToArray();
        }

        // The one place where given T-SQL is adapted to MariaDB.
        static string ToMariaDb(string sql)
        {
            sql = Regex.Replace(sql, @"\bisnull\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            // Reserved words in MariaDB that the DAL uses as aliases.
            sql = Regex.Replace(sql, @"\b(keys)\b", "`$1`", RegexOptions.IgnoreCase);
            // a + 'x' + b between strings -> CONCAT(a, 'x', b)
            sql = Regex.Replace(sql, @"(?<o>'[^']*'|[\w.]+)(\s*\+\s*(?<o>'[^']*'|[\w.]+))+", m =>
            {
                List<string> operands = m.Groups["o"].Captures.Cast<Capture>().Select(c => c.Value).ToList();
                return operands.Any(o => o.StartsWith("'")) ? "CONCAT(" + string.Join(", ", operands) + ")" : m.Value;
            });
            // SELECT [DISTINCT] TOP n ... -> SELECT [DISTINCT] ... LIMIT n, at the end of that SELECT (its closing parenthesis, ';' or the end).
            Match top;
            while ((top = Regex.Match(sql, @"(?<=\bselect\s+(distinct\s+)?)top\s*\(?\s*(\d+)\s*\)?\s", RegexOptions.IgnoreCase)).Success)
            {
                int end = top.Index + top.Length, depth = 0;
                for (; end < sql.Length; end++)
                {
                    if (sql[end] == '(') depth++;
                    else if (sql[end] == ')' && depth-- == 0) break;
                    else if (sql[end] == ';' && depth == 0) break;
                }
                sql = sql.Substring(0, top.Index) + sql.Substring(top.Index + top.Length, end - top.Index - top.Length).TrimEnd() + " LIMIT " + top.Groups[2].Value + sql.Substring(end);
            }
            return sql;
        }

        // Keeps its text, type and parameters after Dispose, so a disposed command can run again, as with SqlClient.
        sealed class Command : DbCommand
        {
            readonly MySqlCommand holder = new MySqlCommand();

            public override string CommandText { get; set; }
            public override int CommandTimeout { get; set; } = 30;
            public override CommandType CommandType { get; set; }
            public override bool DesignTimeVisible { get; set; }
            public override UpdateRowSource UpdatedRowSource { get; set; }
            protected override DbConnection DbConnection { get; set; }
            protected override DbTransaction DbTransaction { get; set; }
            protected override DbParameterCollection DbParameterCollection { get { return holder.Parameters; } }

            protected override DbParameter CreateDbParameter() { return new MySqlParameter(); }
            public override void Cancel() { }
            public override void Prepare() { }
            /// <summary>
            /// Commands made here cannot run by themselves; the real block hands out provider
            /// commands (SqlCommand for SQL Server) that execute once they are given a connection.
            /// </summary>
            public override int ExecuteNonQuery() { throw new NotSupportedException("Run it through Database."); }
            public override object ExecuteScalar() { throw new NotSupportedException("Run it through Database."); }
            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { throw new NotSupportedException("Run it through Database."); }
        }
    }
}

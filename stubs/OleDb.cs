// Stand-in for System.Data.OleDb with the Jet provider, which does not exist off Windows (Mono's
// OleDb throws NotImplementedException): the same calls, handed to SQLite through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            sqlite = new SqliteConnection("Data Source=" + DataSourcePath(connectionString));
        }

        public void Open()
        {
            sqlite.Open();
        }

        public void Close()
        {
            sqlite.Close();
        }

        /// <summary>
        /// The file that "Data Source=" names; its backslashes are path separators, as Jet reads them.
        /// </summary>
        internal static string DataSourcePath(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    return part.Substring(eq + 1).Trim().Replace('\\', '/');
                }
            }
            throw new ArgumentException("No Data Source in the connection string.");
        }
    }

    public class OleDbParameterCollection
    {
        internal List<object> values = new List<object>();

        public void Clear()
        {
            values.Clear();
        }

        /// <summary>
        /// OLE DB parameters are positional: the name is ignored and values bind to the ? markers in
        /// the order they were added.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            values.Add(value);
        }
    }

    public class OleDbCommand
    {
        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand sqliteCommand = ToSqlite();
            return new OleDbDataReader(sqliteCommand, sqliteCommand.ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand sqliteCommand = ToSqlite())
            {
                return sqliteCommand.ExecuteNonQuery();
            }
        }

        private SqliteCommand ToSqlite()
        {
            // Jet's COUNTER is an auto-numbered key; in SQLite an INTEGER PRIMARY KEY is.
            string sql = Regex.Replace(CommandText, @"\bCOUNTER\b", "INTEGER", RegexOptions.IgnoreCase);
            SqliteCommand sqliteCommand = new SqliteCommand(sql, Connection.sqlite);
            foreach (object value in Parameters.values)
            {
                SqliteParameter parameter = new SqliteParameter();
                parameter.Value = value;
                sqliteCommand.Parameters.Add(parameter);
            }
            return sqliteCommand;
        }
    }

    public class OleDbDataReader
    {
        private SqliteCommand command;
        private SqliteDataReader reader;

        internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            this.command = command;
            this.reader = reader;
        }

        public object this[string name]
        {
            get { return reader[name]; }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public void Close()
        {
            reader.Close();
            command.Dispose();
        }
    }
}

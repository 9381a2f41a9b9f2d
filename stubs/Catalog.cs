// Stand-in for ADOX.Catalog of the COM library "ADO Ext. for DDL and Security", and for the
// ADODB.Connection it keeps, which do not exist off Windows: Create makes the empty notes file that
// the SQLite-backed OleDb stand-in opens.
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace ADOX
{
    public class Catalog
    {
        /// <summary>
        /// The connection that Create leaves open on the new database, as ADOX does.
        /// </summary>
        public object ActiveConnection { get; private set; }

        /// <summary>
        /// Creates the empty database file named by the connection string's Data Source.
        /// </summary>
        public void Create(string connectString)
        {
            SqliteConnection.CreateFile(OleDbConnection.DataSourcePath(connectString));
            ADODB.Connection connection = new ADODB.Connection(connectString);
            connection.Open();
            ActiveConnection = connection;
        }
    }
}

namespace ADODB
{
    public class Connection : OleDbConnection
    {
        public Connection(string connectionString) : base(connectionString)
        {
        }
    }
}

// Stand-in for ADOX.Catalog of the COM library "ADO Ext. for DDL and Security", which does not
// exist off Windows: Create makes the empty notes file that the SQLite-backed OleDb stand-in opens.
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace ADOX
{
    public class Catalog
    {
        /// <summary>
        /// Creates the empty database file named by the connection string's Data Source.
        /// </summary>
        public void Create(string connectString)
        {
            SqliteConnection.CreateFile(OleDbConnection.DataSourcePath(connectString));
        }
    }
}

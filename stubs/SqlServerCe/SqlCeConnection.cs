// Stand-in for System.Data.SqlServerCe.SqlCeConnection (SQL Server Compact database file).
// The work is handed to Mono.Data.Sqlite: the .sdf file that "Data Source" names is a SQLite
// database. Its path may be written with the device's backslashes; they are read as the local
// directory separator. As with SQL Server Compact, opening a file that does not exist fails (no
// empty database is made). SQLite has no password, so Password and the other keys are not used.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private string connectionString;
        private string dataSource;
        private SqliteConnection inner = new SqliteConnection();

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal SqliteConnection Inner
        {
            get { return inner; }
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                DbConnectionStringBuilder given = new DbConnectionStringBuilder();
                given.ConnectionString = value;
                object source;
                dataSource = given.TryGetValue("Data Source", out source) ? source.ToString() : "";
                if (Path.DirectorySeparatorChar != '\\')
                    dataSource = dataSource.Replace('\\', Path.DirectorySeparatorChar);

                DbConnectionStringBuilder sqlite = new DbConnectionStringBuilder();
                sqlite["Data Source"] = dataSource;
                sqlite["FailIfMissing"] = "True";
                inner.ConnectionString = sqlite.ConnectionString;
                connectionString = value;
            }
        }

        public override string Database
        {
            get { return ""; }
        }

        public override string DataSource
        {
            get { return dataSource; }
        }

        public override string ServerVersion
        {
            get { return inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return inner.State; }
        }

        public override void Open()
        {
            try
            {
                inner.Open();
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message + " (" + dataSource + ")", e);
            }
        }

        public override void Close()
        {
            inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            inner.ChangeDatabase(databaseName);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand(null, this);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return inner.BeginTransaction(isolationLevel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }
}

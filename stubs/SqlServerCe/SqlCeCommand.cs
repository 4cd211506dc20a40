// Stand-in for System.Data.SqlServerCe.SqlCeCommand: one SQL statement run on a SqlCeConnection.
// Each run hands the statement, turned from the SQL Server Compact dialect into SQLite's, and the
// current parameter values to a Mono.Data.Sqlite command. Dialect: "SELECT TOP (n) ..." (or
// "TOP n") becomes "SELECT ... LIMIT n". Integer results come back as Int32 (see SqlCeDataReader).
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand
    {
        private static readonly Regex selectTop = new Regex(@"^(\s*SELECT\s+)TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))\s*", RegexOptions.IgnoreCase);

        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand()
        {
            CommandType = CommandType.Text;
            UpdatedRowSource = UpdateRowSource.Both;
        }

        public SqlCeCommand(string commandText)
            : this()
        {
            CommandText = commandText;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
            : this(commandText)
        {
            Connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public new SqlCeConnection Connection { get; set; }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (SqlCeConnection)value; }
        }

        public new SqlCeParameterCollection Parameters
        {
            get { return parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// Does nothing here, and each run builds a fresh SQLite command; the library's
        /// SqlCeCommand.Prepare instead readies the statement once so that repeated runs reuse it.
        /// </summary>
        public override void Prepare()
        {
        }

        public override void Cancel()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlCeParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                try
                {
                    return cmd.ExecuteNonQuery();
                }
                catch (SqliteException e)
                {
                    throw new SqlCeException(e.Message, e);
                }
            }
        }

        public override object ExecuteScalar()
        {
            using (DbDataReader reader = ExecuteDbDataReader(CommandBehavior.Default))
            {
                return reader.Read() && reader.FieldCount > 0 ? reader.GetValue(0) : null;
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqliteCommand cmd = ToSqlite();
            try
            {
                return new SqlCeDataReader(cmd.ExecuteReader(behavior), cmd);
            }
            catch (SqliteException e)
            {
                cmd.Dispose();
                throw new SqlCeException(e.Message, e);
            }
        }

        private SqliteCommand ToSqlite()
        {
            if (Connection == null)
                throw new InvalidOperationException("SqlCeCommand has no Connection.");
            SqliteCommand cmd = new SqliteCommand(ToSqliteDialect(CommandText), Connection.Inner);
            cmd.Transaction = DbTransaction as SqliteTransaction;
            foreach (SqlCeParameter p in parameters)
                cmd.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value ?? DBNull.Value));
            return cmd;
        }

        /// <summary>
        /// Only a TOP right after the leading SELECT is rewritten, so "SELECT TOP (5) a FROM t;"
        /// becomes "SELECT a FROM t LIMIT 5;". A TOP in a subquery, or any other Compact-only
        /// syntax, reaches SQLite unchanged, unlike the library class, which runs such SQL as
        /// written.
        /// </summary>
        private static string ToSqliteDialect(string sql)
        {
            Match top = selectTop.Match(sql);
            if (!top.Success)
                return sql;
            string limit = top.Groups[2].Success ? top.Groups[2].Value : top.Groups[3].Value;
            string rest = sql.Substring(top.Length).TrimEnd();
            bool semicolon = rest.EndsWith(";");
            if (semicolon)
                rest = rest.Substring(0, rest.Length - 1);
            return top.Groups[1].Value + rest + " LIMIT " + limit + (semicolon ? ";" : "");
        }
    }
}

/*
 * Moves rows between the typed tables and the userconfig.sdf database. At construction, the shared
 * base reads a table's columns once and writes SELECT, INSERT, UPDATE and DELETE text and
 * parameters for them, leaving serial_key out of INSERT and SET when the table numbers its own
 * keys. Fill, Update and Delete then run those statements. Every other query, including the
 * subclasses' counts and direct updates, goes through Command and then ExecuteNonQuery or
 * ExecuteScalar on the one connection each adapter owns. That connection is opened only for the
 * length of a call and closed again, so calls must not be nested.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Text;

namespace WelroRio.datastore.userconfigDataSetTableAdapters
{
    /// <summary>
    /// Reads and writes one table of datastore\userconfig.sdf through a SqlCeDataAdapter whose
    /// SELECT, INSERT, UPDATE and DELETE cover every column of the typed table, keyed by serial_key.
    /// Each call opens the connection and closes it again.
    /// </summary>
    public abstract class userconfigTableAdapter : Component
    {
        /// <summary>
        /// Shared by every command this adapter builds; it stays closed between calls.
        /// </summary>
        private SqlCeConnection connection;
        private SqlCeDataAdapter adapter;
        private string strTableName;
        private bool bIdentity;

        protected userconfigTableAdapter(DataTable table)
        {
            // The database file sits in a datastore folder under FormMain.strAppPath.
            connection = new SqlCeConnection(string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=YOUR_DB_PASSWORD;Persist Security Info=True", FormMain.strAppPath));
            strTableName = table.TableName;
            // Taken from the table definition, so accountlist and scheduledial count as identity
            // tables and ldapserver does not.
            bIdentity = table.Columns["serial_key"].AutoIncrement;

            StringBuilder strColumns = new StringBuilder();
            StringBuilder strInsertColumns = new StringBuilder();
            StringBuilder strInsertValues = new StringBuilder();
            StringBuilder strSet = new StringBuilder();
            adapter = new SqlCeDataAdapter();
            adapter.InsertCommand = new SqlCeCommand(null, connection);
            adapter.UpdateCommand = new SqlCeCommand(null, connection);
            foreach (DataColumn col in table.Columns)
            {
                strColumns.Append(strColumns.Length > 0 ? ", " : "").Append(col.ColumnName);
                // int columns bind as Int, and every other column, all strings here, binds as
                // NVarChar.
                SqlDbType dbType = (col.DataType == typeof(int)) ? SqlDbType.Int : SqlDbType.NVarChar;
                // An identity key is given by the database, so it is neither inserted nor set.
                if (bIdentity && col.ColumnName == "serial_key")
                    continue;
                strInsertColumns.Append(strInsertColumns.Length > 0 ? ", " : "").Append(col.ColumnName);
                strInsertValues.Append(strInsertValues.Length > 0 ? ", @" : "@").Append(col.ColumnName);
                strSet.Append(strSet.Length > 0 ? ", " : "").Append(col.ColumnName).Append("=@").Append(col.ColumnName);
                // The source column lets the adapter take each value from the row it is writing.
                adapter.InsertCommand.Parameters.Add(new SqlCeParameter("@" + col.ColumnName, dbType, 0, col.ColumnName));
                adapter.UpdateCommand.Parameters.Add(new SqlCeParameter("@" + col.ColumnName, dbType, 0, col.ColumnName));
            }
            // For accountlist this becomes SELECT serial_key, server_ipaddr, ..., picfilename FROM
            // accountlist, while its INSERT names only the twelve other columns; ldapserver's
            // INSERT also names serial_key.
            adapter.SelectCommand = new SqlCeCommand("SELECT " + strColumns + " FROM " + strTableName, connection);
            adapter.InsertCommand.CommandText = "INSERT INTO " + strTableName + " (" + strInsertColumns + ") VALUES (" + strInsertValues + ")";
            // The row is matched on its key alone, so the other stored values are not compared
            // before they are overwritten.
            adapter.UpdateCommand.CommandText = "UPDATE " + strTableName + " SET " + strSet + " WHERE serial_key=@Original_serial_key";
            adapter.DeleteCommand = new SqlCeCommand("DELETE FROM " + strTableName + " WHERE serial_key=@Original_serial_key", connection);
            foreach (SqlCeCommand cmd in new SqlCeCommand[] { adapter.UpdateCommand, adapter.DeleteCommand })
            {
                SqlCeParameter param = cmd.Parameters.Add(new SqlCeParameter("@Original_serial_key", SqlDbType.Int, 0, "serial_key"));
                // The original version lets a deleted row, which has no current values, still
                // supply its key, and keeps an update aimed at the stored row when the key was
                // changed in memory.
                param.SourceVersion = DataRowVersion.Original;
            }
        }

        /// <summary>
        /// Replaces the table's rows with the rows the WHERE clause selects (all rows when it is
        /// null). Returns the number of rows read.
        /// </summary>
        protected int Fill(DataTable dataTable, string strWhere, params object[] nameValues)
        {
            // strWhere is joined into the SQL text as given, while values go in as parameters;
            // FillBySerialKey, for example, passes serial_key=@serial_key with @serial_key bound
            // to its argument.
            SqlCeCommand cmd = Command(adapter.SelectCommand.CommandText + (strWhere == null ? "" : " WHERE " + strWhere), nameValues);
            using (SqlCeDataAdapter da = new SqlCeDataAdapter())
            {
                da.SelectCommand = cmd;
                // Clearing first drops the rows already in the table, pending changes included,
                // rather than merging them with the rows read.
                dataTable.Clear();
                // Fill opens the closed connection itself and closes it again when done.
                return da.Fill(dataTable);
            }
        }

        public int Fill(DataTable dataTable)
        {
            return Fill(dataTable, null);
        }

        public int Update(DataTable dataTable)
        {
            // Deleted rows must be asked for explicitly, since Select leaves them out by default;
            // unchanged rows are passed too but give the adapter nothing to write.
            return Update(dataTable.Select(null, null, DataViewRowState.CurrentRows | DataViewRowState.Deleted));
        }

        /// <summary>
        /// Writes the rows' pending changes. A row inserted into an identity table then takes the
        /// key the database gave it, so later updates and deletes of that row find it.
        /// </summary>
        public int Update(params DataRow[] dataRows)
        {
            int iCount = 0;
            foreach (DataRow row in dataRows)
            {
                // The state is read before the write because the adapter accepts the row's changes
                // afterwards, which turns an added row into an unchanged one.
                bool bInsert = (row.RowState == DataRowState.Added);
                // Rows are written one at a time, so the key query below runs straight after the
                // insert that produced the key.
                iCount += adapter.Update(new DataRow[] { row });
                if (bInsert && bIdentity)
                {
                    // The new row takes the largest key in the table: a row added with the
                    // temporary key -1 into a table whose highest stored key becomes 8 gets 8.
                    row["serial_key"] = Convert.ToInt32(ExecuteScalar("SELECT MAX(serial_key) FROM " + strTableName));
                    // Setting the key marks the row modified; accepting the change returns it to
                    // unchanged, so the next Update does not write it again.
                    row.AcceptChanges();
                }
            }
            // The total of rows affected across all writes.
            return iCount;
        }

        public int Delete(int Original_serial_key)
        {
            // Deletes in the database directly and touches no DataTable; the result is 0 when no
            // row has that key.
            return ExecuteNonQuery(adapter.DeleteCommand.CommandText, "@Original_serial_key", Original_serial_key);
        }

        /// <summary>
        /// A command on this adapter's connection, with the parameters given as name, value pairs.
        /// </summary>
        protected SqlCeCommand Command(string strSql, params object[] nameValues)
        {
            SqlCeCommand cmd = new SqlCeCommand(strSql, connection);
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                // A null value is sent as DBNull.Value, so it is stored as SQL NULL; each
                // parameter's type follows from its value. nameValues must have even length, since
                // an odd length reads past its end.
                cmd.Parameters.Add(new SqlCeParameter((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value));
            }
            return cmd;
        }

        protected int ExecuteNonQuery(string strSql, params object[] nameValues)
        {
            SqlCeCommand cmd = Command(strSql, nameValues);
            // Opening a connection that is already open throws, so these helpers need it closed on
            // entry; the finally closes it even when the command fails.
            connection.Open();
            try
            {
                return cmd.ExecuteNonQuery();
            }
            finally
            {
                connection.Close();
            }
        }

        protected object ExecuteScalar(string strSql, params object[] nameValues)
        {
            SqlCeCommand cmd = Command(strSql, nameValues);
            connection.Open();
            try
            {
                return cmd.ExecuteScalar();
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Returns null when the query yields no row or a NULL value; for the COUNT(*) queries
        /// below a number always comes back, 0 when nothing matches.
        /// </summary>
        protected int? ExecuteCount(string strSql, params object[] nameValues)
        {
            object result = ExecuteScalar(strSql, nameValues);
            if (result == null || result is DBNull)
                return null;
            return Convert.ToInt32(result);
        }

        protected override void Dispose(bool disposing)
        {
            // The adapter and the shared connection are released only when called through Dispose,
            // not from a finalizer.
            if (disposing)
            {
                adapter.Dispose();
                connection.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class accountlistTableAdapter : userconfigTableAdapter
    {
        public accountlistTableAdapter()
            : base(new userconfigDataSet.accountlistDataTable())
        {
        }

        /// <summary>
        /// The number of saved accounts with this server and user ID.
        /// </summary>
        public int? GetDuplicatedRecordCount(string server_ipaddr, string userid)
        {
            // A result above 0 means an account with this server and user ID pair is already
            // stored.
            return ExecuteCount("SELECT COUNT(*) FROM accountlist WHERE server_ipaddr=@server_ipaddr AND userid=@userid",
                "@server_ipaddr", server_ipaddr, "@userid", userid);
        }

        public int UpdateAccountRow(string server_ipaddr, string serverline, string userid, string username,
            string useridname, string useridline, string password, int savepassword, string passwordencrypted,
            string passwordline, int picindex, string picfilename, int Original_serial_key)
        {
            // Writes straight to the database and returns the number of rows changed, 0 when no
            // row has that key; a table filled earlier keeps its old values until it is filled
            // again.
            return ExecuteNonQuery("UPDATE accountlist SET server_ipaddr=@server_ipaddr, serverline=@serverline, userid=@userid, " +
                "username=@username, useridname=@useridname, useridline=@useridline, password=@password, savepassword=@savepassword, " +
                "passwordencrypted=@passwordencrypted, passwordline=@passwordline, picindex=@picindex, picfilename=@picfilename " +
                "WHERE serial_key=@Original_serial_key",
                "@server_ipaddr", server_ipaddr, "@serverline", serverline, "@userid", userid, "@username", username,
                "@useridname", useridname, "@useridline", useridline, "@password", password, "@savepassword", savepassword,
                "@passwordencrypted", passwordencrypted, "@passwordline", passwordline, "@picindex", picindex,
                "@picfilename", picfilename, "@Original_serial_key", Original_serial_key);
        }
    }

    public class scheduledialTableAdapter : userconfigTableAdapter
    {
        public scheduledialTableAdapter()
            : base(new userconfigDataSet.scheduledialDataTable())
        {
        }

        /// <summary>
        /// The number of scheduled dials to this number at this date and time.
        /// </summary>
        public int? GetDuplicatedRecordCount(string schedule_date, string schedule_time, string dialnumber)
        {
            // Matching compares exact strings, so the same moment written in another format counts
            // as different.
            return ExecuteCount("SELECT COUNT(*) FROM scheduledial WHERE schedule_date=@schedule_date AND schedule_time=@schedule_time AND dialnumber=@dialnumber",
                "@schedule_date", schedule_date, "@schedule_time", schedule_time, "@dialnumber", dialnumber);
        }
    }

    public class ldapserverTableAdapter : userconfigTableAdapter
    {
        public ldapserverTableAdapter()
            : base(new userconfigDataSet.ldapserverDataTable())
        {
        }

        public int FillBySerialKey(userconfigDataSet.ldapserverDataTable dataTable, int serial_key)
        {
            // The table ends with only the row that has this key, or empty when none has it, and
            // the result counts the rows read.
            return Fill(dataTable, "serial_key=@serial_key", "@serial_key", serial_key);
        }

        /// <summary>
        /// Writes the server settings the server sent; the login ID and password stay as they are.
        /// </summary>
        public int UpdateBySerialKey(string server_name, string server_ip, int requires_login,
            int using_secure_password_authentication, int server_port_number, int use_secure_socket_layer,
            int search_timeout, int maximum_num_of_entry, string search_base, int Original_serial_key)
        {
            // Parameters are bound by name, so their order need not follow the order of the SET
            // list; as with Delete, no DataTable is changed.
            return ExecuteNonQuery("UPDATE ldapserver SET server_name=@server_name, server_ip=@server_ip, requires_login=@requires_login, " +
                "using_secure_password_authentication=@using_secure_password_authentication, server_port_number=@server_port_number, " +
                "use_secure_socket_layer=@use_secure_socket_layer, search_timeout=@search_timeout, " +
                "maximum_num_of_entry=@maximum_num_of_entry, search_base=@search_base WHERE serial_key=@Original_serial_key",
                "@server_name", server_name, "@server_ip", server_ip, "@requires_login", requires_login,
                "@using_secure_password_authentication", using_secure_password_authentication,
                "@server_port_number", server_port_number, "@use_secure_socket_layer", use_secure_socket_layer,
                "@search_timeout", search_timeout, "@maximum_num_of_entry", maximum_num_of_entry,
                "@search_base", search_base, "@Original_serial_key", Original_serial_key);
        }
    }
}

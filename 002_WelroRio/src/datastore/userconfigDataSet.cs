/*
 * Defines an in-memory, typed copy of three configuration tables. A shared abstract base builds
 * each table's columns from name and type pairs and makes serial_key the primary key. Each
 * concrete table adds typed row creation, and each row class gives cast accessors per column. The
 * dataset creates one instance of each table when it is constructed and registers them in Tables.
 * The table adapters build their SQL from these same column lists, so a column's position here
 * fixes its position in their SELECT and INSERT statements.
 */
using System;
using System.Data;

namespace WelroRio.datastore
{
    /// <summary>
    /// Typed DataSet over the accountlist, scheduledial and ldapserver tables of
    /// datastore\userconfig.sdf (schema: datastore\userconfig.sql). The tables stay reachable
    /// through their properties after Reset, which only empties Tables.
    /// </summary>
    public partial class userconfigDataSet : DataSet
    {
        /// <summary>
        /// Created before the constructor body runs, so the constructor only has to register them;
        /// each property returns this same instance for the dataset's whole life.
        /// </summary>
        private accountlistDataTable tableaccountlist = new accountlistDataTable();
        private scheduledialDataTable tablescheduledial = new scheduledialDataTable();
        private ldapserverDataTable tableldapserver = new ldapserverDataTable();

        public userconfigDataSet()
        {
            DataSetName = "userconfigDataSet";
            // Adding in this order gives accountlist index 0, scheduledial 1 and ldapserver 2 in
            // Tables.
            Tables.Add(tableaccountlist);
            Tables.Add(tablescheduledial);
            Tables.Add(tableldapserver);
        }

        public accountlistDataTable accountlist
        {
            get { return tableaccountlist; }
        }

        public scheduledialDataTable scheduledial
        {
            get { return tablescheduledial; }
        }

        public ldapserverDataTable ldapserver
        {
            get { return tableldapserver; }
        }

        /// <summary>
        /// Columns of one table, in the table's order. serial_key is the primary key; as identity it
        /// counts down from -1 until the adapter's insert hands back the stored key.
        /// </summary>
        public abstract class userconfigDataTable : DataTable
        {
            /// <summary>
            /// columns holds alternating name and type entries, so its length must be even: an odd
            /// length makes columns[i + 1] run past the end and throw, and an entry of the wrong
            /// kind fails its cast. Every table here passes serial_key first, typed int.
            /// </summary>
            protected userconfigDataTable(string strTableName, bool bIdentity, params object[] columns)
                : base(strTableName)
            {
                // For accountlist the 26 arguments make 13 pairs, read at i = 0, 2, ..., 24.
                for (int i = 0; i < columns.Length; i += 2)
                {
                    Columns.Add((string)columns[i], (Type)columns[i + 1]);
                }
                // As primary key, serial_key may not be null and must be unique, so adding a row
                // whose key is already in the table throws a ConstraintException.
                PrimaryKey = new DataColumn[] { Columns["serial_key"] };
                // With seed and step both -1, rows added to an identity table get -1, -2, -3 and
                // so on in order; for the non-identity table these settings have no effect, and
                // the caller has to set serial_key before adding a row, since the key column
                // refuses null.
                Columns["serial_key"].AutoIncrement = bIdentity;
                Columns["serial_key"].AutoIncrementSeed = -1;
                Columns["serial_key"].AutoIncrementStep = -1;
            }

            /// <summary>
            /// Rows.Count still includes rows marked deleted until their changes are accepted.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }
        }

        public class accountlistDataTable : userconfigDataTable
        {
            /// <summary>
            /// Only serial_key is filled by the table itself; the other twelve columns hold DBNull
            /// in a new row, so their typed getters throw until each one is set.
            /// </summary>
            public accountlistDataTable()
                : base("accountlist", true, "serial_key", typeof(int), "server_ipaddr", typeof(string),
                    "serverline", typeof(string), "userid", typeof(string), "username", typeof(string),
                    "useridname", typeof(string), "useridline", typeof(string), "password", typeof(string),
                    "savepassword", typeof(int), "passwordencrypted", typeof(string), "passwordline", typeof(string),
                    "picindex", typeof(int), "picfilename", typeof(string))
            {
            }

            /// <summary>
            /// The cast holds because NewRow builds the row through NewRowFromBuilder; the row is
            /// not yet in the table, and only AddaccountlistRow puts it there.
            /// </summary>
            public accountlistRow NewaccountlistRow() { return (accountlistRow)NewRow(); }
            public void AddaccountlistRow(accountlistRow row) { Rows.Add(row); }
            /// <summary>
            /// GetRowType and NewRowFromBuilder together make every row this table creates an
            /// accountlistRow, including the rows read by an adapter's Fill.
            /// </summary>
            protected override Type GetRowType() { return typeof(accountlistRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new accountlistRow(builder); }
        }

        public class scheduledialDataTable : userconfigDataTable
        {
            /// <summary>
            /// The key is an identity, as in accountlist; schedule_status is stored as int and the
            /// six other columns as strings.
            /// </summary>
            public scheduledialDataTable()
                : base("scheduledial", true, "serial_key", typeof(int), "schedule_date", typeof(string),
                    "schedule_time", typeof(string), "schedule_datetime", typeof(string), "schedule_name", typeof(string),
                    "dialnumber", typeof(string), "memo", typeof(string), "schedule_status", typeof(int))
            {
            }

            public scheduledialRow NewscheduledialRow() { return (scheduledialRow)NewRow(); }
            public void AddscheduledialRow(scheduledialRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(scheduledialRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new scheduledialRow(builder); }
        }

        /// <summary>
        /// The server's own key is kept as serial_key, so it is no identity here.
        /// </summary>
        public class ldapserverDataTable : userconfigDataTable
        {
            /// <summary>
            /// login_id and login_password belong to the table and to the adapter's SQL but have no
            /// typed property on ldapserverRow, so they are read and written through the row's
            /// indexer.
            /// </summary>
            public ldapserverDataTable()
                : base("ldapserver", false, "serial_key", typeof(int), "server_name", typeof(string),
                    "server_ip", typeof(string), "requires_login", typeof(int), "use_secure_socket_layer", typeof(int),
                    "using_secure_password_authentication", typeof(int), "search_timeout", typeof(int),
                    "server_port_number", typeof(int), "maximum_num_of_entry", typeof(int), "search_base", typeof(string),
                    "login_id", typeof(string), "login_password", typeof(string))
            {
            }

            public ldapserverRow NewldapserverRow() { return (ldapserverRow)NewRow(); }
            public void AddldapserverRow(ldapserverRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(ldapserverRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ldapserverRow(builder); }
        }

        public class accountlistRow : DataRow
        {
            internal accountlistRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each getter casts the stored value directly, so reading a column that holds DBNull
            /// throws InvalidCastException; only picfilename has a null test, IspicfilenameNull,
            /// which should be checked before reading it.
            /// </summary>
            public int serial_key { get { return (int)this["serial_key"]; } set { this["serial_key"] = value; } }
            public string server_ipaddr { get { return (string)this["server_ipaddr"]; } set { this["server_ipaddr"] = value; } }
            public string serverline { get { return (string)this["serverline"]; } set { this["serverline"] = value; } }
            public string userid { get { return (string)this["userid"]; } set { this["userid"] = value; } }
            public string username { get { return (string)this["username"]; } set { this["username"] = value; } }
            public string useridname { get { return (string)this["useridname"]; } set { this["useridname"] = value; } }
            public string useridline { get { return (string)this["useridline"]; } set { this["useridline"] = value; } }
            public string password { get { return (string)this["password"]; } set { this["password"] = value; } }
            public int savepassword { get { return (int)this["savepassword"]; } set { this["savepassword"] = value; } }
            public string passwordencrypted { get { return (string)this["passwordencrypted"]; } set { this["passwordencrypted"] = value; } }
            public string passwordline { get { return (string)this["passwordline"]; } set { this["passwordline"] = value; } }
            public int picindex { get { return (int)this["picindex"]; } set { this["picindex"] = value; } }
            public string picfilename { get { return (string)this["picfilename"]; } set { this["picfilename"] = value; } }
            public bool IspicfilenameNull() { return IsNull("picfilename"); }
        }

        public class scheduledialRow : DataRow
        {
            internal scheduledialRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// This row class has no serial_key property, so its key is reached through
            /// this["serial_key"]; as in accountlistRow, a getter on a DBNull value throws.
            /// </summary>
            public string schedule_date { get { return (string)this["schedule_date"]; } set { this["schedule_date"] = value; } }
            public string schedule_time { get { return (string)this["schedule_time"]; } set { this["schedule_time"] = value; } }
            public string schedule_datetime { get { return (string)this["schedule_datetime"]; } set { this["schedule_datetime"] = value; } }
            public string schedule_name { get { return (string)this["schedule_name"]; } set { this["schedule_name"] = value; } }
            public string dialnumber { get { return (string)this["dialnumber"]; } set { this["dialnumber"] = value; } }
            public string memo { get { return (string)this["memo"]; } set { this["memo"] = value; } }
            public int schedule_status { get { return (int)this["schedule_status"]; } set { this["schedule_status"] = value; } }
        }

        public class ldapserverRow : DataRow
        {
            internal ldapserverRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The key here is whatever the caller supplied, since this table does not number its
            /// own rows.
            /// </summary>
            public int serial_key { get { return (int)this["serial_key"]; } set { this["serial_key"] = value; } }
            public string server_name { get { return (string)this["server_name"]; } set { this["server_name"] = value; } }
            public string server_ip { get { return (string)this["server_ip"]; } set { this["server_ip"] = value; } }
            public int requires_login { get { return (int)this["requires_login"]; } set { this["requires_login"] = value; } }
            public int use_secure_socket_layer { get { return (int)this["use_secure_socket_layer"]; } set { this["use_secure_socket_layer"] = value; } }
            public int using_secure_password_authentication { get { return (int)this["using_secure_password_authentication"]; } set { this["using_secure_password_authentication"] = value; } }
            public int search_timeout { get { return (int)this["search_timeout"]; } set { this["search_timeout"] = value; } }
            public int server_port_number { get { return (int)this["server_port_number"]; } set { this["server_port_number"] = value; } }
            public int maximum_num_of_entry { get { return (int)this["maximum_num_of_entry"]; } set { this["maximum_num_of_entry"] = value; } }
            public string search_base { get { return (string)this["search_base"]; } set { this["search_base"] = value; } }
        }
    }
}

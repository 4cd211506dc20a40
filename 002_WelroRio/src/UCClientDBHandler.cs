using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.IO;
using Microsoft.WindowsMobile.PocketOutlook;
using System.Xml.Serialization;

namespace WelroRio
{
    /// <summary>
    /// Works on one table per settings group: ldapserver, dialrules, generaloption, accountlist,
    /// calloption and logs. No connection or DataSet is kept between calls, so one instance can
    /// serve any number of loads and saves in any order.
    /// </summary>
    public class UCClientDBHandler: IDisposable
    {
        /// <summary>
        /// The main form passed to the constructor. The database methods take the application
        /// folder from the static FormMain.strAppPath, not from this instance.
        /// </summary>
        private FormMain frmMainWnd;

        //////////////////////////////////////////////
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="frmMain"></param>
        public UCClientDBHandler(FormMain frmMain)
        {
            // Only stores the reference. No database work happens until a Load, Save or Add method
            // is called.
            frmMainWnd = frmMain;
        }

        //////////////////////////////////////////////
        ///
        /// <summary>
        /// Load selected ldap server
        /// </summary>
        /// <param name="strLdapServer"></param>
        /// <param name="stLdapInfo"></param>
        /// <returns></returns>
        public bool LoadSelLDAPInfoFromDB(string strLdapServer, ref LDAPInfo stLdapInfo)
        {
            // Stays false unless every step in the try block finishes, so the caller gets false
            // when the query, a column lookup or an int.Parse fails.
            bool bRst = false;

            //Open DB
            string applicationPath = FormMain.strAppPath;
            // Every method in this class repeats this exact connection string, so a change to the
            // file location or its options has to be made in each of them.
            string dbFilePath = string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=<db_password>;Persist Security Info=True",
                applicationPath);

            SqlCeConnection conn = new SqlCeConnection(dbFilePath);
            // Open sits outside the try block. If the database file cannot be opened, the
            // exception goes to the caller instead of to the message box, and no false result is
            // returned.
            conn.Open();

            try
            {
                //Load DB into Datatable 
                string sql = "SELECT * FROM ldapserver";

                // The adapter reads the whole ldapserver table. The match on the server name
                // happens in memory in the loop below, not in SQL.
                SqlCeDataAdapter da = new SqlCeDataAdapter(sql, conn);

                DataSet ds = new DataSet();
                // Fill creates a DataTable named ldapserver inside the DataSet and copies every
                // returned row into it.
                da.Fill(ds, "ldapserver");
                DataTable table;

                // Records whether the loop filled stLdapInfo, so the default block below runs only
                // when no row matched.
                bool bFoundLdapInfo = false;

                //Set loaded LDAP information onto stLdapInfo
                table = ds.Tables["ldapserver"];
                // An empty table skips the loop and leads straight to the defaults.
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow myRow in table.Rows)
                    {
                        // An empty strLdapServer never matches, even against a row whose
                        // server_name is empty, so it always leads to the defaults. The test is an
                        // exact, case-sensitive string comparison, so for example 'Main' does not
                        // match a stored 'main'.
                        if (strLdapServer != "" && myRow["server_name"].ToString() == strLdapServer)
                        {
                            // Integer columns go through ToString and int.Parse. A NULL column
                            // (DBNull prints as an empty string) or a non-numeric value throws
                            // FormatException, which the catch block reports. Fields assigned
                            // before that point keep their new values, and later ones are left as
                            // they were.
                            stLdapInfo.iSerialKey = int.Parse(myRow["serial_key"].ToString());
                            stLdapInfo.strServerName = myRow["server_name"].ToString();
                            stLdapInfo.strServerIPAddr = myRow["server_ip"].ToString();
                            stLdapInfo.iLoginFlag = int.Parse(myRow["requires_login"].ToString());
                            stLdapInfo.iSocketSecureLayer = int.Parse(myRow["use_secure_socket_layer"].ToString());
                            stLdapInfo.iPasswdFlag = int.Parse(myRow["using_secure_password_authentication"].ToString());
                            stLdapInfo.iSearchTimeOut = int.Parse(myRow["search_timeout"].ToString());
                            stLdapInfo.iPortNumber = int.Parse(myRow["server_port_number"].ToString());
                            stLdapInfo.iMaxEntry = int.Parse(myRow["maximum_num_of_entry"].ToString());
                            stLdapInfo.strLoginID = myRow["login_id"].ToString();
                            stLdapInfo.strLoginPswd = myRow["login_password"].ToString();
                            stLdapInfo.strSearchBase = myRow["search_base"].ToString();

                            // Set only after all twelve fields were copied, so reaching this line
                            // means stLdapInfo holds one complete row.
                            bFoundLdapInfo = true;

                            // Stops at the first row with that name. If the table holds the same
                            // name twice, only the first row in the order returned by the query is
                            // used.
                            break;
                        }
                    }
                }

                //No server selected
                if (!bFoundLdapInfo)
                {
                    // The -1 key with empty strings and zero numbers is what a caller receives
                    // when the name is empty or not in the table.
                    stLdapInfo.iSerialKey = -1;
                    stLdapInfo.strServerName = "";
                    stLdapInfo.strServerIPAddr = "";
                    stLdapInfo.iLoginFlag = 0;
                    stLdapInfo.iSocketSecureLayer = 0;
                    stLdapInfo.iPasswdFlag = 0;
                    stLdapInfo.iSearchTimeOut = 0;
                    stLdapInfo.iPortNumber = 0;
                    stLdapInfo.iMaxEntry = 0;
                    stLdapInfo.strLoginID = "";
                    stLdapInfo.strLoginPswd = "";
                    stLdapInfo.strSearchBase = "";
                }

                // Release the Dataset
                ds.Dispose();

                // Release the Adapter
                da.Dispose();

                // Reached both when a row matched and when the defaults were set, so true means
                // the table was read, not that the named server exists.
                bRst = true;
            }
            catch (Exception e)
            {
                // Any failure in the try block, including a parse error on a column, is shown to
                // the user and leaves bRst false.
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Close runs whether or not the try block failed, so the database file is released
                // after every call.
                conn.Close();
            }

            return bRst;
        }

        //////////////////////////////////////////////
        ///
        /// <summary>
        /// Save selected ldap server
        /// </summary>
        /// <param name="stLdapInfo"></param>
        public void SaveSelLDAPInfoToDB(ref LDAPInfo stLdapInfo)
        {
            //Open DB
            string applicationPath = FormMain.strAppPath;
            string dbFilePath = string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=<db_password>;Persist Security Info=True",
                applicationPath);

            // This connection is never opened here. Fill and Update open a closed connection
            // themselves and close it again when they finish.
            SqlCeConnection conn = new SqlCeConnection(dbFilePath);

            try
            {
                // Create data set and adapter
                DataSet ds = null;
                string strSql = "SELECT * FROM ldapserver";
                SqlCeDataAdapter da = new SqlCeDataAdapter(strSql, conn);

                //Check whether any ldap server exists or not.
                ds = new DataSet();
                // This first Fill only counts rows. If ldapserver is empty, the method returns
                // without writing anything, so this save never creates a server entry.
                da.Fill(ds, "ldapserver");
                int iTotalRows = ds.Tables["ldapserver"].Rows.Count;

                // The counting DataSet is discarded. A fresh one is filled below, after the update
                // command has been set up.
                ds.Dispose();

                if (iTotalRows > 0)
                {
                    // Specify the sql command, Not used ? in it, cause it doesn't support for SQL CE 
                    string strUpdateSql = "UPDATE ldapserver SET requires_login=@P1, use_secure_socket_layer=@P2, using_secure_password_authentication=@P3, ";
                    // The rows changed are picked by the WHERE on server_name, so they are the
                    // stored rows whose name equals stLdapInfo.strServerName. serial_key,
                    // server_ip and server_name are not in the SET list and keep their stored
                    // values.
                    strUpdateSql += "search_timeout=@P4, server_port_number=@P5, maximum_num_of_entry=@P6, search_base=@P7, login_id=@P8, login_password=@P9 WHERE server_name=@P10";

                    // The command uses named @P parameters. The adapter matches each parameter to
                    // a DataTable column through the source column name given as the fourth
                    // constructor argument.
                    da.UpdateCommand = new SqlCeCommand(strUpdateSql, conn);
                    SqlCeParameter param = null;

                    // A size of 0 leaves the length to the provider. The parameters are added in
                    // the same order as @P1 to @P10 appear in the SQL text.
                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P1", SqlDbType.Int, 0, "requires_login"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P2", SqlDbType.Int, 0, "use_secure_socket_layer"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P3", SqlDbType.Int, 0, "using_secure_password_authentication"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P4", SqlDbType.Int, 0, "search_timeout"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P5", SqlDbType.Int, 0, "server_port_number"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P6", SqlDbType.Int, 0, "maximum_num_of_entry"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P7", SqlDbType.NVarChar, 0, "search_base"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P8", SqlDbType.NVarChar, 0, "login_id"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P9", SqlDbType.NVarChar, 0, "login_password"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    // @P10 is the WHERE value. It comes from the server_name column of the edited
                    // row, not from the row's identity.
                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P10", SqlDbType.NVarChar, 0, "server_name"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    //Load ldap servers from DB into datatable
                    ds = new DataSet();
                    // Refilled so that the row edited below belongs to a DataSet that Update can
                    // send back through the adapter.
                    da.Fill(ds, "ldapserver");

                    // Only the first row is edited, which makes it the only Modified row, so
                    // Update runs the UPDATE command exactly once with this row's values.
                    DataRow row = ds.Tables["ldapserver"].Rows[0];

                    // Assigning a column marks the row as changed. All nine SET values are sent
                    // even when a value is the same as the stored one.
                    row["requires_login"] = stLdapInfo.iLoginFlag;
                    row["use_secure_socket_layer"] = stLdapInfo.iSocketSecureLayer;
                    row["using_secure_password_authentication"] = stLdapInfo.iPasswdFlag;
                    row["search_timeout"] = stLdapInfo.iSearchTimeOut;
                    row["server_port_number"] = stLdapInfo.iPortNumber;
                    row["maximum_num_of_entry"] = stLdapInfo.iMaxEntry;
                    row["search_base"] = stLdapInfo.strSearchBase;
                    row["login_id"] = stLdapInfo.strLoginID;
                    row["login_password"] = stLdapInfo.strLoginPswd;
                    // Example: if row 0 holds server 'A' and stLdapInfo names 'B', the stored rows
                    // named 'B' are updated and 'A' is left as it was. If no row is named 'B', the
                    // UPDATE affects zero rows and DbDataAdapter.Update throws
                    // DBConcurrencyException, which the catch block shows.
                    row["server_name"] = stLdapInfo.strServerName;

                    // Update the database
                    da.Update(ds, "ldapserver");

                    // Release Dataset
                    ds.Dispose();

                    // Release the Adapter
                    da.Dispose();
                }
            }
            catch (Exception e)
            {
                // Failures are only shown. The method returns nothing, so callers cannot tell a
                // failed save from a successful one.
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Close on a connection that is already closed does nothing, which matters here
                // because Fill and Update leave it closed.
                conn.Close();
            }
        }

        //////////////////////////////////////////////
        ///
        /// <summary>
        /// To load dial rules from SQL CE DB
        /// </summary>
        /// <param name="stDialRuleInfo"></param>
        public void LoadDialRulesFromDB(ref DialRuleInfo stDialRuleInfo)
        {
            //Open DB
            string applicationPath = FormMain.strAppPath;
            string dbFilePath = string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=<db_password>;Persist Security Info=True",
                applicationPath);
            SqlCeConnection conn = new SqlCeConnection(dbFilePath);
            // Open and the adapter creation sit outside the try block, so a failure there reaches
            // the caller instead of the message box.
            conn.Open();

            SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM dialrules", conn);

            try
            {
                DataSet ds = new DataSet();
                // The whole dialrules table is read, but only its first row is used. The table is
                // treated as holding a single set of rules.
                da.Fill(ds, "dialrules");
                DataTable table;

                table = ds.Tables["dialrules"];
                if (table.Rows.Count > 0)
                {
                    // The SELECT has no ORDER BY, so with more than one stored row the row used
                    // depends on the order the database returns.
                    DataRow myRow = table.Rows[0];

                    //Set loaded Dial Rules onto stDialRuleInfo
                    stDialRuleInfo.strCOAcsCode = myRow["co_access_code"].ToString();
                    stDialRuleInfo.strPBXCode = myRow["pbx_access_code"].ToString();
                    stDialRuleInfo.strCountryCode = myRow["country_code"].ToString();
                    stDialRuleInfo.strAreaCode = myRow["area_code"].ToString();
                    stDialRuleInfo.strIntnlCode = myRow["international_call_code"].ToString();
                    stDialRuleInfo.strLongDistCode = myRow["long_distance_code"].ToString();
                    // Each int.Parse field needs a numeric value in its column. An empty or NULL
                    // value throws, leaving the earlier string fields already set and the later
                    // fields unchanged.
                    stDialRuleInfo.iEnbEnblockDial = int.Parse(myRow["enblock_dialing_flag"].ToString());
                    stDialRuleInfo.strFilter1 = myRow["filter_code1"].ToString();
                    stDialRuleInfo.strFilter2 = myRow["filter_code2"].ToString();
                    stDialRuleInfo.strFilter3 = myRow["filter_code3"].ToString();
                    stDialRuleInfo.strEqualDgts = myRow["replace_equal_number"].ToString();
                    stDialRuleInfo.iPauseTime = int.Parse(myRow["pause_time"].ToString());
                    stDialRuleInfo.iEnbDialSameArea = int.Parse(myRow["dial_same_area_code"].ToString());
                    stDialRuleInfo.iEnbNonstdCoCall = int.Parse(myRow["enable_nonstd_co_call"].ToString());
                    stDialRuleInfo.iEnbCoCallWithPrfxDgt = int.Parse(myRow["enable_cocall_with_prefixdigit"].ToString());
                    stDialRuleInfo.strPrefix1 = myRow["prefix_code1"].ToString();
                    stDialRuleInfo.strPrefix2 = myRow["prefix_code2"].ToString();
                    stDialRuleInfo.strPrefix3 = myRow["prefix_code3"].ToString();
                    stDialRuleInfo.strPrefix4 = myRow["prefix_code4"].ToString();
                    stDialRuleInfo.strPrefix5 = myRow["prefix_code5"].ToString();
                    stDialRuleInfo.iEnbFollowNumOfDgt = int.Parse(myRow["enable_cocall_with_follow_numofdgts"].ToString());
                    stDialRuleInfo.iNumOfDgts = int.Parse(myRow["num_of_digits"].ToString());
                }
                else
                {
                    //No DialRule set
                    stDialRuleInfo.strCOAcsCode = "";
                    // With an empty table every field becomes an empty string or zero, so the
                    // caller always gets a fully assigned struct unless an exception interrupts
                    // the copy.
                    stDialRuleInfo.strPBXCode = "";
                    stDialRuleInfo.strCountryCode = "";
                    stDialRuleInfo.strAreaCode = "";
                    stDialRuleInfo.strIntnlCode = "";
                    stDialRuleInfo.strLongDistCode = "";
                    stDialRuleInfo.iEnbEnblockDial = 0;
                    stDialRuleInfo.strFilter1 = "";
                    stDialRuleInfo.strFilter2 = "";
                    stDialRuleInfo.strFilter3 = "";
                    stDialRuleInfo.strEqualDgts = "";
                    stDialRuleInfo.iPauseTime = 0;
                    stDialRuleInfo.iEnbDialSameArea = 0;
                    stDialRuleInfo.iEnbNonstdCoCall = 0;
                    stDialRuleInfo.iEnbCoCallWithPrfxDgt = 0;
                    stDialRuleInfo.strPrefix1 = "";
                    stDialRuleInfo.strPrefix2 = "";
                    stDialRuleInfo.strPrefix3 = "";
                    stDialRuleInfo.strPrefix4 = "";
                    stDialRuleInfo.strPrefix5 = "";
                    stDialRuleInfo.iEnbFollowNumOfDgt = 0;
                    stDialRuleInfo.iNumOfDgts = 0;
                }

                // Release the Dataset
                ds.Dispose();

                // Release the Adapter
                da.Dispose();
            }
            catch (Exception e)
            {
                // Errors are shown but not returned, and stDialRuleInfo may be partly updated at
                // that point.
                MessageBox.Show(e.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        //////////////////////////////////////////////
        /// <summary>
        /// To save Dial Rules to SQL CE DB
        /// </summary>
        public void SaveDialRulesToDB(ref DialRuleInfo stDialRuleInfo)
        {
            //Open DB
            string applicationPath = FormMain.strAppPath;
            string dbFilePath = string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=<db_password>;Persist Security Info=True",
                applicationPath);

            // As in SaveSelLDAPInfoToDB, the connection is opened and closed by Fill and Update
            // rather than here.
            SqlCeConnection conn = new SqlCeConnection(dbFilePath);

            try
            {
                DataSet ds = null;
                string strSql = "SELECT * FROM dialrules";

                SqlCeDataAdapter da = new SqlCeDataAdapter(strSql, conn);

                //Check whether dial rules exist or not.
                ds = new DataSet();
                // This first Fill only decides between updating the existing rules and inserting
                // the first row.
                da.Fill(ds, "dialrules");
                int iTotalRows = ds.Tables["dialrules"].Rows.Count;

                ds.Dispose();

                if (iTotalRows > 0)
                {
                    //Update dial rules
                    string strUpdateSql = "UPDATE dialrules SET co_access_code=@P1, pbx_access_code=@P2, country_code=@P3, area_code=@P4, ";
                    strUpdateSql += "international_call_code=@P5, long_distance_code=@P6, enblock_dialing_flag=@P7, filter_code1=@P8, filter_code2=@P9, filter_code3=@P10, ";
                    strUpdateSql += "replace_equal_number=@P11, pause_time=@P12, dial_same_area_code=@P13, enable_nonstd_co_call=@P14, enable_cocall_with_prefixdigit=@P15, ";
                    // The UPDATE has no WHERE clause, so all 22 values are written to every row in
                    // dialrules. When the table holds only the row created by the insert branch,
                    // that is the one stored set of rules.
                    strUpdateSql += "prefix_code1=@P16, prefix_code2=@P17, prefix_code3=@P18, prefix_code4=@P19, prefix_code5=@P20, enable_cocall_with_follow_numofdgts=@P21, num_of_digits=@P22";

                    // Update runs this command once, because only row 0 is modified below.
                    da.UpdateCommand = new SqlCeCommand(strUpdateSql, conn);
                    SqlCeParameter param = null;

                    // Parameter @Pn matches the nth column in the SET list. The types follow the
                    // struct fields: strings are bound as NVarChar, flags and counts as Int.
                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P1", SqlDbType.NVarChar, 0, "co_access_code"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P2", SqlDbType.NVarChar, 0, "pbx_access_code"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P3", SqlDbType.NVarChar, 0, "country_code"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P4", SqlDbType.NVarChar, 0, "area_code"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P5", SqlDbType.NVarChar, 0, "international_call_code"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P6", SqlDbType.NVarChar, 0, "long_distance_code"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P7", SqlDbType.Int, 0, "enblock_dialing_flag"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P8", SqlDbType.NVarChar, 0, "filter_code1"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P9", SqlDbType.NVarChar, 0, "filter_code2"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P10", SqlDbType.NVarChar, 0, "filter_code3"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P11", SqlDbType.NVarChar, 0, "replace_equal_number"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P12", SqlDbType.Int, 0, "pause_time"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P13", SqlDbType.Int, 0, "dial_same_area_code"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P14", SqlDbType.Int, 0, "enable_nonstd_co_call"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P15", SqlDbType.Int, 0, "enable_cocall_with_prefixdigit"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P16", SqlDbType.NVarChar, 0, "prefix_code1"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P17", SqlDbType.NVarChar, 0, "prefix_code2"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P18", SqlDbType.NVarChar, 0, "prefix_code3"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P19", SqlDbType.NVarChar, 0, "prefix_code4"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P20", SqlDbType.NVarChar, 0, "prefix_code5"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P21", SqlDbType.Int, 0, "enable_cocall_with_follow_numofdgts"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P22", SqlDbType.Int, 0, "num_of_digits"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    //Load dial rules from DB into datatable
                    ds = new DataSet();
                    // Refilled so the edited row comes from a DataSet that Update can write back
                    // through this adapter.
                    da.Fill(ds, "dialrules");

                    // Row 0 only carries the new values into the parameters. Because the UPDATE
                    // has no WHERE clause, which row is chosen does not limit which stored rows
                    // change.
                    DataRow row = ds.Tables["dialrules"].Rows[0];

                    // Every column is assigned from stDialRuleInfo, so a save replaces the whole
                    // rule set rather than merging it with stored values.
                    row["co_access_code"] = stDialRuleInfo.strCOAcsCode;
                    row["pbx_access_code"] = stDialRuleInfo.strPBXCode;
                    row["country_code"] = stDialRuleInfo.strCountryCode;
                    row["area_code"] = stDialRuleInfo.strAreaCode;
                    row["international_call_code"] = stDialRuleInfo.strIntnlCode;
                    row["long_distance_code"] = stDialRuleInfo.strLongDistCode;
                    row["enblock_dialing_flag"] = stDialRuleInfo.iEnbEnblockDial;
                    row["filter_code1"] = stDialRuleInfo.strFilter1;
                    row["filter_code2"] = stDialRuleInfo.strFilter2;
                    row["filter_code3"] = stDialRuleInfo.strFilter3;
                    row["replace_equal_number"] = stDialRuleInfo.strEqualDgts;
                    row["pause_time"] = stDialRuleInfo.iPauseTime;
                    row["dial_same_area_code"] = stDialRuleInfo.iEnbDialSameArea;
                    row["enable_nonstd_co_call"] = stDialRuleInfo.iEnbNonstdCoCall;
                    row["enable_cocall_with_prefixdigit"] = stDialRuleInfo.iEnbCoCallWithPrfxDgt;
                    row["prefix_code1"] = stDialRuleInfo.strPrefix1;
                    row["prefix_code2"] = stDialRuleInfo.strPrefix2;
                    row["prefix_code3"] = stDialRuleInfo.strPrefix3;
                    row["prefix_code4"] = stDialRuleInfo.strPrefix4;
                    row["prefix_code5"] = stDialRuleInfo.strPrefix5;
                    row["enable_cocall_with_follow_numofdgts"] = stDialRuleInfo.iEnbFollowNumOfDgt;
                    row["num_of_digits"] = stDialRuleInfo.iNumOfDgts;

                    // Update the database
                    da.Update(ds, "dialrules");

                    // Release Dataset
                    ds.Dispose();
                    // Release the Adapter
                    da.Dispose();
                }
                else
                {
                    // This branch runs only when dialrules is empty, so the first save creates the
                    // row that later saves update.
                    string strInsertSql = "INSERT INTO dialrules (co_access_code, pbx_access_code, country_code, area_code, ";
                    strInsertSql += "international_call_code, long_distance_code, enblock_dialing_flag, filter_code1, filter_code2, filter_code3, ";
                    strInsertSql += "replace_equal_number, pause_time, dial_same_area_code, enable_nonstd_co_call, enable_cocall_with_prefixdigit, ";
                    strInsertSql += "prefix_code1, prefix_code2, prefix_code3, prefix_code4, prefix_code5, enable_cocall_with_follow_numofdgts, num_of_digits) ";
                    strInsertSql += " VALUES (@P1, @P2, @P3, @P4, @P5, @P6, @P7, @P8, @P9, @P10, @P11, @P12, @P13, @P14, @P15, @P16, @P17, @P18, @P19, @P20, @P21, @P22)";

                    // Only InsertCommand is set in this branch. The added row is the only one in
                    // the Added state, so Update runs this command once.
                    da.InsertCommand = new SqlCeCommand(strInsertSql, conn);
                    SqlCeParameter param = null;

                    // These are the same 22 parameters, with the same types and order as the
                    // update branch, now bound to the insert column list.
                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P1", SqlDbType.NVarChar, 0, "co_access_code"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P2", SqlDbType.NVarChar, 0, "pbx_access_code"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P3", SqlDbType.NVarChar, 0, "country_code"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P4", SqlDbType.NVarChar, 0, "area_code"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P5", SqlDbType.NVarChar, 0, "international_call_code"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P6", SqlDbType.NVarChar, 0, "long_distance_code"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P7", SqlDbType.Int, 0, "enblock_dialing_flag"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P8", SqlDbType.NVarChar, 0, "filter_code1"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P9", SqlDbType.NVarChar, 0, "filter_code2"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P10", SqlDbType.NVarChar, 0, "filter_code3"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P11", SqlDbType.NVarChar, 0, "replace_equal_number"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P12", SqlDbType.Int, 0, "pause_time"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P13", SqlDbType.Int, 0, "dial_same_area_code"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P14", SqlDbType.Int, 0, "enable_nonstd_co_call"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P15", SqlDbType.Int, 0, "enable_cocall_with_prefixdigit"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P16", SqlDbType.NVarChar, 0, "prefix_code1"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P17", SqlDbType.NVarChar, 0, "prefix_code2"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P18", SqlDbType.NVarChar, 0, "prefix_code3"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P19", SqlDbType.NVarChar, 0, "prefix_code4"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P20", SqlDbType.NVarChar, 0, "prefix_code5"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P21", SqlDbType.Int, 0, "enable_cocall_with_follow_numofdgts"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P22", SqlDbType.Int, 0, "num_of_digits"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    //Load dial rules from DB into datatable
                    ds = new DataSet();
                    // Fill on the empty table still gives the DataTable its columns, which NewRow
                    // below needs.
                    da.Fill(ds, "dialrules");

                    // NewRow creates a detached row with the table's columns. It is not part of
                    // the table until Rows.Add.
                    DataRow row = ds.Tables["dialrules"].NewRow();

                    row["co_access_code"] = stDialRuleInfo.strCOAcsCode;
                    row["pbx_access_code"] = stDialRuleInfo.strPBXCode;
                    row["country_code"] = stDialRuleInfo.strCountryCode;
                    row["area_code"] = stDialRuleInfo.strAreaCode;
                    row["international_call_code"] = stDialRuleInfo.strIntnlCode;
                    row["long_distance_code"] = stDialRuleInfo.strLongDistCode;
                    // On the first save every field, including the integer flags, comes from
                    // stDialRuleInfo.
                    row["enblock_dialing_flag"] = stDialRuleInfo.iEnbEnblockDial;
                    row["filter_code1"] = stDialRuleInfo.strFilter1;
                    row["filter_code2"] = stDialRuleInfo.strFilter2;
                    row["filter_code3"] = stDialRuleInfo.strFilter3;
                    row["replace_equal_number"] = stDialRuleInfo.strEqualDgts;
                    row["pause_time"] = stDialRuleInfo.iPauseTime;
                    row["dial_same_area_code"] = stDialRuleInfo.iEnbDialSameArea;
                    row["enable_nonstd_co_call"] = stDialRuleInfo.iEnbNonstdCoCall;
                    row["enable_cocall_with_prefixdigit"] = stDialRuleInfo.iEnbCoCallWithPrfxDgt;
                    row["prefix_code1"] = stDialRuleInfo.strPrefix1;
                    row["prefix_code2"] = stDialRuleInfo.strPrefix2;
                    row["prefix_code3"] = stDialRuleInfo.strPrefix3;
                    row["prefix_code4"] = stDialRuleInfo.strPrefix4;
                    row["prefix_code5"] = stDialRuleInfo.strPrefix5;
                    row["enable_cocall_with_follow_numofdgts"] = stDialRuleInfo.iEnbFollowNumOfDgt;
                    row["num_of_digits"] = stDialRuleInfo.iNumOfDgts;

                    // Adding the row puts it in the Added state, which is what makes Update run
                    // the INSERT command.
                    ds.Tables["dialrules"].Rows.Add(row);

                    // Update the database
                    da.Update(ds, "dialrules");

                    // Release Dataset
                    ds.Dispose();
                    // Release the Adapter
                    da.Dispose();
                }
            }
            catch (Exception e)
            {
                // Errors are shown only. There is no return value to signal a failed save.
                MessageBox.Show(e.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        //////////////////////////////////////////////
        /// <summary>
        /// Load General Option
        /// </summary>
        /// <param name="stGenOptInfo"></param>
        public void LoadGeneralOptionFromDB(ref GeneralOption stGenOptInfo)
        {
            //Open DB
            string applicationPath = FormMain.strAppPath;
            string dbFilePath = string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=<db_password>;Persist Security Info=True",
                applicationPath);
            SqlCeConnection conn = new SqlCeConnection(dbFilePath);
            // Open sits outside the try block, so a failure to open the file reaches the caller.
            conn.Open();

            try
            {
                // The adapter lives for the whole method because the empty-table branch reuses it
                // to insert the defaults.
                SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM generaloption", conn);
                DataSet ds = new DataSet();
                // The row count of this Fill chooses the branch: read the first stored row, or
                // build defaults and store them.
                da.Fill(ds, "generaloption");

                DataTable table;

                table = ds.Tables["generaloption"];
                // With rows present the first row is read. With none, defaults are built, inserted
                // into the table and returned through stGenOptInfo, so loading an empty table also
                // writes to it.
                if (table.Rows.Count > 0)
                {
                    // lang_type and presence_view_type are read with a direct (int) cast, so the
                    // stored values must be Int32. A NULL or another numeric type throws
                    // InvalidCastException, which the catch block shows.
                    DataRow myRow = table.Rows[0];

                    //get loaded information
                    stGenOptInfo.iLanguageType = (int)myRow["lang_type"];
                    stGenOptInfo.iPresenceViewType = (int)myRow["presence_view_type"];
                    stGenOptInfo.strCORingFile = myRow["co_ring_file"].ToString();
                    stGenOptInfo.strICMRingFile = myRow["icm_ring_file"].ToString();
                    stGenOptInfo.strRcvFileFolder = myRow["rcvfile_folder"].ToString();
                    stGenOptInfo.strSelectedLDAPServer = myRow["selected_ldap_server"].ToString();

                    // Disposed in each branch separately, because the else branch replaces ds with
                    // a new DataSet.
                    ds.Dispose();
                }
                else
                {
                    // Release the Dataset
                    ds.Dispose();

                    // setting the General Option
                    stGenOptInfo.iLanguageType = 1;
                    // Defaults are language type 1 and presence view type 0, plus ring files and a
                    // received-files folder under the application path.
                    stGenOptInfo.iPresenceViewType = 0;

                    // The Sound folder is created so the default ring-file paths point into a
                    // directory that exists. The .wav files themselves are neither created nor
                    // checked.
                    if (!Directory.Exists(string.Format("{0}/Sound", FormMain.strAppPath)))
                    {
                        Directory.CreateDirectory(string.Format("{0}/Sound", FormMain.strAppPath));
                    }

                    // The paths are built with forward slashes under FormMain.strAppPath.
                    // SaveGeneralOptionToDB builds them the same way, so both methods store
                    // identical defaults.
                    stGenOptInfo.strCORingFile = string.Format("{0}/Sound/ring1.wav", FormMain.strAppPath);
                    stGenOptInfo.strICMRingFile = string.Format("{0}/Sound/ring2.wav", FormMain.strAppPath);

                    // The received-files folder is created up front, so its path can be used as
                    // soon as this method returns.
                    string strDebugFolder = string.Format("{0}/ReceivedFiles", FormMain.strAppPath);
                    if (!Directory.Exists(strDebugFolder))
                    {
                        Directory.CreateDirectory(strDebugFolder);
                    }
                    stGenOptInfo.strRcvFileFolder = strDebugFolder;

                    // An empty name means no LDAP server is selected. LoadSelLDAPInfoFromDB never
                    // matches an empty name and returns its defaults for it.
                    stGenOptInfo.strSelectedLDAPServer = "";

                    // The defaults are inserted so the next load finds a row and takes the first
                    // branch.
                    string InsertSql = "INSERT INTO generaloption (lang_type, presence_view_type, co_ring_file, icm_ring_file, rcvfile_folder, selected_ldap_server) VALUES (@P1, @P2, @P3, @P4, @P5, @P6) ";
                    // Only InsertCommand is needed. The one new row below is in the Added state,
                    // so Update runs this command once.
                    da.InsertCommand = new SqlCeCommand(InsertSql, conn);
                    SqlCeParameter param = null;

                    // Parameters @P1 to @P6 follow the column list of the INSERT: the two type
                    // values as Int, the three paths and the server name as NVarChar.
                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P1", SqlDbType.Int, 0, "lang_type"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P2", SqlDbType.Int, 0, "presence_view_type"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P3", SqlDbType.NVarChar, 0, "co_ring_file"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P4", SqlDbType.NVarChar, 0, "icm_ring_file"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P5", SqlDbType.NVarChar, 0, "rcvfile_folder"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P6", SqlDbType.NVarChar, 0, "selected_ldap_server"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    //Load general option from DB into datatable
                    ds = new DataSet();
                    // Filled again on the still empty table to give it the columns NewRow needs.
                    da.Fill(ds, "generaloption");

                    //Insert general option into DB
                    DataRow row = ds.Tables["generaloption"].NewRow();

                    // The row takes its values from stGenOptInfo, which now holds the defaults, so
                    // the stored row and the returned struct agree.
                    row["lang_type"] = stGenOptInfo.iLanguageType;
                    row["presence_view_type"] = stGenOptInfo.iPresenceViewType;
                    row["co_ring_file"] = stGenOptInfo.strCORingFile;
                    row["icm_ring_file"] = stGenOptInfo.strICMRingFile;
                    row["rcvfile_folder"] = stGenOptInfo.strRcvFileFolder;
                    row["selected_ldap_server"] = stGenOptInfo.strSelectedLDAPServer;

                    // Rows.Add marks the row as Added, so Update runs the INSERT.
                    ds.Tables["generaloption"].Rows.Add(row);

                    // Update the database
                    da.Update(ds, "generaloption");

                    // Release Dataset
                    ds.Dispose();
                }

                // Release the Adapter
                da.Dispose();
            }
            catch (Exception e)
            {
                // A failure here can leave stGenOptInfo holding defaults that were never stored.
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Closes the connection opened above on every path.
                conn.Close();
            }
        }

        //////////////////////////////////////////////
        ///
        /// <summary>
        /// Save General Option
        /// </summary>
        /// <param name="stGenOptInfo"></param>
        public void SaveGeneralOptionToDB(ref GeneralOption stGenOptInfo)
        {
            //Open DB
            string applicationPath = FormMain.strAppPath;
            string dbFilePath = string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=<db_password>;Persist Security Info=True",
                applicationPath);
            SqlCeConnection conn = new SqlCeConnection(dbFilePath);
            // Unlike some savers, this one opens the connection explicitly. Fill and Update then
            // use it as it is and leave the closing to the finally block.
            conn.Open();

            try
            {
                SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM generaloption", conn);
                DataSet ds = new DataSet();
                da.Fill(ds, "generaloption");

                // The row count decides between updating the stored options and inserting
                // defaults.
                int iTotalRows = ds.Tables["generaloption"].Rows.Count;

                ds.Dispose();

                if (iTotalRows > 0)
                {
                    // Specify the sql command, Not used ? in it, because it doesn't support for SQL CE 
                    string strUpdateSql = "UPDATE generaloption SET lang_type=@P1, presence_view_type=@P2, co_ring_file=@P3, icm_ring_file=@P4, rcvfile_folder=@P5, selected_ldap_server=@P6";

                    // The UPDATE has no WHERE clause, so every row in generaloption receives the
                    // six values.
                    da.UpdateCommand = new SqlCeCommand(strUpdateSql, conn);
                    SqlCeParameter param = null;

                    // The parameters follow the SET list in order: @P1 and @P2 as Int, @P3 to @P6
                    // as NVarChar.
                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P1", SqlDbType.Int, 0, "lang_type"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P2", SqlDbType.Int, 0, "presence_view_type"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P3", SqlDbType.NVarChar, 0, "co_ring_file"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P4", SqlDbType.NVarChar, 0, "icm_ring_file"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P5", SqlDbType.NVarChar, 0, "rcvfile_folder"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P6", SqlDbType.NVarChar, 0, "selected_ldap_server"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    ds = new DataSet();
                    // The name calloption is only the DataTable's name inside this DataSet. Fill
                    // and Update below both use that name, while the SELECT and UPDATE commands
                    // still read and write generaloption.
                    da.Fill(ds, "calloption");

                    // Row 0 carries the new values into @P1 to @P6. Update runs the command once
                    // because only this row is modified.
                    DataRow row = ds.Tables["calloption"].Rows[0];

                    // Each field of stGenOptInfo is copied as given. In this branch the caller's
                    // values are stored unchanged.
                    row["lang_type"] = stGenOptInfo.iLanguageType;
                    row["presence_view_type"] = stGenOptInfo.iPresenceViewType;
                    row["co_ring_file"] = stGenOptInfo.strCORingFile;
                    row["icm_ring_file"] = stGenOptInfo.strICMRingFile;
                    row["rcvfile_folder"] = stGenOptInfo.strRcvFileFolder;
                    row["selected_ldap_server"] = stGenOptInfo.strSelectedLDAPServer;

                    // Update the database
                    da.Update(ds, "calloption");
                }
                else
                {
                    // Release the Dataset
                    ds.Dispose();

                    // setting the General Option
                    stGenOptInfo.iLanguageType = 1;
                    // With an empty table the values passed in are overwritten with the defaults
                    // before inserting. The first save therefore stores language 1, presence view
                    // 0 and the default paths, and the caller's struct comes back holding them.
                    stGenOptInfo.iPresenceViewType = 0;

                    if (!Directory.Exists(string.Format("{0}/Sound", FormMain.strAppPath)))
                    {
                        Directory.CreateDirectory(string.Format("{0}/Sound", FormMain.strAppPath));
                    }

                    // Same default ring-file paths as LoadGeneralOptionFromDB. The Sound folder is
                    // created above, but the files themselves are not checked.
                    stGenOptInfo.strCORingFile = string.Format("{0}/Sound/ring1.wav", FormMain.strAppPath);
                    stGenOptInfo.strICMRingFile = string.Format("{0}/Sound/ring2.wav", FormMain.strAppPath);

                    string strDebugFolder = string.Format("{0}/ReceivedFiles", FormMain.strAppPath);
                    if (!Directory.Exists(strDebugFolder))
                    {
                        Directory.CreateDirectory(strDebugFolder);
                    }
                    stGenOptInfo.strRcvFileFolder = strDebugFolder;

                    stGenOptInfo.strSelectedLDAPServer = "";

                    // This is the same insert the loader uses on an empty table, so whichever
                    // method runs first creates the same row.
                    string InsertSql = "INSERT INTO generaloption (lang_type, presence_view_type, co_ring_file, icm_ring_file, rcvfile_folder, selected_ldap_server) VALUES (@P1, @P2, @P3, @P4, @P5, @P6) ";
                    da.InsertCommand = new SqlCeCommand(InsertSql, conn);
                    SqlCeParameter param = null;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P1", SqlDbType.Int, 0, "lang_type"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P2", SqlDbType.Int, 0, "presence_view_type"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P3", SqlDbType.NVarChar, 0, "co_ring_file"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P4", SqlDbType.NVarChar, 0, "icm_ring_file"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P5", SqlDbType.NVarChar, 0, "rcvfile_folder"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P6", SqlDbType.NVarChar, 0, "selected_ldap_server"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    //Load general option from DB into datatable
                    ds = new DataSet();
                    // Filled on the empty table so NewRow gets its columns.
                    da.Fill(ds, "generaloption");

                    //Insert general option into DB
                    DataRow row = ds.Tables["generaloption"].NewRow();

                    row["lang_type"] = stGenOptInfo.iLanguageType;
                    row["presence_view_type"] = stGenOptInfo.iPresenceViewType;
                    row["co_ring_file"] = stGenOptInfo.strCORingFile;
                    row["icm_ring_file"] = stGenOptInfo.strICMRingFile;
                    row["rcvfile_folder"] = stGenOptInfo.strRcvFileFolder;
                    row["selected_ldap_server"] = stGenOptInfo.strSelectedLDAPServer;

                    // The Added state makes Update run the INSERT once.
                    ds.Tables["generaloption"].Rows.Add(row);

                    // Update the database
                    da.Update(ds, "generaloption");

                    // Release Dataset
                    ds.Dispose();
                }

                // Release the Adapter
                da.Dispose();
            }
            catch (Exception e)
            {
                // Errors are shown only, and stGenOptInfo may already hold the defaults when the
                // insert fails.
                MessageBox.Show(e.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        //////////////////////////////////////////////
        /// <summary>
        /// To save changed picture file name on the database.
        /// </summary>
        /// <param name="strServerIP"></param>
        /// <param name="strUserID"></param>
        /// <param name="strNewPicFilePath"></param>
        /// <returns></returns>        
        public bool SaveChangedPictureFile(string strServerIP, string strUserID, string strNewPicFilePath)
        {
            // Stays false only when the try block throws. An empty table still ends with true.
            bool bRst = false;

            //Open DB
            string applicationPath = FormMain.strAppPath;
            string dbFilePath = string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=<db_password>;Persist Security Info=True",
                applicationPath);
            SqlCeConnection conn = new SqlCeConnection(dbFilePath);
            // Open sits outside the try block, so a failure to open the file reaches the caller.
            conn.Open();

            try
            {
                SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM accountlist", conn);
                DataSet ds = new DataSet();
                da.Fill(ds, "accountlist");
                // An empty accountlist skips the update entirely, and the method still returns
                // true.
                int iTotalRows = ds.Tables["accountlist"].Rows.Count;

                ds.Dispose();

                if (iTotalRows > 0)
                {
                    // Specify the sql command, Not used ? in it, because it doesn't support for SQL CE 
                    string strUpdateSql = "UPDATE accountlist SET picfilename=@P1 WHERE server_ipaddr=@P2 AND userid=@P3";

                    // The WHERE clause limits the change to stored rows whose server_ipaddr and
                    // userid equal the arguments. If none match, the UPDATE affects zero rows,
                    // DbDataAdapter.Update throws DBConcurrencyException, and the method shows it
                    // and returns false.
                    da.UpdateCommand = new SqlCeCommand(strUpdateSql, conn);
                    SqlCeParameter param = null;

                    // @P1 is the new file name, and @P2 and @P3 feed the WHERE clause. All three
                    // are bound as NVarChar.
                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P1", SqlDbType.NVarChar, 0, "picfilename"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P2", SqlDbType.NVarChar, 0, "server_ipaddr"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P3", SqlDbType.NVarChar, 0, "userid"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    ds = new DataSet();
                    da.Fill(ds, "accountlist");

                    // Row 0 only carries the three parameter values. Its server_ipaddr and userid
                    // are overwritten in memory, but the UPDATE writes only picfilename, so row
                    // 0's stored address and user ID do not change.
                    DataRow row = ds.Tables["accountlist"].Rows[0];

                    row["picfilename"] = strNewPicFilePath;
                    // Example: for server S and user U, @P2 and @P3 become S and U, and only the
                    // account row stored with S and U gets the new picture path, whichever account
                    // row 0 happens to be.
                    row["server_ipaddr"] = strServerIP;
                    row["userid"] = strUserID;

                    // Update the database
                    da.Update(ds, "accountlist");
                }

                // Release Dataset
                ds.Dispose();

                // Release the Adapter
                da.Dispose();

                // True means the call finished without an exception. That includes the case where
                // the table was empty and nothing was written.
                bRst = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                conn.Close();
            }

            return bRst;
        }

        //////////////////////////////////////////////
        /// <summary>
        /// Load call option from database.
        /// </summary>
        /// <param name="ucCallHandler"></param>
        public void LoadCallOptionFromDB(ref RensafenDllHandler ucCallHandler)
        {
            //Open DB
            string applicationPath = FormMain.strAppPath;
            string dbFilePath = string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=<db_password>;Persist Security Info=True",
                applicationPath);
            SqlCeConnection conn = new SqlCeConnection(dbFilePath);
            conn.Open();

            try
            {
                // Only the first row of calloption is read. Any further rows are ignored.
                SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM calloption", conn);

                DataSet ds = new DataSet();
                da.Fill(ds, "calloption");
                DataTable table;

                table = ds.Tables["calloption"];
                // The loaded values are applied straight to the handler passed in, not returned.
                if (table.Rows.Count > 0)
                {
                    DataRow myRow = table.Rows[0];

                    // Stored flags are integers: 1 gives true and any other number, for example 0
                    // or 2, gives false. A non-numeric or NULL value throws during int.Parse.
                    ucCallHandler.IPBridgeMode = (int.Parse(myRow["enable_ipbridge"].ToString()) == 1 ? true : false);

                    ucCallHandler.SRTPMode = (int.Parse(myRow["enable_srtp"].ToString()) == 1 ? true : false);

                    // The codec number is passed to the handler unchanged.
                    ucCallHandler.CodecType = int.Parse(myRow["codec_type"].ToString());
                }
                else
                {
                    // With no stored row, the handler gets both modes off and codec type 0.
                    // Nothing is written back to the table in this case.
                    ucCallHandler.IPBridgeMode = false;
                    ucCallHandler.SRTPMode = false;
                    ucCallHandler.CodecType = 0;
                }

                // Release the Dataset
                ds.Dispose();

                // Release the Adapter
                da.Dispose();
            }
            catch (Exception e)
            {
                // Errors are shown only. The handler may already have had some of its values set.
                MessageBox.Show(e.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        //////////////////////////////////////////////
        /// <summary>
        /// To save call option
        /// </summary>
        /// <param name="bIPBridge"></param>
        /// <param name="iCodecType"></param>
        /// <param name="bSRTPUse"></param>
        /// <returns></returns>
        public bool SaveCallOptionToDB(bool bIPBridge, int iCodecType, bool bSRTPUse)
        {
            bool bRst = false;

            //Open DB
            string applicationPath = FormMain.strAppPath;
            string dbFilePath = string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=<db_password>;Persist Security Info=True",
                applicationPath);
            SqlCeConnection conn = new SqlCeConnection(dbFilePath);
            // Open is outside the try block, so an open failure reaches the caller instead of
            // producing false.
            conn.Open();

            try
            {
                SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM calloption", conn);

                DataSet ds = new DataSet();
                da.Fill(ds, "calloption");

                // The row count decides between updating the stored row and inserting the first
                // one.
                int iTotalRows = ds.Tables["calloption"].Rows.Count;

                ds.Dispose();

                if (iTotalRows > 0)
                {
                    // Specify the sql command, Not used ? in it, because it doesn't support for SQL CE 
                    string strUpdateSql = "UPDATE calloption SET enable_ipbridge=@P1, enable_srtp=@P2, codec_type=@P3";

                    // No WHERE clause, so every row in calloption receives the three values.
                    da.UpdateCommand = new SqlCeCommand(strUpdateSql, conn);
                    SqlCeParameter param = null;
                    // The parameter order follows the SQL: @P1 enable_ipbridge, @P2 enable_srtp,
                    // @P3 codec_type. This differs from the method's argument order, where the
                    // codec comes second.
                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P1", SqlDbType.Int, 0, "enable_ipbridge"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P2", SqlDbType.Int, 0, "enable_srtp"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.UpdateCommand.Parameters.Add(new SqlCeParameter("@P3", SqlDbType.Int, 0, "codec_type"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    ds = new DataSet();
                    // Refilled so the edited row belongs to a DataSet Update can write back. Only
                    // row 0 is modified, so the command runs once.
                    da.Fill(ds, "calloption");

                    DataRow row = ds.Tables["calloption"].Rows[0];

                    // Booleans are stored as 1 or 0. LoadCallOptionFromDB reads them back by
                    // comparing with 1.
                    if (bIPBridge)
                    {
                        row["enable_ipbridge"] = 1;
                    }
                    else
                    {
                        row["enable_ipbridge"] = 0;
                    }

                    if (bSRTPUse)
                    {
                        row["enable_srtp"] = 1;
                    }
                    else
                    {
                        row["enable_srtp"] = 0;
                    }

                    // Example: bIPBridge true, iCodecType 3 and bSRTPUse false store 1, 0 and 3 in
                    // enable_ipbridge, enable_srtp and codec_type.
                    row["codec_type"] = iCodecType;

                    // Update the database
                    da.Update(ds, "calloption");
                }
                else
                {
                    // Specify the sql command, Not used ? in it, because it doesn't support for SQL CE 
                    string strInsertSql = "INSERT INTO calloption (enable_ipbridge, enable_srtp, codec_type) VALUES (@P1, @P2, @P3) ";

                    // The table is empty, so the first save inserts the row that later saves
                    // update.
                    da.InsertCommand = new SqlCeCommand(strInsertSql, conn);
                    SqlCeParameter param = null;
                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P1", SqlDbType.Int, 0, "enable_ipbridge"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P2", SqlDbType.Int, 0, "enable_srtp"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P3", SqlDbType.Int, 0, "codec_type"));
                    param.SourceVersion = DataRowVersion.Proposed;

                    ds = new DataSet();
                    // Filled on the empty table so NewRow gets the table's columns.
                    da.Fill(ds, "calloption");

                    DataRow row = ds.Tables["calloption"].NewRow();

                    // Same 1 or 0 mapping as the update branch, written with the conditional
                    // operator.
                    row["enable_ipbridge"] = (bIPBridge ? 1 : 0);
                    row["enable_srtp"] = (bSRTPUse ? 1 : 0);
                    row["codec_type"] = iCodecType;

                    // The Added state makes Update run the INSERT once.
                    ds.Tables["calloption"].Rows.Add(row);

                    // Update the database
                    da.Update(ds, "calloption");
                }

                // Release the Dataset
                ds.Dispose();

                // Release the Adapter
                da.Dispose();

                // Set only when the whole try block finishes, in either branch.
                bRst = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                conn.Close();
            }

            // False only after an exception inside the try block. Failures from Open, which is
            // outside it, propagate instead.
            return bRst;
        }

        //////////////////////////////////////////////
        /// <summary>
        /// To add log information to DB table.
        /// </summary>
        /// <param name="stLogs"></param>
        public void AddLogsToDB(ref LogsInfo stLogs)
        {
            string applicationPath = FormMain.strAppPath;
            string dbFilePath = string.Format("Data Source={0}\\datastore\\userconfig.sdf;Password=<db_password>;Persist Security Info=True",
                applicationPath);

            SqlCeConnection conn = new SqlCeConnection(dbFilePath);
            // Open and the adapter creation sit outside the try block, so failures there reach the
            // caller.
            conn.Open();
            SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM logs", conn);

            try
            {
                DataSet ds = null;

                // Load DB into DataSet 'ds'
                ds = new DataSet();
                // Fill reads the whole logs table on every call. Here it gives the DataTable its
                // columns for NewRow, and the loaded rows stay Unchanged, so Update sends only the
                // new row.
                da.Fill(ds, "logs");

                // Specify the sql query to add data into logs table
                string strInsertSql = "INSERT INTO logs (service_type, icon_type, dateinf, timeinf, numberinf, ";
                // Thirteen columns, matched one to one with @P1 to @P13 in the VALUES list and
                // with the parameters added below.
                strInsertSql += "peer_key, used_colineno, first_name, file_name, file_size, file_send_result, datetime, contents) ";
                strInsertSql += " VALUES (@P1, @P2, @P3, @P4, @P5, @P6, @P7, @P8, @P9, @P10, @P11, @P12, @P13)";

                // Create insert command
                da.InsertCommand = new SqlCeCommand(strInsertSql, conn);
                // Each parameter's source column name ties it to the row column with the same
                // name.
                SqlCeParameter param = null;

                param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P1", SqlDbType.Int, 0, "service_type"));
                param.SourceVersion = DataRowVersion.Proposed;

                param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P2", SqlDbType.Int, 0, "icon_type"));
                param.SourceVersion = DataRowVersion.Proposed;

                param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P3", SqlDbType.NVarChar, 0, "dateinf"));
                param.SourceVersion = DataRowVersion.Proposed;

                param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P4", SqlDbType.NVarChar, 0, "timeinf"));
                param.SourceVersion = DataRowVersion.Proposed;

                param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P5", SqlDbType.NVarChar, 0, "numberinf"));
                param.SourceVersion = DataRowVersion.Proposed;

                param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P6", SqlDbType.Int, 0, "peer_key"));
                param.SourceVersion = DataRowVersion.Proposed;

                param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P7", SqlDbType.NVarChar, 0, "used_colineno"));
                param.SourceVersion = DataRowVersion.Proposed;

                param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P8", SqlDbType.NVarChar, 0, "first_name"));
                param.SourceVersion = DataRowVersion.Proposed;


                param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P9", SqlDbType.NVarChar, 0, "file_name"));
                param.SourceVersion = DataRowVersion.Proposed;

                param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P10", SqlDbType.NVarChar, 0, "file_size"));
                param.SourceVersion = DataRowVersion.Proposed;

                param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P11", SqlDbType.Int, 0, "file_send_result"));
                param.SourceVersion = DataRowVersion.Proposed;

                param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P12", SqlDbType.NVarChar, 0, "datetime"));
                param.SourceVersion = DataRowVersion.Proposed;

                param = da.InsertCommand.Parameters.Add(new SqlCeParameter("@P13", SqlDbType.NVarChar, 0, "contents"));
                param.SourceVersion = DataRowVersion.Proposed;

                // Add new row into DataSet
                DataRow row = ds.Tables["logs"].NewRow();

                // These two fields are cast to int to match the Int parameters.
                row["service_type"] = (int)stLogs.logtypeServiceType;
                row["icon_type"] = (int)stLogs.logtypeIconType;
                // Date and time come from the device clock when the entry is written, not from
                // stLogs. They are formatted as short date and short time strings in the current
                // culture.
                row["dateinf"] = DateTime.Now.ToShortDateString();
                row["timeinf"] = DateTime.Now.ToShortTimeString();
                row["numberinf"] = stLogs.strNumberInf;
                row["peer_key"] = stLogs.iPeerKey;
                row["used_colineno"] = stLogs.strCoLineNo;
                row["first_name"] = stLogs.strPeerName;
                row["file_name"] = stLogs.strFileName;
                // iFileSize is stored into the file_size column, and its parameter is bound as
                // NVarChar.
                row["file_size"] = stLogs.iFileSize;
                row["file_send_result"] = stLogs.iFSResult;
                // The column values are objects, so adding a string concatenates them. The result
                // is the short date, one space, then the short time.
                row["datetime"] = row["dateinf"] + " " + row["timeinf"];
                row["contents"] = stLogs.strMsg;

                // Rows.Add makes this the only Added row, so Update runs the INSERT once.
                ds.Tables["logs"].Rows.Add(row);

                // Update DB with the new log
                da.Update(ds, "logs");

                // Release DataSet
                ds.Dispose();

                // Release Adapter
                da.Dispose();
            }
            catch (Exception e)
            {
                // A failed insert is shown but not reported to the caller, and the log entry is
                // not stored.
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Closes the connection opened above, whether or not the insert succeeded.
                conn.Close();
            }
        }

        //////////////////////////////////////////////
        public void DebugTrace(string strTrace)
        {

        }

        //////////////////////////////////////////////
        /// <summary>
        /// Release this object 
        /// </summary>
        /// 
        public void Dispose()
        {

        }
    }
}

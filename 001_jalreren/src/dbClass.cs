/*
 * Reads and writes application records in a PostgreSQL database through Npgsql: users, systems,
 * protocol properties, limits, passwords, pictures and sync work items. Each public method opens
 * its own connection, runs one statement or a short chain of them, and closes it, so no connection
 * state is shared between calls. Most connection strings come from
 * Global.global_DBServerIPAddress; the picture lookup instead builds one from a text file and two
 * app settings. Lookups return only the first matching row as a string and signal absence or any
 * caught failure with a sentinel ("", "NOT_EXIST", 0 or false). The count methods have no try
 * block and let exceptions reach the caller. A few methods chain: EncryptAllPassword calls
 * UpdatePassword for each row, UpdatePassword reads a limit through GetLimit, and
 * ExportSharedDirectory writes query rows to a CSV file.
 */
using System;
using System.Text;
using System.Configuration;
using Microsoft.Win32;
using Npgsql;
using System.IO;

namespace jalreren
{
    public partial class dbClass
    {
        private cryptographicClass cclass = new cryptographicClass();

        /// <summary>
        /// Export format codes follow declaration order, so CSV_TYPE is 0, EXCEL_TYPE is 1 and
        /// NO_TYPE is 2.
        /// </summary>
        public enum ExportType
        {
            CSV_TYPE = 0,
            EXCEL_TYPE,
            NO_TYPE
        }

        /// <summary>
        /// Codes run 0 to 10 in the same order as the eleven columns that ExportSharedDirectory
        /// selects and writes, so each code equals its column index in that query and in the CSV
        /// line (EMAIL_FIELD is 9, USERID_FIELD is 10); NO_TYPE is 11.
        /// </summary>
        public enum ExportFieldType
        {
            NAME_FIELD = 0,
            NICKNAME_FIELD,
            NWCODE_FIELD,
            DESKPHONE_FIELD,
            CELPHONE_FIELD,
            OFFICENAME_FIELD,
            OFFICEDEPT_FIELD,
            OFFICEPHONE_FIELD,
            HOMEPHONE_FIELD,
            EMAIL_FIELD,
            USERID_FIELD,
            NO_TYPE
        }

        /// <summary>
        /// The constructor does no setup because every method opens and closes its own connection
        /// per call.
        /// </summary>
        public dbClass()
        {
            
        }

        /// <summary>
        /// Returns the property text of the first protocol row whose property_key equals ptk. The
        /// result is the kind of value that GetSIPValueByProperty matches against
        /// protocol.property.
        /// </summary>
        public string GetSIPPropertyByKey(string ptk)
        {
            string connectionString;
            NpgsqlConnection connection;
            string selectString;
            NpgsqlCommand sqlCmd;
            NpgsqlDataReader reader;
            string strProperty;
           
            try
            {
                // The stored value is passed whole to NpgsqlConnection, so it must hold a complete
                // Npgsql connection string and not just a host.
                connectionString = Global.global_DBServerIPAddress;
                connection = new NpgsqlConnection(connectionString);
                connection.Open();

                selectString = "SELECT property FROM protocol WHERE property_key=@ptk";
                sqlCmd = new NpgsqlCommand(selectString, connection);
                // ptk is bound as a parameter, so its text goes to the server as a value and is
                // never spliced into the SQL.
                sqlCmd.Parameters.AddWithValue("@ptk", ptk);

                reader = sqlCmd.ExecuteReader();
                // The while loop returns on its first pass, so only the first matching row counts
                // even when property_key repeats.
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // GetString throws on a NULL property; the catch below turns that into the
                        // same empty result as a missing key.
                        strProperty = reader.GetString(0);

                        reader.Close();
                        connection.Close();

                        return strProperty;
                    }

                    // Reached only when HasRows reported rows but Read returned false; it gives
                    // the same empty result as no match.
                    reader.Close();
                    connection.Close();

                    return "";
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return "";
                }
            }
            catch (Exception e)
            {
                // Every failure ends here, from an unreachable server to a NULL value. It yields
                // "", so callers cannot tell a failure from a missing row.
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return "";
            }
        }

        /// <summary>
        /// Returns the lvalue of the first protocol row whose property equals pt, as decimal text,
        /// or "" when there is no row or the read fails.
        /// </summary>
        public string GetSIPValueByProperty(string pt)
        {
            string connectionString;
            NpgsqlConnection connection;
            string selectString;
            NpgsqlCommand sqlCmd;
            NpgsqlDataReader reader;
            string strLValue;

            try
            {
                connectionString = Global.global_DBServerIPAddress;
                connection = new NpgsqlConnection(connectionString);
                connection.Open();

                selectString = "SELECT lvalue FROM protocol WHERE property=@pt";
                sqlCmd = new NpgsqlCommand(selectString, connection);
                sqlCmd.Parameters.AddWithValue("@pt", pt);

                reader = sqlCmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // The column is read with GetInt32, so lvalue must be an integer column; a
                        // stored 12 comes back as "12". A NULL or a non-integer type throws and is
                        // turned into "" by the catch.
                        strLValue = reader.GetInt32(0).ToString();

                        reader.Close();
                        connection.Close();

                        return strLValue;
                    }

                    reader.Close();
                    connection.Close();

                    return "";
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return "";
                }
            }
            catch (Exception e)
            {
                // As in the lookup above, a failure and a missing row both produce "".
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return "";
            }
        }

        /// <summary>
        /// Writes one CSV line per user row to a file named after userid and returns true only if
        /// the query returned rows and the file was written. user_type picks which users are
        /// listed: 0 for shared internal users joined to their system, 1 for non-subscriber users.
        /// </summary>
        public bool ExportSharedDirectory(string userid, int user_type)
        {
            // Built by plain concatenation, so the UploadLocalPath setting must end with a
            // separator; a setting of "uploads/" with userid "u1" gives "uploads/u1.csv".
            string strCSVFilePath = ConfigurationManager.AppSettings["UploadLocalPath"] + userid + ".csv";
            string selectString = "";

            try
            {
                // connect to db server.
                string connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection connection = new NpgsqlConnection(connectionString);
                connection.Open();

                // Any user_type other than 0 or 1 leaves selectString empty, so no real query is
                // run for it.
                switch (user_type)
                {
                    case 0:
                        // Type 0 lists rows flagged shared_flag 'True', except 'administrator',
                        // that have a matching systeminf row through the inner join, ordered by
                        // user_id.
                        selectString = "SELECT userinf.first_name, userinf.nickname, systeminf.voice_networking_code, userinf.desktop_phone1, userinf.cellular_phone, userinf.office_name, userinf.office_department, userinf.office_telephone, userinf.home_telephone, userinf.email_address1, userinf.user_id FROM userinf INNER JOIN systeminf ON userinf.pbx_system_key = systeminf.system_key WHERE userinf.shared_flag = 'True' AND userinf.user_id <> 'administrator' ORDER BY userinf.user_id";
                        break;

                    case 1:
                        // Type 1 lists rows with subscriber_flag 'False', ordered by first_name. A
                        // constant 0 fills the third column so the column positions match the type
                        // 0 query.
                        selectString = "SELECT userinf.first_name, userinf.nickname, 0 AS voice_networking_code, userinf.desktop_phone1, userinf.cellular_phone, userinf.office_name, userinf.office_department, userinf.office_telephone, userinf.home_telephone, userinf.email_address1, userinf.user_id FROM userinf WHERE userinf.subscriber_flag = 'False' ORDER BY userinf.first_name";
                        break;
                    default:
                        break;
                }

                NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);

                NpgsqlDataReader reader = sqlCmd.ExecuteReader();
                // The file is created only when rows exist, so with no rows any earlier file at
                // the same path is left as it was and the method returns false.
                if (reader.HasRows)
                {
                    string strEncodingType = ConfigurationManager.AppSettings["TxtEncodingType"];

                    // GetEncoding throws for an unknown TxtEncodingType name; the catch turns that
                    // into false before any file is opened.
                    System.Text.Encoding encodingtype = System.Text.Encoding.GetEncoding(strEncodingType);

                    // FileMode.Create truncates an existing file of the same name, so each export
                    // replaces the previous one in full.
                    FileStream strem = new FileStream(strCSVFilePath, FileMode.Create);
                    StreamWriter writer = new StreamWriter(strem, encodingtype);
                    // The header names the eleven columns in query order and ends with a trailing
                    // comma, matching the trailing comma on every data line.
                    writer.WriteLine("Name,NickName,N/W Code,DesktopPhone,CellularPhone,OfficeName,OfficeDepartment,OfficePhone,HomePhone,Email,UserID, <-- DO NOT REMOVE THIS LINE");
                    // A fixed sample record follows the header, so real user rows always start on
                    // the third line of the file.
                    writer.WriteLine("Hong Gildong,gdhong,42,+82 (031) 555-0100,010-555-0101,Example Corp,BCS,+82 (031) 555-0100,+82 (031) 555-0102,gdhong@mail.example,gdhong, <-- Example) <-- DO NOT REMOVE THIS LINE");
                    while (reader.Read())
                    {
                        string name = "";
                        string nickname = "";
                        string nw_code = "";
                        string desk_phone = "";
                        string cel_phone = "";
                        string o_name = "";
                        string o_department = "";
                        string o_phone = "";
                        string h_phone = "";
                        string email = "";
                        string user_id = "";

                        // Each text field defaults to empty when NULL. Commas are replaced by
                        // spaces so a value such as "A,B" cannot split into two CSV columns and
                        // shift the rest.
                        if (!reader.IsDBNull(0))
                        {
                            name = reader.GetString(0);
                            name = name.Replace(",", " ");
                        }
                        if (!reader.IsDBNull(1))
                        {
                            nickname = reader.GetString(1);
                            nickname = nickname.Replace(",", " ");
                        }
                        // Only type 0 reads the network code. In type 1 that column is the integer
                        // constant 0, which GetString would reject, so the field stays empty.
                        if (user_type == 0)
                        {
                            if (!reader.IsDBNull(2))
                            {
                                // voice_networking_code is read as text here, while
                                // GetSystemKeyFromNetworkCode binds the same column to a string
                                // parameter.
                                nw_code = reader.GetString(2);
                            }
                        }
                        if (!reader.IsDBNull(3))
                        {
                            desk_phone = reader.GetString(3);
                            desk_phone = desk_phone.Replace(",", " ");
                        }
                        if (!reader.IsDBNull(4))
                        {
                            cel_phone = reader.GetString(4);
                            cel_phone = cel_phone.Replace(",", " ");
                        }
                        if (!reader.IsDBNull(5))
                        {
                            o_name = reader.GetString(5);
                            o_name = o_name.Replace(",", " ");
                        }
                        if (!reader.IsDBNull(6))
                        {
                            o_department = reader.GetString(6);
                            o_department = o_department.Replace(",", " ");
                        }
                        if (!reader.IsDBNull(7))
                        {
                            o_phone = reader.GetString(7);
                            o_phone = o_phone.Replace(",", " ");
                        }
                        if (!reader.IsDBNull(8))
                        {
                            h_phone = reader.GetString(8);
                            h_phone = h_phone.Replace(",", " ");
                        }
                        if (!reader.IsDBNull(9))
                        {
                            email = reader.GetString(9);
                            email = email.Replace(",", " ");
                        }
                        // user_id is written without the comma replacement that the other text
                        // fields get.
                        if (!reader.IsDBNull(10))
                        {
                            user_id = reader.GetString(10);
                        }
                        // With name "A,B", user_id "u1" and every other field NULL or empty, the
                        // line becomes "A B" followed by ten commas, then "u1,".
                        string fullrecord = name + "," + nickname + "," + nw_code + "," + desk_phone + "," + cel_phone + "," + o_name + "," + o_department + "," + o_phone + "," + h_phone + "," + email + "," + user_id + ",";
                        writer.WriteLine(fullrecord);
                    }
                    // The writer is closed last and flushes the buffered lines only then; the data
                    // lines are not guaranteed to be on disk before this call.
                    reader.Close();
                    connection.Close();
                    writer.Close();

                    return true;
                }
                // No rows means no file was written, and false is returned.
                reader.Close();
                connection.Close();

                return false;
            }
            catch (Exception e)
            {
                // Any failure, such as an unreadable encoding setting, a bad path or a cast error,
                // yields false, the same result as an empty query.
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return false;
            }

        }

        /// <summary>
        /// Appends one timestamped line to the file named by the LogFilePath setting. It has no try
        /// block, so file errors reach the caller.
        /// </summary>
        public void MakeLogFile(string formname, string line)
        {
            string strLogFilePath = ConfigurationManager.AppSettings["LogFilePath"];
            // FileMode.Append creates the file when it is missing and otherwise writes after its
            // existing content.
            FileStream strem = new FileStream(strLogFilePath, FileMode.Append);
            StreamWriter writer = new StreamWriter(strem);
            DateTime now = DateTime.Now;

            // The format uses hh, a 12-hour clock with no AM/PM marker, so 14:05:09 prints as
            // 02:05:09. Fields are joined with ':' as time, formname, then line.
            writer.WriteLine(now.ToString("yyyy-MM-dd hh:mm:ss") + ":" + formname + ":" + line);
            writer.Close();
        }

        /// <summary>
        /// Maps a voice networking code to the system_key of the first matching systeminf row. The
        /// result is the same key that userinf.pbx_system_key holds, as the join in
        /// ExportSharedDirectory shows.
        /// </summary>
        public string GetSystemKeyFromNetworkCode(string nwcode)
        {
            string strKey;

            try
            {
                // connect to db server.
                string connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection connection = new NpgsqlConnection(connectionString);
                connection.Open();

                string selectString = "SELECT system_key FROM systeminf WHERE voice_networking_code = @nwcode";
                NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);
                sqlCmd.Parameters.AddWithValue("@nwcode", nwcode);

                NpgsqlDataReader reader = sqlCmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // system_key is read as an integer and returned as text; a missing row or
                        // any failure returns "".
                        strKey = reader.GetInt32(0).ToString();

                        reader.Close();
                        connection.Close();

                        return strKey;
                    }

                    reader.Close();
                    connection.Close();

                    return "";
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return "";
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return "";
            }
        }


        /// <summary>
        /// Returns true when systeminf holds at least one row. There is no try block, so connection
        /// or query errors propagate to the caller.
        /// </summary>
        public bool CheckRegisteredSystemExist()
        {
            // connect to db server.
            string connectionString = Global.global_DBServerIPAddress;
            NpgsqlConnection connection = new NpgsqlConnection(connectionString);
            connection.Open();

            string selectString = "SELECT count(*) FROM systeminf";
            NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);

            // count(*) comes back as a bigint and is converted to text and then parsed, so a count
            // above int.MaxValue would make int.Parse throw.
            string strCount = sqlCmd.ExecuteScalar().ToString();
            connection.Close();

            if (int.Parse(strCount) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true when at least one userinf row has pbx_system_key equal to k. Like the other
        /// count methods, it lets exceptions propagate.
        /// </summary>
        public bool CheckUserInfWithNWCode(string k)
        {
            // connect to db server.
            string connectionString = Global.global_DBServerIPAddress;
            NpgsqlConnection connection = new NpgsqlConnection(connectionString);
            connection.Open();

            string selectString = "SELECT count(*) FROM userinf WHERE pbx_system_key = @k";
            NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);
            sqlCmd.Parameters.AddWithValue("@k", k);

            string strCount = sqlCmd.ExecuteScalar().ToString();
            connection.Close();

            if (int.Parse(strCount) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Returns the count as text and lets exceptions propagate to the caller.
        /// </summary>
        public string ReturnTotalSharedUserCount()
        {
            string connectionString = Global.global_DBServerIPAddress;
            NpgsqlConnection connection = new NpgsqlConnection(connectionString);
            connection.Open();

            // The count requires subscriber_flag 'True' and needs no systeminf row. The user_type
            // 0 export has neither condition but does need the join, so the two numbers need not
            // agree.
            string selectString = "SELECT count(*) FROM userinf WHERE shared_flag = 'True' AND user_id <> 'administrator' AND subscriber_flag = 'True'";
            NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);

            string strCount = sqlCmd.ExecuteScalar().ToString();

            connection.Close();
            return strCount;
        }

        /// <summary>
        /// Returns the number of userinf rows with a real user_id, as text; exceptions propagate.
        /// </summary>
        public string ReturnTotalUCSUserCount()
        {
            string connectionString = Global.global_DBServerIPAddress;
            NpgsqlConnection connection = new NpgsqlConnection(connectionString);
            connection.Open();

            // Rows whose user_id is NULL are also left out, because a comparison with NULL is
            // never true in SQL.
            string selectString = "SELECT count(*) FROM userinf WHERE user_id <> '' AND user_id <> 'administrator'";
            NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);

            string strCount = sqlCmd.ExecuteScalar().ToString();

            connection.Close();
            return strCount;
        }

        /// <summary>
        /// Returns the total row count of ucuser_profile as text, with no filter; exceptions
        /// propagate.
        /// </summary>
        public string ReturnTotalLoginUCSUserCount()
        {
            // connect to db server.
            string connectionString = Global.global_DBServerIPAddress;
            NpgsqlConnection connection = new NpgsqlConnection(connectionString);
            connection.Open();

            string selectString = "SELECT count(*) FROM ucuser_profile";
            NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);

            string strCount = sqlCmd.ExecuteScalar().ToString();

            connection.Close();
            return strCount;
        }

        // work_table[o->update, 1->insert, 2->delete]
        // client_key : user key of clientprofile table.
        // process_name : [0->Directory(UCDirectory), 1->Diagnosis(UCServerManager), 2->Chatting(UCServerManager), 3->ICR Presence(UCServerManager)]
        // dp1 : desktop_phone1 of user[ucs program user].
        // syskey : system_key of systeminf table.
        public bool Sync_WorkingDB(int work_type, string client_key, int process_name, string dp1, string syskey)
        {
            // Starts as false and turns true only when the INSERT reports at least one affected
            // row; any exception returns false.
            bool returnvalue = false;

            try
            {
                string strProcessName = "";

                // Codes outside 0 to 3 fall back to "Directory", so the process name stored in the
                // row is always one of the four words.
                switch (process_name)
                {
                    case 0:
                        strProcessName = "Directory";
                        break;
                    case 1:
                        strProcessName = "Diagnosis";
                        break;
                    case 2:
                        strProcessName = "Chatting";
                        break;
                    case 3:
                        strProcessName = "ICR Presence";
                        break;
                    default:
                        strProcessName = "Directory";
                        break;
                }

                string strWorkType = "";

                // Codes outside 0 to 2 fall back to "update"; for example, work_type 7 records an
                // update.
                switch (work_type)
                {
                    case 0:
                        strWorkType = "update";
                        break;
                    case 1:
                        strWorkType = "insert";
                        break;
                    case 2:
                        strWorkType = "delete";
                        break;
                    default:
                        strWorkType = "update";
                        break;
                }

                // connect to db server.
                string connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection connection = new NpgsqlConnection(connectionString);
                connection.Open();

                string selectString = "INSERT INTO sync_workingdb(work_type, client_key, process_name, desktop_phone1, pbx_system_key) VALUES ( ";
                // The work type and process name are written into the SQL as quoted literals taken
                // only from the fixed words above, while client_key, dp1 and syskey are bound as
                // parameters.
                selectString = selectString + "'" + strWorkType + "'" + " , @client_key , '" + strProcessName + "' , @dp1 , @syskey);";
                NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);
                sqlCmd.Parameters.AddWithValue("@client_key", client_key);
                sqlCmd.Parameters.AddWithValue("@dp1", dp1);
                sqlCmd.Parameters.AddWithValue("@syskey", syskey);

                // ExecuteNonQuery returns the number of inserted rows, which is 1 for a single
                // VALUES row.
                int i = sqlCmd.ExecuteNonQuery();

                connection.Close();

                if (i > 0)
                {
                    returnvalue = true;
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return false;
            }

            return returnvalue;
        }

        /// <summary>
        /// Returns the integer limitation stored for property pt in limitrestriction, as text. It
        /// returns "" when the row is missing or the read fails, and UpdatePassword relies on that.
        /// </summary>
        public string GetLimit(string pt)
        {
            string connectionString;
            NpgsqlConnection connection;
            string selectString;
            NpgsqlCommand sqlCmd;
            NpgsqlDataReader reader;
            string strLimit;

            try
            {
                connectionString = Global.global_DBServerIPAddress;
                connection = new NpgsqlConnection(connectionString);
                connection.Open();

                selectString = "SELECT limitation FROM limitrestriction WHERE property=@pt";
                sqlCmd = new NpgsqlCommand(selectString, connection);
                sqlCmd.Parameters.AddWithValue("@pt", pt);

                reader = sqlCmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // Only the first matching row is used; a NULL limitation throws and the
                        // catch turns it into "".
                        strLimit = reader.GetInt32(0).ToString();

                        reader.Close();
                        connection.Close();

                        return strLimit;
                    }

                    reader.Close();
                    connection.Close();

                    return "";
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return "";
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return "";
            }
        }

        /// <summary>
        /// Returns allowed_admin_level for the given admin_number. Both a missing row and a failure
        /// return 0, so they look the same as a stored level of 0.
        /// </summary>
        public int GetClassOfThisForm(string no)
        {
            string connectionString;
            NpgsqlConnection connection;
            string selectString;
            NpgsqlCommand sqlCmd;
            NpgsqlDataReader reader;
            int strNo;

            try
            {
                connectionString = Global.global_DBServerIPAddress;
                connection = new NpgsqlConnection(connectionString);
                connection.Open();

                selectString = "SELECT allowed_admin_level FROM adminlevel WHERE admin_number=@no";
                sqlCmd = new NpgsqlCommand(selectString, connection);
                sqlCmd.Parameters.AddWithValue("@no", no);

                reader = sqlCmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        strNo = reader.GetInt32(0);

                        reader.Close();
                        connection.Close();

                        return strNo;
                    }

                    reader.Close();
                    connection.Close();

                    return 0;
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return 0;
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return 0;
            }
        }

        /// <summary>
        /// Checks whether a userinf row has user_id equal to id. It returns that row's first column
        /// as text, or "NOT_EXIST" when there is no match or the read fails.
        /// </summary>
        public string checkid(string id)
        {
            string connectionString;
            NpgsqlConnection connection;
            string selectString;
            NpgsqlCommand sqlCmd;
            NpgsqlParameter param;
            NpgsqlDataReader reader;
            string strValue;

            try
            {
                connectionString = Global.global_DBServerIPAddress;
                connection = new NpgsqlConnection(connectionString);
                connection.Open();

                // SELECT * is read by position, so the result depends on userinf's first column
                // being an integer; if it is not, GetInt32 throws and the catch returns
                // "NOT_EXIST".
                selectString = "SELECT * FROM userinf WHERE user_id = @userid";
                sqlCmd = new NpgsqlCommand(selectString, connection);

                // The parameter is typed explicitly as a string here, unlike the AddWithValue
                // calls elsewhere, which infer the type from the .NET value.
                param = new NpgsqlParameter("@userid", System.Data.DbType.String);
                param.Value = id;
                sqlCmd.Parameters.Add(param);

                reader = sqlCmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        strValue = reader.GetInt32(0).ToString();

                        reader.Close();
                        connection.Close();

                        return strValue;
                    }

                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return "NOT_EXIST";
            }
        }

        /// <summary>
        /// Returns user_key for the first userinf row with this user_id, as text, or "NOT_EXIST"
        /// when there is no match or the read fails.
        /// </summary>
        public string GetKeyFromUserID(string id)
        {
            string connectionString;
            NpgsqlConnection connection;
            string selectString;
            NpgsqlCommand sqlCmd;
            NpgsqlDataReader reader;
            string strKey;

            try
            {
                connectionString = Global.global_DBServerIPAddress;
                connection = new NpgsqlConnection(connectionString);
                connection.Open();

                selectString = "SELECT user_key FROM userinf WHERE user_id = @id";
                sqlCmd = new NpgsqlCommand(selectString, connection);
                sqlCmd.Parameters.AddWithValue("@id", id);

                reader = sqlCmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        strKey = reader.GetInt32(0).ToString();

                        reader.Close();
                        connection.Close();

                        return strKey;
                    }

                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return "NOT_EXIST";
            }
        }

        /// <summary>
        /// Both user_id and first_name must match; a name that differs only in case or spacing does
        /// not match under plain equality.
        /// </summary>
        public string GetKeyFromUserIDAndFirstName(string id, string fname)
        {
            string connectionString;
            NpgsqlConnection connection;
            string selectString;
            NpgsqlCommand sqlCmd;
            NpgsqlDataReader reader;
            string strKey;

            try
            {
                connectionString = Global.global_DBServerIPAddress;
                connection = new NpgsqlConnection(connectionString);
                connection.Open();

                selectString = "SELECT user_key FROM userinf WHERE user_id = @id AND first_name = @fname";
                sqlCmd = new NpgsqlCommand(selectString, connection);
                sqlCmd.Parameters.AddWithValue("@id", id);
                sqlCmd.Parameters.AddWithValue("@fname", fname);

                reader = sqlCmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        strKey = reader.GetInt32(0).ToString();

                        reader.Close();
                        connection.Close();

                        return strKey;
                    }

                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return "NOT_EXIST";
            }
        }

        /// <summary>
        /// Writes a password for one clientprofile row, chosen by client_key equal to key_value. It
        /// sets must_change_password from the limit stored under property "143", and returns true
        /// only when a row was updated.
        /// </summary>
        public bool UpdatePassword(string uid, string key_value)
        {
            int i = 0;
            bool returnValue = false;
            string password;

            try
            {
                if (ConfigurationManager.AppSettings["PasswordEncryption"] == "1")
                {
                    password = uid;
                }
                else
                {
                    password = uid; // Not Encrypt password.
                }

                // connect to db server.
                string connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection connection = new NpgsqlConnection(connectionString);
                connection.Open();

                // If GetLimit returns "" (no row or a failed read), int.Parse throws and the catch
                // returns false before any UPDATE runs.
                i = int.Parse(GetLimit("143"));

                string selectString = "";
                // A limit of 0 clears must_change_password. A limit of 1, or any other number such
                // as 5, sets it to TRUE.
                switch (i)
                {
                    case 0:
                        selectString = "UPDATE clientprofile SET user_password = @password, must_change_password = FALSE WHERE client_key = @key_value";
                        break;
                    case 1:
                    default:
                        selectString = "UPDATE clientprofile SET user_password = @password, must_change_password = TRUE WHERE client_key = @key_value";
                        break;
                }
                NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);
                sqlCmd.Parameters.AddWithValue("@password", password);
                sqlCmd.Parameters.AddWithValue("@key_value", key_value);

                // i now holds the number of updated rows, so a key_value with no clientprofile row
                // returns false.
                i = sqlCmd.ExecuteNonQuery();
                connection.Close();

                if (i > 0)
                {
                    returnValue = true;
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return false;
            }

            return returnValue;

        }

        /// <summary>
        /// Returns the version text of the first serverinf row, or "NOT_EXIST" when the table is
        /// empty or the read fails.
        /// </summary>
        public string GetVersion()
        {
            string connectionString;
            NpgsqlConnection connection;
            string selectString;
            NpgsqlCommand sqlCmd;
            NpgsqlDataReader reader;
            string strVersion;

            try
            {
                connectionString = Global.global_DBServerIPAddress;
                connection = new NpgsqlConnection(connectionString);
                connection.Open();

                selectString = "SELECT version FROM serverinf";
                sqlCmd = new NpgsqlCommand(selectString, connection);

                reader = sqlCmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        strVersion = reader.GetString(0);

                        reader.Close();
                        connection.Close();

                        return strVersion;
                    }

                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return "NOT_EXIST";
            }
        }

        /// <summary>
        /// Walks every clientprofile row and passes its stored password and key to UpdatePassword.
        /// It returns true whenever the table had rows, whatever each update returned.
        /// </summary>
        public bool EncryptAllPassword()
        {
            string key;
            string pswd;

            try
            {
                // connect to db server.
                string connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection connection = new NpgsqlConnection(connectionString);
                connection.Open();

                // No WHERE clause, so every client row is processed in one pass.
                string selectString = "SELECT client_key, user_password FROM clientprofile";
                NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);

                NpgsqlDataReader reader = sqlCmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // Both columns are read as integers. A NULL or non-integer user_password
                        // throws, which ends the loop in the catch with false; rows before it have
                        // already been updated.
                        key = reader.GetInt32(0).ToString();
                        pswd = reader.GetInt32(1).ToString();

                        // Arguments go in the order (uid, key_value). UpdatePassword opens its own
                        // connection, so the update does not run on the connection that is still
                        // streaming this reader.
                        if (UpdatePassword(pswd, key))
                        {
                            // do nothing.
                            ;
                        }
                        else
                        {
                            // error.
                            ;
                        }
                    }

                    reader.Close();
                    connection.Close();

                    return true;
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return false;
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return false;
            }

        }

        /// <summary>
        /// Returns first_name for the userinf row with this user_key, or "NOT_EXIST"; a NULL name
        /// throws inside and also comes back as "NOT_EXIST".
        /// </summary>
        public string GetUserNameFromKey(string key)
        {
            string strName;

            try
            {
                // connect to db server.
                string connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection connection = new NpgsqlConnection(connectionString);
                connection.Open();

                string selectString = "SELECT first_name FROM userinf WHERE user_key = @key";
                NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);
                sqlCmd.Parameters.AddWithValue("@key", key);

                NpgsqlDataReader reader = sqlCmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        strName = reader.GetString(0);

                        reader.Close();
                        connection.Close();

                        return strName;
                    }

                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return "NOT_EXIST";
            }
        }

        /// <summary>
        /// Returns the count of public schedule folders as an int. It has no try block, so errors,
        /// including a count beyond int range in int.Parse, reach the caller.
        /// </summary>
        public int ReturnPublicScheduleFolderCount()
        {
            string connectionString = Global.global_DBServerIPAddress;
            NpgsqlConnection connection = new NpgsqlConnection(connectionString);
            connection.Open();

            string selectString = "SELECT count(*) FROM schedule_folderlist WHERE public_flag = TRUE";
            NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);

            int intCount = int.Parse(sqlCmd.ExecuteScalar().ToString());
            connection.Close();

            return intCount;
        }

        /// <summary>
        /// Maps a schedule folder name to its serial_key, as text. When several folders share a
        /// name, the first row the server returns wins.
        /// </summary>
        public string GetSerialKeyFromScheduleFoldername(string fname)
        {
            string strSerialKey;

            try
            {
                // connect to db server.
                string connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection connection = new NpgsqlConnection(connectionString);
                connection.Open();

                string selectString = "SELECT serial_key FROM schedule_folderlist WHERE folder_name = @fname";
                NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);
                sqlCmd.Parameters.AddWithValue("@fname", fname);

                NpgsqlDataReader reader = sqlCmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        strSerialKey = reader.GetInt32(0).ToString();

                        reader.Close();
                        connection.Close();

                        return strSerialKey;
                    }

                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return "NOT_EXIST";
            }
        }

        /// <summary>
        /// The reverse of GetKeyFromUserID: it returns user_id for a user_key, or "NOT_EXIST" when
        /// there is no match or the read fails.
        /// </summary>
        public string GetUserIDFromKey(string key)
        {
            string strID;

            try
            {
                // connect to db server.
                string connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection connection = new NpgsqlConnection(connectionString);
                connection.Open();

                string selectString = "SELECT user_id FROM userinf WHERE user_key = @key";
                NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);
                sqlCmd.Parameters.AddWithValue("@key", key);

                NpgsqlDataReader reader = sqlCmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        strID = reader.GetString(0);

                        reader.Close();
                        connection.Close();

                        return strID;
                    }

                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return "NOT_EXIST";
            }
        }

        /// <summary>
        /// Returns the pbx_system_key of a user, the value that links userinf to
        /// systeminf.system_key, or "NOT_EXIST".
        /// </summary>
        public string GetSystemKeyFromUserKey(string key)
        {
            string selKey;

            try
            {
                // connect to db server.
                string connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection connection = new NpgsqlConnection(connectionString);
                connection.Open();

                string selectString = "SELECT pbx_system_key FROM userinf WHERE user_key = @key";
                NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);
                sqlCmd.Parameters.AddWithValue("@key", key);

                NpgsqlDataReader reader = sqlCmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        selKey = reader.GetInt32(0).ToString();

                        reader.Close();
                        connection.Close();

                        return selKey;
                    }

                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return "NOT_EXIST";
            }
        }

        /// <summary>
        /// Reads backup_position from the first serveroamoption row; "NOT_EXIST" covers an empty
        /// table, a NULL value and any failure.
        /// </summary>
        public string GetBackupLocation()
        {
            string strValue;

            try
            {
                // connect to db server.
                string connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection connection = new NpgsqlConnection(connectionString);
                connection.Open();

                string selectString = "SELECT backup_position FROM serveroamoption";
                NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);

                NpgsqlDataReader reader = sqlCmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        strValue = reader.GetString(0);

                        reader.Close();
                        connection.Close();

                        return strValue;
                    }

                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return "NOT_EXIST";
            }
        }

        /// <summary>
        /// Finds a user_key by first_name plus desktop_phone1, both matched exactly; the first row
        /// wins if the pair repeats.
        /// </summary>
        public string GetKeyFromUserNameAndDP1(string username, string dp1)
        {
            string strID;

            try
            {
                // connect to db server.
                string connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection connection = new NpgsqlConnection(connectionString);
                connection.Open();

                string selectString = "SELECT user_key FROM userinf WHERE first_name = @username AND desktop_phone1 = @dp1";
                NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);
                sqlCmd.Parameters.AddWithValue("@username", username);
                sqlCmd.Parameters.AddWithValue("@dp1", dp1);

                NpgsqlDataReader reader = sqlCmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        strID = reader.GetInt32(0).ToString();

                        reader.Close();
                        connection.Close();

                        return strID;
                    }

                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return "NOT_EXIST";
            }
        }

        /// <summary>
        /// Counts userinf rows with subscriber_flag 'False', the same condition the user_type 1
        /// export uses. It lets exceptions propagate.
        /// </summary>
        public string ReturnTotalExternalSharedUserCount()
        {
            string connectionString = Global.global_DBServerIPAddress;
            NpgsqlConnection connection = new NpgsqlConnection(connectionString);
            connection.Open();

            string selectString = "SELECT count(*) FROM userinf WHERE subscriber_flag = 'False'";
            NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);

            string strCount = sqlCmd.ExecuteScalar().ToString();

            connection.Close();
            return strCount;
        }

        public string GetDBServerIPFromRegistry()
        {
            string strIP;

            try
            {
                // Registry.GetValue returns the given default when the DBIPAddr value is missing,
                // but null when the key itself does not exist, so the result can be null.
                strIP = (string)Registry.GetValue("HKEY_CURRENT_USER\\Software\\RenriRen\\UCChatServer\\Settings\\", "DBIPAddr", "127.0.0.1");
                // The address is also echoed to the console each time it is read.
                Console.WriteLine("DB Server IP : {0}", strIP);

                return strIP;
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                // Used only when the registry read throws, for example on a value that is not a
                // string and fails the cast.
                strIP = "127.0.0.1";

                return strIP;
            }
        }

        /// <summary>
        /// Builds a connection string from the first line of the file named by the DBFilePath
        /// setting, placed between the PostgreDNS1 and PostgreDNS2 settings. It has no try block,
        /// so a missing file throws to the caller.
        /// </summary>
        private string LoadDBServerIPAddressFromTextFile()
        {
            string strFilePath = ConfigurationManager.AppSettings["DBFilePath"];
            StreamReader objReader = File.OpenText(strFilePath);
            // Only the first line is read. An empty file gives null, which the concatenation below
            // treats as an empty string.
            string strLine = objReader.ReadLine();
            objReader.Close();

            // Plain concatenation: settings "A" and "C" around a line "B" give "ABC", so the
            // settings must carry any separators themselves.
            string strConnectionStr = ConfigurationManager.AppSettings["PostgreDNS1"] + strLine + ConfigurationManager.AppSettings["PostgreDNS2"];

            return strConnectionStr;
        }


        /// <summary>
        /// Returns picture_data for a picture number as a string. Its connection string comes from
        /// LoadDBServerIPAddressFromTextFile and not from Global.global_DBServerIPAddress, and
        /// failures there also return "NOT_EXIST".
        /// </summary>
        public string GetPictureFromPictureIndex(int picture_index)
        {
            string strValue;

            try
            {
                // connect to db server.
                string connectionString = LoadDBServerIPAddressFromTextFile();
                NpgsqlConnection connection = new NpgsqlConnection(connectionString);
                connection.Open();

                // The integer is written as text inside quotes, so the server compares
                // picture_sequenceno against a quoted literal.
                string selectString = "SELECT picture_data FROM client_picture WHERE picture_sequenceno = '" + picture_index.ToString() + "'";
                NpgsqlCommand sqlCmd = new NpgsqlCommand(selectString, connection);

                NpgsqlDataReader reader = sqlCmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // picture_data is read as text; a NULL throws and comes back as
                        // "NOT_EXIST" through the catch.
                        strValue = reader.GetString(0);

                        reader.Close();
                        connection.Close();

                        return strValue;
                    }

                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
                else
                {
                    reader.Close();
                    connection.Close();

                    return "NOT_EXIST";
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return "NOT_EXIST";
            }
        }

        /// <summary>
        /// Stores picture_value as a new client_picture row for ukey and points
        /// userinf.picture_index at that row's sequence number. With a non-empty pid it first
        /// removes that old picture. It returns true only when the final userinf update changed a
        /// row.
        /// </summary>
        public bool UpdatePicture(string pid, string picture_value, string ukey)
        {
            bool returnValue = false;

            try
            {
                // connect to db server.
                string connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection connection = new NpgsqlConnection(connectionString);
                connection.Open();

                string selectString = "";
                NpgsqlCommand sqlCmd;

                int i = 0;

                // if pid is none, create new image to client_picture table and get pid for next step.
                if (pid != "")
                {
                    // The DELETE needs both pid and ukey to match, so a pid owned by another
                    // client_key deletes nothing.
                    selectString = "DELETE FROM client_picture WHERE picture_sequenceno = @pid AND client_key = @ukey";
                    sqlCmd = new NpgsqlCommand(selectString, connection);
                    sqlCmd.Parameters.AddWithValue("@pid", pid);
                    sqlCmd.Parameters.AddWithValue("@ukey", ukey);
                    i = sqlCmd.ExecuteNonQuery();
                    // The replacement is inserted only if the old row was actually deleted;
                    // otherwise the method closes and returns false without changing anything.
                    if (i > 0)
                    {
                        // The insert does not set picture_sequenceno, so the number must come from
                        // the table, and the next query reads it back.
                        selectString = "INSERT INTO client_picture(client_key, picture_data) VALUES ( ";
                        selectString += "@ukey , @picture_value);";
                        sqlCmd = new NpgsqlCommand(selectString, connection);
                        sqlCmd.Parameters.AddWithValue("@ukey", ukey);
                        sqlCmd.Parameters.AddWithValue("@picture_value", picture_value);
                        i = sqlCmd.ExecuteNonQuery();

                        if (i > 0)
                        {
                            // The new number is found by matching the stored picture_data, and the
                            // first row returned is used.
                            selectString = "SELECT picture_sequenceno FROM client_picture WHERE picture_data=@picture_value";
                            sqlCmd = new NpgsqlCommand(selectString, connection);
                            sqlCmd.Parameters.AddWithValue("@picture_value", picture_value);

                            NpgsqlDataReader reader = sqlCmd.ExecuteReader();
                            if (reader.HasRows)
                            {
                                string filename = "";

                                // The reader is closed before the UPDATE because the next command
                                // runs on this same connection.
                                if (reader.Read())
                                {
                                    filename = reader.GetInt32(0).ToString();

                                    reader.Close();
                                }

                                // The sequence number is written as a quoted literal; if no row
                                // was read, filename stays "" and that empty value is written.
                                selectString = "UPDATE userinf SET picture_index = '" + filename + "' WHERE user_key = @ukey";
                                sqlCmd = new NpgsqlCommand(selectString, connection);
                                sqlCmd.Parameters.AddWithValue("@ukey", ukey);
                                i = sqlCmd.ExecuteNonQuery();
                                // Success means the userinf row for ukey exists and was updated; a
                                // missing user leaves the new picture row in place and returns
                                // false.
                                if (i > 0)
                                {
                                    connection.Close();

                                    returnValue = true;
                                }
                                else
                                {
                                    connection.Close();
                                }

                            }
                            else
                            {
                                reader.Close();
                                connection.Close();
                            }

                        }
                        else
                        {
                            connection.Close();
                        }
                    }
                    else
                    {
                        connection.Close();
                    }
                }
                else
                {
                    // With no pid this runs the same insert, read-back and userinf update as the
                    // replace path, skipping only the delete.
                    selectString = "INSERT INTO client_picture(client_key, picture_data) VALUES ( ";
                    selectString += "@ukey , @picture_value);";
                    sqlCmd = new NpgsqlCommand(selectString, connection);
                    sqlCmd.Parameters.AddWithValue("@ukey", ukey);
                    sqlCmd.Parameters.AddWithValue("@picture_value", picture_value);
                    i = sqlCmd.ExecuteNonQuery();

                    if (i > 0)
                    {
                        selectString = "SELECT picture_sequenceno FROM client_picture WHERE picture_data=@picture_value";
                        sqlCmd = new NpgsqlCommand(selectString, connection);
                        sqlCmd.Parameters.AddWithValue("@picture_value", picture_value);

                        NpgsqlDataReader reader = sqlCmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            string filename = "";

                            if (reader.Read())
                            {
                                filename = reader.GetInt32(0).ToString();

                                reader.Close();
                            }

                            selectString = "UPDATE userinf SET picture_index = '" + filename + "' WHERE user_key = @ukey";
                            sqlCmd = new NpgsqlCommand(selectString, connection);
                            sqlCmd.Parameters.AddWithValue("@ukey", ukey);
                            i = sqlCmd.ExecuteNonQuery();
                            if (i > 0)
                            {
                                connection.Close();

                                returnValue = true;
                            }
                            else
                            {
                                connection.Close();
                            }

                        }
                        else
                        {
                            reader.Close();
                            connection.Close();
                        }

                    }
                    else
                    {
                        connection.Close();
                    }
                }
            }
            catch (Exception e)
            {
                string strExistError = e.Message + ", StackTrace : " + e.StackTrace;

                return false;
            }

            // Stays false on every branch except a userinf update that changed at least one row.
            return returnValue;
        }



    }
}

/*
 * Edits an existing row of the PostgreSQL ldap_server table, or adds a new one, through a form.
 * Page_Load first checks the session's user class against form 209 and redirects if it fails. It
 * then reads serial_key and type from the query string. On the first load it sets the captions
 * and, for an edit, fills the boxes from the stored row. ButtonOK_Click trims the inputs and
 * passes them to UpdateItem when type is "0", or to AddItem otherwise; each of these opens its own
 * connection. A true result returns to s10.LDAPServer.aspx, while false shows a localized alert.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Npgsql;

namespace jalreren.Menu
{
    public partial class s10_1_LDAPServer : System.Web.UI.Page
    {
        /// <summary>
        /// Read again from the query string on every request, postbacks included, because ASP.NET
        /// builds a new page instance per request; UpdateItem uses it as the row key.
        /// </summary>
        String Requested_key = "";
        /// <summary>
        /// Page_Load parses this as an int and compares it with DO_EDIT_TYPE values, while
        /// ButtonOK_Click compares the raw text with "0".
        /// </summary>
        String Requested_type = "";
        /// <summary>
        /// Language key taken from the session and passed with every displayLanguageXML lookup.
        /// </summary>
        String language_value;
        globalClass gclass = new globalClass();
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();

        /// <summary>
        /// Shows msg through gclass.Alert on this page; used only for the save-failure messages.
        /// </summary>
        private void displayLabelInfo(String msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Sets every caption from the language XML. It is called only on the first load, because
        /// view state keeps the texts across postbacks.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("s10_1.LDAPServer.aspx.LabelMainTitle", language_value);
            ButtonOK.Text = lclass.displayLanguageXML("common.OK", language_value);
            ButtonCancel.Text = lclass.displayLanguageXML("common.EXIT", language_value);
            LabelServerName.Text = lclass.displayLanguageXML("common.LDAPSERVERNAME", language_value);
            LabelIP.Text = lclass.displayLanguageXML("common.LDAPSERVERIP", language_value);
            LabelPort.Text = lclass.displayLanguageXML("common.LDAPSERVERPORT", language_value);
            LabelTimeout.Text = lclass.displayLanguageXML("common.LDAPTIMEOUT", language_value);
            LabelEntry.Text = lclass.displayLanguageXML("common.LDAPMAXENTRY", language_value);
            LabelBase.Text = lclass.displayLanguageXML("common.LDAPSEARCHBASE", language_value);
            CheckBoxRequireLogin.Text = lclass.displayLanguageXML("common.LDAPREQUIRELOGIN", language_value);
            CheckBoxSSL.Text = lclass.displayLanguageXML("common.LDAPSSL", language_value);
        }

        /// <summary>
        /// The list page's rule (form 209): 1 allowed, 0 class too low, -1 with no class in the session.
        /// </summary>
        private int CheckUserClass()
        {
            // Any exception yields -1, for example a missing "userclass" entry whose ToString
            // throws, or a non-numeric value. Example: a form class of 3 with a user class of 2
            // gives 1, while a user class of 5 gives 0.
            try
            {
                return dclass.GetClassOfThisForm("209") >= int.Parse(Session["userclass"].ToString()) ? 1 : 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            int userClassResult = CheckUserClass();
            // Response.Redirect(url) ends the response, so the code below runs only for result 1.
            if (userClassResult == 0) Response.Redirect("FormClassError.aspx");
            if (userClassResult == -1) Response.Redirect("FormSessionClosed.aspx");

            // On a postback these can be null if the query string lacks them; only the first load
            // parses type.
            Requested_key = Request.QueryString["serial_key"];
            Requested_type = Request.QueryString["type"];
            String tmp = "";
            language_value = Session["language"].ToString();

            if (!IsPostBack)
            {
                DoLanguage();

                // int.Parse throws if type is missing or not numeric. Any value other than the two
                // cases leaves tmp empty, so the title ends in " ()".
                switch (int.Parse(Requested_type))
                {
                    case (int)globalClass.DO_EDIT_TYPE.DO_EDIT:
                        tmp = lclass.displayLanguageXML("common.EDIT", language_value);
                        // Only the edit path loads the stored row; the add path leaves the boxes
                        // blank.
                        displayinformation(Requested_key);
                        break;
                    case (int)globalClass.DO_EDIT_TYPE.DO_ADD:
                        tmp = lclass.displayLanguageXML("common.ADD", language_value);
                        break;
                }
                LabelMainTitle.Text = lclass.displayLanguageXML("s10.LDAPServer.aspx.LabelMainTitle", language_value) + " (" + tmp + ")";
            }

        }

        private void displayinformation(String key)
        {
            try
            {
                String ConnectURI = Global.global_DBServerIPAddress;
                NpgsqlConnection newConn = new NpgsqlConnection(ConnectURI);
                newConn.Open();

                // serial_key is compared as text, so the query-string string can be bound directly
                // whatever the column's type.
                String commString = "SELECT * FROM ldap_server WHERE CAST(serial_key AS text) = @serial_key";
                NpgsqlCommand comm = new NpgsqlCommand(commString, newConn);
                comm.Parameters.AddWithValue("@serial_key", key);
                NpgsqlDataReader dr = comm.ExecuteReader();

                if (dr.HasRows == true)
                {

                    // Only the first row is read because of the break. Columns are taken by
                    // position from SELECT *, so column 3 is skipped and the mapping depends on
                    // the table's column order.
                    while (dr.Read())
                    {
                        TextBoxServerName.Text = dr.GetString(0);
                        TextBoxIP.Text = dr.GetString(1);
                        TextBoxPort.Text = dr.GetInt32(4).ToString();
                        TextBoxTimeout.Text = dr.GetInt32(6).ToString();
                        TextBoxEntry.Text = dr.GetInt32(7).ToString();
                        TextBoxBase.Text = dr.GetString(8);
                        CheckBoxRequireLogin.Checked = dr.GetBoolean(2);
                        CheckBoxSSL.Checked = dr.GetBoolean(5);
                        break;
                    }

                    dr.Close();
                    newConn.Close();
                }
                else
                {
                    dr.Close();
                    newConn.Close();
                }
            }
            catch (Exception err)
            {
                // Any failure here, such as a NULL column making GetString throw, ends the fill
                // with the remaining boxes unchanged and no message shown.
                String tmp = err.Message + ", StackTrace : " + err.StackTrace;
            }
        }

        private Boolean UpdateItem(String servername, String ip, String requirelogin, String port, String ssl, String timeout, String entry, String base_value)
        {
            Boolean ret = false;
            // The timeout and entry arguments are replaced by fixed values, so 3 and 100 are
            // stored whatever the text boxes hold.
            timeout = "3";
            entry = "100";

            try
            {
                String ConnectURI = Global.global_DBServerIPAddress;
                NpgsqlConnection newConn = new NpgsqlConnection(ConnectURI);
                newConn.Open();

                String commString = "UPDATE ldap_server SET server_name = @server_name" +
                                                    ", server_ip = @server_ip" +
                                                    ", requires_login = @requires_login" +
                                                    ", server_port_number = @server_port_number" +
                                                    ", use_secure_sockets_layer = @use_secure_sockets_layer" +
                                                    ", search_timeout = @search_timeout" +
                                                    ", maximum_number_of_entry = @maximum_number_of_entry" +
                                                    ", search_base = @search_base" +
                                                    " WHERE CAST(serial_key AS text) = @serial_key";


                NpgsqlCommand comm = new NpgsqlCommand(commString, newConn);
                comm.Parameters.AddWithValue("@server_name", servername);
                comm.Parameters.AddWithValue("@server_ip", ip);
                // The flags arrive as "True" or "False" from bool.ToString, which Boolean.Parse
                // accepts. int.Parse throws on a blank or non-numeric port, and the catch turns
                // that into false.
                comm.Parameters.AddWithValue("@requires_login", Boolean.Parse(requirelogin));
                comm.Parameters.AddWithValue("@server_port_number", int.Parse(port));
                comm.Parameters.AddWithValue("@use_secure_sockets_layer", Boolean.Parse(ssl));
                comm.Parameters.AddWithValue("@search_timeout", int.Parse(timeout));
                comm.Parameters.AddWithValue("@maximum_number_of_entry", int.Parse(entry));
                comm.Parameters.AddWithValue("@search_base", base_value);
                // The row key comes from the Requested_key field, not from a parameter, so the
                // page must have been opened with serial_key.
                comm.Parameters.AddWithValue("@serial_key", Requested_key);
                int res = comm.ExecuteNonQuery();

                newConn.Close();

                // res is the count of matched rows. It is 0 when no row has that key, and the
                // caller then shows FAILTOUPDATE.
                if (res > 0)
                {
                    ret = true;
                }

            }
            catch (Exception err)
            {
                String tmp = err.Message + ", StackTrace : " + err.StackTrace;
                return false;
            }

            return ret;
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {

            // The trimmed text is written back so the boxes show the cleaned values if saving
            // fails and the page is shown again.
            TextBoxServerName.Text = TextBoxServerName.Text.Trim();
            TextBoxIP.Text = TextBoxIP.Text.Trim();
            TextBoxPort.Text = TextBoxPort.Text.Trim();
            TextBoxTimeout.Text = TextBoxTimeout.Text.Trim();
            TextBoxEntry.Text = TextBoxEntry.Text.Trim();
            TextBoxBase.Text = TextBoxBase.Text.Trim();

            // Only "0" selects an update; any other type, including a null one on a postback
            // without it, goes to AddItem.
            if (Requested_type == "0")
            {
                if (UpdateItem(TextBoxServerName.Text, TextBoxIP.Text, CheckBoxRequireLogin.Checked.ToString(), TextBoxPort.Text, CheckBoxSSL.Checked.ToString(), TextBoxTimeout.Text, TextBoxEntry.Text, TextBoxBase.Text))
                {
                    Response.Redirect("s10.LDAPServer.aspx");
                }
                else
                {
                    displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
                }
            }
            else
            {
                if (AddItem(TextBoxServerName.Text, TextBoxIP.Text, CheckBoxRequireLogin.Checked.ToString(), TextBoxPort.Text, CheckBoxSSL.Checked.ToString(), TextBoxTimeout.Text, TextBoxEntry.Text, TextBoxBase.Text))
                {
                    Response.Redirect("s10.LDAPServer.aspx");
                }
                else
                {
                    displayLabelInfo(lclass.displayLanguageXML("common.FAILTOADD", language_value));
                }
            }

        }

        /// <summary>
        /// Handles its parameters the same way as UpdateItem, but inserts a new row without
        /// supplying serial_key. It returns true when at least one row was inserted and false on a
        /// zero count or any exception.
        /// </summary>
        private Boolean AddItem(String servername, String ip, String requirelogin, String port, String ssl, String timeout, String entry, String base_value)
        {
            Boolean ret = false;
            timeout = "3";
            entry = "100";

            try
            {
                String ConnectURI = Global.global_DBServerIPAddress;
                NpgsqlConnection newConn = new NpgsqlConnection(ConnectURI);
                newConn.Open();

                String commString = "INSERT INTO ldap_server(server_name,server_ip,requires_login,server_port_number,use_secure_sockets_layer,search_timeout,maximum_number_of_entry,search_base) VALUES ( " +
                                "@server_name , @server_ip , @requires_login , @server_port_number , " +
                                "@use_secure_sockets_layer , @search_timeout , @maximum_number_of_entry , @search_base);";

                NpgsqlCommand comm = new NpgsqlCommand(commString, newConn);
                comm.Parameters.AddWithValue("@server_name", servername);
                comm.Parameters.AddWithValue("@server_ip", ip);
                comm.Parameters.AddWithValue("@requires_login", Boolean.Parse(requirelogin));
                comm.Parameters.AddWithValue("@server_port_number", int.Parse(port));
                comm.Parameters.AddWithValue("@use_secure_sockets_layer", Boolean.Parse(ssl));
                comm.Parameters.AddWithValue("@search_timeout", int.Parse(timeout));
                comm.Parameters.AddWithValue("@maximum_number_of_entry", int.Parse(entry));
                comm.Parameters.AddWithValue("@search_base", base_value);
                // A parse failure above skips this call, so nothing is inserted when the port is
                // not a number.
                int res = comm.ExecuteNonQuery();

                newConn.Close();

                if (res > 0)
                {
                    ret = true;
                }

            }
            catch (Exception err)
            {
                String tmp = err.Message + ", StackTrace : " + err.StackTrace;
                return false;
            }

            return ret;
        }
        /// <summary>
        /// Leaves without saving; Page_Load's class check has already run on this postback before
        /// the click handler.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {

            Response.Redirect("s10.LDAPServer.aspx");
        }
    }
}

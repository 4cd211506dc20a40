/*
 * Lists the child systems stored in localsysteminf under one parent system, and lets the user add,
 * edit and delete them through a panel that takes the place of the grid. The parent's key,
 * category, name and IP arrive in the query string and are read again on every request, because
 * the private fields start empty on each request. Which panel mode is active ("ADD" or "EDIT") and
 * which row is being edited live in the hidden labels LabelTempForType and LabelSystemKey, so they
 * survive postbacks through view state. Each save or delete that succeeds redirects to this page
 * with the same query string, which reloads the grid on a fresh, non-postback request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using Npgsql;

namespace jalreren.Menu
{
    public partial class m5_1_PBXKTSSystem : System.Web.UI.Page
    {
        // global class
        globalClass gclass = new globalClass();
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();

        /// <summary>
        /// Parent system details, filled from the query string in Page_Load. parent_key scopes
        /// every grid query, duplicate check and insert, and all four are written back into the
        /// redirect URL so the reloaded page shows the same parent.
        /// </summary>
        private string parent_key = "";
        private string parent_category = "";
        private string parent_name = "";
        private string parent_ip = "";

        /// <summary>
        /// Language code taken from the session; it is passed to every displayLanguageXML lookup to
        /// pick the text for labels and messages.
        /// </summary>
        private string language_value;

        /// <summary>
        /// Closes the add/edit panel if it is open and shows the grid and pager again. It does
        /// nothing when the panel is already hidden.
        /// </summary>
        private void HidePanel_EnableFunctionButton()
        {
            if (PanelAdd.Visible == true)
            {
                PanelAdd.Visible = false;
                DataGrid1.Visible = true;
                PagingHelper1.Visible = true;
            }
        }

        /// <summary>
        /// All user-facing errors on this page go through this method to gclass.Alert, except the
        /// empty-field message in the panel, which is written to a label instead.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Counts the parent's child rows, then loads them all into a DataSet and binds it to
        /// DataGrid1. The count and the data come from two separate queries, and only the count
        /// query uses the connection opened here; the data adapter is given the connection string
        /// and manages its own connection.
        /// </summary>
        private void BindGrid()
        {
            try
            {
                String connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection con = new NpgsqlConnection(connectionString);
                con.Open();
                NpgsqlCommand cmd1;
                // count rows
                cmd1 = new NpgsqlCommand("SELECT COUNT(*) FROM localsysteminf WHERE parent_system_key = CAST(@parent_key AS bigint)", con);
                // A null parent_key is sent as DBNull, so the cast yields NULL, the WHERE matches
                // nothing and the count is 0.
                cmd1.Parameters.AddWithValue("@parent_key", (object)parent_key ?? DBNull.Value);

                // COUNT(*) always returns one row, so ExecuteScalar does not return null here; its
                // bigint result is turned into int through its string form.
                int totalRowCnt = int.Parse(cmd1.ExecuteScalar().ToString());
                con.Close();
                // setting DataGrid and PagingHelper
                DataGrid1.VirtualItemCount = totalRowCnt;
                // The grid and the pager both get the full row count, so both work with the same
                // total when they lay out pages.
                PagingHelper1.VirtualItemCount = totalRowCnt;

                // With no children the grid is hidden and a "no data" alert is shown, but the
                // empty DataSet is still bound below.
                if (totalRowCnt == 0)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                    DataGrid1.Visible = false;
                }
                else
                {
                    DataGrid1.Visible = true;
                }

                //bind data grid
                string mySelectConn = Global.global_DBServerIPAddress;
                // Rows are sorted by site name, so the grid order and paging stay the same from
                // one request to the next.
                string mySelectQuery = "SELECT * " +
                                "FROM localsysteminf "+
                                "WHERE parent_system_key = CAST(@parent_key AS bigint)" +
                                " ORDER BY local_site_name";
                // Create and fill the DataSet.
                NpgsqlDataAdapter myCommand = new NpgsqlDataAdapter(mySelectQuery, mySelectConn);
                // Uses the same null-to-DBNull rule as the count query, so both queries select the
                // same set of rows.
                myCommand.SelectCommand.Parameters.AddWithValue("@parent_key", (object)parent_key ?? DBNull.Value);
                DataSet myDataSet = new DataSet();
                // The DataSet table is named "localsysteminf"; the grid binds to the DataSet as a
                // whole.
                myCommand.Fill(myDataSet, "localsysteminf");

                // Define DataGrid properties.
                DataGrid1.DataSource = myDataSet;
                DataGrid1.DataBind();
                
            }
            catch (System.Exception ex)
            {
                // Any failure in counting or loading ends here; the user sees only a generic
                // "failed to get DB information" alert.
                string exMsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value));
            }

        }



        /// <summary>
        /// Runs on every request, postbacks included. The parent fields are filled first because
        /// the button handlers that run after it rely on parent_key and on the parent values used
        /// in the redirect.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // receive parent system info from m5
            parent_key = Request.QueryString["key"];
            // The category, name and IP of the parent are used only for display in the read-only
            // header boxes and to rebuild the redirect URL.
            parent_category = Request.QueryString["category"];
            parent_name = Request.QueryString["systemname"];
            parent_ip = Request.QueryString["ipaddress"];

            // Read on every request, so language_value is set before any click handler looks up
            // message text.
            language_value = Session["language"].ToString();

            // Labels, header texts and the first grid binding are done only on the first GET. On
            // postbacks these controls keep their values through view state, and the grid is
            // rebound only by the paging handlers.
            if (!this.Page.IsPostBack)
            {
                TextBoxParentSystemCategory.Text = parent_category;
                TextBoxParentSiteName.Text = parent_name;
                TextBoxParentIPAddress.Text = parent_ip;

                //setting language
                LabelParentSystemCategory.Text = lclass.displayLanguageXML("m5.PBXKTSSystem.aspx.LabelCategory", language_value);
                LabelParentSiteName.Text = lclass.displayLanguageXML("m5.PBXKTSSystem.aspx.LabelSystemName", language_value);
                LabelParentIPAddress.Text = lclass.displayLanguageXML("common.IPADDRESS", language_value);
                LabelMainTitle.Text = lclass.displayLanguageXML("m5_1.PBXKTSSystem.aspx.LabelMainTitle", language_value);

                ButtonAdd.Text = lclass.displayLanguageXML("common.ADD", language_value);
                ButtonDelete.Text = lclass.displayLanguageXML("common.DELETE", language_value);
                ButtonEdit.Text = lclass.displayLanguageXML("common.EDIT", language_value);
                ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE", language_value);

                ButtonPanelAdd_Add.Text = lclass.displayLanguageXML("common.EDIT", language_value);                
                ButtonPanelAdd_Clear.Text = lclass.displayLanguageXML("common.CLEAR", language_value);                
                ButtonPanelAdd_Cancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);                

                LabelSiteName.Text = lclass.displayLanguageXML("m5.PBXKTSSystem.aspx.LabelSystemName", language_value);
                LabelIPAddress.Text = lclass.displayLanguageXML("common.IPADDRESS", language_value);
                LabelIPAddress2.Text = lclass.displayLanguageXML("m5.PBXKTSSystem.aspx.LabelFirewallIPAddress", language_value);
                ConfirmButtonExtenderDelete.ConfirmText = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelConfirm", language_value);

                DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("m5.PBXKTSSystem.aspx.LabelSystemName", language_value);
                DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("common.IPADDRESS", language_value);
                DataGrid1.Columns[3].HeaderText = lclass.displayLanguageXML("m5.PBXKTSSystem.aspx.LabelFirewallIPAddress", language_value);

                RegularExpressionValidatorIPAddress.ErrorMessage = lclass.displayLanguageXML("error.IPADDRESSINVALID", language_value);
                RequiredFieldValidatorSiteName.ErrorMessage = lclass.displayLanguageXML("error.SYSTEMNAMEMISSING", language_value);
                RequiredFieldValidatorIPAddress.ErrorMessage = lclass.displayLanguageXML("error.IPADDRESSMISSING", language_value);

                // Binding comes last, so any "no data" alert is raised after the page text has
                // been set up.
                BindGrid();
            }

        }

        /// <summary>
        /// Empties only the three input boxes; LabelSystemKey and LabelTempForType are left as they
        /// are.
        /// </summary>
        public void ClearAddPanel()
        {
            TextBoxSiteName.Text = "";
            TextBoxIPAddress.Text = "";
            TextBoxIPAddress2.Text = "";
        }

        /// <summary>
        /// Opens the panel in add mode. The four top buttons stay disabled until Cancel re-enables
        /// them or a successful save redirects.
        /// </summary>
        protected void ButtonAdd_Click(object sender, EventArgs e)
        {

            language_value = Session["language"].ToString();

            HidePanel_EnableFunctionButton();
            // The submit handler reads this label to choose between insert and update; "ADD"
            // selects the insert path.
            LabelTempForType.Text = "ADD";
            DataGrid1.Visible = false;
            PanelAdd.Visible = true;
            // Page_Load gives the submit button the EDIT text on first load, so it is relabelled
            // here each time add mode opens.
            ButtonPanelAdd_Add.Text = lclass.displayLanguageXML("common.ADD", language_value);
            ClearAddPanel();
            PagingHelper1.Visible = false;

            // set to disable
            ButtonRestore.Enabled = false;
            // Disabling Edit, Delete and Add while the panel is open stops the mode or the
            // selected row from changing in the middle of an edit.
            ButtonEdit.Enabled = false;
            ButtonDelete.Enabled = false;
            ButtonAdd.Enabled = false;
        }


        /// <summary>
        /// Returns the key of the first checked row, read from the text of the row's fifth cell
        /// (index 4). If no row is checked it returns "", which matches no row in the later key
        /// lookups.
        /// </summary>
        public string GetSelectedSiteKey()
        {
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                // Each grid row is expected to hold a CheckBox with ID "cmoInfo"; if FindControl
                // returned null, the Checked read below would throw.
                CheckBox cb = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");// the index base on customized columns(including VBtemplate Columns)
                if (cb.Checked == true)
                {
                    //Get PK , index base on Columns list. 
                    return DataGrid1.Items[i].Cells[4].Text;
                }
            }
            // Reached only when no checkbox is checked.
            return "";

        }

        /// <summary>
        /// Loads one localsysteminf row by its key into the panel's text boxes. It returns true
        /// only when a row was found and read without error; false means no row or an exception,
        /// and the edit handler then shows a failure alert.
        /// </summary>
        public bool DisplayInfToPanel(string key)
        {
            bool isSuccess = false;

            try
            {

                string connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection con = new NpgsqlConnection(connectionString);
                con.Open();
                // The key column is cast to text and compared with the grid cell string, so the
                // key keeps its text form and is never parsed as a number.
                string selectSQL = "SELECT * FROM localsysteminf WHERE CAST(local_system_key AS text) = @key";

                NpgsqlCommand cmd = new NpgsqlCommand(selectSQL, con);
                cmd.Parameters.AddWithValue("@key", (object)key ?? DBNull.Value);
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();
                // The boxes are cleared only when a row exists, so a failed lookup leaves the
                // panel as it was.
                if (dr.HasRows)
                {
                    ClearAddPanel();

                    // If more than one row matched, the last one read would fill the boxes.
                    while (dr.Read())
                    {
                        // Columns are read by position (2 = site name, 3 = IP, 4 = second IP), so
                        // this depends on the column order that SELECT * returns for the table.
                        TextBoxSiteName.Text = dr.GetString(2);

                        // get IP
                        string ip1 = "";
                        if (dr.GetString(3) != null)
                        {
                            ip1 = dr.GetString(3);
                        }
                        else
                        {
                            ip1 = "";
                        }

                        // get IP2
                        string ip2 = "";
                        if (dr.GetString(4) != null)
                        {
                            ip2 = dr.GetString(4);
                        }
                        else
                        {
                            ip2 = "";
                        }
                        TextBoxIPAddress.Text = ip1;
                        TextBoxIPAddress2.Text = ip2;
                    }
                    // The reader is closed before its connection in both branches.
                    dr.Close();
                    con.Close();
                    isSuccess = true;
                }
                else
                {
                    dr.Close();
                    con.Close();
                    return false;
                }

            }
            catch (System.Exception ex)
            {
                // Exceptions are not rethrown; the method only reports false.
                string exMsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }

            return isSuccess;

        }

        /// <summary>
        /// Acts on the first checked row only and returns after it; if no row is checked, the click
        /// does nothing.
        /// </summary>
        protected void ButtonEdit_Click(object sender, EventArgs e)
        {
            language_value = Session["language"].ToString();

            // The loop only checks that some row is selected; GetSelectedSiteKey walks the rows
            // again to get the key of that same first checked row.
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox cb = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");// the index base on customized columns(including VBtemplate Columns)
                if (cb.Checked == true)
                {
                    HidePanel_EnableFunctionButton();
                    // The panel is hidden before the key is read and the row is loaded.
                    string selectedKey = GetSelectedSiteKey();

                    // Keeping the key in a label carries it through view state to the submit
                    // postback, where the duplicate check and UpdateItem read it.
                    LabelSystemKey.Text = selectedKey;

                    // display value to TextBox
                    if (DisplayInfToPanel(selectedKey) == true)
                    {
                        // Edit mode is set only after the row has loaded; on failure the mode
                        // label keeps its old value.
                        LabelTempForType.Text = "EDIT";
                        PanelAdd.Visible = true;
                        DataGrid1.Visible = false;
                        ButtonPanelAdd_Add.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ButtonPanelAdd_Update", language_value);
                        PagingHelper1.Visible = false;

                        // set to disable
                        ButtonRestore.Enabled = false;
                        ButtonEdit.Enabled = false;
                        ButtonDelete.Enabled = false;
                        ButtonAdd.Enabled = false;
                    }
                    else
                    {
                        displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value));
                    }
                    // Returning here stops the loop, so later checked rows are ignored.
                    return;
                }
            }
        }

        /// <summary>
        /// Leaves the panel without saving and restores the grid, the pager and the four top
        /// buttons that the add and edit handlers disabled. The text boxes are not cleared.
        /// </summary>
        protected void ButtonPanelAdd_Cancel_Click(object sender, EventArgs e)
        {
            PanelAdd.Visible = false;
            DataGrid1.Visible = true;
            PagingHelper1.Visible = true;
            // set to enable
            ButtonRestore.Enabled = true;
            ButtonEdit.Enabled = true;
            ButtonDelete.Enabled = true;
            ButtonAdd.Enabled = true;

        }

        protected void ButtonPanelAdd_Clear_Click(object sender, EventArgs e)
        {
            ClearAddPanel();
        }

        private bool CheckSameNameIPExist(string n, string ip1, string ip2, int types)
        {
            String connectionString = Global.global_DBServerIPAddress;
            NpgsqlConnection con = new NpgsqlConnection(connectionString);
            con.Open();

            string selectSQL;

            // 0 : add , 1 : edit
            if (ip2 == "")
            {
                // When ip2 is empty the firewall column is left out of the comparison, so many
                // children can have no firewall address without clashing.
                switch (types)
                {
                    case 0:
                        selectSQL = "SELECT * FROM localsysteminf WHERE (local_site_name = @n" +
                            " OR local_ipv4_address = @ip1) AND parent_system_key = CAST(@parent_key AS bigint)";
                        break;
                    case 1:
                        // In edit mode the row being edited is excluded by key, so saving a row
                        // with its own name and IP unchanged does not count as a duplicate.
                        selectSQL = "SELECT * FROM localsysteminf WHERE (local_site_name = @n" +
                            " OR local_ipv4_address = @ip1) AND CAST(local_system_key AS text) <> @system_key" +
                                        " AND parent_system_key = CAST(@parent_key AS bigint)";
                        break;
                    default:
                        selectSQL = "SELECT * FROM localsysteminf WHERE (local_site_name = @n" +
                            " OR local_ipv4_address = @ip1) AND parent_system_key = CAST(@parent_key AS bigint)";
                        break;
                }
            }
            else
            {
                // When ip2 is given, a match on any one of the three values is enough to report a
                // clash.
                switch (types)
                {
                    case 0:
                        selectSQL = "SELECT * FROM localsysteminf WHERE (local_site_name = @n" +
                            " OR local_ipv4_address = @ip1 OR firewall_ipv4_address = @ip2" +
                                  ") AND parent_system_key = CAST(@parent_key AS bigint)";
                        break;
                    case 1:
                        selectSQL = "SELECT * FROM localsysteminf WHERE (local_site_name = @n" +
                            " OR local_ipv4_address = @ip1 OR firewall_ipv4_address = @ip2" +
                                    ") AND CAST(local_system_key AS text) <> @system_key" +
                                        " AND parent_system_key = CAST(@parent_key AS bigint)";
                        break;
                    default:
                        selectSQL = "SELECT * FROM localsysteminf WHERE (local_site_name = @n" +
                           " OR local_ipv4_address = @ip1 OR firewall_ipv4_address = @ip2" +
                                  ") AND parent_system_key = CAST(@parent_key AS bigint)";
                        break;
                }

            }

            // All five parameters are added whatever the chosen SQL, so the same code serves every
            // query above.
            NpgsqlCommand cmd = new NpgsqlCommand(selectSQL, con);
            cmd.Parameters.AddWithValue("@n", (object)n ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@ip1", (object)ip1 ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@ip2", (object)ip2 ?? DBNull.Value);
            // LabelSystemKey.Text is empty in add mode, but @system_key only appears in the edit
            // queries.
            cmd.Parameters.AddWithValue("@system_key", LabelSystemKey.Text);
            cmd.Parameters.AddWithValue("@parent_key", (object)parent_key ?? DBNull.Value);
            NpgsqlDataReader dr;
            dr = cmd.ExecuteReader();
            // Only whether any row exists matters; no row is read.
            if (dr.HasRows)
            {
                con.Close();
                return true;
            }
            else
            {
                con.Close();
                return false;
            }
        }





        /// <summary>
        /// Inserts one child row under parent_key. It returns true only if the insert affected at
        /// least one row, and false on zero rows or on any exception. local_system_key is not
        /// supplied here, so the database must fill it in.
        /// </summary>
        public bool AddItem(string sname, string ipaddr, string ipaddr2)
        {
            bool isSuccess = false;

            try
            {
                String connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection con = new NpgsqlConnection(connectionString);
                con.Open();

                // parent_key is cast to bigint in SQL; a non-numeric key makes the cast fail, and
                // the catch below then returns false.
                string insertSQL = "INSERT INTO localsysteminf(parent_system_key, local_site_name, local_ipv4_address, firewall_ipv4_address) VALUES ( " +
                          "CAST(@parent_key AS bigint) , " +
                          "@sname , " +
                          "@ipaddr , " +
                          "@ipaddr2);";

                NpgsqlCommand cmd = new NpgsqlCommand(insertSQL, con);
                // Parameters are bound by name, so user text never becomes part of the SQL string.
                cmd.Parameters.AddWithValue("@parent_key", (object)parent_key ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@sname", (object)sname ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ipaddr", (object)ipaddr ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ipaddr2", (object)ipaddr2 ?? DBNull.Value);
                int retCommand = cmd.ExecuteNonQuery();
                con.Close();
                // An INSERT that succeeds with VALUES affects one row, so isSuccess is normally
                // true when no exception was thrown.
                if (retCommand > 0)
                {
                    isSuccess = true;
                }

            }
            catch (System.Exception ex)
            {
                string exMsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }

            return isSuccess;
        }

        /// <summary>
        /// Updates the row whose key is in LabelSystemKey, which ButtonEdit_Click set. It returns
        /// true only if at least one row changed; a key that no longer exists gives 0 rows and so
        /// false.
        /// </summary>
        public bool UpdateItem(string vname, string vip, string vip2)
        {
            bool isSuccess = false;

            try
            {

                String connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection con = new NpgsqlConnection(connectionString);
                con.Open();

                // The WHERE clause matches on the key alone, without parent_key, so the row is
                // found by its own key.
                string updateSQL = "UPDATE localsysteminf SET local_site_name = @vname, local_ipv4_address = @vip, firewall_ipv4_address = @vip2" +
                                    " WHERE CAST(local_system_key AS text) = @system_key";
                NpgsqlCommand cmd = new NpgsqlCommand(updateSQL, con);
                cmd.Parameters.AddWithValue("@vname", (object)vname ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@vip", (object)vip ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@vip2", (object)vip2 ?? DBNull.Value);
                // The key is taken from the label rather than passed in, so this method depends on
                // edit mode having been entered first.
                cmd.Parameters.AddWithValue("@system_key", LabelSystemKey.Text);

                int retCommand = cmd.ExecuteNonQuery();
                con.Close();
                // Zero rows affected, for example when the row was deleted by someone else in the
                // meantime, leads to the "failed to update" alert.
                if (retCommand > 0)
                {
                    isSuccess = true;
                }

            }
            catch (System.Exception ex)
            {
                string exMsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }

            return isSuccess;

        }


        /// <summary>
        /// Saves the panel, as an insert or an update according to LabelTempForType. The order
        /// matters: validators, then the emptiness check, then trimming, then the duplicate check,
        /// then the write, then a redirect. If the label holds neither "ADD" nor "EDIT", nothing
        /// happens.
        /// </summary>
        protected void ButtonPanelAdd_Add_Click(object sender, EventArgs e)
        {
            // check IP format
            if (Page.IsValid == false)
            {
                return;
            }

            // check all text
            if ((TextBoxSiteName.Text == "") || (TextBoxIPAddress.Text == ""))
            {
                // This message goes to the panel's own label rather than to an alert.
                LabelAddAndEditPanelInfo.Text = lclass.displayLanguageXML("common.INPUTALLVALUE", language_value);
                return;
            }

            // trim all textbox            
            TextBoxSiteName.Text = TextBoxSiteName.Text.Trim();
            // Trimming comes before the duplicate check and the write, so the values compared and
            // the values stored are the same.
            TextBoxIPAddress.Text = TextBoxIPAddress.Text.Trim();
            TextBoxIPAddress2.Text = TextBoxIPAddress2.Text.Trim();


            // diff ADD or EDIT
            if (LabelTempForType.Text == "ADD")
            {
                // Type 0 checks against every sibling under the same parent.
                if (CheckSameNameIPExist(TextBoxSiteName.Text, TextBoxIPAddress.Text, TextBoxIPAddress2.Text, 0) == true)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.SAMENAMEIPEXIST2", language_value));
                }
                else
                {
                    if (AddItem(TextBoxSiteName.Text, TextBoxIPAddress.Text, TextBoxIPAddress2.Text) == true)
                    {
                        // Redirecting after the save reloads the page as a GET with the same
                        // parent, which rebinds the grid and resets the panel and buttons; a
                        // browser refresh then does not repeat the insert.
                        string redirectPage = "m5_1.PBXKTSSystem.aspx?key=" + parent_key + "&category=" + parent_category +
                                    "&systemname=" + parent_name + "&ipaddress=" + parent_ip;
                        Response.Redirect(redirectPage);
                    }
                    else
                    {
                        displayLabelInfo(lclass.displayLanguageXML("common.FAILTOADD", language_value));
                    }
                }
            }
            else
            {
                // Type 1 leaves out the row being edited, using the key kept in LabelSystemKey.
                if (LabelTempForType.Text == "EDIT")
                {
                    // Uses the same duplicate rule as add mode, except for the excluded row.
                    if (CheckSameNameIPExist(TextBoxSiteName.Text, TextBoxIPAddress.Text, TextBoxIPAddress2.Text, 1) == true)
                    {
                        displayLabelInfo(lclass.displayLanguageXML("error.SAMENAMEIPEXIST2", language_value));
                    }
                    else
                    {
                        if (UpdateItem(TextBoxSiteName.Text, TextBoxIPAddress.Text, TextBoxIPAddress2.Text) == true)
                        {
                            string redirectPage = "m5_1.PBXKTSSystem.aspx?key=" + parent_key + "&category=" + parent_category +
                                    "&systemname=" + parent_name + "&ipaddress=" + parent_ip;
                            Response.Redirect(redirectPage);
                        }
                        else
                        {
                            displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Deletes the row whose key, compared as text, equals k. It returns true only if at least
        /// one row was removed; a missing key or an exception gives false.
        /// </summary>
        public bool DeleteItem(string k)
        {
            bool isSuccess = false;


            try
            {
                String connectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection con = new NpgsqlConnection(connectionString);
                con.Open();

                // Uses the same text-cast key match as the lookup and the update, so the key from
                // the grid cell can be passed in as it is.
                string deleteSQL = "DELETE FROM localsysteminf WHERE CAST(local_system_key AS text) = @key";

                NpgsqlCommand cmd = new NpgsqlCommand(deleteSQL, con);
                cmd.Parameters.AddWithValue("@key", (object)k ?? DBNull.Value);
                int retCommand = cmd.ExecuteNonQuery();
                con.Close();
                if (retCommand > 0)
                {
                    isSuccess = true;
                }

            }
            catch (System.Exception ex)
            {
                string exMsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }

            return isSuccess;
        }


        /// <summary>
        /// Deletes every checked row one at a time, each in its own call with its own connection.
        /// It stops at the first failure with an alert, and rows deleted before that stay deleted.
        /// If every delete succeeds, or no row was checked, the page redirects to reload the list.
        /// </summary>
        protected void ButtonDelete_Click(object sender, EventArgs e)
        {

            // Rows are visited in grid order, so a failure leaves the earlier checked rows deleted
            // and the later ones untouched.
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                CheckBox cb = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");// the index base on customized columns(including VBtemplate Columns)
                if (cb.Checked == true)
                {
                    string activreKeyValue;
                    //Get PK , index base on Columns list. 
                    activreKeyValue = DataGrid1.Items[i].Cells[4].Text;

                    // The key comes from the fifth cell (index 4), the same cell
                    // GetSelectedSiteKey reads.
                    if (DeleteItem(activreKeyValue) == true)
                    {

                    }
                    else
                    {
                        displayLabelInfo(lclass.displayLanguageXML("common.FAILTODELETE", language_value));
                        return;
                    }
                }
            }
            // The redirect also runs when nothing was checked, which simply reloads the page.
            string redirectPage = "m5_1.PBXKTSSystem.aspx?key=" + parent_key + "&category=" + parent_category +
                                    "&systemname=" + parent_name + "&ipaddress=" + parent_ip;
            Response.Redirect(redirectPage);

        }

        /// <summary>
        /// Handles page changes from the external pager; the grid is rebound after the index is
        /// set, because postbacks do not call BindGrid otherwise.
        /// </summary>
        protected void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.PageIndex;
            BindGrid();
        }

        /// <summary>
        /// Handles page changes from the grid's own pager in the same way: set the index, then
        /// rebind.
        /// </summary>
        protected void DataGrid1_PageIndexChanged(object source,System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid();
        }



    }
}

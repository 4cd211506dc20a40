/*
 * Builds an on-screen table of ICR counts, either one row per hour of a chosen date or one row per
 * day of its month, for all users or one selected user, and can send the same numbers as a CSV
 * download. Page_Load checks the user's access and the statistics limit before anything is shown.
 * Every query path, including first load, export and the user picker's buttons, runs the same
 * sequence: ClearArrayValue, then get_daily_icr_statistics filling the shared daily_value grid,
 * then CalculateTotalValue, then either DrawingTable or CSV writing. The Daily and Monthly radio
 * buttons set the row count (24 hours or 31 days, plus a total row). Picking a user through the
 * search panel stores that user's key in LiteralUserKey, and later queries read it from there.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Npgsql;

namespace jalreren.Menu
{
    public partial class r3_4_ICRResultStatistics : System.Web.UI.Page
    {
        /// <summary>
        /// Count of the columns that have captions in icr_value (indexes 0 and 1). The grid and the
        /// drawing and export loops use one more column, index 2.
        /// </summary>
        public const int total_count_of_icr = 2;
        /// <summary>
        /// Column captions in the session language. Index 2 is never set, because DrawingTable
        /// labels that column separately.
        /// </summary>
        string[] icr_value = new string[total_count_of_icr + 1];
        string[] icr_value_hint = new string[total_count_of_icr + 1];
        /// <summary>
        /// In daily mode, rows 0 to 23 hold hours. In monthly mode, rows 0 to 30 hold days of the
        /// month minus one. Row 24 (daily) or 31 (monthly) receives the totals. A new page object
        /// is created for each request, so the grid starts at all zeros.
        /// </summary>
        int[,] daily_value = new int[32, total_count_of_icr + 1];
        /// <summary>
        /// Overwritten by CheckUserClass with the class this form requires.
        /// </summary>
        int fclass = 2;
        private string language_value;

        #region classes object
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();
        globalClass gclass = new globalClass();
        #endregion

        /// <summary>
        /// Every validation, permission and search-failure message on this page goes through
        /// gclass.Alert here.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        #region check user class
        /// <summary>
        /// Returns 1 when the session user may open this form, 0 when the user's class is refused,
        /// and -1 when anything throws, such as a missing or non-numeric Session["userclass"].
        /// Page_Load sends 0 and -1 to different redirect pages.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int userclass = System.Int32.Parse(Session["userclass"].ToString());

                // Access rule: the form's class number must be greater than or equal to the
                // user's. With a form class of 2, users of class 1 and 2 pass and a user of class
                // 3 is refused.
                fclass = dclass.GetClassOfThisForm("315");
                if (fclass >= userclass)
                {
                    // Every branch only breaks, so any passing class returns 1.
                    switch (userclass)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        default:
                            break;
                    }
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                string err_str = ex.Message + ", StackTrace : " + ex.StackTrace;
                return -1;
            }
        }
        #endregion

        /// <summary>
        /// Loads the two column captions in the current language and zeroes columns 0 and 1 for all
        /// 32 rows. language_value must already be set, which Page_Load does before any caller
        /// runs.
        /// </summary>
        private void ClearArrayValue()
        {
            icr_value[0] = lclass.displayLanguageXML("common.SUCCESS", language_value);
            icr_value[1] = lclass.displayLanguageXML("common.FAIL", language_value);
            icr_value_hint[0] = lclass.displayLanguageXML("common.SUCCESS", language_value);
            icr_value_hint[1] = lclass.displayLanguageXML("common.FAIL", language_value);

            for (int i = 0; i < 32; i++)
            {
                for (int j = 0; j < total_count_of_icr; j++)
                {
                    daily_value[i, j] = 0;
                }
            }

        }
        #region language
        /// <summary>
        /// Puts localized text on the static controls. It runs only on the first request because
        /// button and label texts set here are kept in view state across postbacks.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("r3_4.ICRResultStatistics.aspx.LabelMainTitle", language_value);
            RadioButtonAllUser.Text = lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
            RadioButtonSelectUser.Text = lclass.displayLanguageXML("radiobtn.SELECTUSER", language_value);
            RadioButtonDaily.Text = lclass.displayLanguageXML("radiobtn.DAILY", language_value);
            RadioButtonMonthly.Text = lclass.displayLanguageXML("radiobtn.MONTHLY", language_value);
            ButtonQuery.Text = lclass.displayLanguageXML("common.QUERY", language_value);
            CheckBoxIncludeEmptyRow.Text = lclass.displayLanguageXML("r3_1.WarningStatistics.aspx.IncludeEmptyRow", language_value);
            LabelInputName.Text = lclass.displayLanguageXML("header.FIRSTNAME", language_value);
            ButtonSearchInputName.Text = lclass.displayLanguageXML("common.SEARCH", language_value);
            ButtonOK.Text = lclass.displayLanguageXML("common.OK", language_value);
            ButtonCancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);
            ButtonExport.Text = lclass.displayLanguageXML("common.EXPORTTOFILE", language_value);
            ButtonChangeUser.Text = lclass.displayLanguageXML("r3_1.WarningStatistics.aspx.ButtonChangeUser", language_value);
        }
        #endregion

        #region page load
        protected void Page_Load(object sender, EventArgs e)
        {
            // A result of 0 goes to the class error page. Otherwise the check runs again, and -1
            // (session data unreadable) goes to the session-closed page.
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
            }
            else if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
            }
            else
            {
                // Read only after the access check, so a session that has already expired has
                // redirected before this line.
                language_value = Session["language"].ToString();
                if (!this.IsPostBack)
                {
                    DoLanguage();
                    // A limit value of "0" for code 131 hides the table, disables every query and
                    // export control, and returns before any data is read.
                    if (dclass.GetLimit("131") == "0")
                    {
                        Table1.Visible = false;
                        RadioButtonAllUser.Enabled = false;
                        RadioButtonSelectUser.Enabled = false;
                        ButtonChangeUser.Enabled = false;
                        RadioButtonDaily.Enabled = false;
                        RadioButtonMonthly.Enabled = false;
                        TextBoxInputDate.Enabled = false;
                        ButtonQuery.Enabled = false;
                        ButtonExport.Enabled = false;
                        displayLabelInfo(lclass.displayLanguageXML("m7.Restriction.aspx.NeedStatisticsOperation", language_value));
                        return;
                    }
                    // On the first visit the box gets today's date as yyyy-MM-dd, and the table is
                    // queried for all users and drawn at once.
                    TextBoxInputDate.Text = System.DateTime.Today.ToString("yyyy-MM-dd");
                    ClearArrayValue();
                    GetCountCallTypeValue();
                    GetCallTypeValue();
                    // An empty user string selects the all-users form of the stored function.
                    get_daily_icr_statistics(TextBoxInputDate.Text, "");
                    CalculateTotalValue();
                    DrawingTable();
                }

                // Pressing Enter in the name box posts back as if ButtonSearchInputName were
                // clicked. Returning false stops the browser's own form submit.
                TextBoxInputName.Attributes["onkeypress"] = " if( event.keyCode == 13 ){" + this.Page.ClientScript.GetPostBackEventReference(
                   (Control)ButtonSearchInputName, ButtonSearchInputName.Text) + "; return false;}";

                // Pressing Enter in the date box posts back as ButtonQuery.
                TextBoxInputDate.Attributes["onkeypress"] = " if( event.keyCode == 13 ){" + this.Page.ClientScript.GetPostBackEventReference(
                   (Control)ButtonQuery, ButtonQuery.Text) + "; return false;}";
            }
        }
        #endregion

        #region CalculateTotalValue
        /// <summary>
        /// For each of the three columns, sums rows 0 to 23 (daily) or 0 to 30 (monthly) into the
        /// next row. For example, if hours 9 and 10 hold 3 and 4 in column 0 and all other hours
        /// are zero, daily_value[24, 0] becomes 7. The loop adds onto the total row, so that row
        /// must be zero beforehand, and this must run after the grid is filled.
        /// </summary>
        private void CalculateTotalValue()
        {
            int i, j, col_index;

            if (RadioButtonDaily.Checked == true)
            {
                i = 24;
            }
            else
            {
                i = 31;
            }
            for (col_index = 0; col_index < total_count_of_icr + 1; col_index++)
            {
                for (j = 0; j < i; j++)
                {
                    daily_value[i, col_index] = daily_value[i, col_index] + daily_value[j, col_index];
                }
            }

        }
        #endregion

        #region checkRowisEmpty
        //檢查某一行是否都是零?
        private Boolean checkRowisEmpty(int row_value)
        {
            bool ret = true;

            // Only columns 0 and 1 are checked. A row whose only nonzero value is in column 2
            // counts as empty.
            for (int j = 0; j < total_count_of_icr; j++)
            {
                if (daily_value[row_value, j] != 0)
                {
                    return false;
                }
            }
            return ret;
        }
        #endregion

        #region get daily_value from database
        /// <summary>
        /// Chooses one of four stored functions, based on the Daily/Monthly radio button and on
        /// whether user_value is empty, and writes each returned row into daily_value. Returns
        /// false when nothing comes back or any exception occurs; the grid then keeps the zeros
        /// from ClearArrayValue. When user_value is not empty it must parse as an integer.
        /// </summary>
        private bool get_daily_icr_statistics(string date_value, string user_value)
        {
            bool retBool = true;
            int Ihour, ivalue, icr_type, col_index;
            string strConnection, sql_string;
            NpgsqlConnection tradefinancingConnection;
            NpgsqlCommand cmd;
            NpgsqlDataReader dr;

            try
            {
                strConnection = Global.global_DBServerIPAddress;
                tradefinancingConnection = new NpgsqlConnection(strConnection);
                tradefinancingConnection.Open();

                if (user_value != "")
                {
                    if (RadioButtonDaily.Checked == true)
                    {
                        // Date and user are bound as named parameters, not concatenated into the
                        // SQL text.
                        sql_string = "SELECT * FROM get_daily_icr_statistics(:date_value, :user_value)";
                    }
                    else
                    {
                        sql_string = "SELECT * FROM get_monthly_icr_statistics(:date_value, :user_value)";
                    }
                }
                else
                {
                    if (RadioButtonDaily.Checked == true)
                    {
                        sql_string = "SELECT * FROM get_daily_icr_statistics(:date_value)";
                    }
                    else
                    {
                        sql_string = "SELECT * FROM get_monthly_icr_statistics(:date_value)";
                    }
                }

                cmd = new NpgsqlCommand(sql_string, tradefinancingConnection);
                // date_value is text: a full date in daily mode, or the yyyy-MM-__ form that
                // callers build in monthly mode.
                cmd.Parameters.AddWithValue("date_value", date_value);
                if (user_value != "")
                {
                    cmd.Parameters.AddWithValue("user_value", System.Int32.Parse(user_value));
                }
                dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read() == true)
                    {
                        if (RadioButtonDaily.Checked == true)
                        {
                            // Result column 0 is the hour, used directly as the row index, so hour
                            // 23 lands in row 23.
                            Ihour = dr.GetInt32(0);
                        }
                        else
                        {
                            // Monthly rows return the day of the month. Day 1 lands in row 0 and
                            // day 31 in row 30, which keeps row 31 free for the total.
                            Ihour = dr.GetInt32(0) - 1;
                        }

                        icr_type = dr.GetInt32(1);
                        ivalue = dr.GetInt32(2);
                        col_index = 0;
                        // Maps the returned type to a grid column: type 2 goes to column 0 (first
                        // caption), type 3 to column 1 (second caption), and type 1 to column 2.
                        // Any other type leaves col_index at 0. A second row for the same slot and
                        // column overwrites the value rather than adding to it.
                        switch (icr_type)
                        {
                            case 1:
                                col_index = 2;
                                break;
                            case 2:
                                col_index = 0;
                                break;
                            case 3:
                                col_index = 1;
                                break;
                        }
                        daily_value[Ihour, col_index] = ivalue;
                    }//end of while
                    dr.Close();
                    tradefinancingConnection.Close();
                }
                else
                {
                    dr.Close();
                    tradefinancingConnection.Close();
                    retBool = false;
                }

            }
            catch (Exception e)
            {
                string err_str = e.Message + ", StackTrace : " + e.StackTrace;
                retBool = false;
            }

            return retBool;
        }
        #endregion

        #region GetCallTypeValue
        private Boolean GetCallTypeValue()
        {
            Boolean retBool = true;
            return retBool;
        }
        #endregion

        #region GetCountCallTypeValue
        private void GetCountCallTypeValue()
        {
        }
        #endregion

        #region ShowTable

        /// <summary>
        /// Appends a header row, then one row per hour or day, then a total row to Table1. Rows
        /// added to a Table in code are not kept across postbacks, so every query fills the grid,
        /// totals it and calls this again.
        /// </summary>
        private void DrawingTable()
        {
            TableRow row1 = new TableRow();
            TableCell cell1 = new TableCell();
            int i, j, k;
            Literal literalChild;

            if (RadioButtonDaily.Checked == true)
            {
                cell1.Text = lclass.displayLanguageXML("statistics.TIME", language_value);
            }
            else
            {
                cell1.Text = lclass.displayLanguageXML("statistics.DAY", language_value);
            }
            row1.Cells.Add(cell1);

            // Header cells: columns 0 and 1 show the icr_value captions with tooltips, and column
            // 2 shows the INCOMING caption in bold.
            for (i = 0; i < total_count_of_icr + 1; i++)
            {
                cell1 = new TableCell();

                if (i == total_count_of_icr)
                {
                    cell1.Text = lclass.displayLanguageXML("common.INCOMING", language_value);
                    cell1.Font.Bold = true;
                }
                else
                {
                    cell1.Text = icr_value[i].ToString();
                    cell1.ToolTip = icr_value_hint[i].ToString();
                }
                row1.Cells.Add(cell1);
            }


            row1.ForeColor = System.Drawing.Color.White;
            // Header colors come from the HeavyColor app setting, resolved as a named color.
            row1.BackColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["HeavyColor"]);
            Table1.Rows.Add(row1);

            if (RadioButtonDaily.Checked == true)
            {
                i = 25;     //hour, need total information
            }
            else
            {
                i = 32;     //day, need total information
            }

            // The last index, i - 1, is always the total row (24 daily, 31 monthly).
            for (int rindex = 0; rindex < i; rindex++)
            {

                // When this box is not checked, rows whose success and fail counts are both zero
                // are left out. The total row is always drawn.
                if (CheckBoxIncludeEmptyRow.Checked == false)
                {
                    if (checkRowisEmpty(rindex) == true && rindex != i - 1)
                    {
                        continue;
                    }
                }
                else
                {
                    // When the box is checked, monthly rows past the month's last day are
                    // dropped. For a 30-day month, rindex 30 (day 31) is skipped. Daily mode draws
                    // all 24 hours.
                    if (rindex != i - 1)
                    {
                        if (RadioButtonMonthly.Checked == true)
                        {
                            // The month length is computed from the full text in the date box.
                            int value = gclass.return_End_day_of_Month(TextBoxInputDate.Text);
                            if (rindex >= value)
                            {
                                continue;
                            }
                        }
                    }
                }

                row1 = new TableRow();
                cell1 = new TableCell();
                literalChild = new Literal();
                if (RadioButtonDaily.Checked == true)
                {
                    // Hour label for the row. Row 9 reads "09:00 ~ 10:00" and row 23 reads "23:00
                    // ~ 24:00".
                    string hour1 = string.Format("{0:D2}", rindex);
                    string hour2 = string.Format("{0:D2}", rindex + 1);

                    literalChild.Text = hour1 + ":00 ~ " + hour2 + ":00";
                }
                else
                {
                    // Day rows are numbered rindex + 1, so row 0 shows day 1.
                    literalChild.Text = (rindex + 1).ToString();
                }

                // For the total row, the label text set above is replaced by the TOTAL caption,
                // and the cell gets the LightColor background.
                if (rindex == i - 1)
                {
                    literalChild.Text = lclass.displayLanguageXML("statistics.TOTAL", language_value);
                    cell1.BackColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["LightColor"]);
                }
                cell1.Controls.Add(literalChild);
                cell1.Width = 100;
                row1.Cells.Add(cell1);

                for (j = 0; j < total_count_of_icr + 1; j++)
                {
                    cell1 = new TableCell();
                    cell1.Style["text-align"] = "Right";
                    cell1.Text = daily_value[rindex, j].ToString();
                    // Any count other than zero is drawn in red, tested on the rendered text.
                    if (cell1.Text != "0")
                    {
                        cell1.ForeColor = System.Drawing.Color.Red;
                    }
                    // Column 2 is shaded with LightColor and bolded in every row.
                    if (j == total_count_of_icr)
                    {
                        cell1.BackColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["LightColor"]);
                        cell1.Font.Bold = true;
                    }
                    row1.Cells.Add(cell1);
                }
                if (rindex == i - 1)
                {
                    row1.BackColor = System.Drawing.Color.FromName(System.Configuration.ConfigurationManager.AppSettings["LightColor"]);
                    row1.Font.Bold = true;
                }
                else
                {
                    row1.BackColor = System.Drawing.Color.White;
                }
                Table1.Rows.Add(row1);
            }
        }
        #endregion

        #region ButtonQuery_Click(Query)
        /// <summary>
        /// Validates the date text for the current mode, then runs the same fill, total and draw
        /// sequence as the first load. It reads LiteralUserKey when Select User is chosen. The OK,
        /// Cancel and All Users handlers call it with a null EventArgs, which it never reads.
        /// </summary>
        protected void ButtonQuery_Click(object sender, EventArgs e)
        {
            string import_date_value;

            if (TextBoxInputDate.Text == "")
            {
                displayLabelInfo(lclass.displayLanguageXML("error.DATEMISSING", language_value));
                return;
            }

            LabelInfo.Text = "";

            if (RadioButtonDaily.Checked == true)
            {
                import_date_value = TextBoxInputDate.Text;

                try
                {
                    // The result is discarded. The call only rejects text that does not parse as a
                    // date.
                    Convert.ToDateTime(import_date_value);
                }
                catch
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));
                    return;
                }

                ClearArrayValue();

                GetCountCallTypeValue();

                GetCallTypeValue();

                if (RadioButtonAllUser.Checked == true)
                {
                    get_daily_icr_statistics(TextBoxInputDate.Text, "");
                }
                else
                {
                    get_daily_icr_statistics(TextBoxInputDate.Text, LiteralUserKey.Text);
                }

                CalculateTotalValue();

                DrawingTable();
            }
            else
            {
                // Monthly mode needs at least yyyy-MM. Shorter text is refused before Substring(0,
                // 7) would throw.
                if (TextBoxInputDate.Text.Length < 7)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));
                    return;
                }

                // Keeps the year and month and appends "-__", so yyyy-MM-dd becomes yyyy-MM-__.
                // The monthly stored functions receive this string.
                import_date_value = TextBoxInputDate.Text.Substring(0, 7) + "-__";

                try
                {
                    // Only the first seven characters are parsed to check the month.
                    Convert.ToDateTime(import_date_value.Substring(0, 7));
                }
                catch
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));
                    return;
                }

                ClearArrayValue();

                GetCountCallTypeValue();

                GetCallTypeValue();

                if (RadioButtonAllUser.Checked == true)
                {
                    get_daily_icr_statistics(import_date_value, "");
                }
                else
                {
                    get_daily_icr_statistics(import_date_value, LiteralUserKey.Text);
                }

                CalculateTotalValue();

                DrawingTable();
            }
        }
        #endregion

        #region searchusername
        /// <summary>
        /// Adds to RadioButtonListSelectUser every user whose first_name contains search_text,
        /// ignoring case, and skips rows with an empty user_id. Each item displays name(user id)
        /// and carries user_key as its value. Returns true only when at least one row matched, and
        /// false on no match or any error.
        /// </summary>
        private bool searchusername(string search_text)
        {
            string strName, strUserID, strUserKey, strConnection, sql_string;
            NpgsqlConnection tradefinancingConnection;
            NpgsqlCommand cmd;
            NpgsqlDataReader dr;
            ListItem ListItem1;

            try
            {
                strConnection = Global.global_DBServerIPAddress;
                tradefinancingConnection = new NpgsqlConnection(strConnection);
                tradefinancingConnection.Open();

                sql_string = "SELECT first_name, user_id, user_key FROM userinf " +
                    "WHERE Upper(first_name) like :search_text " +
                    "AND user_id != ''";

                cmd = new NpgsqlCommand(sql_string, tradefinancingConnection);
                // Upper-cased and wrapped in % on both sides to match Upper(first_name) anywhere
                // in the name. For example, "an" becomes "%AN%".
                cmd.Parameters.AddWithValue("search_text", "%" + search_text.ToUpper() + "%");
                dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read() == true)
                    {
                        strName = dr.GetString(0);
                        strUserID = dr.GetString(1);
                        // user_key is read as an integer and stored as text, so
                        // get_daily_icr_statistics can parse it back with Int32.Parse.
                        strUserKey = dr.GetInt32(2).ToString();
                        ListItem1 = new ListItem();
                        ListItem1.Text = strName + "(" + strUserID + ")";
                        ListItem1.Value = strUserKey;
                        RadioButtonListSelectUser.Items.Add(ListItem1);
                    }
                    dr.Close();
                    tradefinancingConnection.Close();
                    return true;
                }
                dr.Close();
                tradefinancingConnection.Close();
                return false;
            }
            catch (Exception e)
            {
                string err_str = e.Message + ", StackTrace : " + e.StackTrace;
                return false;
            }
        }
        #endregion

        #region ButtonSearchInputName_Click(search user)
        protected void ButtonSearchInputName_Click(object sender, EventArgs e)
        {
            if (TextBoxInputName.Text == "")
            {
                displayLabelInfo(lclass.displayLanguageXML("error.NAMEMISSING", language_value));
                return;
            }

            // The old results are cleared first so repeated searches do not pile up. OK and Cancel
            // appear only when something matched.
            RadioButtonListSelectUser.Items.Clear();

            if (searchusername(TextBoxInputName.Text) == true)
            {
                ButtonOK.Visible = true;
                ButtonCancel.Visible = true;
            }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAIL", language_value));
            }
        }
        #endregion

        #region ButtonCancel_Click(Cancel search user)
        /// <summary>
        /// Drops the pending selection, switches back to All Users and reruns the query, because
        /// the table is hidden while the picker is open and its rows do not survive the postback.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            RadioButtonListSelectUser.Items.Clear();
            TextBoxInputName.Text = "";
            ButtonOK.Visible = false;
            ButtonCancel.Visible = false;
            PanelSelectUser.Visible = false;
            Table1.Visible = true;
            RadioButtonAllUser.Checked = true;
            RadioButtonSelectUser.Checked = false;
            ButtonQuery_Click(sender, null);
        }
        #endregion

        #region ButtonOK_Click(choose user)
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            // si is -1 when no item is chosen. In that case SelectedValue is an empty string and
            // is not used.
            int si = RadioButtonListSelectUser.SelectedIndex;
            string su = RadioButtonListSelectUser.SelectedValue.ToString();

            if (si != -1)
            {
                ButtonChangeUser.Visible = true;
                LabelUser.Text = RadioButtonListSelectUser.SelectedItem.Text;
                // Later queries and exports in Select User mode read the user key from here.
                LiteralUserKey.Text = su;
                RadioButtonListSelectUser.Items.Clear();
                ButtonOK.Visible = false;
                ButtonCancel.Visible = false;
                PanelSelectUser.Visible = false;
                Table1.Visible = true;
                // The list is cleared and the panel hidden before the query redraws the table for
                // the chosen user.
                ButtonQuery_Click(sender, null);
            }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("error.CHOOSEUSER", language_value));
            }
        }
        #endregion

        #region RadioButtonSelectUser_CheckedChanged
        /// <summary>
        /// Only opens the picker and hides the table. No query runs until OK or Cancel.
        /// </summary>
        protected void RadioButtonSelectUser_CheckedChanged(object sender, EventArgs e)
        {
            PanelSelectUser.Visible = true;
            Table1.Visible = false;
        }
        #endregion

        #region RadioButtonAllUser_CheckedChanged
        protected void RadioButtonAllUser_CheckedChanged(object sender, EventArgs e)
        {
            // Clears the remembered user so the label and key do not carry over, then redraws for
            // all users.
            LiteralUserKey.Text = "";
            LabelUser.Text = "";
            TextBoxInputName.Text = "";
            PanelSelectUser.Visible = false;
            Table1.Visible = true;
            ButtonChangeUser.Visible = false;
            ButtonQuery_Click(sender, null);
        }
        #endregion

        #region ButtonExport_Click

        /// <summary>
        /// Rebuilds the data for the current mode and user the same way ButtonQuery does, but the
        /// only check is the monthly length test. It then writes a CSV: a title line, a header
        /// line, one line per hour or day, and a total line, each value followed by a comma. Empty
        /// rows are always written, whatever the include-empty checkbox says.
        /// </summary>
        protected void ButtonExport_Click(object sender, EventArgs e)
        {
            int Ihour, i, j, max_value;
            string data_string, user_string,union_string,import_date_value;

            if (RadioButtonDaily.Checked == true)
            {
                ClearArrayValue();
                GetCountCallTypeValue();
                GetCallTypeValue();

                if (RadioButtonAllUser.Checked == true)
                {
                    user_string = "" + RadioButtonAllUser.Text + "";
                    get_daily_icr_statistics(TextBoxInputDate.Text, "");
                }
                else
                {
                    get_daily_icr_statistics(TextBoxInputDate.Text, LiteralUserKey.Text);
                    user_string = "" + LabelUser.Text + "";
                }

                CalculateTotalValue();

                // The loop below runs to Ihour inclusive, so hours 0 to 23 are written and then
                // the total row at index 24.
                Ihour = 24;

                // Title line: the mode caption, the date text and the user caption.
                union_string = RadioButtonDaily.Text + " : " + TextBoxInputDate.Text + " : " + user_string;

                data_string = lclass.displayLanguageXML("statistics.TIME", language_value) + ",";

            }
            else
            {
                if (TextBoxInputDate.Text.Length < 7)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));
                    return;
                }
                import_date_value = TextBoxInputDate.Text.Substring(0, 7) + "-__";

                ClearArrayValue();
                GetCountCallTypeValue();
                GetCallTypeValue();
                if (RadioButtonAllUser.Checked == true)
                {
                    get_daily_icr_statistics(import_date_value, "");
                    user_string = "" + RadioButtonAllUser.Text + "";
                }
                else
                {
                    get_daily_icr_statistics(import_date_value, LiteralUserKey.Text);
                    user_string = "" + LabelUser.Text + "";
                }

                CalculateTotalValue();

                // The days of the month plus the total row at index 31 are written.
                Ihour = 31;

                union_string = RadioButtonMonthly.Text + " : " + TextBoxInputDate.Text.Substring(0, 7) + " : " + user_string ;

                data_string = lclass.displayLanguageXML("statistics.DAY", language_value) + ",";
            }

            System.IO.StringWriter my_sw = new System.IO.StringWriter();
            my_sw.WriteLine(union_string);
            // Header line: the time or day label, the captions for columns 0 and 1, and the TOTAL
            // caption for column 2.
            for (i = 0; i < total_count_of_icr + 1; i++)
            {
                if (i == total_count_of_icr)
                    data_string = data_string + lclass.displayLanguageXML("statistics.TOTAL", language_value) + ",";
                else
                    data_string = data_string + icr_value[i].ToString() + ",";
            }
            my_sw.WriteLine(data_string);
            data_string = "";

            for (i = 0; i < Ihour + 1; i++)
            {
                if (RadioButtonDaily.Checked == true)
                {
                    string hour1 = string.Format("{0:D2}", i);
                    string hour2 = string.Format("{0:D2}", i + 1);
                    data_string = hour1 + ":00 ~ " + hour2 + ":00,";
                }
                else
                {
                    // Days past the end of the month are skipped, but the total row is kept. For a
                    // 30-day month, i = 30 is skipped and i = 31 is written as the total.
                    max_value = gclass.return_End_day_of_Month(TextBoxInputDate.Text);
                    if (i >= max_value && i != Ihour)
                    {
                        continue;
                    }
                    // Day lines start with the day number followed by the DAY caption.
                    data_string = (i + 1).ToString() + lclass.displayLanguageXML("statistics.DAY", language_value) + ",";
                }

                // The total line replaces the label built above with the TOTAL caption.
                if (i == Ihour)
                    data_string = lclass.displayLanguageXML("statistics.TOTAL", language_value) + ",";

                for (j = 0; j < total_count_of_icr + 1; j++)
                {
                    data_string = data_string + daily_value[i, j].ToString() + ",";
                }

                my_sw.WriteLine(data_string);
                data_string = "";
            }

            String filename = "icr_statistics_export.csv";
            Response.Charset = "UTF-8";
            Response.ContentEncoding = System.Text.Encoding.Default;
            // Sent as a download attachment named icr_statistics_export.csv.
            Response.AddHeader("Content-Disposition", "attachment; filename=" + filename);
            Response.ContentType = "application/ms-excel";
            Response.Write(my_sw);
            // Ends the response here, so the page and its table are not rendered into the file.
            Response.End();
        }
        #endregion

        #region ButtonChangeUser_Click

        /// <summary>
        /// Switches to Select User mode and opens the picker. The stored user key stays in place
        /// until OK or All Users replaces it.
        /// </summary>
        protected void ButtonChangeUser_Click(object sender, EventArgs e)
        {
            RadioButtonSelectUser.Checked = true;
            TextBoxInputName.Text = "";            
            PanelSelectUser.Visible = true;
            Table1.Visible = false;
        }

        #endregion
    }
}

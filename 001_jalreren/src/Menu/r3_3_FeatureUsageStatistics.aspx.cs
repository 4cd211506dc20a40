/*
 * Builds a feature-usage statistics page that shows, for one day by hour or one month by day, how
 * often each of nine features was used, either for all users or for one user picked through a name
 * search, and can download the same figures as a CSV file. Every query path runs the same chain:
 * ClearArrayValue loads the feature captions and zeroes the counts, get_daily_feature_statistics
 * fills the shared daily_value grid from a PostgreSQL function, CalculateTotalValue adds a total
 * row and a total column, and then DrawingTable or ButtonExport_Click reads the grid. Page_Load
 * first checks the session's user class against this form's class, then reads the session language
 * used by every caption lookup. The chosen user's key is kept in LiteralUserKey between postbacks,
 * and each query or export reads it from there.
 */
using System;
using System.Text;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;
using System.Data.SqlClient;
using Npgsql;
using System.IO;

namespace jalreren.Menu
{
    public partial class r3_3_FeatureUsageStatistics : System.Web.UI.Page
    {
        /// <summary>
        /// Number of feature columns in the grid; the arrays below reserve one more slot, so index
        /// 9 is the per-row total column.
        /// </summary>
        public const int total_count_of_feature = 9;
        /// <summary>
        /// Column captions for indexes 0 to 8, filled by ClearArrayValue from the language lookup.
        /// </summary>
        string[] feature_value = new string[total_count_of_feature + 1];
        string[] feature_value_hint = new string[total_count_of_feature + 1];
        /// <summary>
        /// Rows 0 to 23 hold hours in daily mode and rows 0 to 30 hold days in monthly mode; the
        /// row right after the last data row (24 or 31) receives the column totals. Column
        /// total_count_of_feature receives the row totals.
        /// </summary>
        int[,] daily_value = new int[32, total_count_of_feature + 1];
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();
        /// <summary>
        /// Replaced in CheckUserClass by the class number stored for this form.
        /// </summary>
        int fclass = 2;
        /// <summary>
        /// Set in Page_Load from the session and passed to every caption lookup, so it must be set
        /// before any text is built.
        /// </summary>
        string language_value;
        globalClass gclass = new globalClass();

        void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Returns 1 when the session's user class number is at or below this form's class, 0 when
        /// it is above, and -1 when anything throws, for example a missing or non-numeric
        /// "userclass" session value. Example: a user of class 1 on a form of class 2 gets 1; a
        /// user of class 3 gets 0.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int i = int.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("314");
                if (i <= fclass)
                {
                    switch (i)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                    }
                    return 1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Fills the caption and tooltip arrays for the current language and zeroes the nine
        /// feature columns of every row. It must run before get_daily_feature_statistics, which
        /// only overwrites the cells it gets rows for.
        /// </summary>
        void ClearArrayValue()
        {
            feature_value[0] = lclass.displayLanguageXML("common.IM", language_value);
            feature_value[1] = lclass.displayLanguageXML("common.SHARING", language_value);
            feature_value[2] = lclass.displayLanguageXML("common.SHARING_DESKTOP", language_value);
            feature_value[3] = lclass.displayLanguageXML("common.WHITEBOARD", language_value);
            feature_value[4] = lclass.displayLanguageXML("common.FILESEND", language_value);
            feature_value[5] = lclass.displayLanguageXML("common.WEBPUSH", language_value);
            feature_value[6] = lclass.displayLanguageXML("common.VIDEO", language_value);
            feature_value[7] = lclass.displayLanguageXML("common.PRESENTATION", language_value);
            feature_value[8] = lclass.displayLanguageXML("common.REMOTEMONITORING", language_value);

            feature_value_hint[0] = lclass.displayLanguageXML("common.IM", language_value);
            feature_value_hint[1] = lclass.displayLanguageXML("common.SHARING", language_value);
            feature_value_hint[2] = lclass.displayLanguageXML("common.SHARING_DESKTOP", language_value);
            feature_value_hint[3] = lclass.displayLanguageXML("common.WHITEBOARD", language_value);
            feature_value_hint[4] = lclass.displayLanguageXML("common.FILESEND", language_value);
            feature_value_hint[5] = lclass.displayLanguageXML("common.WEBPUSH", language_value);
            feature_value_hint[6] = lclass.displayLanguageXML("common.VIDEO", language_value);
            feature_value_hint[7] = lclass.displayLanguageXML("common.PRESENTATION", language_value);
            feature_value_hint[8] = lclass.displayLanguageXML("common.REMOTEMONITORING", language_value);

            // Runs over all 32 rows in both modes, so the day rows and the total row are reset
            // too.
            for (int i = 0; i < 32; i++)
            {
                for (int j = 0; j < total_count_of_feature; j++)
                    daily_value[i, j] = 0;
            }
        }

        /// <summary>
        /// Sets the captions of the static controls for the session language; Page_Load calls it
        /// only on the first request.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("r3_3.FeatureUsageStatistics.aspx.LabelMainTitle", language_value);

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

        /// <summary>
        /// Control flow: class check, session language, then either the first default query or
        /// nothing on postbacks, where the click handlers do the work.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            // A value of 0 sends users whose class is too high to the class error page.
            // Response.Redirect(url) ends the response, so the code below does not run for them.
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
            }


            // A value of -1 means the session data could not be read, so the user goes to the
            // session-closed page.
            if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
            }

            // Must come after the class checks, which redirect when the session is unusable.
            language_value = Session["language"].ToString();

            if (!this.Page.IsPostBack)
            {
                DoLanguage();

                //是否啟用統計功能
                if (dclass.GetLimit("131") == "0")
                {
                    // With the statistics limit off, every query and export control is disabled,
                    // the table is hidden and an alert is shown. The return skips the default
                    // query.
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
                // The first load queries today's date in daily mode, for all users.
                TextBoxInputDate.Text = DateTime.Today.ToString("yyyy-MM-dd");
                ClearArrayValue();
                GetCountCallTypeValue();
                GetCallTypeValue();
                get_daily_feature_statistics(TextBoxInputDate.Text, "");
                CalculateTotalValue();
                DrawingTable();
            }
            // Set on every request so that pressing Enter (key code 13) in the name box posts back
            // as a search click. The "return false" stops the browser's own form submit.
            TextBoxInputName.Attributes["onkeypress"] = " if( event.keyCode == 13 ){" + this.Page.ClientScript.GetPostBackEventReference(ButtonSearchInputName, ButtonSearchInputName.Text) + "; return false;}";
            // In the same way, Enter in the date box posts back as a query click.
            TextBoxInputDate.Attributes["onkeypress"] = " if( event.keyCode == 13 ){" + this.Page.ClientScript.GetPostBackEventReference(ButtonQuery, ButtonQuery.Text) + "; return false;}";
        }

        /// <summary>
        /// Sums each feature column over the data rows into the total row, then sums each row,
        /// total row included, into the total column. Example in daily mode: IM is 2 in hour 3 and
        /// 1 in hour 5, and VIDEO is 4 in hour 5. Row 24 then gets IM 3 and VIDEO 4, row 5 gets a
        /// total of 5, and cell [24, 9] gets the grand total 7.
        /// </summary>
        void CalculateTotalValue()
        {
            //Row統計數值
            int row_count, i, j;
            // Daily mode has 24 data rows and monthly mode 31, so the total row sits at index 24
            // or 31.
            if (RadioButtonDaily.Checked == true)
            {
                row_count = 24;
            }
            else
            {
                row_count = 31;
            }
            for (j = 0; j < total_count_of_feature; j++)
            {
                for (i = 0; i < row_count; i++)
                {
                    // Adds onto the total row's current value, so the result is right only when
                    // ClearArrayValue has zeroed that row first.
                    daily_value[row_count, j] = daily_value[row_count, j] + daily_value[i, j];
                }
            }
            //Column統計數值
            for (i = 0; i < row_count + 1; i++)
            {
                for (j = 0; j < total_count_of_feature; j++)
                {
                    daily_value[i, total_count_of_feature] = daily_value[i, total_count_of_feature] + daily_value[i, j];
                }
            }
            RearrangeColumne();
        }

        /// <summary>
        /// Exchanges two columns across all data rows and the total row. The two indexes must lie
        /// between 0 and total_count_of_feature.
        /// </summary>
        void SwapColumnValue(int a1, int a2)
        {
            int row_count;
            int value_tmp = 0;
            int j;
            if (RadioButtonDaily.Checked == true)
            {
                row_count = 24;
            }
            else
            {
                row_count = 31;
            }

            // The row range matches CalculateTotalValue, so totals move together with their
            // column.
            for (j = 0; j < row_count + 1; j++)
            {
                value_tmp = daily_value[j, a1];
                daily_value[j, a1] = daily_value[j, a2];
                daily_value[j, a2] = value_tmp;
            }
        }

        void RearrangeColumne()
        {
        }

        /// <summary>
        /// Returns true when all nine feature counts in the row are zero. The total column is not
        /// checked, because it is zero whenever the feature counts are zero.
        /// </summary>
        bool checkRowisEmpty(int row_value)
        {
            bool has_value = true;

            for (int i = 0; i < total_count_of_feature; i++)
            {
                if (daily_value[row_value, i] != 0)
                    return false;
            }
            return has_value;
        }



        /// <summary>
        /// Runs the daily or monthly statistics function for the date text, optionally for one
        /// user, and writes each returned count into daily_value. It returns false when no rows
        /// come back or when anything throws; in both cases the grid keeps its zeroed cells and
        /// callers go on to draw it anyway.
        /// </summary>
        bool get_daily_feature_statistics(string date_value, string user_value)
        {
            bool has_value = true;
            NpgsqlConnection objConnection1 = null;
            try
            {
                int i1, i2;
                string sql_cmd;
                string ConnectionString = Global.global_DBServerIPAddress;
                objConnection1 = new NpgsqlConnection(ConnectionString);
                objConnection1.Open();
                // An empty user_value selects the single-argument form of the function, which
                // covers all users.
                if (user_value != "")
                {
                    if (RadioButtonDaily.Checked == true)
                    {
                        sql_cmd = "SELECT * FROM get_daily_feature_statistics(:date_value, :user_value)";
                    }
                    else
                    {
                        sql_cmd = "SELECT * FROM get_monthly_feature_statistics(:date_value, :user_value)";
                    }
                }
                else
                {
                    if (RadioButtonDaily.Checked == true)
                    {
                        sql_cmd = "SELECT * FROM get_daily_feature_statistics(:date_value)";
                    }
                    else
                    {
                        sql_cmd = "SELECT * FROM get_monthly_feature_statistics(:date_value)";
                    }
                }
                NpgsqlCommand objCommand1 = new NpgsqlCommand(sql_cmd, objConnection1);
                objCommand1.Parameters.Add(new NpgsqlParameter("date_value", date_value));
                if (user_value != "")
                {
                    // The user key must be numeric. Any other text makes int.Parse throw, which
                    // falls into the catch block and returns false.
                    objCommand1.Parameters.Add(new NpgsqlParameter("user_value", int.Parse(user_value)));
                }
                NpgsqlDataReader objDataReader1 = objCommand1.ExecuteReader();
                if (objDataReader1.HasRows == true)
                {

                    while (objDataReader1.Read())
                    {
                        // Each row carries a slot, a feature column index and a count. Hours are
                        // used as row indexes directly, while day numbers start at 1 and are
                        // shifted down by one. Example: monthly row (15, 6, 4) sets
                        // daily_value[14, 6] to 4.
                        if (RadioButtonDaily.Checked == true)
                        {
                            i1 = objDataReader1.GetInt32(0);
                        }
                        else
                        {
                            i1 = objDataReader1.GetInt32(0) - 1;
                        }
                        i2 = objDataReader1.GetInt32(1);
                        int k = objDataReader1.GetInt32(2);
                        // Assigns rather than adds, so if two rows name the same slot and feature,
                        // the later one wins.
                        daily_value[i1, i2] = k;
                    }
                    objDataReader1.Close();
                    objConnection1.Close();
                }
                else
                {
                    objDataReader1.Close();
                    objConnection1.Close();
                    return false;
                }

            }
            catch (Exception ex)
            {
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                if (objConnection1 != null)
                    objConnection1.Close();
                return false;
            }
            return has_value;
        }

        bool GetCallTypeValue()
        {
            bool has_value = true;
            return has_value;
        }

        void GetCountCallTypeValue()
        {
        }

        /// <summary>
        /// Builds Table1 from the grid in one pass: a header row, then one row per hour or day,
        /// then the total row. It expects CalculateTotalValue to have run.
        /// </summary>
        void DrawingTable()
        {
            TableRow objTableRow1 = new TableRow();
            TableCell objTableCell1 = new TableCell();
            int row_count, j, l;
            Literal literalObj = new Literal();
            string time_begin;
            string time_end;

            // The first header cell names the row unit: time in daily mode, day in monthly mode.
            if (RadioButtonDaily.Checked == true)
            {
                objTableCell1.Text = lclass.displayLanguageXML("statistics.TIME", language_value);
            }
            else
            {
                objTableCell1.Text = lclass.displayLanguageXML("statistics.DAY", language_value);
            }
            objTableRow1.Cells.Add(objTableCell1);

            // Nine feature captions with their tooltips, then a bold total caption for column
            // index total_count_of_feature.
            for (j = 0; j < total_count_of_feature + 1; j++)
            {
                objTableCell1 = new TableCell();
                if (j == total_count_of_feature)
                {
                    objTableCell1.Text = lclass.displayLanguageXML("statistics.TOTAL", language_value);
                    objTableCell1.Font.Bold = true;
                }
                else
                {
                    objTableCell1.Text = feature_value[j].ToString();
                    objTableCell1.ToolTip = feature_value_hint[j].ToString();
                }
                objTableRow1.Cells.Add(objTableCell1);
            }

            objTableRow1.ForeColor = System.Drawing.Color.White;
            objTableRow1.BackColor = Color.FromName(ConfigurationManager.AppSettings["HeavyColor"]);

            Table1.Rows.Add(objTableRow1);


            // These counts include the total row, which is the last index (24 or 31).
            if (RadioButtonDaily.Checked == true)
            {
                row_count = 25;
            }
            else
            {
                row_count = 32;
            }


            for (int i = 0; i < row_count; i++)
            {
                // Without "include empty rows", rows with no usage are hidden, but the total row
                // is always kept.
                if (CheckBoxIncludeEmptyRow.Checked == false)
                {
                    if ((checkRowisEmpty(i) == true) && (i != row_count - 1))
                        continue;
                }
                else
                {
                    // With empty rows included, the monthly view still drops day rows past the end
                    // of the month. Index i is zero-based, so day i+1 is shown only while i is
                    // below end_day. Example: for a 30-day month, index 30 (day 31) is skipped and
                    // the total row at 31 is kept.
                    if ((i != row_count - 1) && (RadioButtonMonthly.Checked == true))
                    {
                        int end_day = gclass.return_End_day_of_Month(TextBoxInputDate.Text);
                        if (i >= end_day)
                        {
                            continue;
                        }
                    }
                }

                objTableRow1 = new TableRow();
                objTableCell1 = new TableCell();
                literalObj = new Literal();

                if (RadioButtonDaily.Checked == true)
                {
                    // Hour rows are labelled as two-digit ranges, for example index 9 gives "09:00
                    // ~ 10:00".
                    time_begin = string.Format("{0:D2}", i);
                    time_end = string.Format("{0:D2}", i + 1);
                    literalObj.Text = time_begin + ":00 ~ " + time_end + ":00";
                }
                else
                {
                    literalObj.Text = (i + 1).ToString();
                }
                // The last row's label is replaced by the total caption and drawn in the light
                // colour.
                if (i == row_count - 1)
                {
                    literalObj.Text = lclass.displayLanguageXML("statistics.TOTAL", language_value);
                    objTableCell1.BackColor = Color.FromName(ConfigurationManager.AppSettings["LightColor"]);
                }
                objTableCell1.Controls.Add(literalObj);
                objTableCell1.Width = 100;
                objTableRow1.Cells.Add(objTableCell1);

                for (l = 0; l < total_count_of_feature + 1; l++)
                {
                    objTableCell1 = new TableCell();
                    objTableCell1.Style["text-align"] = "Right";
                    objTableCell1.Text = daily_value[i, l].ToString();
                    // Non-zero counts are drawn in red, so used slots stand out.
                    if (objTableCell1.Text != "0")
                    {
                        objTableCell1.ForeColor = System.Drawing.Color.Red;
                    }

                    if (l == total_count_of_feature)
                    {
                        objTableCell1.BackColor = Color.FromName(ConfigurationManager.AppSettings["LightColor"]);
                        objTableCell1.Font.Bold = true;
                    }
                    objTableRow1.Cells.Add(objTableCell1);
                }
                if (i == row_count - 1)
                {
                    objTableRow1.BackColor = Color.FromName(ConfigurationManager.AppSettings["LightColor"]);
                    objTableRow1.Font.Bold = true;
                }
                else
                {
                    objTableRow1.BackColor = Color.White;
                }
                Table1.Rows.Add(objTableRow1);
            }
        }

        /// <summary>
        /// Checks the date text for the selected mode, reloads the grid and redraws the table.
        /// Other handlers also call it with null event arguments to refresh the view, which works
        /// because the arguments are never read.
        /// </summary>
        protected void ButtonQuery_Click(object sender, EventArgs e)
        {
            string first_date;
            if (TextBoxInputDate.Text == "")
            {
                displayLabelInfo(lclass.displayLanguageXML("error.DATEMISSING", language_value));
                return;
            }

            LabelInfo.Text = "";
            if (RadioButtonDaily.Checked == true)
            {
                first_date = TextBoxInputDate.Text;
                try
                {
                    // Daily mode needs the whole text to parse as a date; the conversion is used
                    // only to reject bad input.
                    Convert.ToDateTime(first_date);
                }
                catch
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));
                    return;
                }
                ClearArrayValue();
                GetCountCallTypeValue();
                GetCallTypeValue();
                // When one user is selected, the query uses the key that ButtonOK_Click stored in
                // LiteralUserKey.
                if (RadioButtonAllUser.Checked == true)
                {
                    get_daily_feature_statistics(TextBoxInputDate.Text, "");
                }
                else
                {
                    get_daily_feature_statistics(TextBoxInputDate.Text, LiteralUserKey.Text);
                }
                CalculateTotalValue();
                DrawingTable();
            }
            else
            {
                // Monthly mode needs at least seven characters, the "yyyy-MM" part.
                if (TextBoxInputDate.Text.Length < 7)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));
                    return;
                }
                // Only the year-month prefix is kept, followed by "-__", and that whole string is
                // what the monthly function receives.
                first_date = TextBoxInputDate.Text.Substring(0, 7) + "-__";
                try
                {
                    // Only the seven-character prefix is parsed here, not the suffix.
                    Convert.ToDateTime(first_date.Substring(0, 7));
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
                    get_daily_feature_statistics(first_date, "");
                }
                else
                {
                    get_daily_feature_statistics(first_date, LiteralUserKey.Text);
                }
                CalculateTotalValue();
                DrawingTable();
            }
        }



        /// <summary>
        /// Adds a list entry for every user whose first name contains the search text, ignoring
        /// case through Upper on both sides. Users with an empty user_id are left out. Each entry
        /// shows "name(id)" and carries the numeric user key as its value. Returns true only when
        /// at least one match was found.
        /// </summary>
        private bool searchusername(string search_text)
        {
            string name, userid, userkey;
            try
            {
                string ConnectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection objConnection1 = new NpgsqlConnection(ConnectionString);
                objConnection1.Open();
                string sql_cmd;
                
                sql_cmd = "SELECT first_name, user_id, user_key FROM userinf WHERE Upper(first_name) like :search_text AND user_id != ''";


                NpgsqlCommand objCommand1 = new NpgsqlCommand(sql_cmd, objConnection1);
                // The text is wrapped in % on both sides so LIKE matches it anywhere in the name.
                objCommand1.Parameters.Add(new NpgsqlParameter("search_text", "%" + search_text.ToUpper() + "%"));
                NpgsqlDataReader objDataReader1 = objCommand1.ExecuteReader();
                if (objDataReader1.HasRows == true)
                {
                    while (objDataReader1.Read())
                    {
                        name = objDataReader1.GetString(0);
                        userid = objDataReader1.GetString(1);
                        userkey = objDataReader1.GetInt32(2).ToString();
                        ListItem objTmp = new ListItem();
                        objTmp.Text = name + "(" + userid + ")";
                        objTmp.Value = userkey;
                        RadioButtonListSelectUser.Items.Add(objTmp);
                    }
                    objDataReader1.Close();
                    objConnection1.Close();
                    return true;
                }

                objDataReader1.Close();
                objConnection1.Close();
                return false;
            }
            catch (Exception ex)
            {
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }
        }

        /// <summary>
        /// Clears the earlier results first, so repeated searches do not pile up entries. The OK
        /// and Cancel buttons appear only when something matched.
        /// </summary>
        protected void ButtonSearchInputName_Click(object sender, EventArgs e)
        {
            if (TextBoxInputName.Text == "")
            {
                displayLabelInfo(lclass.displayLanguageXML("error.NAMEMISSING", language_value));
                return;
            }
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

        /// <summary>
        /// Closes the user search, returns to the all-users scope and queries again, so the table
        /// matches the restored scope.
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

        /// <summary>
        /// Takes the selected search result as the current user, stores its key and caption for
        /// later queries and exports, hides the search panel and queries right away.
        /// </summary>
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            int selected_index = RadioButtonListSelectUser.SelectedIndex;
            // Read before the selection check; with nothing selected this value is not used,
            // because the else branch only alerts.
            string UserKeyValue = RadioButtonListSelectUser.SelectedValue.ToString();

            if (selected_index != -1)
            {
                ButtonChangeUser.Visible = true;
                LabelUser.Text = RadioButtonListSelectUser.SelectedItem.Text;
                LiteralUserKey.Text = UserKeyValue;
                RadioButtonListSelectUser.Items.Clear();
                ButtonOK.Visible = false;
                ButtonCancel.Visible = false;
                PanelSelectUser.Visible = false;
                Table1.Visible = true;
                ButtonQuery_Click(sender, null);
            }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("error.CHOOSEUSER", language_value));
                return;
            }

           }

        /// <summary>
        /// Choosing "select user" only opens the search panel and hides the table; no query runs
        /// until a user is confirmed with OK.
        /// </summary>
        protected void RadioButtonSelectUser_CheckedChanged(object sender, EventArgs e)
        {
            PanelSelectUser.Visible = true;
            Table1.Visible = false;
        }

        /// <summary>
        /// Going back to all users clears the stored user key and caption so later queries and
        /// exports cover everyone, then refreshes the table.
        /// </summary>
        protected void RadioButtonAllUser_CheckedChanged(object sender, EventArgs e)
        {
            LiteralUserKey.Text = "";
            LabelUser.Text = "";
            TextBoxInputName.Text = "";
            PanelSelectUser.Visible = false;
            Table1.Visible = true;
            ButtonChangeUser.Visible = false;
            ButtonQuery_Click(sender, null);
        }
        /// <summary>
        /// Recomputes the grid the same way as ButtonQuery_Click rather than reading Table1, then
        /// writes a CSV file. The first line holds the mode, date and scope, the second the column
        /// captions, then one line per hour or day and a total line.
        /// </summary>
        protected void ButtonExport_Click(object sender, EventArgs e)
        {
            int row_count = 0, i, k, end_day;
            string line = "";
            string exportTitle = "";
            string exportValue = "";
            string search_date;
            StringWriter sw;

            if (RadioButtonDaily.Checked == true)
            {
                ClearArrayValue();
                GetCountCallTypeValue();
                GetCallTypeValue();
                if (RadioButtonAllUser.Checked == true)
                {
                    get_daily_feature_statistics(TextBoxInputDate.Text, "");
                    // Scope caption for the first line: the all-users text here, the chosen user's
                    // caption in the other branch.
                    exportValue = RadioButtonAllUser.Text + ""; ;
                }
                else
                {
                    get_daily_feature_statistics(TextBoxInputDate.Text, LiteralUserKey.Text);
                    exportValue = LabelUser.Text + ""; ;
                }
                CalculateTotalValue();
                row_count = 24;
                exportValue = RadioButtonDaily.Text + " : " + TextBoxInputDate.Text + " : " + exportValue;
                exportTitle = lclass.displayLanguageXML("statistics.TIME", language_value) + ",";
            }
            else
            {
                // Monthly export uses the same length rule and year-month prefix as
                // ButtonQuery_Click, but does not parse the prefix.
                if (TextBoxInputDate.Text.Length < 7)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));
                    return;
                }
                search_date = TextBoxInputDate.Text.Substring(0, 7) + "-__";
                ClearArrayValue();
                GetCountCallTypeValue();
                GetCallTypeValue();
                if (RadioButtonAllUser.Checked == true)
                {
                    get_daily_feature_statistics(search_date, "");
                    exportValue = RadioButtonAllUser.Text + ""; ;
                }
                else
                {
                    get_daily_feature_statistics(search_date, LiteralUserKey.Text);
                    exportValue = LabelUser.Text + ""; ;
                }
                CalculateTotalValue();
                row_count = 31;
                exportValue = RadioButtonMonthly.Text + " : " + TextBoxInputDate.Text.Substring(0, 7) + " : " + exportValue;
                exportTitle = lclass.displayLanguageXML("statistics.DAY", language_value) + ",";
            }


            sw = new StringWriter();
            sw.WriteLine(exportValue);
            // The caption line mirrors the table header: nine feature names and then the total
            // caption.
            for (i = 0; i < total_count_of_feature + 1; i++)
            {

                if (i == total_count_of_feature)
                    exportTitle = exportTitle + lclass.displayLanguageXML("statistics.TOTAL", language_value) + ",";
                else
                    exportTitle = exportTitle + feature_value[i].ToString() + ",";
            }
            sw.WriteLine(exportTitle);
            exportTitle = "";


            // Runs to row_count inclusive, so the last line written is the total row.
            for (i = 0; i < row_count + 1; i++)
            {

                if (RadioButtonDaily.Checked == true)
                {
                    string time_begin = string.Format("{0:D2}", i);
                    string time_end = string.Format("{0:D2}", i + 1);
                    exportTitle = time_begin + ":00 ~ " + time_end + ":00,";

                }
                else
                {
                    // Days past the end of the month are always left out of the file, whatever the
                    // empty-row checkbox says, while the total line is kept.
                    end_day = gclass.return_End_day_of_Month(TextBoxInputDate.Text);
                    if ((i >= end_day) && (i != row_count))
                    {
                        continue;
                    }
                    // Each line ends with a trailing comma, after the label and after every count.
                    exportTitle = (i + 1).ToString() + lclass.displayLanguageXML("statistics.DAY", language_value) + ",";
                }

                if (i == row_count)
                    exportTitle = lclass.displayLanguageXML("statistics.TOTAL", language_value) + ",";

                for (k = 0; k < total_count_of_feature + 1; k++)
                {
                    exportTitle = exportTitle + daily_value[i, k].ToString() + ",";
                }
                sw.WriteLine(exportTitle);
                exportTitle = "";
            }
            line = "feature_statistics_export.csv";
            // Response.End stops the request after the CSV is written, so the page markup is not
            // added to the download.
            Response.Charset = "UTF-8";
            Response.ContentEncoding = System.Text.Encoding.Default;
            Response.AddHeader("Content-Disposition", "attachment; filename=" + line);
            Response.ContentType = "application/ms-excel";
            Response.Write(sw);
            Response.End();
        }

        /// <summary>
        /// Reopens the user search with an empty name box and hides the table; the stored user key
        /// stays until another user is confirmed or the all-users option is chosen.
        /// </summary>
        protected void ButtonChangeUser_Click(object sender, EventArgs e)
        {
            RadioButtonSelectUser.Checked = true;
            TextBoxInputName.Text = "";
            PanelSelectUser.Visible = true;
            Table1.Visible = false;
        }
    }
}

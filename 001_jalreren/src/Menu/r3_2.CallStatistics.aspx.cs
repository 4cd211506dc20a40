/*
 * Builds an ASP.NET page that counts calls per call type, either per hour of one day or per day of
 * one month, for all users or for one chosen user, and shows the counts as a table or sends them
 * as a CSV download. Page_Load checks the user's class and a license limit, and on first load
 * queries today's figures. A query runs in a fixed order: ClearArrayValue resets the labels and
 * counts, get_daily_call_statistics fills the shared daily_value grid from a PostgreSQL function,
 * CalculateTotalValue adds the totals row and column, and DrawingTable or ButtonExport_Click turns
 * the grid into output. The user-selection panel handlers store the chosen user's key in
 * LiteralUserKey and then rerun ButtonQuery_Click, so every later query and export is limited to
 * that user until All Users is chosen again.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Npgsql;
using NpgsqlTypes;
using System.Diagnostics;

namespace jalreren.Menu
{
    public class r3_2_CallStatistics : System.Web.UI.Page
    {
        /// <summary>
        /// Number of real call types: incoming, outgoing, conference and missed. Their grid columns
        /// are 0 to 3, and index 4 of the five-wide arrays holds the total.
        /// </summary>
        public const int total_count_of_calltype = 4;

        protected HtmlForm form1;
        protected System.Web.UI.WebControls.Image Image1;
        protected Label LabelMainTitle;
        protected RadioButton RadioButtonAllUser;
        protected RadioButton RadioButtonSelectUser;
        protected Label LabelUser;
        protected Label LabelTemp;
        protected Button ButtonChangeUser;
        protected RadioButton RadioButtonDaily;
        protected RadioButton RadioButtonMonthly;
        protected TextBox TextBoxInputDate;
        protected Button ButtonQuery;
        protected CheckBox CheckBoxIncludeEmptyRow;
        protected Table Table1;
        protected Panel PanelSelectUser;
        protected Label LabelInputName;
        protected TextBox TextBoxInputName;
        protected Button ButtonSearchInputName;
        protected RadioButtonList RadioButtonListSelectUser;
        protected Button ButtonOK;
        protected Button ButtonCancel;
        protected Button ButtonExport;
        protected Label LabelInfo;
        protected Literal LiteralUserKey;

        /// <summary>
        /// Header text for each grid column, indexed like the columns of daily_value. Index 4 is
        /// the total label.
        /// </summary>
        string[] calltype_value = new string[5];
        /// <summary>
        /// Tooltip text for each header column. ClearArrayValue fills it with the same localized
        /// strings as calltype_value.
        /// </summary>
        string[] calltype_value_hint = new string[5];
        /// <summary>
        /// Count grid shared by the query, totals and output methods. Rows 0–23 are hours in daily
        /// mode and rows 0–30 are days 1–31 in monthly mode. The next row (24 or 31) holds column
        /// sums, and column 4 holds row sums.
        /// </summary>
        int[,] daily_value = new int[32, 5];

        /// <summary>
        /// Class level of this form, overwritten by CheckUserClass on every load. The starting
        /// value of 2 is only used if that lookup never runs.
        /// </summary>
        int fclass = 2;

        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();
        globalClass gclass = new globalClass();

        /// <summary>
        /// Shows a message through gclass.Alert. LabelInfo itself is not used for this.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Returns 1 when the class stored for form "313" is greater than or equal to the session's
        /// user class, 0 when it is lower, and -1 on any exception, such as a missing or
        /// non-numeric "userclass" session value. Page_Load redirects on 0 and -1. The switch below
        /// does not change the result.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int userclass = int.Parse(Session["userclass"].ToString());

                //check form's class <= user's class >> allow opening.
                fclass = dclass.GetClassOfThisForm("313");
                if (fclass >= userclass)
                {
                    switch (userclass)
                    {
                        case 4:
                            break;
                        case 3:
                            break;
                        case 2:
                            //allow user
                            break;
                        case 1:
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
                // The error text is built but not reported, so a failure only shows up as the -1
                // return.
                string inputerror = ex.Message + ", StackTrace : " + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Resets the column labels in the current language and zeroes the four call-type columns
        /// of all 32 rows. It must run before get_daily_call_statistics, because that method only
        /// writes the cells the database returns, so any cell left over from an earlier query would
        /// remain.
        /// </summary>
        private void ClearArrayValue()
        {
            //Clear value
            calltype_value[0] = lclass.displayLanguageXML("common.INCOMING", language_value);
            calltype_value[1] = lclass.displayLanguageXML("common.OUTGOING", language_value);
            calltype_value[2] = lclass.displayLanguageXML("radiobtn.CONFERENCE", language_value);
            calltype_value[3] = lclass.displayLanguageXML("common.MISSEDCALL", language_value);
            calltype_value[4] = lclass.displayLanguageXML("statistics.TOTAL", language_value);

            calltype_value_hint[0] = lclass.displayLanguageXML("common.INCOMING", language_value);
            calltype_value_hint[1] = lclass.displayLanguageXML("common.OUTGOING", language_value);
            calltype_value_hint[2] = lclass.displayLanguageXML("radiobtn.CONFERENCE", language_value);
            calltype_value_hint[3] = lclass.displayLanguageXML("common.MISSEDCALL", language_value);
            calltype_value_hint[4] = lclass.displayLanguageXML("statistics.TOTAL", language_value);

            // Column 4, the per-row total, is not in this loop. CalculateTotalValue adds onto it,
            // so it depends on that column starting at zero, as it does in a newly created page.
            for (int i = 0; i < 32; i++)
            {
                for (int j = 0; j < total_count_of_calltype; j++)
                {
                    daily_value[i, j] = 0;
                }
            }


        }

        /// <summary>
        /// Sets the localized captions of the page's fixed controls. Page_Load calls it only on the
        /// first, non-postback load.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("r3_2.CallStatistics.aspx.LabelMainTitle", language_value);

            RadioButtonAllUser.Text = lclass.displayLanguageXML("radiobtn.ALLUSER",                   language_value);
            RadioButtonSelectUser.Text = lclass.displayLanguageXML("radiobtn.SELECTUSER",             language_value);
            RadioButtonDaily.Text = lclass.displayLanguageXML("radiobtn.DAILY",                       language_value);
            RadioButtonMonthly.Text = lclass.displayLanguageXML("radiobtn.MONTHLY",                   language_value);
            ButtonQuery.Text = lclass.displayLanguageXML("common.QUERY",                              language_value);
            CheckBoxIncludeEmptyRow.Text = lclass.displayLanguageXML("r3_1.WarningStatistics.aspx.IncludeEmptyRow", language_value);
            
            LabelInputName.Text = lclass.displayLanguageXML("header.FIRSTNAME",                       language_value);
            ButtonSearchInputName.Text = lclass.displayLanguageXML("common.SEARCH",                   language_value);
            ButtonOK.Text = lclass.displayLanguageXML("common.OK",                                    language_value);
            ButtonCancel.Text = lclass.displayLanguageXML("common.CANCEL",                            language_value);

            ButtonExport.Text = lclass.displayLanguageXML("common.EXPORTTOFILE",                      language_value);
 
            ButtonChangeUser.Text = lclass.displayLanguageXML("r3_1.WarningStatistics.aspx.ButtonChangeUser", language_value);


        }

        /// <summary>
        /// Language code taken from the session in Page_Load. Every later lookup through lclass
        /// uses it, so it has to be set before any label or message is built.
        /// </summary>
        private string language_value;

        protected void Page_Load(object sender, EventArgs e)
        {
            //check user
            if (CheckUserClass() == 0)
            {
                //class is higher than user in class
                Response.Redirect("FormClassError.aspx");
            }
            else if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
            }

            // This throws if the "language" session value is missing. It runs after the class
            // check, which already redirects when the session cannot be read.
            language_value = Session["language"].ToString();
            if (!this.Page.IsPostBack)
            {
                // Everything in this block runs once, when the page is first opened. Later
                // postbacks rebuild the table only through the button and radio handlers.
                DoLanguage();

                //Check Can-gen-statistic License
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

                // Fills the date box with today's date as yyyy-MM-dd. Monthly queries later use
                // only the first seven characters, yyyy-MM.
                TextBoxInputDate.Text = DateTime.Today.ToString("yyyy-MM-dd");

                ClearArrayValue();
                GetCountCallTypeValue();
                GetCallTypeValue();         

                // The first load always covers all users. Daily or monthly mode comes from
                // whichever radio button is checked as the page is first built.
                get_daily_call_statistics(TextBoxInputDate.Text, "");
                CalculateTotalValue();

                DrawingTable();
            }

            // When Enter (key code 13) is pressed in either text box, the matching button's
            // postback runs and the browser's default submit is cancelled, so Enter in the name
            // box searches and Enter in the date box queries.
            TextBoxInputName.Attributes["onkeypress"] = " if( event.keyCode == 13 ){" + this.Page.ClientScript.GetPostBackEventReference(ButtonSearchInputName, ButtonSearchInputName.Text) + "; return false;}";
            TextBoxInputDate.Attributes["onkeypress"] = " if( event.keyCode == 13 ){" + this.Page.ClientScript.GetPostBackEventReference(ButtonQuery, ButtonQuery.Text) + "; return false;}";
        }

        /// <summary>
        /// Adds every data row into the totals row, index 24 for daily and 31 for monthly, then
        /// sums columns 0–3 into column 4 for all rows including the totals row. Example: if hour 0
        /// has incoming 3 and outgoing 2, daily_value[0,4] becomes 5. The totals row then gets its
        /// column sums first, and its column 4 becomes the grand total.
        /// </summary>
        private void CalculateTotalValue()
        {
            int row;
            int col_total;
            if (RadioButtonDaily.Checked == true)
            {
                row = 24;
            }
            else
            {
                row = 31;
            }

            //calculate row
            for (int i = 0; i < row; i++)   //row
            {
                for (int j = 0; j < total_count_of_calltype; j++)
                {
                    daily_value[row, j] = daily_value[row, j] + daily_value[i, j];
                }
            }

            col_total = 4;  // [ 0 ] ~ [ 3 ]
            //calculate col
            for (int i = 0; i < row+1; i++)     //row+1 calculate column
            {
                for (int j = 0; j < col_total; j++)
                {
                    daily_value[i, 4] = daily_value[i, 4] + daily_value[i, j];
                }
            }
        }

        /// <summary>
        /// Returns true when the row's four call-type counts are all zero. Column 4 is not checked,
        /// but it is a sum of these four columns.
        /// </summary>
        private bool checkRowisEmpty(int row_value)
        {
            bool flag = true;

            for (int i = 0; i < total_count_of_calltype; i++)
            {
                if (daily_value[row_value, i] != 0)
                {
                    return false;
                }
            }

            return flag;
        }
        
        /// <summary>
        /// Runs one of four database functions: daily or monthly, chosen by the mode radio button,
        /// and with or without a user key. Each returned row is copied into daily_value. It returns
        /// false when nothing is returned or on any exception, and true otherwise. Every caller in
        /// this page ignores the return value and draws whatever the grid holds.
        /// </summary>
        private bool get_daily_call_statistics(string date_value, string user_value)
        {
            bool flag = true;
            int row_postion = 0;
            int col_postion = 0;
            int update_statistics;

            NpgsqlDataReader rdr;
            string cmdText = "";
            try
            {
                string connetionString       = Global.global_DBServerIPAddress;
                NpgsqlConnection connection  = new NpgsqlConnection(connetionString);
                connection.Open();
                // An empty user_value means all users. This is why the All Users paths pass "" and
                // the single-user paths pass LiteralUserKey.Text.
                if (user_value != "")
                {
                    if (RadioButtonDaily.Checked == true)
                    {
                        cmdText = "SELECT * FROM get_daily_call_statistics(:date_value, :user_value)";
                    }
                    else
                    {
                        cmdText = "SELECT * FROM get_monthly_call_statistics(:date_value, :user_value)";
                    }
                }
                else
                {
                    if (RadioButtonDaily.Checked == true)
                    {
                        cmdText = "SELECT * FROM get_daily_call_statistics(:date_value)";
                    }
                    else
                    {
                        cmdText = "SELECT * FROM get_monthly_call_statistics(:date_value)";
                    }
                }

                NpgsqlCommand cmd = new NpgsqlCommand(cmdText, connection);
                // The date goes to the database as text. Monthly callers pass the yyyy-MM prefix
                // followed by "-__", and daily callers pass the text box value unchanged.
                cmd.Parameters.Add("date_value", NpgsqlDbType.Text).Value = date_value;
                if (user_value != "")
                {
                    // The user key must parse as an integer. Otherwise an exception is thrown, and
                    // the catch below returns false with the grid still empty.
                    cmd.Parameters.Add("user_value", NpgsqlDbType.Integer).Value = int.Parse(user_value);
                }

                rdr = cmd.ExecuteReader();
                if (rdr.HasRows == true)
                {
                    while (rdr.Read())
                    {
                        // Column 0 is a 0-based hour in daily mode and a 1-based day in monthly
                        // mode. Column 1 is a 1-based call type and column 2 is the count.
                        // Example: the monthly row (5, 2, 7) stores 7 at daily_value[4,1], which
                        // is day 5, outgoing.
                        if (RadioButtonDaily.Checked == true)
                        {
                            row_postion = rdr.GetInt32(0);      //hour
                        }
                        else
                        {
                            row_postion = rdr.GetInt32(0) - 1;  //day
                        }
                        col_postion = rdr.GetInt32(1);
                        update_statistics = rdr.GetInt32(2);
                        col_postion = col_postion - 1;
                        // The value is assigned, not added, so if the database returns the same
                        // hour or day and type twice, the last count wins.
                        daily_value[row_postion, col_postion] = update_statistics;
                    }
                    rdr.Close();
                    connection.Close();
                }
                else
                {
                    rdr.Close();
                    connection.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The error text is built but not reported, and the connection opened above is not
                // closed on this path.
                string inputerror = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }
            return flag;
        }

        /// <summary>
        /// Always returns true without touching any state. The query sequences still call it
        /// between ClearArrayValue and the data fetch.
        /// </summary>
        private bool GetCallTypeValue()
        {
            bool flag = true;

            return flag;

        }

        /// <summary>
        /// Has an empty body, so calling it has no effect.
        /// </summary>
        private void GetCountCallTypeValue()
        {
        }

        /// <summary>
        /// Appends the header row and data rows to Table1 from daily_value and the column labels.
        /// It must run after CalculateTotalValue, or the totals row and column would show stale or
        /// zero values. It only adds rows, and relies on Table1 holding none at the start of the
        /// request.
        /// </summary>
        private void DrawingTable()
        {
            TableRow tableRow = new TableRow();
            TableCell tableCell = new TableCell();
            int row;
            int _row_value;
            int col;
            Literal ltm;
            string start_hour;
            string end_hour;
            int return_End_day_of_Month;

            if (RadioButtonDaily.Checked == true)
            {
                tableCell.Text = lclass.displayLanguageXML("statistics.TIME", language_value);
            }
            else
            {
                tableCell.Text = lclass.displayLanguageXML("statistics.DAY", language_value); //day
            }
            tableRow.Cells.Add(tableCell);

            // Builds one header cell per call type plus a bold total cell, five cells after the
            // time or day cell.
            for (row = 0; row < total_count_of_calltype+1; row++)
            {
                tableCell = new TableCell();
                if (row == total_count_of_calltype)
                {
                    tableCell.Text = lclass.displayLanguageXML("statistics.TOTAL",       language_value); 
                    tableCell.Font.Bold = true;
                }
                else
                {
                    tableCell.Text = calltype_value[row].ToString();
                    tableCell.ToolTip = calltype_value_hint[row].ToString();
                }
                tableRow.Cells.Add(tableCell);
            }

            tableRow.ForeColor = Color.White;
            // Header colours come from the "HeavyColor" appSettings entry, read as a color name by
            // Color.FromName.
            tableRow.BackColor = Color.FromName(System.Configuration.ConfigurationManager.AppSettings["HeavyColor"]);
            Table1.Rows.Add(tableRow);

            if (RadioButtonDaily.Checked == true)
            {
                // 25 and 32 count the data rows plus the totals row, whose index is _row_value -
                // 1.
                _row_value = 25;
            }
            else
            {
                _row_value = 32;
            }

            for (int _row = 0; _row < _row_value; _row++)
            {
                bool _skipflag;

                if (CheckBoxIncludeEmptyRow.Checked == false)
                {
                    // When the box is not checked, rows whose four call-type counts are all zero
                    // are hidden. The totals row (last index) is always shown.
                    if ((checkRowisEmpty(_row) == true && _row != _row_value - 1) == true)
                        _skipflag = true;
                    else
                        _skipflag = false;
                }
                else
                {
                    // When the box is checked, daily mode shows all 24 hours. Monthly mode
                    // hides rows at or beyond the returned day count, so a returned 30 hides row
                    // 30 (day 31) but keeps the totals row.
                    if (_row != _row_value - 1 && RadioButtonMonthly.Checked == true)
                    {
                        return_End_day_of_Month = gclass.return_End_day_of_Month(TextBoxInputDate.Text);
                        if (_row >= return_End_day_of_Month)
                        {
                            _skipflag = true;
                        }
                        else
                        {
                            _skipflag = false;
                        }
                    }
                    else
                    {
                        _skipflag = false;
                    }
                }

                if (_skipflag == false)
                {
                    tableRow = new TableRow();
                    tableCell = new TableCell();
                    ltm = new Literal();
                    if (RadioButtonDaily.Checked == true)
                    {
                        // Hour labels span one hour, so row 23 reads "23:00 ~ 24:00".
                        start_hour = string.Format("{0:D2}", _row);
                        end_hour = string.Format("{0:D2}", _row + 1);
                        ltm.Text = start_hour + ":00 ~ " + end_hour + ":00";
                    }
                    else
                    {
                        ltm.Text = (_row + 1).ToString();
                    }

                    // The totals row replaces the hour or day label with the localized TOTAL text.
                    if (_row == _row_value - 1)
                    {
                        ltm.Text = lclass.displayLanguageXML("statistics.TOTAL", language_value);                    
                        tableCell.BackColor = Color.FromName(System.Configuration.ConfigurationManager.AppSettings["LightColor"]); 
                    }
                    tableCell.Controls.Add(ltm);
                    tableCell.Width = 100;
                    tableRow.Cells.Add(tableCell);

                    for (col = 0; col < total_count_of_calltype + 1; col++)
                    {
                        tableCell = new TableCell();
                        tableCell.Style["text-align"] = "Right";
                        tableCell.Text = daily_value[_row, col].ToString();
                        // Non-zero counts are shown in red, and zeros keep the default colour.
                        if (tableCell.Text != "0")
                        {
                            tableCell.ForeColor = Color.Red;
                        }

                        if (col == total_count_of_calltype)
                        {
                            tableCell.BackColor = Color.FromName(System.Configuration.ConfigurationManager.AppSettings["LightColor"]); 
                            tableCell.Font.Bold = true;
                        }
                        tableRow.Cells.Add(tableCell);
                    }
                    if (_row == _row_value - 1)
                    {
                        tableRow.BackColor = Color.FromName(System.Configuration.ConfigurationManager.AppSettings["LightColor"]);
                        tableRow.Font.Bold = true;
                    }
                    else
                    {
                        tableRow.BackColor = Color.White;
                    }
                    Table1.Rows.Add(tableRow);
                }
            }

        }
        /// <summary>
        /// Validates the date for the current mode, then runs the whole reset, fetch, total and
        /// draw sequence for all users or for the user in LiteralUserKey. Other handlers call this
        /// with null event arguments, which it never reads.
        /// </summary>
        protected void ButtonQuery_Click(object sender, EventArgs e)
        {
            string query_date;
            if (TextBoxInputDate.Text == "")
            {
                displayLabelInfo(lclass.displayLanguageXML("error.DATEMISSING", language_value));
            }
            else
            {
                LabelInfo.Text = "";
                if (RadioButtonDaily.Checked == true)
                {
                    query_date = TextBoxInputDate.Text;
                    try
                    {
                        // The result is not used. The call only checks that the text parses as a
                        // date; if it does not, the format error is shown and no query runs.
                        Convert.ToDateTime(query_date);
                    }
                    catch
                    {
                        displayLabelInfo(lclass.displayLanguageXML("error.DATEFORMATERROR2",   language_value));
                        return;
                    }

                    ClearArrayValue();
                    GetCountCallTypeValue();
                    GetCallTypeValue();
                    if (RadioButtonAllUser.Checked == true)
                    {
                        get_daily_call_statistics(TextBoxInputDate.Text, "");
                    }
                    else
                    {
                        get_daily_call_statistics(TextBoxInputDate.Text, LiteralUserKey.Text);
                    }
                    CalculateTotalValue();
                    DrawingTable();
                }
                else
                {
                    // Monthly mode needs at least the seven characters of a yyyy-MM prefix.
                    // Anything after them, such as the day, is dropped.
                    if (TextBoxInputDate.Text.Length < 7)
                    {
                        displayLabelInfo(lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));
                    }
                    else
                    {
                        // The day part becomes the literal "-__", so the database function gets a
                        // month prefix rather than a full date.
                        query_date = TextBoxInputDate.Text.Substring(0, 7) + "-__";
                        try
                        {
                            // Only the yyyy-MM prefix is checked for being a parsable date.
                            Convert.ToDateTime(query_date.Substring(0,7));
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
                            get_daily_call_statistics(query_date, "");
                        }
                        else
                        {
                            get_daily_call_statistics(query_date, LiteralUserKey.Text);
                        }
                        CalculateTotalValue();
                        DrawingTable();
                    }
                } //monthly
            }
        }

        /// <summary>
        /// Finds users whose first name contains the search text, ignoring case because both sides
        /// are upper-cased, and skips rows with an empty user_id. It adds one radio item per match,
        /// with the text "first_name(user_id)" and the user key as its value. It returns true only
        /// when at least one row matched.
        /// </summary>
        private bool searchusername(string search_text)
        {
            string first_name, user_id, user_key;

            NpgsqlDataReader rdr;
            string cmdText = "SELECT first_name, user_id, user_key FROM userinf WHERE Upper(first_name) like :search_text AND user_id != ''";

            ListItem userlistItem;
            try
            {
                string connetionString = Global.global_DBServerIPAddress;
                NpgsqlConnection connection = new NpgsqlConnection(connetionString);
                connection.Open();
                NpgsqlCommand cmd = new NpgsqlCommand(cmdText, connection);
                // Wrapping the text in % makes the LIKE a substring match. A % or _ typed by the
                // user still acts as a wildcard.
                cmd.Parameters.Add("search_text", NpgsqlDbType.Text).Value = "%" + search_text.ToUpper() + "%";

                rdr = cmd.ExecuteReader();
                if (rdr.HasRows == true)
                {
                    while (rdr.Read())
                    {
                        first_name = rdr.GetString(0);
                        user_id = rdr.GetString(1);
                        // user_key is read as an integer and stored as text.
                        // get_daily_call_statistics later parses it back to an integer.
                        user_key = rdr.GetInt32(2).ToString();

                        userlistItem = new ListItem();
                        userlistItem.Text = first_name + "(" + user_id + ")";
                        userlistItem.Value = user_key;
                        RadioButtonListSelectUser.Items.Add(userlistItem);

                    }
                    rdr.Close();
                    connection.Close();
                    return true;
                }
                else
                {
                    rdr.Close();
                    connection.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any database error is treated like an empty result, so the caller shows the
                // generic fail message.
                string inputerror = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }
        }

        /// <summary>
        /// Refuses an empty name, clears earlier matches, and shows the OK and Cancel buttons only
        /// when the search found someone.
        /// </summary>
        protected void ButtonSearchInputName_Click(object sender, EventArgs e)
        {
            if (TextBoxInputName.Text == "")
            {
                displayLabelInfo(lclass.displayLanguageXML("error.NAMEMISSING",           language_value));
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
                displayLabelInfo(lclass.displayLanguageXML("common.FAIL",                 language_value));
                return;
            }
        }

        /// <summary>
        /// Drops the user search and goes back to All Users, then reruns the query so the table
        /// matches the radio state again.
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
        /// Stores the selected user's display text and key, closes the panel and reruns the query
        /// for that user. With nothing selected, it only shows the choose-user message.
        /// </summary>
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            int item_index = RadioButtonListSelectUser.SelectedIndex;
            // SelectedValue is read before the index check. With no selection it is an empty
            // string and is not used.
            string item_value = RadioButtonListSelectUser.SelectedValue.ToString();
            if (item_index != -1)
            {
                ButtonChangeUser.Visible = true;
                LabelUser.Text               = RadioButtonListSelectUser.SelectedItem.Text;
                LiteralUserKey.Text          = item_value;
                RadioButtonListSelectUser.Items.Clear();
                ButtonOK.Visible = false;
                ButtonCancel.Visible = false;
                PanelSelectUser.Visible = false;
                Table1.Visible = true;
                ButtonQuery_Click(sender, null);
            }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("error.CHOOSEUSER",             language_value));
            }
        }

        /// <summary>
        /// Only opens the user-search panel and hides the table. The user filter does not take
        /// effect until ButtonOK_Click stores a key.
        /// </summary>
        protected void RadioButtonSelectUser_CheckedChanged(object sender, EventArgs e)
        {
            PanelSelectUser.Visible = true;
            Table1.Visible = false;
        }

        /// <summary>
        /// Clears the stored user key so that later queries and exports pass "" and cover all
        /// users, then redraws.
        /// </summary>
        protected void RadioButtonAllUser_CheckedChanged(object sender, EventArgs e)
        {
            ButtonChangeUser.Visible = false;
            LiteralUserKey.Text = "";
            LabelUser.Text = "";
            TextBoxInputName.Text = "";
            PanelSelectUser.Visible = false;
            Table1.Visible = true;
            ButtonQuery_Click(sender, null);
        }

        /// <summary>
        /// Recomputes the grid in the same order as a query, then writes it as comma-separated
        /// lines: a title line, a column-label line, one line per hour or day, and a totals line.
        /// The result is sent as an attachment and the response is ended. Every line ends with a
        /// trailing comma.
        /// </summary>
        protected void ButtonExport_Click(object sender, EventArgs e)
        {
            int row;
            int col;
            string content     = "";
            string csvheader   = "";    //first line

            string tablename   = "";
            int _row_value;
            string input_text;
            StringWriter stringWriter;
            int return_End_day_of_Month; 
            

            #region Writing File 
            if (RadioButtonDaily.Checked == true)
            {
                // Daily export passes the text box value to the query without the date check
                // ButtonQuery_Click does, so an unparsable date yields an empty grid rather than
                // an error.
                ClearArrayValue();
                GetCountCallTypeValue();
                GetCallTypeValue();
                if (RadioButtonAllUser.Checked == true)
                {
                    get_daily_call_statistics(TextBoxInputDate.Text, "");
                    // tablename labels the export with either the All Users caption or the
                    // selected user's display text.
                    tablename = "" + RadioButtonAllUser.Text + "";
                }
                else
                {
                    get_daily_call_statistics(TextBoxInputDate.Text, LiteralUserKey.Text);
                    tablename = "" + LabelUser.Text + "";
                }
                CalculateTotalValue();

                _row_value = 24;
                csvheader = RadioButtonDaily.Text + " : " + TextBoxInputDate.Text + " : " + tablename;
                content = lclass.displayLanguageXML("statistics.TIME", language_value) + ",";
            }
            else
            {
                // Like the monthly query, export needs the seven-character yyyy-MM prefix and
                // sends the month with "-__" in place of the day.
                if (TextBoxInputDate.Text.Length < 7)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));
                    return;
                }
                input_text = TextBoxInputDate.Text.Substring(0,7)+"-__";
                ClearArrayValue();
                GetCountCallTypeValue();
                GetCallTypeValue();
                if (RadioButtonAllUser.Checked == true)
                {
                    get_daily_call_statistics(input_text, "");
                    tablename = "" + RadioButtonAllUser.Text + "";
                }
                else
                {
                    get_daily_call_statistics(input_text, LiteralUserKey.Text);
                    tablename = "" + LabelUser.Text + "";
                }
                CalculateTotalValue();

                _row_value = 31;
                csvheader = RadioButtonMonthly.Text + " : " + TextBoxInputDate.Text.Substring(0, 7) + " : " + tablename;
                content = lclass.displayLanguageXML("statistics.DAY", language_value) + ",";
            }        
            
            stringWriter = new StringWriter();
            stringWriter.WriteLine(csvheader);

            //Calltype's name
            for (row = 0; row < total_count_of_calltype+1; row++)   //total_count_of_calltype+1 :: 1 for table's vertical column
            {
                if (row == total_count_of_calltype)
                    content = content + lclass.displayLanguageXML("statistics.TOTAL", language_value) + ",";
                else
                    content = content + calltype_value[row].ToString() + ",";
            }
            stringWriter.WriteLine(content); //write away
            content = "";

            // The loop runs to _row_value inclusive, so the last pass (row 24 or 31) writes the
            // totals row from daily_value.
            for (row = 0; row < _row_value + 1; row++)  //_row_value :: 24/31 for daya/month
            {
                if (RadioButtonDaily.Checked == true)
                {
                    string start_hour = string.Format("{0:D2}", row);
                    string end_hour = string.Format("{0:D2}", row + 1);
                    content = start_hour + ":00 ~ " + end_hour + ":00" + ",";
                }
                else
                {
                    // The month length comes from the full text box value on every pass. Days at
                    // or beyond it are skipped, but the totals row is always written.
                    return_End_day_of_Month = gclass.return_End_day_of_Month(TextBoxInputDate.Text);

                    if (row >= return_End_day_of_Month && row != _row_value)
                    {
                        continue;
                    }
                    content = (row + 1).ToString() + lclass.displayLanguageXML("statistics.DAY", language_value) + ",";
                }

                // On the totals row this overwrites the hour or day label that was just built.
                if (row == _row_value)
                    content = lclass.displayLanguageXML("statistics.TOTAL",   language_value) + ",";

                for (col = 0; col < total_count_of_calltype + 1; col++)
                {
                    content = content + daily_value[row, col].ToString() + ",";
                }
                stringWriter.WriteLine(content); //write away
                content = "";
            }


            string filename = "call_statistics_export.csv";

            Response.Charset = "UTF-8";
            // The body uses Encoding.Default, whatever the server's default is, for the text
            // written from the StringWriter.
            Response.ContentEncoding = System.Text.Encoding.Default;
            Response.AddHeader("Content-Disposition", "attachment; filename=" + filename);
            Response.ContentType = "application/ms-excel";

            Response.Write(stringWriter);
            // Response.End stops the request, so no page markup is added after the CSV content.
            Response.End();
            #endregion
        }

        /// <summary>
        /// Switches back to the single-user option and reopens the search panel with an empty name
        /// box. The stored user key stays until another user is confirmed or All Users is chosen.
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

/*
 * Lists 'Notice' entries of the loghistory table between two dates, five rows per page, optionally
 * filtered by user first name or by code. Page_Load checks the session user class against form
 * "301" and redirects on refusal or failure. On the first request it localizes the texts, sets
 * both dates to today and binds unfiltered data. BindGrid_Search validates the dates, runs a COUNT
 * query that sizes PagingHelper1 and decides visibility, then fetches one page with LIMIT and
 * OFFSET derived from iPage. The radio buttons choose which filter a non-empty search string
 * applies, and iPage is an ordinary field, so each request starts it at 0 and only a handler
 * running earlier in that request changes it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Npgsql;
using System.Resources;


namespace jalreren.Report
{
    public class r1_1_DailyLog : Page
    {
        protected HtmlForm form1;
        protected Image Image1;
        protected Label LabelMainTitle;
        protected Label LabelInputDate;
        protected TextBox TextBoxInputDate;
        protected Label LabelEndDate;
        protected TextBox TextBoxEndDate;
        protected Button ButtonQuery;
        protected RadioButton RadioButtonAllUser;
        protected RadioButton RadioButtonSelectUser;
        protected RadioButton RadioButtonCode;
        protected TextBox TextBoxUser;
        protected Button ButtonSearch;
        protected DataGrid DataGrid1;
        protected TaeyoNetLib.PagingHelper PagingHelper1;
        protected Label LabelInfo;

        /// <summary>
        /// CheckUserClass replaces this with the class required for form "301".
        /// </summary>
        private int fclass = 2;
        private languageClass lclass = new languageClass();
        private dbClass dclass = new dbClass();
        private globalClass gclass = new globalClass();
        string language_value;
        /// <summary>
        /// Zero-based page number turned into the OFFSET in BindGrid_Search. It is not kept between
        /// requests, so it stays 0 unless a handler sets it before rebinding.
        /// </summary>
        int iPage = 0;

        #region [Variable Description]
        public enum SearchType   { TYPE_SEARCH_USER = 0, TYPE_SEARCH_CODE =1, NO_TYPE =2 };
        #endregion

        #region [displayLabelInfo Method Description]
        /// <summary>
        /// All validation and no-data messages go through gclass.Alert with this page; LabelInfo
        /// itself is only ever cleared.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this,msg);
        }
        #endregion

        #region 이용자등급 확인 및 현재 페지지를 사용하도록 허용여부 확인(CheckUserClass Method Description)
        /*********************************************************************/
        /* 이용자 등급 확인 및 현재 페지지를 사용하도록 허용여부 확인        */
        /* 1 - 허용, 0 - 허용 되지 않음, -1 - 이용자 ID가 Session에저장 안됨 */
        /*********************************************************************/
        private int CheckUserClass()
        {
            try
            {
                // A missing or non-numeric userclass in the session throws here, and the catch
                // turns that into -1.
                int userclass = int.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("301");
                // For example, userclass 1 against form class 2 returns 1, while userclass 3
                // against form class 2 returns 0. The switch does not change the result.
                if( userclass <= fclass )
                {
                    switch(userclass)
                    {
                        case (int)globalClass.USERCLASS.USER:
                            break;

                        case (int)globalClass.USERCLASS.MANAGER:
                            break;
                    }
                    return 1;
                }
                else
                    return 0;
                
            }
            catch (Exception exp)
            {
                string strTraceMsg = exp.Message + ", StackTrace : " + exp.StackTrace;
                return -1;
            }
        }
        #endregion

        #region 언어(DoLanguage Method Description)
        /********************/
        /*    언어          */
        /********************/
        private void DoLanguage()
        {
            // Columns[1] and Columns[2] are positional, so reordering the grid columns in the
            // markup changes which headers these keys land on.
            LabelMainTitle.Text = lclass.displayLanguageXML("r1_1.DailyLog.aspx.LabelMainTitle", language_value);
            RadioButtonAllUser.Text = lclass.displayLanguageXML("radiobtn.ALLUSER",language_value);
            RadioButtonSelectUser.Text = lclass.displayLanguageXML("radiobtn.SELECTUSER",language_value);
            RadioButtonCode.Text = lclass.displayLanguageXML("log.CODE1",language_value);
            ButtonSearch.Text = lclass.displayLanguageXML("common.SEARCH",language_value);
            LabelInputDate.Text = lclass.displayLanguageXML("common.START_DATE",language_value);
            ButtonQuery.Text = lclass.displayLanguageXML("common.QUERY",language_value);
            DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.INFORMATION",language_value);
            DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("header.FIRSTNAME",language_value); 
            LabelEndDate.Text = lclass.displayLanguageXML("common.END_DATE", language_value);      
        }
        #endregion

        #region [Page_Load Method Description]
        /// <summary>
        /// The permission check comes first, so a refused or expired session never reads
        /// Session["language"] or queries the log, and the -1 test calls CheckUserClass a second
        /// time. After the first-request branch, TextBoxUser gets an onkeypress script on every
        /// request: Enter (keyCode 13) posts back as ButtonSearch, and return false stops the
        /// browser's default form submit.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // 이용자의 이용등급 확인 및 현재 페지를 열도록 허용여부 확인
            if( CheckUserClass() == 0 )
            {
                Response.Redirect("FormClassError.aspx");
                return;
            }
            else if( CheckUserClass() == -1 )
            {                
                Response.Redirect("FormSessionClosed.aspx");
                return;
            }
            // DoLanguage and every BindGrid_Search call, postbacks included, need this value, so
            // it is read before the postback test.
            language_value = Session["language"].ToString();

            if( !(this.Page.IsPostBack) )
            {
                DoLanguage();

                // The yyyy-MM-dd format is accepted both by Convert.ToDateTime and by the CAST(...
                // AS date) in the queries, so the defaults pass validation and show today's
                // notices.
                TextBoxInputDate.Text = System.DateTime.Today.ToString("yyyy-MM-dd");
                TextBoxEndDate.Text = System.DateTime.Today.ToString("yyyy-MM-dd");
                // An empty search string selects the unfiltered count and page queries, whichever
                // radio button is checked.
                BindGrid_Search("");
            }

            // Search 버튼에 Enterkey 연결
            TextBoxUser.Attributes["onkeypress"] = 
                " if( event.keyCode == 13 ){" + this.Page.ClientScript.GetPostBackEventReference(this.ButtonSearch, this.ButtonSearch.Text) + "; return false;}";
        }
        #endregion

        #region [BindGrid Method Description]
        /*******************/
        /* 사건이력정보     */
        /*******************/
        private void BindGrid()
        {
            try
            {
                // DataGrid 와 Paginghelper1 항목의 갯수 설정
                using (NpgsqlConnection conn = new NpgsqlConnection(Global.global_DBServerIPAddress))
                {
                    conn.Open();
                    NpgsqlCommand Command = new NpgsqlCommand("SELECT COUNT(*) FROM loghistory WHERE category='Notice' AND dateinf::date = CAST(:inputdate AS date)", conn);
                    Command.Parameters.AddWithValue("inputdate", TextBoxInputDate.Text);
                    int n = int.Parse(Command.ExecuteScalar().ToString());
                    conn.Close();
                    DataGrid1.VirtualItemCount = n;
                    PagingHelper1.VirtualItemCount = n;
                }

                // Data Binding
                string strConnstring = Global.global_DBServerIPAddress;
                string strConntext = "SELECT * FROM loghistory WHERE category='Notice' AND dateinf::date = CAST(:inputdate AS date) ORDER BY log_key";
                NpgsqlDataAdapter oda = new NpgsqlDataAdapter(strConntext, strConnstring);
                oda.SelectCommand.Parameters.AddWithValue("inputdate", TextBoxInputDate.Text);
                DataSet ds = new DataSet();
                oda.Fill(ds, "loghistory");
                DataGrid1.DataSource = ds;
                DataGrid1.DataBind();

                for (int i = 0; i < DataGrid1.Items.Count; ++i)
                {
                    // ** user_key 값을 first_name 즉 사용자 이름으로 바꾸어 출력하는 부분 **
                    string userKey = DataGrid1.Items[i].Cells[1].Text;
                    if (userKey == "1" || userKey == "0")
                        DataGrid1.Items[i].Cells[1].Text = "";
                    else
                    {
                        string userName = dclass.GetUserNameFromKey(userKey);
                        if (userName != "NOT_EXIST")
                            DataGrid1.Items[i].Cells[1].Text = userName;
                    }

                    Label lb1 = (Label)DataGrid1.Items[i].FindControl("LabelDateTime");
                    lb1.Text = lclass.displayLanguageXML("log.DATENTIME", language_value);

                    Label lb2 = (Label)DataGrid1.Items[i].FindControl("LabelCode");
                    lb2.Text = lclass.displayLanguageXML("log.CODE",language_value);

                    Label lb3 = (Label)DataGrid1.Items[i].FindControl("LabelCause");
                    lb3.Text = lclass.displayLanguageXML("log.CAUSE",language_value);

                    Label lb4 = (Label)DataGrid1.Items[i].FindControl("LabelProcess");
                    lb4.Text = lclass.displayLanguageXML("log.PROCESS",language_value);

                    Label lb5 = (Label)DataGrid1.Items[i].FindControl("LabelDescription");
                    lb5.Text = lclass.displayLanguageXML("log.DESCRIPTION",language_value);
                }
            }
            catch (Exception exp)
            {
                string strTraceMsg = exp.Message + ", StackTrace : " + exp.StackTrace;
            }
        }
        #endregion
        #region [BindGrid_Search Method Description]
        /*******************/
        /* 사건이력정보     */
        /*******************/
        private void BindGrid_Search(string searchstring)
        {            
            // Check Date
            LabelInfo.Text="";
            // Grid and pager are made visible first, so only a failing check below hides them
            // again.
            DataGrid1.Visible = true;
            PagingHelper1.Visible = true;

            // Empty dates stop here with the DATEMISSING message, before any parsing or query.
            if( (TextBoxInputDate.Text == "") || (TextBoxEndDate.Text == "") )
            {
                displayLabelInfo(lclass.displayLanguageXML("error.DATEMISSING",language_value));
                DataGrid1.Visible = false;
                PagingHelper1.Visible = false;
                return;
            }
            
            LabelInfo.Text="";
            DataGrid1.Visible = true;
            PagingHelper1.Visible = true;

            try
            {
                // The conversion only validates the text under the current culture; the parsed
                // value is discarded, and the queries receive the raw text.
                Convert.ToDateTime(TextBoxInputDate.Text);
            }
            catch
            {
                displayLabelInfo(lclass.displayLanguageXML("error.DATEFORMATERROR2",language_value));
                DataGrid1.Visible = false;
                PagingHelper1.Visible = false;
                return;
            }

            try
            {
                // The end date gets the same check and the same message as the start date.
                Convert.ToDateTime(TextBoxEndDate.Text);
            }
            catch
            {
                displayLabelInfo(lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));
                DataGrid1.Visible = false;
                PagingHelper1.Visible = false;
                return;
            }

            // When gclass refuses the pair of dates, the DATE_OUTOFRANGE_30DAYS message is shown
            // and nothing is queried.
            if (!gclass.returnValidofDifferenceTwoDate(TextBoxInputDate.Text, TextBoxEndDate.Text))
            {
                displayLabelInfo(lclass.displayLanguageXML("error.DATE_OUTOFRANGE_30DAYS", language_value));
                DataGrid1.Visible = false;
                PagingHelper1.Visible = false;
                return;
            }

            try
            {
                // DataGrid 와 Paginghelper1 항목의 갯수 설정
                using (NpgsqlConnection conn = new NpgsqlConnection(Global.global_DBServerIPAddress))
                {
                    // The count query must follow the same branch choice as the page query below;
                    // otherwise PagingHelper1's total will not match the rows served.
                    conn.Open();
                    NpgsqlCommand Command;
                    // With a non-empty search string, SelectUser filters on first_name and Code
                    // filters on code; otherwise the unfiltered count runs and the typed text is
                    // ignored.
                    if (searchstring.Length > 0) //NotNull
                    {
                        if (RadioButtonSelectUser.Checked)
                            // 검색항목(User명)
                            Command = new NpgsqlCommand("SELECT COUNT(*) FROM " +
                                                        "(SELECT day_loghistory.*, userinf.first_name FROM " +
                                                        "(SELECT * FROM loghistory WHERE (dateinf::date >= CAST(:startdate AS date) AND dateinf::date <= CAST(:enddate AS date)) " +
                                                        "AND category = 'Notice') day_loghistory LEFT JOIN userinf ON day_loghistory.user_key = userinf.user_key) day_history " +
                                                        "WHERE Upper(day_history.first_name) like '%' || :search || '%'", conn);
                        else if (RadioButtonCode.Checked)
                            // 검색항목(Code)
                            Command = new NpgsqlCommand("SELECT COUNT(*) FROM " +
                                                        "(SELECT day_loghistory.*, userinf.first_name FROM " +
                                                        "(SELECT * FROM loghistory WHERE (dateinf::date >= CAST(:startdate AS date) AND dateinf::date <= CAST(:enddate AS date)) " +
                                                        "AND category = 'Notice') day_loghistory LEFT JOIN userinf ON day_loghistory.user_key = userinf.user_key) day_history " +
                                                        "WHERE Upper(day_history.code) like '%' || :search || '%'", conn);
                        else
                            // 전체항목
                            Command = new NpgsqlCommand("SELECT COUNT(day_loghistory.*) FROM " +
                                                        "(SELECT * FROM loghistory WHERE (dateinf::date >= CAST(:startdate AS date) AND dateinf::date <= CAST(:enddate AS date)) " +
                                                        "AND category = 'Notice') day_loghistory LEFT JOIN userinf ON day_loghistory.user_key = userinf.user_key", conn);
                    }
                    else
                    {
                        // 전체항목
                        Command = new NpgsqlCommand("SELECT COUNT(day_loghistory.*) FROM " +
                                                    "(SELECT * FROM loghistory WHERE (dateinf::date >= CAST(:startdate AS date) AND dateinf::date <= CAST(:enddate AS date)) " +
                                                    "AND category = 'Notice') day_loghistory LEFT JOIN userinf ON day_loghistory.user_key = userinf.user_key", conn);
                    }
                    // search is bound only when searchstring is non-empty, which matches exactly
                    // the queries containing :search. Comparing the uppercased text with
                    // Upper(column) between % signs makes a case-insensitive substring test, so
                    // "ab" finds "XABY"; % and _ typed by the user keep their LIKE meaning. Logs
                    // with no matching userinf row have a NULL first_name, so they never pass the
                    // name filter.
                    Command.Parameters.AddWithValue("startdate", TextBoxInputDate.Text);
                    Command.Parameters.AddWithValue("enddate", TextBoxEndDate.Text);
                    if (searchstring.Length > 0)
                        Command.Parameters.AddWithValue("search", searchstring.ToUpper());
                    // PostgreSQL returns COUNT as a bigint; its text form is parsed to int for
                    // VirtualItemCount.
                    int n = int.Parse(Command.ExecuteScalar().ToString());
                    conn.Close();
                    PagingHelper1.VirtualItemCount = n;

                    // With zero rows the grid and pager are hidden and the alert is shown, but the
                    // page query below still runs.
                    if (n == 0)
                    {
                        displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                        DataGrid1.Visible = false;
                        PagingHelper1.Visible = false;
                    }
                    else
                    {
                        DataGrid1.Visible = true;
                        PagingHelper1.Visible = true;
                    }
                }

                // Data Binding
                string strConnstring = Global.global_DBServerIPAddress;
                // Every branch fetches at most five rows starting at iPage * 5; for iPage 2 that
                // is OFFSET 10, which gives rows 11 to 15. The 5 in LIMIT and the 5 in the
                // multiplier must change together. ORDER BY sorts dateinf ascending and only
                // timeinf descending.
                string strConntext = ""; // 일부 데이터만 가져오기 위해
                if (searchstring.Length > 0) //NotNull
                {
                    if (RadioButtonSelectUser.Checked)
                        strConntext = "SELECT * FROM " +
                                        "(SELECT day_loghistory.*, userinf.first_name FROM " +
                                        "(SELECT * FROM loghistory WHERE (dateinf::date >= CAST(:startdate AS date) AND dateinf::date <= CAST(:enddate AS date)) " +
                                        "AND category = 'Notice') day_loghistory LEFT JOIN userinf ON day_loghistory.user_key = userinf.user_key) day_history " +
                                        "WHERE Upper(day_history.first_name) like '%' || :search || '%' " +
                                        "ORDER BY day_history.dateinf, day_history.timeinf DESC" +
                                        // 일부 데이터만 가져오기 위해
                                        " LIMIT 5 OFFSET " + (iPage * 5);
                    else if (RadioButtonCode.Checked)
                        strConntext = "SELECT * FROM " +
                                        "(SELECT day_loghistory.*, userinf.first_name FROM " +
                                        "(SELECT * FROM loghistory WHERE (dateinf::date >= CAST(:startdate AS date) AND dateinf::date <= CAST(:enddate AS date)) " +
                                        "AND category = 'Notice') day_loghistory LEFT JOIN userinf ON day_loghistory.user_key = userinf.user_key) day_history " +
                                        "WHERE Upper(day_history.code) like '%' || :search || '%' " +
                                        "ORDER BY day_history.dateinf, day_history.timeinf DESC" +
                                        // 일부 데이터만 가져오기 위해
                                        " LIMIT 5 OFFSET " + (iPage * 5);
                    else
                        strConntext = "SELECT day_loghistory.*, userinf.first_name FROM " +
                                        "(SELECT * FROM loghistory WHERE (dateinf::date >= CAST(:startdate AS date) AND dateinf::date <= CAST(:enddate AS date)) " +
                                        "AND category = 'Notice') day_loghistory LEFT JOIN userinf ON day_loghistory.user_key = userinf.user_key " +
                                        "ORDER BY day_loghistory.dateinf, day_loghistory.timeinf DESC" +
                                        // 일부 데이터만 가져오기 위해
                                        " LIMIT 5 OFFSET " + (iPage * 5);
                }
                else
                    strConntext = "SELECT day_loghistory.*, userinf.first_name FROM " +
                                  "(SELECT * FROM loghistory WHERE (dateinf::date >= CAST(:startdate AS date) AND dateinf::date <= CAST(:enddate AS date)) " +
                                  "AND category = 'Notice') day_loghistory LEFT JOIN userinf ON day_loghistory.user_key = userinf.user_key " +
                                  "ORDER BY day_loghistory.dateinf, day_loghistory.timeinf DESC" +
                                  // 일부 데이터만 가져오기 위해
                                  " LIMIT 5 OFFSET " + (iPage * 5);
                
                // iPage is concatenated into the SQL as an integer, while the dates and the search
                // text go through parameters named as in the count query.
                NpgsqlDataAdapter oda = new NpgsqlDataAdapter(strConntext, strConnstring);
                oda.SelectCommand.Parameters.AddWithValue("startdate", TextBoxInputDate.Text);
                oda.SelectCommand.Parameters.AddWithValue("enddate", TextBoxEndDate.Text);
                if (searchstring.Length > 0)
                    oda.SelectCommand.Parameters.AddWithValue("search", searchstring.ToUpper());
                DataSet ds = new DataSet();
                // The table name only labels the filled table; a DataGrid bound to a DataSet
                // without a DataMember shows its first table either way.
                if (searchstring.Length > 0) //NotNull
                    oda.Fill(ds, "day_history");
                else
                    oda.Fill(ds, "day_loghistory");
                DataGrid1.DataSource = ds;
                DataGrid1.DataBind();

                // The template labels exist only once DataBind has created the items, so each
                // bound row is localized after binding.
                for (int i = 0; i < DataGrid1.Items.Count; ++i)
                {
                    Label lb1 = (Label)DataGrid1.Items[i].FindControl("LabelDateTime");
                    lb1.Text = lclass.displayLanguageXML("log.DATENTIME", language_value);

                    Label lb2 = (Label)DataGrid1.Items[i].FindControl("LabelCode");
                    lb2.Text = lclass.displayLanguageXML("log.CODE", language_value);

                    Label lb3 = (Label)DataGrid1.Items[i].FindControl("LabelCause");
                    lb3.Text = lclass.displayLanguageXML("log.CAUSE",language_value);

                    Label lb4 = (Label)DataGrid1.Items[i].FindControl("LabelProcess");
                    lb4.Text = lclass.displayLanguageXML("log.PROCESS",language_value);

                    Label lb5 = (Label)DataGrid1.Items[i].FindControl("LabelDescription");
                    lb5.Text = lclass.displayLanguageXML("log.DESCRIPTION",language_value);
                }
            }
            catch (Exception exp)
            {
                // Any query or binding error ends the method here, and the grid keeps whatever
                // state was set before the failure.
                string strTraceMsg = exp.Message + ", StackTrace : " + exp.StackTrace;
            }
        }
        #endregion
        /// <summary>
        /// Only enables the search controls; the grid is not refreshed until ButtonSearch or Enter
        /// posts back.
        /// </summary>
        protected void RadioButtonSelectUser_CheckedChanged(object sender, EventArgs e)
        {
            TextBoxUser.Enabled = true;
            ButtonSearch.Enabled = true;
        }

        protected void RadioButtonAllUser_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the text first means the rebind below passes "", so it runs the unfiltered
            // queries, and both page indexes return to the first page.
            TextBoxUser.Text = "";
            TextBoxUser.Enabled = false;
            ButtonSearch.Enabled = false;
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid_Search(TextBoxUser.Text);
        }

        protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // BindGrid_Search takes its OFFSET from iPage, which this handler does not assign;
            // only PagingHelper1's handler, ButtonQuery and ButtonSearch set it.
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid_Search(TextBoxUser.Text);
        }

        protected void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {
            // For example, PageIndex 3 becomes OFFSET 15 in BindGrid_Search, while the pager's
            // total still comes from the count query.
            iPage = e.PageIndex; // 일부 데이터만 가져오기 위해
            BindGrid_Search(TextBoxUser.Text);
        }

        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            // Redirecting instead of posting back makes Page_Load take its first-request branch,
            // which resets both dates to today and clears the search.
            Response.Redirect("r1_1.DailyLog.aspx");
        }
        protected void ButtonQuery_Click(object sender, EventArgs e)
        {
            // Both page indexes and iPage go back to the first page, so a new date range never
            // starts on a page it may not have. The typed search text still applies when
            // SelectUser or Code is checked.
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;

            iPage = 0; // 일부 데이터만 가져오기 위해
            BindGrid_Search(TextBoxUser.Text);
        }

        protected void ButtonSearch_Click(object sender, EventArgs e)
        {
            // Performs the same reset as ButtonQuery; this is also the action the Enter key in
            // TextBoxUser triggers.
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;

            iPage = 0; // 일부 데이터만 가져오기 위해
            BindGrid_Search(TextBoxUser.Text);
        }


        protected void RadioButtonCode_CheckedChanged(object sender, EventArgs e)
        {
            // Like the SelectUser handler, this only enables the search controls; the code filter
            // applies on the next search.
            TextBoxUser.Enabled = true;
            ButtonSearch.Enabled = true;
        }
    }
}

/*
 * Shows per-user login counts for one day or one month from the PostgreSQL function
 * get_login_count, paged and optionally filtered by user name. Page_Load checks access through
 * CheckUserClass and then, on the first GET, checks limit "131". When that limit returns "0",
 * every query control is disabled and nothing is bound. Otherwise the date box is set to today and
 * all users are bound. BindGrid_Search validates TextBoxInputDate by the daily or monthly radio
 * button, builds the searchdate argument, counts rows for the pager and fills the grid. Every
 * handler ends in BindGrid_Search with the current TextBoxUser text, and paging state lives in the
 * two controls' page indexes.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

using Npgsql;
using System.Data.Common;



namespace jalreren.Menu
{
    /// <summary>
    /// r3_5_LoginCountStatistics
    /// 사용자의 로그인 횟수 통계 수행
    /// </summary>
    public partial class r3_5_LoginCountStatistics : System.Web.UI.Page
    {
        /// <summary>
        /// Replaced by the class stored for form "316" when CheckUserClass runs.
        /// </summary>
        int fclass = 2; // 이 폼을 실행하려면 gmclass 2에 있어야 한다, 1이면 admin, 2이면 operator
        /// <summary>
        /// Set from Session in Page_Load on every request, before any localized text is looked up.
        /// </summary>
        string language_value;
        globalClass gclass = new globalClass();
        
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();


        private void displayLabelInfo(String msg) // 스크립트 메시지 띄우기
        {
            gclass.Alert( this, msg );
        }




        /// <summary>
        /// Returns 1 when the form's class is at least the user's class (smaller numbers rank
        /// higher), 0 when it is lower, and -1 when anything throws, such as a missing or
        /// non-numeric Session["userclass"].
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int userclass = Int32.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("316");

                if (fclass >= userclass)
                {
                    switch (userclass)
                    {
                        case (int)(globalClass.UserClass.enum_Admin):
                            //admin
                            break;
                        case (int)(globalClass.UserClass.enum_Operator):
                            //operator
                            break;

                    }

                    return 1;
                }

                return 0; // 현재 폼을 실행시킬 권한을 갖지 못한 경우
            }
            catch (Exception ex)
            {
                string msg = ex.Message + ", StackTrace : " + ex.StackTrace;
                
                return -1; // 세션이 닫힌 경우
            }

        }


        /// <summary>
        /// Column 0 keeps its markup header, and columns 1 to 3 are set by position, so the markup
        /// column order and these indices must agree.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = this.lclass.displayLanguageXML("r3_5.LoginCountStatistics.aspx.LabelMainTitle", language_value);
            RadioButtonAllUser.Text = this.lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
            RadioButtonSelectUser.Text = this.lclass.displayLanguageXML("radiobtn.SELECTUSER", language_value);
            ButtonSearch.Text = this.lclass.displayLanguageXML("common.SEARCH", language_value);
            RadioButtonDaily.Text = this.lclass.displayLanguageXML("radiobtn.DAILY", language_value);
            RadioButtonMonthly.Text = this.lclass.displayLanguageXML("radiobtn.MONTHLY", language_value);
            ButtonQuery.Text = this.lclass.displayLanguageXML("common.QUERY", language_value);
            

            this.DataGrid1.Columns[1].HeaderText = this.lclass.displayLanguageXML("header.LOGINID", language_value);
            this.DataGrid1.Columns[2].HeaderText = this.lclass.displayLanguageXML("header.FIRSTNAME", language_value);
            this.DataGrid1.Columns[3].HeaderText = this.lclass.displayLanguageXML("header.LOGINCOUNT", language_value);

            
        }


        /// <summary>
        /// Redirect ends the response, so the limit check and binding below run only for permitted
        /// users.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
            }
            else if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
            }

            language_value = Session["language"].ToString();

            if (!this.Page.IsPostBack)  // IsPostBack : 이 페이지가 이전의 사용자 요청에 대한 응답으로 발행된 postback인지를 나타내는 인자.
            {
                this.DoLanguage();
                
                
                // A limit value of "0" locks the page: all inputs are disabled, the grid and pager
                // are hidden, and the return skips binding. Any other returned value opens the
                // page.
                if (dclass.GetLimit("131") == "0") 
                {

                    this.DataGrid1.Visible = false;
                    this.PagingHelper1.Visible = false;
                    this.RadioButtonAllUser.Enabled = false;
                    this.RadioButtonSelectUser.Enabled = false;
                    this.RadioButtonDaily.Enabled = false;
                    this.RadioButtonMonthly.Enabled = false;
                    this.TextBoxInputDate.Enabled = false;
                    this.ButtonQuery.Enabled = false;

                    displayLabelInfo(this.lclass.displayLanguageXML("m7.Restriction.aspx.NeedStatisticsOperation", language_value));
                    return;
                }
                else
                {
                    // The default is today's date in yyyy-MM-dd form, ten characters long, so
                    // monthly mode can cut it to its first seven.
                    TextBoxInputDate.Text = DateTime.Today.ToString("yyyy-MM-dd");

                    
                    // Empty search text means all users for the chosen date.
                    this.BindGrid_Search("");
                }
            }

        }



        /// <summary>
        /// Rejects an empty date, derives searchdate from the date box by mode, counts matching
        /// rows, sets the pager totals, clamps the page index, then fills and binds. Each
        /// validation failure hides the grid and pager, shows an alert and returns before any query
        /// runs.
        /// </summary>
        private void BindGrid_Search(string searchstring)
        {

            this.LabelInfo.Text = "";
            DataGrid1.Visible = true;
            PagingHelper1.Visible = true;

            // An empty date box stops here, before any parsing or query.
            if (TextBoxInputDate.Text == "")
            {
                DataGrid1.Visible = false;
                PagingHelper1.Visible = false;
                displayLabelInfo(this.lclass.displayLanguageXML("error.DATEMISSING", language_value));
            }
            else
            {
                LabelInfo.Text = "";
                DataGrid1.Visible = true;
                PagingHelper1.Visible = true;

                try
                {
                    //Date형식 확인
                    String searchdate = "";

                    // Daily mode sends the text exactly as typed. Convert.ToDateTime only checks
                    // that it parses under the current culture, and its result is discarded.
                    if (RadioButtonDaily.Checked == true)
                    {
                        searchdate = TextBoxInputDate.Text;

                        try
                        {
                            Convert.ToDateTime(searchdate);
                        }
                        catch
                        {
                            DataGrid1.Visible = false;
                            PagingHelper1.Visible = false;
                            displayLabelInfo(this.lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));

                            return;
                        }
                    }
                    else
                    {
                        // Anything other than daily counts as monthly. Text under seven characters
                        // would make the Substring below throw, so it is rejected first.
                        if(TextBoxInputDate.Text.Length < 7)
                        {
                            DataGrid1.Visible = false;
                            PagingHelper1.Visible = false;
                            displayLabelInfo(this.lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));

                            return;
                            
                        }

                        // Keeps the year-month prefix and replaces the day with "-__", so an input
                        // in yyyy-MM-dd form becomes yyyy-MM-__ at the same length.
                        searchdate = TextBoxInputDate.Text.Substring(0,7) + "-__";

                        try
                        {
                            // Only the seven-character prefix must parse, and the underscores take
                            // no part in this check.
                            Convert.ToDateTime(searchdate.Substring(0, 7));
                        }
                        catch
                        {
                            DataGrid1.Visible = false;
                            PagingHelper1.Visible = false;
                            displayLabelInfo(this.lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));

                            return;
                        }
                    }
                    


                    DataGrid1.Visible = true;
                    PagingHelper1.Visible = true;

                    // 1. 해당 DB에서 table에 레코드가 몇개인지 가져오기
                    NpgsqlConnection cn = new NpgsqlConnection(Global.global_DBServerIPAddress);
                    cn.Open();
                    NpgsqlCommand m_cmd;

                    // The user filter is a case-insensitive substring match on user_name: "lee"
                    // becomes "%LEE%", and any % or _ the user types acts as a wildcard.
                    if (searchstring.Length > 0)
                    {

                        m_cmd = new NpgsqlCommand("SELECT COUNT(*) FROM get_login_count(@searchdate) " +
                            "WHERE Upper(user_name) like @searchstring", cn);
                        m_cmd.Parameters.AddWithValue("@searchstring", "%" + searchstring.ToUpper() + "%");
                    }
                    else
                    {
                        m_cmd = new NpgsqlCommand("SELECT COUNT(*) FROM get_login_count(@searchdate) ", cn);
                    }
                    // searchdate is bound in both branches because the function always takes it.
                    m_cmd.Parameters.AddWithValue("@searchdate", searchdate);


                    //  retrieve the number of count
                    int m_count;
                    // The finally closes the count connection even if the query fails, and the
                    // exception still reaches the outer catch.
                    try
                    {
                        m_count = int.Parse(m_cmd.ExecuteScalar().ToString());
                    }
                    finally
                    {
                        cn.Close();
                    }

                    // Use VirtualItemCount property to get incoming deliver count
                    DataGrid1.VirtualItemCount = m_count;
                    PagingHelper1.VirtualItemCount = m_count;

                    // With no rows the grid and pager are hidden and an alert shown, but the row
                    // query below still runs.
                    if (m_count == 0)
                    {
                        DataGrid1.Visible = false;
                        PagingHelper1.Visible = false;
                        displayLabelInfo(this.lclass.displayLanguageXML("error.NODATAEXIST", language_value));

                    }
                    else
                    {
                        DataGrid1.Visible = true;
                        PagingHelper1.Visible = true;
                    }


                    // Keeps the grid from pointing past the pager's page: grid page 3 with pager
                    // page 1 becomes page 1 when filtering and page 0 otherwise.
                    if (DataGrid1.CurrentPageIndex > PagingHelper1.CurrentPageIndex)
                    {
                        if (searchstring.Length != 0)
                        {
                            DataGrid1.CurrentPageIndex = PagingHelper1.CurrentPageIndex;
                        }
                        else
                        {
                            DataGrid1.CurrentPageIndex = 0;
                        }
                    }

                    //table에 있는 레코드 가져오기
                    String connectionString = Global.global_DBServerIPAddress;

                    String sql;

                    if (searchstring.Length > 0)
                    {
                        sql = "SELECT * FROM get_login_count(@searchdate) " +
                            "WHERE Upper(user_name) like @searchstring ORDER BY count DESC";
                    }
                    else
                    {
                        sql = "SELECT * FROM get_login_count(@searchdate) ORDER BY count DESC";
                    }

                    // Fill opens and closes its own connection from the string, and searchdate and
                    // the filter are added again because this command is separate from the count
                    // command.
                    NpgsqlDataAdapter dataAdapter = new NpgsqlDataAdapter(sql, connectionString);
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@searchdate", searchdate);
                    if (searchstring.Length > 0)
                    {
                        dataAdapter.SelectCommand.Parameters.AddWithValue("@searchstring", "%" + searchstring.ToUpper() + "%");
                    }
                    DataSet ds = new DataSet();
                    dataAdapter.Fill(ds, "get_login_count");

                    DataGrid1.DataSource = ds;
                    DataGrid1.DataBind();

                    
                }
                catch (Exception ex)
                {
                    string msg = ex.Message + ", StackTrace : " + ex.StackTrace;
                    // Any failure, including database errors, hides the grid and pager and shows
                    // the raw exception message.
                    DataGrid1.Visible = false;
                    PagingHelper1.Visible = false;
                    displayLabelInfo(ex.Message);
                }
            }
        }



        /// <summary>
        /// Only enables the name input; binding waits for Search or Query.
        /// </summary>
        protected void RadioButtonSelectUser_CheckedChanged(object sender, EventArgs e)
        {
            this.TextBoxUser.Enabled = true;
            this.ButtonSearch.Enabled = true; // 확인 버튼 활성화
        }

        /// <summary>
        /// Clears the filter before binding, so all users are listed for the current date and mode.
        /// </summary>
        protected void RadioButtonAllUser_CheckedChanged(object sender, EventArgs e)
        {
            this.TextBoxUser.Text = "";
            this.TextBoxUser.Enabled = false;
            this.ButtonSearch.Enabled = false;

            this.BindGrid_Search(TextBoxUser.Text);
        }

        /// <summary>
        /// Keeps the current filter, date and mode while changing page.
        /// </summary>
        protected void DataGrid1_PageIndexChanged(Object source, DataGridPageChangedEventArgs e)
        {
            this.DataGrid1.CurrentPageIndex = e.NewPageIndex;
            this.BindGrid_Search(this.TextBoxUser.Text);
        }

        protected void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.PageIndex;
            this.BindGrid_Search(this.TextBoxUser.Text);
        }


        /// <summary>
        /// A fresh GET resets the date, filter, radio buttons and paging.
        /// </summary>
        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            Response.Redirect("r3_5.LoginCountStatistics.aspx");
        }

        /// <summary>
        /// Resets both page indexes, so a changed date or mode starts on the first page.
        /// </summary>
        protected void ButtonQuery_Click(object sender, EventArgs e)
        {
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            this.BindGrid_Search(this.TextBoxUser.Text);
        }

        

        /// <summary>
        /// Same steps as Query: resets paging, then binds with the typed name.
        /// </summary>
        protected void ButtonSearch_Click(object sender, EventArgs e)
        {
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            this.BindGrid_Search(this.TextBoxUser.Text);
        }
    }
}

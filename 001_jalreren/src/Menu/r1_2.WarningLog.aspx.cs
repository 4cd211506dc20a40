/*
 * Shows the Warning entries of the log history for a chosen date range, five rows per page, with
 * an optional filter on user first name or on code. Each request first checks the user's class
 * from session against the class this form requires, and redirects to an error page when the check
 * fails or throws. On first load the labels are localized and today's warnings are bound. Every
 * event handler then funnels into BindGrid_Search, which validates the dates, counts the matching
 * rows for the pager, and loads one page with an OFFSET computed from iPage.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using Npgsql;

namespace jalreren.Menu
{
    /// <summary>
    /// Code-behind for the Warning log page; the protected fields are wired to the server controls
    /// of the matching markup.
    /// </summary>
    public class r1_2_WarningLog : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected System.Web.UI.WebControls.Image Image1;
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
        /// Set from Session["language"] in Page_Load on every request, before any localization call
        /// that passes it as the language.
        /// </summary>
        string language_value;
        public enum SearchType
        {
            TYPE_SEARCH_USER = 0,
            TYPE_SEARCH_CODE, NO_TYPE,
        }
        /// <summary>
        /// Starts at 2 and is replaced by the class read from the database in CheckUserClass.
        /// </summary>
        private int fclass = 2;
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();
        globalClass gclass = new globalClass();

        /// <summary>
        /// Zero-based page number used for the SQL OFFSET (iPage * 5). As a page field it starts at
        /// 0 on every request, so it only takes effect when an event in the same request sets it;
        /// e.g. iPage 2 gives OFFSET 10, rows 11 to 15.
        /// </summary>
        int iPage = 0;

        /// <summary>
        /// Messages go to the user through gclass.Alert; LabelInfo is only ever cleared.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Returns 1 when the user's class number is at most the class stored for form "302", 0
        /// when it is higher, and -1 on any exception. For example, form class 2 with user class 1
        /// returns 1, and user class 3 returns 0.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                // A missing or non-numeric session value throws here and produces -1, which
                // Page_Load treats as a closed session.
                int iClass = int.Parse(Session["userclass"].ToString());

                fclass = dclass.GetClassOfThisForm("302");
                if (fclass >= iClass)
                {
                    switch (iClass)
                    {
                        case 2:
                            break;
                        case 1:
                            break;
                        default:
                            break;
                    }
                    return 1;
                }
                else
                    return 0;

                
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Fills control captions from the language XML by key. The header indexes 1 and 2 must
        /// match the column order declared in the markup. Page_Load calls this only on the first
        /// load, so postbacks rely on view state to keep these texts.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("r1_2.WarningLog.aspx.LabelMainTitle", language_value);

            RadioButtonAllUser.Text = lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
            RadioButtonSelectUser.Text = lclass.displayLanguageXML("radiobtn.SELECTUSER", language_value);
            RadioButtonCode.Text = lclass.displayLanguageXML("log.CODE1", language_value);
            ButtonSearch.Text = lclass.displayLanguageXML("common.SEARCH", language_value);
            LabelInputDate.Text = lclass.displayLanguageXML("common.START_DATE", language_value);
            ButtonQuery.Text = lclass.displayLanguageXML("common.QUERY", language_value);

            DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.INFORMATION", language_value);
            DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("header.FIRSTNAME", language_value);
            LabelEndDate.Text = lclass.displayLanguageXML("common.END_DATE", language_value);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The class check runs before the session language is read, so a lost session is
            // redirected instead of failing at the ToString below.
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
                return;
            }
            else if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
                return;
            }

            language_value = Session["language"].ToString();
            if (!this.IsPostBack)
            {
                DoLanguage();
                // Both dates default to today in yyyy-MM-dd, a form the SQL CAST to date accepts,
                // so the first view lists only today's warnings.
                TextBoxInputDate.Text = DateTime.Today.ToString("yyyy-MM-dd");
                TextBoxEndDate.Text = DateTime.Today.ToString("yyyy-MM-dd");
                // An empty search string selects the unfiltered queries in BindGrid_Search.
                BindGrid_Search("");
            }
            // Pressing Enter (keyCode 13) in TextBoxUser posts back as a ButtonSearch click. The
            // return false keeps the browser from submitting the form a second time.
            TextBoxUser.Attributes["onkeypress"] = " if( event.keyCode == 13 ){" + this.Page.ClientScript.GetPostBackEventReference(ButtonSearch, ButtonSearch.Text) + "; return false;}";
        }

        private void BindGrid()
        {
            try
            {
                NpgsqlConnection myConnection = new NpgsqlConnection(Global.global_DBServerIPAddress);
                myConnection.Open();

                NpgsqlCommand myCommand = new NpgsqlCommand("SELECT COUNT(*) FROM loghistory WHERE category='Warning' AND dateinf=@inputdate", myConnection);
                myCommand.Parameters.AddWithValue("@inputdate", TextBoxInputDate.Text);
                int iCount = int.Parse(myCommand.ExecuteScalar().ToString());
                myConnection.Close();

                DataGrid1.VirtualItemCount = iCount;
                PagingHelper1.VirtualItemCount = iCount;

                string strCon = Global.global_DBServerIPAddress;
                string strQuery = "SELECT * FROM loghistory WHERE category='Warning' AND dateinf=@inputdate ORDER BY log_key";
                NpgsqlDataAdapter sqlAdapter = new NpgsqlDataAdapter(strQuery, strCon);
                sqlAdapter.SelectCommand.Parameters.AddWithValue("@inputdate", TextBoxInputDate.Text);
                System.Data.DataSet ds = new DataSet();
                sqlAdapter.Fill(ds, "loghistory");

                DataGrid1.DataSource = ds;
                DataGrid1.DataBind();

                int i;
                string strKey;
                string strStatus;
                for (i = 0; i < DataGrid1.Items.Count; i++)
                {
                    strKey = DataGrid1.Items[i].Cells[1].Text;
                    if (strKey == "1" || strKey == "0")
                    {
                        DataGrid1.Items[i].Cells[1].Text = "";
                    }
                    else
                    {
                        strStatus = dclass.GetUserNameFromKey(strKey);
                        if (strStatus != "NOT_EXIST")
                            DataGrid1.Items[i].Cells[1].Text = strStatus;
                    }

                    Label lb1 = (Label)DataGrid1.Items[i].FindControl("LabelDateTime");
                    lb1.Text = lclass.displayLanguageXML("log.DATENTIME", language_value);
                    lb1 = (Label)DataGrid1.Items[i].FindControl("LabelCode");
                    lb1.Text = lclass.displayLanguageXML("log.CODE", language_value);
                    lb1 = (Label)DataGrid1.Items[i].FindControl("LabelCause");
                    lb1.Text = lclass.displayLanguageXML("log.CAUSE", language_value);
                    lb1 = (Label)DataGrid1.Items[i].FindControl("LabelProcess");
                    lb1.Text = lclass.displayLanguageXML("log.PROCESS", language_value);
                    lb1 = (Label)DataGrid1.Items[i].FindControl("LabelDescription");
                    lb1.Text = lclass.displayLanguageXML("log.DESCRIPTION", language_value);

                }

            }
            catch (System.Exception ex)
            {
                string msg = ex.Message + ", StackTrace : " + ex.StackTrace;
            }
        }

        /// <summary>
        /// Validates the range, counts the matching rows, and binds one page of five. searchstring
        /// filters only when it is non-empty and one of the two filter radios is checked. Every
        /// failure path hides both the grid and the pager.
        /// </summary>
        private void BindGrid_Search(string searchstring)
        {
            // Visibility is reset first so that a grid hidden by an earlier failed search shows
            // again.
            LabelInfo.Text = "";
            DataGrid1.Visible = true;
            PagingHelper1.Visible = true;

            // A missing date only alerts and hides the grid. The else branch below holds all
            // further work, so no query runs.
            if (TextBoxInputDate.Text == "" || TextBoxEndDate.Text == "")
            {
                displayLabelInfo(lclass.displayLanguageXML("error.DATEMISSING", language_value));
                DataGrid1.Visible = false;
                PagingHelper1.Visible = false;
            }
            else
            {
                LabelInfo.Text = "";
                DataGrid1.Visible = true;
                PagingHelper1.Visible = true;

                try
                {
                    // The parse only validates the text and its result is discarded. An unparsable
                    // value lands in the catch and stops the search.
                    Convert.ToDateTime(TextBoxInputDate.Text);
                }
                catch
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));
                    DataGrid1.Visible = false;
                    PagingHelper1.Visible = false;
                    return;
                }

                try
                {
                    Convert.ToDateTime(TextBoxEndDate.Text);
                }
                catch
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.DATEFORMATERROR2", language_value));
                    DataGrid1.Visible = false;
                    PagingHelper1.Visible = false;
                    return;
                }

                // Stops when gclass rejects the pair of dates; the message key used here refers to
                // a 30-day range.
                if (gclass.returnValidofDifferenceTwoDate(TextBoxInputDate.Text, TextBoxEndDate.Text) == false)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.DATE_OUTOFRANGE_30DAYS", language_value));
                    DataGrid1.Visible = false;
                    PagingHelper1.Visible = false;
                    return;
                }

                try
                {
                    // 전체 개수 구하기

                    NpgsqlConnection myConnection = new NpgsqlConnection(Global.global_DBServerIPAddress);
                    myConnection.Open();


                    NpgsqlCommand myCommand;
                    // The count query must use the same filter as the page query further down. The
                    // LEFT JOIN keeps warnings without a matching user, but their first_name is
                    // NULL, so a name filter never matches them.
                    if (searchstring.Length > 0)
                    {
                        if (RadioButtonSelectUser.Checked == true)
                            myCommand = new NpgsqlCommand("SELECT COUNT(*) FROM (SELECT day_loghistory.*, userinf.first_name FROM " + "(SELECT * FROM loghistory WHERE (dateinf::date >= CAST(@startdate AS date)" + " AND dateinf::date <= CAST(@enddate AS date)) AND category = 'Warning') day_loghistory" + " LEFT JOIN userinf ON day_loghistory.user_key = userinf.user_key)" + " day_history WHERE Upper(day_history.first_name) like @search", myConnection);
                        else if (RadioButtonCode.Checked == true)
                            myCommand = new NpgsqlCommand("SELECT COUNT(*) FROM (SELECT day_loghistory.*, userinf.first_name FROM " + "(SELECT * FROM loghistory WHERE (dateinf::date >= CAST(@startdate AS date)" + " AND dateinf::date <= CAST(@enddate AS date)) AND category = 'Warning') day_loghistory" + " LEFT JOIN userinf ON day_loghistory.user_key = userinf.user_key)" + " day_history WHERE Upper(day_history.code) like @search", myConnection);
                        else
                            myCommand = new NpgsqlCommand("SELECT COUNT(day_loghistory.*) FROM " + "(SELECT * FROM loghistory WHERE (dateinf::date >= CAST(@startdate AS date)" + " AND dateinf::date <= CAST(@enddate AS date)) AND category = 'Warning') day_loghistory" + " LEFT JOIN userinf ON day_loghistory.user_key = userinf.user_key", myConnection);
                            
                    }
                    
                    else
                        myCommand = new NpgsqlCommand("SELECT COUNT(day_loghistory.*) FROM " + "(SELECT * FROM loghistory WHERE (dateinf::date >= CAST(@startdate AS date)" + " AND dateinf::date <= CAST(@enddate AS date)) AND category = 'Warning') day_loghistory" + " LEFT JOIN userinf ON day_loghistory.user_key = userinf.user_key", myConnection);

                    // The search term is uppercased and wrapped in %, and the column is compared
                    // through Upper(), so matching is a case-insensitive substring; e.g. "kim"
                    // becomes "%KIM%".
                    myCommand.Parameters.AddWithValue("@startdate", TextBoxInputDate.Text);
                    myCommand.Parameters.AddWithValue("@enddate", TextBoxEndDate.Text);
                    myCommand.Parameters.AddWithValue("@search", "%" + searchstring.ToUpper() + "%");

                    // COUNT(*) comes back as a number whose text form is parsed to int for the
                    // pager.
                    int iCount = int.Parse(myCommand.ExecuteScalar().ToString());
                    myConnection.Close();

                    // Only the pager receives the total; it needs the total to render its page
                    // links, since the query returns only five rows.
                    PagingHelper1.VirtualItemCount = iCount;

                    // With zero rows the grid is hidden, but the page query below still runs and
                    // binds an empty set.
                    if (iCount == 0)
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

                    // 스트링 구하기
                    string strCon = Global.global_DBServerIPAddress;
                    string strQuery;

                    // These branches mirror the count branches above. ORDER BY sorts dateinf
                    // ascending, and DESC applies only to timeinf. The page size 5 appears both in
                    // LIMIT and in the OFFSET multiplier.
                    if (searchstring.Length > 0)
                    {
                        if (RadioButtonSelectUser.Checked == true)
                            strQuery = "SELECT * FROM (SELECT day_loghistory.*, userinf.first_name FROM " + "(SELECT * FROM loghistory WHERE (dateinf::date >= CAST(@startdate AS date)" + " AND dateinf::date <= CAST(@enddate AS date)) AND category = 'Warning') day_loghistory" + " LEFT JOIN userinf ON day_loghistory.user_key = userinf.user_key)" + " day_history WHERE Upper(day_history.first_name) like @search" + " ORDER BY day_history.dateinf, day_history.timeinf DESC" + " LIMIT 5 OFFSET " + (iPage * 5);
                        else if (RadioButtonCode.Checked == true)
                            strQuery = "SELECT * FROM (SELECT day_loghistory.*, userinf.first_name FROM " + "(SELECT * FROM loghistory WHERE (dateinf::date >= CAST(@startdate AS date)" + " AND dateinf::date <= CAST(@enddate AS date)) AND category = 'Warning') day_loghistory" + " LEFT JOIN userinf ON day_loghistory.user_key = userinf.user_key)" + " day_history WHERE Upper(day_history.code) like @search" + " ORDER BY day_history.dateinf, day_history.timeinf DESC" + " LIMIT 5 OFFSET " + (iPage * 5);
                        else
                            strQuery = "SELECT day_loghistory.*, userinf.first_name FROM " + "(SELECT * FROM loghistory WHERE (dateinf::date >= CAST(@startdate AS date)" + " AND dateinf::date <= CAST(@enddate AS date)) AND category = 'Warning') day_loghistory" + " LEFT JOIN userinf ON day_loghistory.user_key = userinf.user_key" + " ORDER BY day_loghistory.dateinf, day_loghistory.timeinf DESC" + " LIMIT 5 OFFSET " + (iPage * 5);
                            
                    }
                    else
                        strQuery = "SELECT day_loghistory.*, userinf.first_name FROM " + "(SELECT * FROM loghistory WHERE (dateinf::date >= CAST(@startdate AS date)" + " AND dateinf::date <= CAST(@enddate AS date)) AND category = 'Warning') day_loghistory" + " LEFT JOIN userinf ON day_loghistory.user_key = userinf.user_key" + " ORDER BY day_loghistory.dateinf, day_loghistory.timeinf DESC" + " LIMIT 5 OFFSET " + (iPage * 5);
                    

                    // The adapter is given the connection string rather than the connection closed
                    // above, and it manages its own connection during Fill.
                    NpgsqlDataAdapter sqlAdapter = new NpgsqlDataAdapter(strQuery, strCon);
                    sqlAdapter.SelectCommand.Parameters.AddWithValue("@startdate", TextBoxInputDate.Text);
                    sqlAdapter.SelectCommand.Parameters.AddWithValue("@enddate", TextBoxEndDate.Text);
                    sqlAdapter.SelectCommand.Parameters.AddWithValue("@search", "%" + searchstring.ToUpper() + "%");
                    System.Data.DataSet ds = new DataSet();
                    // The DataSet's single table is named "loghistory" and is what DataGrid1 binds
                    // to.
                    sqlAdapter.Fill(ds, "loghistory");

                    DataGrid1.DataSource = ds;
                    DataGrid1.DataBind();


                    // After binding, each row's templated labels get their localized captions. The
                    // item template must contain controls with exactly these IDs.
                    for (int i = 0; i < DataGrid1.Items.Count; i++)
                    {
                        Label lb1 = (Label)DataGrid1.Items[i].FindControl("LabelDateTime");
                        lb1.Text = lclass.displayLanguageXML("log.DATENTIME", language_value);
                        lb1 = (Label)DataGrid1.Items[i].FindControl("LabelCode");
                        lb1.Text = lclass.displayLanguageXML("log.CODE", language_value);
                        lb1 = (Label)DataGrid1.Items[i].FindControl("LabelCause");
                        lb1.Text = lclass.displayLanguageXML("log.CAUSE", language_value);
                        lb1 = (Label)DataGrid1.Items[i].FindControl("LabelProcess");
                        lb1.Text = lclass.displayLanguageXML("log.PROCESS", language_value);
                        lb1 = (Label)DataGrid1.Items[i].FindControl("LabelDescription");
                        lb1.Text = lclass.displayLanguageXML("log.DESCRIPTION", language_value);

                    }
                }
                catch (System.Exception ex)
                {
                    // Any database or binding error ends here with no message to the user; the
                    // grid keeps whatever visibility was set above.
                    string msg = ex.Message + ", StackTrace : " + ex.StackTrace;
                }
            }
        }

        /// <summary>
        /// Only enables the name filter controls. No rebind happens until ButtonSearch is clicked
        /// or Enter is pressed in TextBoxUser.
        /// </summary>
        protected void RadioButtonSelectUser_CheckedChanged(object sender, EventArgs e)
        {
            TextBoxUser.Enabled = true;
            ButtonSearch.Enabled = true;
        }
        /// <summary>
        /// Clears the filter text and resets both page indexes, then rebinds with an empty string,
        /// which selects the unfiltered queries.
        /// </summary>
        protected void RadioButtonAllUser_CheckedChanged(object sender, EventArgs e)
        {
            TextBoxUser.Text = "";
            TextBoxUser.Enabled = false;
            ButtonSearch.Enabled = false;
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;

            BindGrid_Search(TextBoxUser.Text);
        }
        /// <summary>
        /// Stores the grid's new page index and rebinds with the current filter text. The row
        /// offset itself comes from iPage, not from this index.
        /// </summary>
        protected void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid_Search(TextBoxUser.Text);
        }
        /// <summary>
        /// The pager's index drives the OFFSET; e.g. PageIndex 3 fetches rows starting at OFFSET
        /// 15.
        /// </summary>
        protected void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {
            iPage = e.PageIndex;
            BindGrid_Search(TextBoxUser.Text);
        }
        /// <summary>
        /// Redirecting to the page itself starts a fresh first load, so the dates return to today
        /// and the filter is cleared.
        /// </summary>
        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            Response.Redirect("r1_2.WarningLog.aspx");
        }
        /// <summary>
        /// A new query restarts at the first page but keeps the current filter text and radio
        /// choice.
        /// </summary>
        protected void ButtonQuery_Click(object sender, EventArgs e)
        {
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            iPage = 0;

            BindGrid_Search(TextBoxUser.Text);
        }
        /// <summary>
        /// Same reset and rebind as ButtonQuery_Click; the Enter key in TextBoxUser also lands
        /// here.
        /// </summary>
        protected void ButtonSearch_Click(object sender, EventArgs e)
        {
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            iPage = 0;

            BindGrid_Search(TextBoxUser.Text);
        }
        /// <summary>
        /// Turns on the same text box and button as the name filter; with this radio checked, the
        /// text is matched against code instead of first_name.
        /// </summary>
        protected void RadioButtonCode_CheckedChanged(object sender, System.EventArgs e)
        {
            TextBoxUser.Enabled = true;
            ButtonSearch.Enabled = true;

        }
    }
}

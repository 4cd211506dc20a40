/*
 * Shows a paged, filterable list of feature-usage records from the recent_feature_history table
 * for a chosen date range, once the session's user class has passed a check. Page_Load runs that
 * check, applies localized captions and today's dates on the first request, and binds once. Each
 * later action (query, search, feature radio, page change) resets or sets the page index and calls
 * BindGrid_Search with the user-name text. BindGrid_Search validates the dates, counts matching
 * rows to size the pager, loads the rows and then localizes each row's controls. The feature
 * filter from returnCurrentSelectCalltype is pasted into both the count and the row query, so both
 * use the same filters.
 */
using TaeyoNetLib;
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Npgsql;

namespace jalreren.Menu
{
    /// <summary>
    /// r1_4_FeatureUsageLog에 대한 요약 설명입니다.
    /// </summary>
    public class r1_4_FeatureUsageLog : System.Web.UI.Page
    {
        /// <summary>
        /// 언어 처리 클래스
        /// </summary>
        private languageClass lclass = new languageClass();
        /// <summary>
        /// DB 처리 클래스
        /// </summary>
        private dbClass dclass = new dbClass();
        /// <summary>
        /// 공통 클래스
        /// </summary>
        private globalClass gclass = new globalClass();
        /// <summary>
        /// 출력 메시지 함수
        /// </summary>
        /// <param name="msg"></param>
        private void displayLabelInfo(string msg)
        {
            // All errors in this page pass through here and are shown as an alert from gclass, not
            // written into LabelInfo.
            gclass.Alert(this, msg);
        }
        /// <summary>
        /// 현재 페이지 사용권한 체크
        /// </summary>
        /// <returns>1:정상이용|0:권한위반|-1:권한오류(세션닫힘)</returns>
        private int CheckUserClass()
        {
            try
            {
                // A missing session value makes ToString throw NullReferenceException and a
                // non-numeric one makes int.Parse throw; both land in the catch and return -1,
                // which Page_Load treats as a closed session.
                int iUserClass = int.Parse(Session["userclass"].ToString());
                // 권한체크 (페이지사용권한보다 같거나 높은세션이어야 함)
                fclass = dclass.GetClassOfThisForm("304");
                // Lower numbers are higher ranks: if the form class is 2, a user of class 1 or 2
                // gets 1 and a user of class 3 gets 0.
                if (fclass >= iUserClass)
                {
                    switch (iUserClass)
                    {
                        
                        case 1: break; // 최고관리자
                        case 2: break; // 중간관리자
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
                string errorMessage = ex.Message + ", StackTrace : " + ex.StackTrace;
                return -1;
            }
        }
        /// <summary>
        /// 언어셋 미리 적용
        /// </summary>
        private void DoLanguage()
        {
            // Each caption is looked up by key in the session's language; language_value must
            // already be set, which Page_Load does just before calling this.
            LabelMainTitle.Text = lclass.displayLanguageXML("r1_4.FeatureUsageLog.aspx.LabelMainTitle", language_value);            
            RadioButtonAllUser.Text = lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
            RadioButtonSelectUser.Text = lclass.displayLanguageXML("radiobtn.SELECTUSER", language_value);
            ButtonSearch.Text = lclass.displayLanguageXML("common.SEARCH", language_value);
            LabelInputDate.Text = lclass.displayLanguageXML("common.START_DATE", language_value);            
            ButtonQuery.Text = lclass.displayLanguageXML("common.QUERY", language_value);
            RadioButtonAll.Text = lclass.displayLanguageXML("radiobtn.ALL", language_value);
            RadioButtonIM.Text = lclass.displayLanguageXML("common.IM", language_value);
            RadioButtonSharing.Text = lclass.displayLanguageXML("common.SHARING", language_value);
            RadioButtonSharing_DESKTOP.Text = lclass.displayLanguageXML("common.SHARING_DESKTOP", language_value);
            RadioButtonFsending.Text = lclass.displayLanguageXML("common.FILESEND", language_value);
            RadioButtonWebPush.Text = lclass.displayLanguageXML("common.WEBPUSH", language_value);            
            RadioButtonVideo.Text = lclass.displayLanguageXML("common.VIDEO", language_value);
            RadioButtonWhiteboard.Text = lclass.displayLanguageXML("common.WHITEBOARD", language_value);                
            RadioButtonPresentation.Text = lclass.displayLanguageXML("common.PRESENTATION", language_value);
            RadioButtonRM.Text = lclass.displayLanguageXML("common.REMOTEMONITORING", language_value);
            // Column 0 keeps the header from the markup; columns 2 and 3 both take the FEATURETYPE
            // text.
            DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.INFORMATION", language_value);
            DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("header.FEATURETYPE", language_value);
            DataGrid1.Columns[3].HeaderText = lclass.displayLanguageXML("header.FEATURETYPE", language_value);            
            DataGrid1.Columns[4].HeaderText = lclass.displayLanguageXML("header.FIRSTNAME", language_value);
            LabelEndDate.Text = lclass.displayLanguageXML("common.END_DATE", language_value);
        }
        /// <summary>
        /// 언어
        /// </summary>
        private string language_value;
        /// <summary>
        /// 현재페이지 조회사용자 등급
        /// </summary>
        private int fclass = 2;
        /// <summary>
        /// 페이지 로딩 시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // When the first call does not return 0 the check runs a second time, so the session
            // and the form class are read again before the -1 test.
            if (CheckUserClass() == 0)
            {               
                // Response.Redirect ends the request here, so the setup below does not run for a
                // refused user.
                Response.Redirect("FormClassError.aspx");
            }
            else if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
            }
            else
            {
                // Read on every request, postbacks included, because language_value is a field and
                // a new page object is built for each request.
                this.language_value = Session["language"].ToString();
                // Only the first request sets captions, fills both date boxes with today's date as
                // yyyy-MM-dd and binds with no name filter; postbacks rebind from their own
                // handlers.
                if (!(this.Page.IsPostBack))
                {
                    DoLanguage();                    
                    TextBoxInputDate.Text = System.DateTime.Today.ToString("yyyy-MM-dd");
                    TextBoxEndDate.Text = System.DateTime.Today.ToString("yyyy-MM-dd");
                    
                    BindGrid_Search("");
                }

                // Pressing Enter (key code 13) in the user box posts back as a ButtonSearch click
                // and returns false so the browser's own form submit does not also run; it is set
                // on every request because the attribute is added in code.
                this.TextBoxUser.Attributes["onkeypress"] = " if( event.keyCode == 13 ){" + this.Page.ClientScript.GetPostBackEventReference(ButtonSearch, ButtonSearch.Text) + "; return false;}";
                
            }
        }

        
        /// <summary>
        /// Maps the checked feature radio button to an extra SQL condition on service_type, or to
        /// an empty string for All or when none of the listed buttons is checked. Example:
        /// RadioButtonVideo checked gives calltype 8 and "AND service_type = '8' ". The trailing
        /// space keeps the next SQL word apart when the fragment is concatenated.
        /// </summary>
        private string returnCurrentSelectCalltype()
        {
            string gtype = "";
            int calltype = 0;
            if (RadioButtonAll.Checked == true)
                calltype = 0;
            else if(RadioButtonIM.Checked == true)
                calltype = 4;
            else if(RadioButtonSharing.Checked == true)
                calltype = 5;
            else if (RadioButtonFsending.Checked == true)
                calltype = 6;
            else if (RadioButtonWebPush.Checked == true)
                calltype = 7;
            else if (RadioButtonVideo.Checked == true)
                calltype = 8;
            else if (RadioButtonSharing_DESKTOP.Checked == true)
                calltype = 20;
            else if (RadioButtonWhiteboard.Checked == true)
                calltype = 19;
            else if (RadioButtonPresentation.Checked == true)
                calltype = 21;
            else if (RadioButtonRM.Checked == true)
                calltype = 22;
    
            switch (calltype)
            {
                case 0:
                    gtype = "";
                    break;
                case 4:
                    gtype = "AND service_type = '4' ";
                    break;
                case 5:
                    gtype = "AND service_type = '5' ";
                    break;
                case 6:
                    gtype = "AND service_type = '6' ";
                    break;
                case 7:
                    gtype = "AND service_type = '7' ";
                    break;
                case 8:
                    gtype = "AND service_type = '8' ";
                    break;
                case 9:
                    gtype = "AND service_type = '9' ";
                    break;
                case 10:
                    gtype = "AND service_type = '10' ";
                    break;
                case 19:
                    gtype = "AND service_type = '19' ";
                    break;
                case 20:
                    gtype = "AND service_type = '20' ";
                    break;
                case 21:
                    gtype = "AND service_type = '21' ";
                    break;                
                case 22:
                    gtype = "AND service_type = '22' ";
                    break;                
                default:
                    gtype = "";
                    break;
            }
            
            return gtype;
            
        }

        /// <summary>
        /// Rewrites the text of every item in a row's type list: value 0 becomes empty, values 1 to
        /// 3 and any unlisted value keep their markup text, and the feature codes get their
        /// localized names. Each item's Value must be an integer; a non-numeric one makes
        /// Int32.Parse throw, which the caller's try turns into an alert and a hidden grid.
        /// </summary>
        private void ChangeDropDownListLanguage(DropDownList ddl)
        {
            for (int i = 0; i < ddl.Items.Count; i++)
            {
                String strValue = ddl.Items[i].Text;
                int intValue = Int32.Parse(ddl.Items[i].Value);

                switch (intValue)
                {
                    case 0:
                        strValue = "";
                        break;
                    case 1:
                        break;
                    case 2:
                        break;
                    case 3:
                        break;
                    case 4:
                        strValue = lclass.displayLanguageXML("common.IM", language_value);
                        break;
                    case 5:
                        strValue = lclass.displayLanguageXML("common.SHARING", language_value);
                        break;
                    case 6:
                        strValue = lclass.displayLanguageXML("common.FILESEND", language_value);
                        break;
                    case 7:
                        strValue = lclass.displayLanguageXML("common.WEBPUSH", language_value);
                        break;
                    case 8:
                        strValue = lclass.displayLanguageXML("common.VIDEO", language_value);
                        break;
                    case 20:
                        strValue = lclass.displayLanguageXML("common.SHARING_DESKTOP", language_value);
                        break;
                    case 19:
                        strValue = lclass.displayLanguageXML("common.WHITEBOARD", language_value);
                        break;
                    case 21:
                        strValue = lclass.displayLanguageXML("common.PRESENTATION", language_value);
                        break;
                    case 22:
                        strValue = lclass.displayLanguageXML("common.REMOTEMONITORING", language_value);
                        break;
                }

                ddl.Items[i].Text = strValue;
            }
        }

        /// <summary>
        /// Puts the localized name of the list's selected feature code into the row label; code 0
        /// clears it, and 1 to 3 or unlisted codes leave the label's existing text. Example: a
        /// selected value of "19" sets the WHITEBOARD text.
        /// </summary>
        private void ChangeDropDownListLanguage_(DropDownList ddl, Label lbl)
        {

            int intValue = Int32.Parse(ddl.SelectedValue);

            switch (intValue)
            {
                case 0:
                    lbl.Text = "";
                    break;
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    lbl.Text = lclass.displayLanguageXML("common.IM", language_value);
                    break;
                case 5:
                    lbl.Text = lclass.displayLanguageXML("common.SHARING", language_value);
                    break;
                case 6:
                    lbl.Text = lclass.displayLanguageXML("common.FILESEND", language_value);
                    break;
                case 7:
                    lbl.Text = lclass.displayLanguageXML("common.WEBPUSH", language_value);
                    break;
                case 8:
                    lbl.Text = lclass.displayLanguageXML("common.VIDEO", language_value);
                    break;
                case 20:
                    lbl.Text = lclass.displayLanguageXML("common.SHARING_DESKTOP", language_value);
                    break;
                case 19:
                    lbl.Text = lclass.displayLanguageXML("common.WHITEBOARD", language_value);
                    break;
                case 21:
                    lbl.Text = lclass.displayLanguageXML("common.PRESENTATION", language_value);
                    break;
                case 22:
                    lbl.Text = lclass.displayLanguageXML("common.REMOTEMONITORING", language_value);
                    break;
                
            }

                
        }

        /// <summary>
        /// Validates the date boxes, then runs a count query and a row query over
        /// recent_feature_history with the same date, feature and name filters, and binds the rows.
        /// An empty searchstring means no name filter; otherwise the text is matched anywhere in
        /// the name, ignoring case, so "kim" becomes the parameter "%KIM%" tested against
        /// Upper(user_name). Every failing step shows an alert and hides both the grid and the
        /// pager.
        /// </summary>
        private void BindGrid_Search(String searchstring)
        {
            // Grid and pager start visible and are hidden again on each early return, so a
            // rejected search does not leave the previous rows on screen.
            LabelInfo.Text = "";
            DataGrid1.Visible = true;
            PagingHelper1.Visible = true;

            // Both dates must be present; an empty box stops here before any parse.
            if (TextBoxInputDate.Text == "" || TextBoxEndDate.Text == "")
            {
                displayLabelInfo(lclass.displayLanguageXML("error.DATEMISSING", language_value));
                DataGrid1.Visible = false;
                PagingHelper1.Visible = false;
                return;
            }

            LabelInfo.Text = "";
            DataGrid1.Visible = true;
            PagingHelper1.Visible = true;
            try
            {
                // Parsed only to test the format; the result is discarded and the raw text is what
                // the queries receive.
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

            //시작일과 종료일이 30일을 초과하였다면...

            if (!gclass.returnValidofDifferenceTwoDate(TextBoxInputDate.Text, TextBoxEndDate.Text))
            {
                // Shown when gclass rejects the start/end pair; the message key names a 30-day
                // limit.
                displayLabelInfo(lclass.displayLanguageXML("error.DATE_OUTOFRANGE_30DAYS", language_value));
                DataGrid1.Visible = false;
                PagingHelper1.Visible = false;
                return;
            }



            try
            {
                // This connection serves the count only; it is closed right after ExecuteScalar,
                // and the row query later uses its own connection through the adapter.
                NpgsqlConnection dbConn = new NpgsqlConnection(Global.global_DBServerIPAddress);
                dbConn.Open();

                // The same fragment goes into both queries so the count matches the rows bound
                // below.
                string radiocalltype = returnCurrentSelectCalltype();

                NpgsqlCommand cmdCount;
                if (searchstring.Length > 0)
                {
                    // When a button other than All is checked, the feature is filtered twice: the
                    // fixed check allows codes 4 to 8 and 19 to 22, and radiocalltype narrows that
                    // to one code, such as '20'.
                    cmdCount = new NpgsqlCommand("SELECT COUNT(*) FROM recent_feature_history WHERE (dateinf::date >= @startdate::date AND dateinf::date <= @enddate::date) " + radiocalltype + "AND Upper(user_name) LIKE @searchstring AND ((service_type >= '4' AND service_type <= '8') OR (service_type >= '19' AND service_type <= '22')) ", dbConn);
                    // Wildcards go around the upper-cased text, so this is a substring match on
                    // the upper-cased user_name.
                    cmdCount.Parameters.AddWithValue("@searchstring", "%" + searchstring.ToUpper() + "%");
                }
                else
                {
                    cmdCount = new NpgsqlCommand("SELECT COUNT(*) FROM recent_feature_history WHERE (dateinf::date >= @startdate::date AND dateinf::date <= @enddate::date) AND ((service_type >= '4' AND service_type <= '8') OR (service_type >= '19' AND service_type <= '22')) " + radiocalltype, dbConn);

                }
                // Dates are bound as text and cast with ::date in the SQL, so rows are compared by
                // calendar day and both ends of the range are included.
                cmdCount.Parameters.AddWithValue("@startdate", TextBoxInputDate.Text);
                cmdCount.Parameters.AddWithValue("@enddate", TextBoxEndDate.Text);

                // COUNT(*) comes back as an object; going through ToString and int.Parse gives the
                // int the paging controls need.
                int MyCount = int.Parse(cmdCount.ExecuteScalar().ToString());
                dbConn.Close();


                // The grid and the pager both receive the same total row count.
                DataGrid1.VirtualItemCount = MyCount;
                PagingHelper1.VirtualItemCount = MyCount;

                // With zero rows the no-data alert appears and the grid and pager are hidden, but
                // the row query below still runs and binds an empty set.
                if (MyCount == 0)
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

                // When the grid's page index is ahead of the pager's it is pulled back: with a
                // name filter it takes the pager's index, without one it restarts at 0. Example:
                // grid at 3 and pager at 1 give page 1 when searching for "kim", and page 0 with
                // no name.
                if (!(DataGrid1.CurrentPageIndex <= PagingHelper1.CurrentPageIndex))
                {


                    if (searchstring.Length > 0)
                    {
                        
                        DataGrid1.CurrentPageIndex = PagingHelper1.CurrentPageIndex;
                        
                    }
                    else
                    {
                        DataGrid1.CurrentPageIndex = 0;
                    }
                }


                string connectionString = Global.global_DBServerIPAddress;
                                
                String query;

                if (searchstring.Length > 0)
                {
                    // Rows are sorted by dateinf ascending, then by timeinf descending within each
                    // date, because DESC applies only to timeinf.
                    query = "SELECT * FROM recent_feature_history WHERE (dateinf::date >= @startdate::date AND dateinf::date <= @enddate::date) " + radiocalltype + "AND Upper(user_name) LIKE @searchstring AND ((service_type >= '4' AND service_type <= '8') OR (service_type >= '19' AND service_type <= '22')) ORDER BY dateinf, timeinf DESC";
                }
                else
                {
                    query = "SELECT * FROM recent_feature_history WHERE (dateinf::date >= @startdate::date AND dateinf::date <= @enddate::date) AND ((service_type >= '4' AND service_type <= '8') OR (service_type >= '19' AND service_type <= '22')) " + radiocalltype + " ORDER BY dateinf, timeinf DESC";
                }



                // Built from the connection string, so Fill opens and closes its own connection.
                NpgsqlDataAdapter apt = new NpgsqlDataAdapter(query, connectionString);
                apt.SelectCommand.Parameters.AddWithValue("@startdate", TextBoxInputDate.Text);
                apt.SelectCommand.Parameters.AddWithValue("@enddate", TextBoxEndDate.Text);
                // The name parameter is added only when the query text contains @searchstring.
                if (searchstring.Length > 0)
                {
                    apt.SelectCommand.Parameters.AddWithValue("@searchstring", "%" + searchstring.ToUpper() + "%");
                }
                DataSet ds = new DataSet();
                // Fill loads every matching row into a table named recent_feature_history; with no
                // DataMember set, the grid binds to the DataSet's first table.
                apt.Fill(ds, "recent_feature_history");
                DataGrid1.DataSource = ds;
                DataGrid1.DataBind();

                
                // Runs after DataBind, because the row controls exist only once items are created;
                // each item must contain DropDownListType, LabelListType, LabelDateTime and
                // LabelPeer, or using the cast result throws.
                for (int i = 0; i < DataGrid1.Items.Count; i++)
                {

                    DropDownList ddl = (DropDownList)this.DataGrid1.Items[i].FindControl("DropDownListType");
                    // The client script sets selectedIndex back to the index bound for this row,
                    // so the list only displays the row's type and any pick the user makes is
                    // undone at once.
                    ddl.Attributes.Add("onChange", "javascript:this.selectedIndex='" + ddl.SelectedIndex.ToString() + "';");

                    ChangeDropDownListLanguage(ddl);

                    Label lbl = (Label)this.DataGrid1.Items[i].FindControl("LabelListType");
                    // Runs after the item texts are localized; it reads SelectedValue, which the
                    // text change leaves as it was.
                    ChangeDropDownListLanguage_(ddl, lbl);

                    

                    Label lblDateTime = (Label)this.DataGrid1.Items[i].FindControl("LabelDateTime");
                    lblDateTime.Text = lclass.displayLanguageXML("log.DATENTIME", language_value);

                    Label lblPeer = (Label)this.DataGrid1.Items[i].FindControl("LabelPeer");
                    lblPeer.Text = lclass.displayLanguageXML("log.PEER", language_value);
                }



            }
            catch (System.Exception ex)
            {
                string errorMessage = ex.Message + ", StackTrace : " + ex.StackTrace;
                // Any failure in the queries or the row setup ends here: the exception message is
                // shown and the grid and pager are hidden.
                displayLabelInfo(ex.Message);
                DataGrid1.Visible = false;
                PagingHelper1.Visible = false;
            }
        }

        /// <summary>
        /// Only enables the name box and search button; nothing is rebound until the user searches.
        /// </summary>
        protected void RadioButtonSelectUser_CheckedChanged(object sender, System.EventArgs e)
        {
            TextBoxUser.Enabled = true;
            ButtonSearch.Enabled = true;
        }

        protected void RadioButtonAllUser_CheckedChanged(object sender, System.EventArgs e)
        {
            // Clears and locks the name box, then rebinds with an empty name so all users are
            // shown; page indexes are not reset here.
            TextBoxUser.Text = "";
            TextBoxUser.Enabled = false;
            ButtonSearch.Enabled = false;
            BindGrid_Search(TextBoxUser.Text);
        }

        /// <summary>
        /// DataGrid1 PageIndexChange
        /// </summary>
        /// <param name="source">source</param>
        /// <param name="e">DataGridPageChangedEventArgs</param>
        protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // Only the grid's index changes; the pager keeps its own, and BindGrid_Search
            // reconciles the two.
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid_Search(TextBoxUser.Text);
        }

        protected void PagingHelper1_OnPageIndexChanged(object sender, PagingEventArgs e)
        {

            // Copies the pager's page into the grid before rebinding.
            DataGrid1.CurrentPageIndex = e.PageIndex;
            BindGrid_Search(TextBoxUser.Text);

        }

        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            // Redirecting to the same page starts a new request that is not a postback, so
            // Page_Load repeats its first-request setup.
            Response.Redirect("r1_4.FeatureUsageLog.aspx");
        }

        protected void ButtonQuery_Click(object sender, EventArgs e)
        {
            // Both indexes go back to 0 so a new query starts on the first page.
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid_Search(TextBoxUser.Text);
        }

        protected void ButtonSearch_Click(object sender, EventArgs e)
        {
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid_Search(TextBoxUser.Text);
        }

        /// <summary>
        /// A change of feature filter restarts paging at the first page before rebinding.
        /// </summary>
        protected void RadioButtonAll_CheckedChanged(object sender, EventArgs e)
        {
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid_Search(TextBoxUser.Text);
        }

        /// <summary>
        /// Controls declared in the page markup; ASP.NET assigns each one to the field whose name
        /// matches its ID.
        /// </summary>
        protected HtmlHead Head1;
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
        protected TextBox TextBoxUser;
        protected Button ButtonSearch;
        protected RadioButton RadioButtonAll;
        protected RadioButton RadioButtonIM;
        protected RadioButton RadioButtonSharing;
        protected RadioButton RadioButtonSharing_DESKTOP;
        protected RadioButton RadioButtonWhiteboard;
        protected RadioButton RadioButtonFsending;
        protected RadioButton RadioButtonWebPush;
        protected RadioButton RadioButtonVideo;
        protected RadioButton RadioButtonPresentation;
        protected RadioButton RadioButtonRM;
        protected DataGrid DataGrid1;
        protected PagingHelper PagingHelper1;
        protected Label LabelInfo;
    }
}

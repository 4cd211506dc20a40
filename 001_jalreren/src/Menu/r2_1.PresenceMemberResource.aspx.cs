/*
 * Shows a paged list from the count_presence_member relation in PostgreSQL, sorted by
 * presence_count descending and optionally filtered by first name. Page_Load first checks access
 * through CheckUserClass and redirects on denial or a closed session. On the first GET it
 * localizes the labels and binds all rows. BindGrid_Search is the single data path: every button,
 * radio button and pager event ends by calling it with the current TextBoxUser text, and it runs a
 * COUNT query for the pager before filling the grid. Paging state lives in
 * DataGrid1.CurrentPageIndex and PagingHelper1.CurrentPageIndex, which the handlers set before
 * rebinding.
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
    /// r2_1_PresenceMemberResource
    /// presence_member 상태 출력화면
    /// </summary>
    public partial class r2_1_PresenceMemberResource : System.Web.UI.Page
    {
        /// <summary>
        /// Overwritten by CheckUserClass with the class stored for form "307", so this initializer
        /// only matters before the first check.
        /// </summary>
        int fclass = 2; // 이 폼을 실행하려면 gmclass 2에 있어야 한다, 1이면 admin, 2이면 operator
        /// <summary>
        /// Read from Session on every request in Page_Load before any localized text is looked up,
        /// because page fields do not survive between requests.
        /// </summary>
        string language_value;
        globalClass gclass = new globalClass();
        
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();


        



        /// <summary>
        /// Every user-facing message on this page goes through gclass.Alert with this page as the
        /// target.
        /// </summary>
        private void displayLabelInfo(String msg) // 스크립트 메시지 띄우기
        {
            gclass.Alert( this, msg );
        }




        /// <summary>
        /// Returns 1 when the user may open this form, 0 when not, and -1 when anything throws,
        /// such as a missing or non-numeric Session["userclass"]. Smaller class numbers rank
        /// higher, so access needs the form's class to be at least the user's. With form class 2,
        /// user class 1 gives 2 &gt;= 1 and returns 1, while user class 3 returns 0.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int userclass = Int32.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("307");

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
        /// Must run after language_value is set. Column 0 of DataGrid1 keeps its markup header, and
        /// columns 1 to 4 are relabeled by position, so reordering the grid columns in markup means
        /// changing these indices.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = this.lclass.displayLanguageXML("r2_1.PresenceMemberResource.aspx.LabelMainTitle", language_value);
            RadioButtonAllUser.Text = this.lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
            RadioButtonSelectUser.Text = this.lclass.displayLanguageXML("radiobtn.SELECTUSER", language_value);
            ButtonSearch.Text = this.lclass.displayLanguageXML("common.SEARCH", language_value);
            ButtonQuery.Text = this.lclass.displayLanguageXML("common.QUERY", language_value);


            this.DataGrid1.Columns[1].HeaderText = this.lclass.displayLanguageXML("header.LOGINID", language_value);
            this.DataGrid1.Columns[2].HeaderText = this.lclass.displayLanguageXML("header.FIRSTNAME", language_value);
            this.DataGrid1.Columns[3].HeaderText = this.lclass.displayLanguageXML("header.PRESENCEMEMBERCOUNT", language_value);
            this.DataGrid1.Columns[4].HeaderText = this.lclass.displayLanguageXML("header.BLOCKEDMEMBERCOUNT", language_value);
        }


        /// <summary>
        /// Response.Redirect(string) ends the response, so a denied or expired request stops at the
        /// redirect and the code below runs only for permitted users.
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

            // Session["language"] must be present, or this line throws.
            language_value = Session["language"].ToString();

            if (!this.Page.IsPostBack)  // IsPostBack : 이 페이지가 이전의 사용자 요청에 대한 응답으로 발행된 postback인지를 나타내는 인자.
            {
                this.DoLanguage();
                
                // An empty search string selects every row, so the first view lists all members.
                this.BindGrid_Search("");
            }


            // Pressing Enter (key code 13) in the user box posts back as a ButtonSearch click and
            // returns false, so the browser does not submit the form its own way.
            TextBoxUser.Attributes["onkeypress"] =
" if( event.keyCode == 13 ){" +
    this.Page.ClientScript.GetPostBackEventReference(this.ButtonSearch, this.ButtonSearch.Text) +
    "; return false;}";
        }



        /// <summary>
        /// Counts matching rows, sets the pager total, clamps the page index and then loads and
        /// binds the rows. The count query and the row query must use the same filter, or the pager
        /// total will not match the grid.
        /// </summary>
        private void BindGrid_Search(string searchstring)
        {

            this.LabelInfo.Text = "";


            // 1. 해당 DB에서 table에 레코드가 몇개인지 가져오기
            try
            {
                NpgsqlConnection cn = new NpgsqlConnection(Global.global_DBServerIPAddress);
                cn.Open();
                NpgsqlCommand m_cmd;

                // Matching is a case-insensitive substring test: both sides are uppercased and the
                // text is wrapped in %, so "kim" becomes "%KIM%". Any % or _ the user types also
                // acts as a LIKE wildcard.
                if (searchstring.Length > 0)
                {

                    m_cmd = new NpgsqlCommand("SELECT COUNT(*) FROM count_presence_member " +
                        "WHERE Upper(first_name) like @searchstring", cn);
                    m_cmd.Parameters.AddWithValue("@searchstring", "%" + searchstring.ToUpper() + "%");
                }
                else
                {
                    m_cmd = new NpgsqlCommand("SELECT COUNT(*) FROM count_presence_member", cn);
                }


                //  retrieve the number of count
                int m_count = int.Parse(m_cmd.ExecuteScalar().ToString());

                // The count connection is closed here; the row query below opens its own.
                cn.Close();

                // Use VirtualItemCount property to get incoming deliver count
                DataGrid1.VirtualItemCount = m_count;
                // Both controls get the same total, so the grid and the separate pager agree on
                // how many pages exist.
                PagingHelper1.VirtualItemCount = m_count;

                // With no rows the grid is hidden and an alert shown, but the row query below
                // still runs.
                if (m_count == 0)
                {
                    displayLabelInfo(this.lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                    DataGrid1.Visible = false;
                }
                else
                {
                    DataGrid1.Visible = true;
                    
                }


                // Keeps the grid from pointing past the pager's page. For example, with the grid
                // at page 3 and the pager at 1, a filtered search moves the grid to page 1 and an
                // unfiltered one moves it back to page 0.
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
                    sql = "SELECT * FROM count_presence_member " +
                        "WHERE Upper(first_name) like @searchstring ORDER BY presence_count DESC";
                }
                else
                {
                    sql = "SELECT * FROM count_presence_member ORDER BY presence_count DESC";
                }

                // The adapter gets a connection string rather than an open connection, and Fill
                // opens and closes the connection itself.
                NpgsqlDataAdapter dataAdapter = new NpgsqlDataAdapter(sql, connectionString);
                // The filter parameter is added again because this is a different command from the
                // count query.
                if (searchstring.Length > 0)
                {
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@searchstring", "%" + searchstring.ToUpper() + "%");
                }
                DataSet ds = new DataSet();
                dataAdapter.Fill(ds, "count_presence_member");

                DataGrid1.DataSource = ds;
                DataGrid1.DataBind();

                
            }
            catch (Exception ex)
            {
                // Errors end the method here without an alert, and the grid keeps whatever it was
                // last bound to.
                string msg = ex.Message + ", StackTrace : " + ex.StackTrace;
            }



        
        }



        /// <summary>
        /// Only enables the input; nothing is rebound until Search, Enter or Query.
        /// </summary>
        protected void RadioButtonSelectUser_CheckedChanged(object sender, EventArgs e)
        {
            this.TextBoxUser.Enabled = true;
            this.ButtonSearch.Enabled = true; // 확인 버튼 활성화
        }

        /// <summary>
        /// Clears the filter first, so the rebind below lists all rows.
        /// </summary>
        protected void RadioButtonAllUser_CheckedChanged(object sender, EventArgs e)
        {
            this.TextBoxUser.Text = "";
            this.TextBoxUser.Enabled = false;
            this.ButtonSearch.Enabled = false;

            this.BindGrid_Search(TextBoxUser.Text);
        }

        /// <summary>
        /// Keeps the current filter text while changing page.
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
        /// Redirecting to the page itself makes a fresh GET, so IsPostBack is false and the labels,
        /// filter and grid all start over.
        /// </summary>
        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            Response.Redirect("r2_1.PresenceMemberResource.aspx");
        }

        /// <summary>
        /// Rebinds at the current page indexes, unlike ButtonSearch_Click, which resets them.
        /// </summary>
        protected void ButtonQuery_Click(object sender, EventArgs e)
        {
            this.BindGrid_Search(this.TextBoxUser.Text);
        }

        

        /// <summary>
        /// Both indexes go to 0 before binding, so a new filter starts on its first page.
        /// </summary>
        protected void ButtonSearch_Click(object sender, EventArgs e)
        {
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            this.BindGrid_Search(this.TextBoxUser.Text);
        }
    }
}

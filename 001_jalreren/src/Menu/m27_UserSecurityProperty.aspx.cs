/*
 * Lists shared subscriber accounts other than administrator in a paged, sortable grid with their
 * client profile's locked, disabled and must-change-password flags. Page_Load checks the session
 * user class against this form's class, redirects on failure, then localizes labels and binds the
 * grid. The search, query, sort and paging handlers and the all-users radio button call
 * BindGrid_Search, which counts matching rows for the virtual item count, then fills the grid,
 * optionally filtered by a case-insensitive name or login substring. LabelTempForSort keeps the
 * last sort key across postbacks for PagingHelper paging. A row's Edit button passes that user's
 * key, login and name to the detail page.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Common;
using System.Data.SqlClient;
using Npgsql;
using jalreren;

namespace jalreren.Menu
{
    public class m27_UserSecurityProperty : System.Web.UI.Page
    {
        //controls
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Label LabelMainTitle;
        protected System.Web.UI.WebControls.Button ButtonRefresh;
        protected System.Web.UI.WebControls.RadioButton RadioButtonAllUser;
        protected System.Web.UI.WebControls.RadioButton RadioButtonSelectUser;
        protected System.Web.UI.WebControls.TextBox TextBoxUser;
        protected System.Web.UI.WebControls.Button ButtonSearch;
        protected System.Web.UI.WebControls.Button ButtonQuery;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected TaeyoNetLib.PagingHelper PagingHelper1;
        protected System.Web.UI.WebControls.Label LabelInfo;
        protected System.Web.UI.WebControls.Label LabelTempForSort;
        protected System.Web.UI.WebControls.BulletedList BulletedList1;

        //class
        private int fclass = 1;
        private languageClass lclass = new languageClass();
        private dbClass dclass = new dbClass();
        private globalClass gclass = new globalClass();

        //variable
        private int iPage = 0;
        /// <summary>
        /// Query-string "command" value read on each load; DataGrid_ItemCommand declares its own
        /// local of the same name, so it does not read this field.
        /// </summary>
        private string command = "";
        /// <summary>
        /// Session language code, set in Page_Load before DoLanguage, BindGrid_Search or any
        /// handler looks up localized text.
        /// </summary>
        private string language_value;

        //------------------------------------------------------------------------------------------
        // Common Definitions
        //------------------------------------------------------------------------------------------

        private void displayLabelInfo(string msg)
        {
            // Messages go through gclass.Alert rather than LabelInfo, which BindGrid_Search only
            // clears.
            gclass.Alert(this, msg);
        }

        /// --------------------------------------------------------------------
        /// <summary>
        /// CheckUserClass
        /// 
        /// This function returns the number
        ///  -1 : Internal Error Exception
        ///   0 : Class Error
        ///   1 : OK
        /// </summary>
        /// <returns></returns>
        /// --------------------------------------------------------------------
        private int CheckUserClass()
        {
            int user_class = 0;

            try
            {
                // A missing or non-integer session value throws here, so the method returns -1 and
                // Page_Load treats it as a closed session.
                user_class = int.Parse(Session["userclass"].ToString());

                fclass = dclass.GetClassOfThisForm("320");
                // Lower numbers pass: with a form class of 3, a user class of 2 or 3 returns 1 and
                // a user class of 4 returns 0.
                if (user_class <= fclass)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception err)
            {
                string strErr = err.Message + ", StackTrace : " + err.StackTrace;
                return -1;
            }
        }

        /// --------------------------------------------------------------------
        /// <summary>
        /// DoLanguage
        /// </summary>
        /// --------------------------------------------------------------------
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("m27.UserSecurityProperty.aspx.LabelMainTitle", language_value);
            RadioButtonAllUser.Text = lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
            RadioButtonSelectUser.Text = lclass.displayLanguageXML("radiobtn.SELECTUSER", language_value);

            ButtonSearch.Text = lclass.displayLanguageXML("common.SEARCH", language_value);
            ButtonQuery.Text = lclass.displayLanguageXML("common.QUERY", language_value);
            ButtonRefresh.Text = lclass.displayLanguageXML("common.RESTORE", language_value);

            // Columns 1 to 5 follow the SELECT order after client_key: login, first name and the
            // three profile flags; column 0 gets no localized header.
            DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.LOGINID", language_value);
            DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("header.FIRSTNAME", language_value);
            DataGrid1.Columns[3].HeaderText = lclass.displayLanguageXML("header.ACCOUNTLOCKED", language_value);
            DataGrid1.Columns[4].HeaderText = lclass.displayLanguageXML("header.ACCOUNTDISABLED", language_value);
            DataGrid1.Columns[5].HeaderText = lclass.displayLanguageXML("header.MUSTCHAGNEPASSWORD", language_value);
        }

        /// --------------------------------------------------------------------
        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// --------------------------------------------------------------------
        protected void Page_Load(object sender, EventArgs e)
        {
            command = Request.QueryString["command"];
            // Response.Redirect ends the request, so for 0 (class error) or -1 (session closed)
            // nothing below runs; only 1 lets the page build.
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
                language_value = Session["language"].ToString();
                // Captions and the first grid bind happen only on the initial request; postbacks
                // rely on view state and the event handlers to rebind.
                if (!IsPostBack)
                {
                    DoLanguage();
                    BindGrid_Search("", "");

                    // Select Sort Popup Menu
                    Hashtable table = new Hashtable();
                    // Maps each localized header to the column key BindGrid_Search accepts as a
                    // sort expression; Hashtable.Add throws if two headers localize to the same
                    // text.
                    table.Add(lclass.displayLanguageXML("header.LOGINID", language_value), "user_id");
                    table.Add(lclass.displayLanguageXML("header.FIRSTNAME", language_value), "first_name");
                    table.Add(lclass.displayLanguageXML("header.ACCOUNTLOCKED", language_value), "account_locked");
                    table.Add(lclass.displayLanguageXML("header.ACCOUNTDISABLED", language_value), "account_disabled");
                    table.Add(lclass.displayLanguageXML("header.MUSTCHAGNEPASSWORD", language_value), "must_change_password");
                }

                // Enter in the user box posts back exactly as a ButtonSearch click would, and
                // return false stops the browser's own form submit.
                TextBoxUser.Attributes["onkeypress"] = " if( event.keyCode == 13 ){" + 
                this.Page.ClientScript.GetPostBackEventReference(ButtonSearch, ButtonSearch.Text) + "; return false;}";
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
            base.OnInit(e);
        }

        /// --------------------------------------------------------------------
        /// <summary>
        /// InitializeComponent
        /// </summary>
        /// --------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid_ItemCommand);
        }

        /// --------------------------------------------------------------------
        /// <summary>
        /// DataGrid_ItemCommand
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        /// --------------------------------------------------------------------
        private void DataGrid_ItemCommand(Object source, DataGridCommandEventArgs e)
        {
            string command = e.CommandName;
            string command_user_key = "";
            string command_user_id = "";
            string command_first_name = "";

            // Paging and sorting also arrive as item commands, but the page-index and sort
            // handlers deal with them.
            if (command == "Page") return;      // ignoring here 
            if (command == "Sort") return;

            // The cast throws if the source is not a Button; cells 0 to 2 hold client_key, user_id
            // and first_name in SELECT order.
            if (((Button)(e.CommandSource)).CommandName == "Edit")
            {
                //***************************************************
                // Get all cell values(value in the datagrid) 
                //***************************************************

                command_user_key = e.Item.Cells[0].Text;
                command_user_id = e.Item.Cells[1].Text;
                command_first_name = e.Item.Cells[2].Text;

                // The detail page receives the row's key, login and name through the query string,
                // with command=Edit.
                Response.Redirect( "m27_1.UserSecurityProperty.aspx?client_key=" + command_user_key + "&client_id=" +
                    command_user_id + "&client_name=" + command_first_name + "&command=" + "Edit" );
            }
        }


        /// --------------------------------------------------------------------
        /// <summary>
        /// BindGrid_Search : 
        /// </summary>
        /// --------------------------------------------------------------------
        private void BindGrid_Search(string sortExpression, string searchstring)
        {
            LabelInfo.Text = "";
            // Only the five known column keys pick a clause; an empty or any other key orders by
            // user_id, and the three flag columns sort descending, so only these fixed strings are
            // appended to the SQL.
            if (sortExpression == "")
            {
                sortExpression = "ORDER BY user_id";
            }
            else
            {
                if (sortExpression == "user_id")
                {
                    sortExpression = "ORDER BY user_id ";
                }
                else if (sortExpression == "first_name")
                {
                    sortExpression = "ORDER BY first_name";
                }
                else if (sortExpression == "account_locked")
                {
                    sortExpression = "ORDER BY account_locked DESC";
                }
                else if (sortExpression == "account_disabled")
                {
                    sortExpression = "ORDER BY account_disabled DESC";
                }
                else if (sortExpression == "must_change_password")
                {
                    sortExpression = "ORDER BY must_change_password DESC";
                }
                else
                    sortExpression = "ORDER BY user_id ";
            }

            try
            {
                // A separate connection serves the row count and is closed before the data query,
                // which the adapter runs on its own connection.
                NpgsqlConnection conn = new NpgsqlConnection(Global.global_DBServerIPAddress);
                conn.Open();

                NpgsqlCommand cmd;
                // With a search term, count and data queries filter by a case-insensitive
                // substring of first name or login: input "ab" becomes the parameter "%AB%",
                // matched against Upper() of each column.
                if (searchstring.Length > 0)
                {
                    cmd = new NpgsqlCommand("SELECT COUNT(*) FROM " +
                        "(select * from userinf WHERE (shared_flag = 'True' AND user_id <> 'administrator' AND subscriber_flag = 'True') ) user_security " +
                        "LEFT JOIN clientprofile ON user_security.user_key = clientprofile.client_key " +

                     "WHERE (Upper(user_security.first_name) like @search OR Upper(user_security.user_id) like @search)", conn);

                    NpgsqlParameter countParam = new NpgsqlParameter("@search", DbType.String);
                    countParam.Value = "%" + searchstring.ToUpper() + "%";
                    cmd.Parameters.Add(countParam);
                }
                else
                {
                    cmd = new NpgsqlCommand("SELECT COUNT(*) FROM " +
                        "(select * from userinf WHERE (shared_flag = 'True' AND subscriber_flag = 'True') AND user_id <> 'administrator') user_security LEFT JOIN clientprofile ON user_security.user_key = clientprofile.client_key ", conn);
                }

                // The count uses the same filter as the data query; the total drives custom paging
                // on both the grid and PagingHelper.
                int iRecordCount = int.Parse(cmd.ExecuteScalar().ToString());
                conn.Close();

                DataGrid1.VirtualItemCount = iRecordCount;
                PagingHelper1.VirtualItemCount = iRecordCount;
                // With no rows a localized alert is shown and the grid hidden; the data query
                // still runs and binds an empty set.
                if (iRecordCount == 0)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                    DataGrid1.Visible = false;
                }
                else
                {
                    DataGrid1.Visible = true;
                }
                // Pulls the grid page back when it is past the helper's: with grid page 3 and
                // helper page 1, a search keeps page 1, while an unfiltered list returns to page
                // 0.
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

                //------------------
                // Querys DataBase
                //------------------
                string m_strcon = Global.global_DBServerIPAddress;

                string strSql;

                // The data query repeats the count's filter and appends the chosen ORDER BY; with
                // no LIMIT or OFFSET, every matching row is fetched.
                if (searchstring.Length > 0)
                {
                    strSql = "SELECT clientprofile.client_key, user_security.user_id, user_security.first_name,clientprofile.account_locked, clientprofile.account_disabled, clientprofile.must_change_password FROM " +
                        "(select * from userinf WHERE (shared_flag = 'True' AND subscriber_flag = 'True') AND user_id <> 'administrator') user_security LEFT JOIN clientprofile ON user_security.user_key = clientprofile.client_key " +
                     "WHERE (Upper(user_security.first_name) like @search OR Upper(user_security.user_id) like @search) " +
                     sortExpression;
                }
                else
                {
                    strSql = "SELECT clientprofile.client_key, user_security.user_id, user_security.first_name,clientprofile.account_locked, clientprofile.account_disabled, clientprofile.must_change_password FROM " +
                        "(select * from userinf WHERE (shared_flag = 'True' AND subscriber_flag = 'True') AND user_id <> 'administrator') user_security LEFT JOIN clientprofile ON user_security.user_key = clientprofile.client_key " +
                     sortExpression;
                }

                // The adapter opens and closes its own connection from the connection string
                // during Fill.
                NpgsqlDataAdapter mAdapter = new NpgsqlDataAdapter(strSql, m_strcon);
                if (searchstring.Length > 0)
                {
                    NpgsqlParameter searchParam = new NpgsqlParameter("@search", DbType.String);
                    searchParam.Value = "%" + searchstring.ToUpper() + "%";
                    mAdapter.SelectCommand.Parameters.Add(searchParam);
                }
                DataSet mds = new DataSet();
                mAdapter.Fill(mds);

                DataGrid1.DataSource = mds;
                DataGrid1.DataBind();

                // Each bound row's template button named ButtonEdit gets its localized caption
                // after DataBind, since binding recreates the row controls.
                for (int i = 0; i < DataGrid1.Items.Count; i++)
                {
                    Button btnEdit = (Button)DataGrid1.Items[i].FindControl("ButtonEdit");
                    btnEdit.Text = lclass.displayLanguageXML("common.EDIT", language_value);
                }
            }
            catch (Exception err)
            {
                // Any failure while counting, querying or binding ends here without rethrowing, so
                // the page still renders.
                string strErr = err.Message + ", StackTrace : " + err.StackTrace;
            }
        }
        protected void RadioButtonSelectUser_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing a single user only enables the search box and button; the grid is rebound
            // when a search runs.
            TextBoxUser.Enabled = true;
            ButtonSearch.Enabled = true;
        }
        protected void RadioButtonAllUser_CheckedChanged(object sender, EventArgs e)
        {
            // Clears and disables the search input, then rebinds unfiltered with the default sort.
            TextBoxUser.Text = "";
            TextBoxUser.Enabled = false;
            ButtonSearch.Enabled = false;
            BindGrid_Search("", TextBoxUser.Text);
        }
        protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // The grid's own pager rebinds with the default sort, whereas PagingHelper paging
            // reuses the key in LabelTempForSort.
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid_Search("", TextBoxUser.Text);
        }
        protected void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.PageIndex;
            BindGrid_Search(LabelTempForSort.Text, TextBoxUser.Text);
        }
        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            // Leaves for the login log page instead of rebinding.
            Response.Redirect("r1_6.LoginUserLog.aspx");
        }
        protected void ButtonQuery_Click(object sender, EventArgs e)
        {
            BindGrid_Search("", TextBoxUser.Text);
        }
        protected void ButtonSearch_Click(object sender, EventArgs e)
        {
            // Both page indexes reset to 0 so a new search starts on the first page and
            // BindGrid_Search's page check keeps it there.
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid_Search("", TextBoxUser.Text);
        }
        protected void ButtonRefresh_Click1(object sender, EventArgs e)
        {
            // Same reset and rebind as ButtonSearch_Click.
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid_Search("", TextBoxUser.Text);
        }
        protected void DataGrid1_ItemCreated(object sender, DataGridItemEventArgs e)
        {

        }
        protected void DataGrid1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        protected void DataGrid1_SelectedIndexChanged1(object sender, EventArgs e)
        {

        }
        protected void DataGrid1_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            iPage = 0;
            // Binds with the clicked column key first, then stores it so later PagingHelper page
            // changes sort the same way.
            BindGrid_Search(e.SortExpression.ToString(), TextBoxUser.Text);
            LabelTempForSort.Text = e.SortExpression.ToString();
        }
    }
}

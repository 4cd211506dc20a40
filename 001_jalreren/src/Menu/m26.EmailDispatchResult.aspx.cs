/*
 * Lists e-mail send results for users in a paged grid of ten rows per page. It supports search by
 * login id, first name or send state, column sorting, resetting one result's state and trial
 * count, and deleting selected or all results. Page_Load first checks the session user's class
 * against the form's class and redirects when it is too low or cannot be read; it then localizes
 * the labels and binds the first page. BindGrid builds a page query and a matching COUNT query
 * over email_sendresult joined to userinf, passes the count to PagingHelper1, and binds rows only
 * when the count is nonzero. The page index lives in iPage for one request only, while the sort
 * expression and the pending delete type are carried across postbacks in the labels
 * LabelTempForSort and LabelTempForType. Deletions end with a redirect to this same page, except a
 * failed delete-all, which shows an alert instead.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Npgsql;
using System.Web.Configuration;
using System.Security.Cryptography;
using System.Net.Security;



namespace jalreren.Menu
{
    public class m26_EmailDispatchResult : System.Web.UI.Page
    {
        private string tempstringFORNoneSystemCode;
        /// <summary>
        /// Set from Session["language"] in Page_Load and again in DataGrid1_ItemCreated, and passed
        /// to every displayLanguageXML lookup; it must be set before any localized text is built.
        /// </summary>
        private string language_value;
        private string temp_string;
        private string sharedUserCount;

        /// <summary>
        /// displayLanguageXML returns the text for a resource key such as "common.SEARCH" in the
        /// given language; every caption, header, status name and message on this page comes from
        /// it.
        /// </summary>
        languageClass lclass = new languageClass();
        /// <summary>
        /// Supplies the form's permitted class for CheckUserClass, plus the user counts and limits
        /// shown in LabelUserCount.
        /// </summary>
        dbClass dclass = new dbClass();
        globalClass gclass = new globalClass();
        cryptographicClass cclass = new cryptographicClass();
        /// <summary>
        /// Overwritten by GetClassOfThisForm("319") on each CheckUserClass call; it holds the
        /// highest (numerically largest) user class still admitted to this form.
        /// </summary>
        int fclass = 1;// 비정상적인 접근 체크
        //MAIN
        public enum FieldName { FIELD_NAME_CHECK, FIELD_NAME_LASTNAME, FIELD_NAME_FIRSTNAME, FIELD_NAME_DESKTOPPHONE, FIELD_NAME_CELLPHONE, FIELD_NAME_OFFICEPHONE, FIELD_NAME_OFFICENAME, FIELD_NAME_DEPARTMENT, FIELD_NAME_EMAIL, FIELD_NAME_LOGINID, FIELD_NAME_KEY, FIELD_NAME_SYSTEMKEY, NO_FIELD_TYPE }; //0, 1, 2, 3, 4, 5, 6, 7, 8, 9//10,11,12

        /// <summary>
        /// Zero-based page index that BindGrid turns into OFFSET iPage * 10, so index 3 reads rows
        /// 30 to 39. A new page object is created for each request, so this starts at 0 on every
        /// request unless PagingHelper1_OnPageIndexChanged sets it before binding.
        /// </summary>
        int iPage = 0;

        /// <summary>
        /// Reports messages through a gclass.Alert call on the page rather than through LabelInfo,
        /// which BindGrid clears.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);

        }
        /// <summary>
        /// Returns 1 when the user may use the form, 0 when the user's class is too low, and -1
        /// when anything throws, such as a missing or non-numeric Session["userclass"] or a failed
        /// lookup. Lower numbers mean more rights: with a form class of 2, users of class 1 and 2
        /// get 1 and a user of class 3 gets 0.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int user_class = int.Parse(Session["userclass"].ToString());

                //접근 가능한 사용자 체크
                fclass = dclass.GetClassOfThisForm("319");
                // Equal classes pass, so the form class itself is the lowest class admitted.
                if (fclass >= user_class)
                {
                    // Class 1 keeps every control and class 2 loses the single-row delete button;
                    // other admitted classes fall through with the page unchanged.
                    switch (user_class)
                    {
                        case 1://최고 관리자
                            break;
                        case 2://1 레벨 관리자
                            ButtonDelete.Visible = false;
                            break;
                    }

                    return 1;
                }
                else
                {
                    return 0;
                }

            }
            catch (Exception exc)
            {
                string msg = exc.Message + ", StackTrace : " + exc.StackTrace;

                // Page_Load treats -1 as a closed session and redirects to FormSessionClosed.aspx.
                return -1;
            }
        }


        /// <summary>
        /// Gates access, attaches client confirms, and on the first request builds captions,
        /// drop-down lists and counts before binding page 0. Response.Redirect(string) ends the
        /// response, so a rejected user never reaches the code below.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            string RequestValue;

            // Each call re-reads the session and the form class, so both checks see current
            // values.
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
            }
            if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
            }

            // Must come after the access checks, which redirect when the session is gone;
            // otherwise ToString on a missing key would throw here.
            language_value = Session["language"].ToString();



            RequestValue = Request.QueryString["user_type"];

            // The click runs a browser confirm and returns its answer, so choosing cancel stops
            // the postback and ButtonDelete_Click never runs. That confirm is the only
            // confirmation for a single-row delete, because ButtonDelete_Click skips PanelConfirm.
            ButtonDelete.Attributes.Add("OnClick", "return confirm('" + lclass.displayLanguageXML("m26.EmailDispatchResult.aspx.LabelConfirmDelete", language_value) + "');");
            // Same guard for delete-all; ButtonDeleteAll_Click runs the deletion at once after the
            // postback.
            ButtonDeleteAll.Attributes.Add("OnClick", "return confirm('" + lclass.displayLanguageXML("m26.EmailDispatchResult.aspx.LabelConfirmDeleteAll", language_value) + "');");

            // Captions, lists and the first binding are set up only on the initial GET; postbacks
            // rely on the controls keeping what was set here.
            if (!this.IsPostBack)
            {

                // Column 0 stays hidden, while the code reads the result key from cell 2 and
                // replaces coded values in cells 6, 7 and 8.
                this.DataGrid1.Columns[0].Visible = false;
                this.LabelMainTitle.Text = lclass.displayLanguageXML("m26.EmailDispatchResult.aspx.LabelMainTitle", language_value);

                ButtonDelete.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ButtonDelete", language_value);
                ButtonDeleteAll.Text = lclass.displayLanguageXML("common.DELETEALL", language_value);
                ButtonSearch.Text = lclass.displayLanguageXML("common.SEARCH", language_value);
                ButtonReload.Text = lclass.displayLanguageXML("common.RESTORE", language_value);


                // Header indexes 3 to 8 match the cell positions that DoLanguageToButton rewrites
                // (6 kind, 7 trial count, 8 state), so moving a column in the markup means
                // changing both places.
                this.DataGrid1.Columns[3].HeaderText = lclass.displayLanguageXML("header.LOGINID", language_value);
                this.DataGrid1.Columns[4].HeaderText = lclass.displayLanguageXML("header.FIRSTNAME",language_value);
                this.DataGrid1.Columns[5].HeaderText = lclass.displayLanguageXML("header.EMAIL1",language_value);
                this.DataGrid1.Columns[6].HeaderText = lclass.displayLanguageXML("header.EMAILKIND",language_value);
                this.DataGrid1.Columns[7].HeaderText = lclass.displayLanguageXML("header.NUMBEROFRETRIAL",language_value);
                this.DataGrid1.Columns[8].HeaderText = lclass.displayLanguageXML("header.STATUS",language_value);


                Hashtable SortColumns = new Hashtable();
                SortColumns.Add(lclass.displayLanguageXML("header.LOGINID", language_value), "user_id");
                SortColumns.Add(lclass.displayLanguageXML("header.FIRSTNAME", language_value), "first_name");
                SortColumns.Add(lclass.displayLanguageXML("header.STATUS", language_value), "current_state");
                // The list order fixes DropDownListSearch indexes: 0 login id, 1 first name, 2
                // status. BindGrid's switch and the index-2 checks in the change handlers depend
                // on that order.
                ArrayList SortColumnNames = new ArrayList();
                SortColumnNames.Add(lclass.displayLanguageXML("header.LOGINID", language_value));
                SortColumnNames.Add(lclass.displayLanguageXML("header.FIRSTNAME", language_value));
                SortColumnNames.Add(lclass.displayLanguageXML("header.STATUS", language_value));
                DropDownListSearch.DataSource = SortColumnNames;
                DropDownListSearch.DataBind();

                // The position of each entry is used directly as the current_state value in
                // BindGrid (index 2 filters current_state = 2). DoLanguageToButton maps states 0
                // to 3 to the same EMAILRESULT keys, so this order must follow the state codes.
                ArrayList resultSortColumnNames = new ArrayList();
                resultSortColumnNames.Add(lclass.displayLanguageXML("m26.EMAILRESULT0", language_value));
                resultSortColumnNames.Add(lclass.displayLanguageXML("m26.EMAILRESULT1", language_value));
                resultSortColumnNames.Add(lclass.displayLanguageXML("m26.EMAILRESULT2", language_value));
                resultSortColumnNames.Add(lclass.displayLanguageXML("m26.EMAILRESULT3", language_value));
                DropDownListResultType.DataSource = resultSortColumnNames;
                DropDownListResultType.DataBind();
                // Shown only while the search field is set to status, in place of the text box and
                // search button.
                DropDownListResultType.Visible = false;

                this.CheckBoxAll.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.SelectAllThisPage", language_value);



                NpgsqlConnection mDataClient = new NpgsqlConnection(Global.global_DBServerIPAddress);
                mDataClient.Open();

                // Counts results of shared subscriber users other than administrator. The WHERE
                // test on email_sendresult.result_key drops users without a result, because their
                // joined columns are NULL, so only users with results are counted.
                NpgsqlCommand commandCountViews = new NpgsqlCommand("SELECT COUNT(*) FROM ( select * from userinf WHERE (shared_flag = 'True' AND subscriber_flag = 'True') AND user_id <> 'administrator') u LEFT JOIN email_sendresult ON email_sendresult.client_key = u.user_key WHERE email_sendresult.result_key > 0", mDataClient);
                // PostgreSQL returns COUNT(*) as a 64-bit value, so it is turned to text and
                // parsed into an int.
                int totalcount = int.Parse(commandCountViews.ExecuteScalar().ToString());
                mDataClient.Close();

                this.DataGrid1.VirtualItemCount = totalcount;
                // Shows three current/limit pairs, internal shared users, external shared users
                // and UCS users, each limit read from dclass by key. For example, 12 internal
                // users against a limit of 50 appear as "12/50".
                this.LabelUserCount.Text = "       [" + lclass.displayLanguageXML("m2.SharedPhonebook.aspx.InternalUser", language_value) + " " + dclass.ReturnTotalSharedUserCount() + "/" + dclass.GetLimit("115") + ", " + lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ExternalUser", language_value) + " " + dclass.ReturnTotalExternalSharedUserCount() + "/" + dclass.GetLimit("132") + ", " + lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelUserCount1", language_value) + " " + dclass.ReturnTotalUCSUserCount() + "/" + dclass.GetLimit("117") + "]";

                // Empty arguments mean default ordering by user_id with no search filter.
                BindGrid("", "");

                this.LabelName.Visible = false;
                this.LabelUserID.Visible = false;
                this.LabelKey.Visible = false;

            }
            // Maps Enter in the search box to a ButtonSearch postback and returns false, so the
            // browser does not also submit the form its own way. It is reattached on every
            // request.
            this.TextBoxSearch.Attributes["onkeypress"] = " if( event.keyCode == 13 ){" + this.Page.ClientScript.GetPostBackEventReference(this.ButtonSearch, this.ButtonSearch.Text) + "; return false;}";
        }
        /// <summary>
        /// Picks a page query and a count query from the search text and DropDownListSearch. It
        /// stores the count in PagingHelper1.VirtualItemCount, hides the grid and alerts when the
        /// count is 0, and otherwise fills the grid with at most 10 rows at OFFSET iPage * 10.
        /// Callers must set iPage first.
        /// </summary>
        private void BindGrid(string sortExpression, string searchstring)
        {
            this.LabelInfo.Text = "";
            this.LabelInfo2.Text = "";
            this.DataGrid1.Visible = true;
            this.CheckBoxAll.Checked = false;

            string dboption = Global.global_DBServerIPAddress;
            string sql = "";
            string searchParameter = null;
            int totalcount = 0;




            // Only known column names become an ORDER BY clause, and any other value, such as a
            // localized label, falls back to user_id. Only the unfiltered listing below appends
            // the resulting clause; the search and status queries have none.
            if (sortExpression == "")
                sortExpression = "ORDER BY user_id ";
            else if (sortExpression == "user_id")
            {
                sortExpression = "ORDER BY user_id ";
            }
            else if (sortExpression == "first_name")
            {
                sortExpression = "ORDER BY first_name";
            }
            else if (sortExpression == "kind")
            {
                sortExpression = "ORDER BY kind";
            }
            else if (sortExpression == "number_of_trial")
            {
                sortExpression = "ORDER BY number_of_trial";
            }
            else if (sortExpression == "current_state")
            {
                sortExpression = "ORDER BY current_state";
            }
            else if (sortExpression == "email_address1")
            {
                sortExpression = "ORDER BY email_address1";
            }
            else
            {
                sortExpression = "ORDER BY user_id ";
            }


            // An empty search string means either the status filter (search field index 2) or the
            // full list.
            if (searchstring == "")
            {
                if (DropDownListSearch.SelectedIndex == 2)
                {
                    // The selected index of DropDownListResultType is the state code, so index 1
                    // on page 2 gives current_state = 1 LIMIT 10 OFFSET 20.
                    sql = "SELECT email_sendresult.result_key, u.user_id, u.first_name, u.email_address1, kind, number_of_trial, current_state FROM ( select * from userinf where user_id <> 'administrator') u LEFT JOIN email_sendresult ON client_key = u.user_key WHERE email_sendresult.result_key > 0 AND user_id <> 'administrator' AND current_state = " + DropDownListResultType.SelectedIndex + " LIMIT 10 OFFSET " + iPage * 10;

                    NpgsqlConnection mDataClient = new NpgsqlConnection(Global.global_DBServerIPAddress);
                    mDataClient.Open();
                    NpgsqlCommand commandCountData = new NpgsqlCommand("SELECT COUNT(*) FROM (select * from userinf WHERE (shared_flag = 'True' AND subscriber_flag = 'True') AND user_id <> 'administrator') u  LEFT JOIN email_sendresult ON client_key = u.user_key WHERE email_sendresult.result_key > 0 AND current_state = " + DropDownListResultType.SelectedIndex, mDataClient);
                    totalcount = int.Parse(commandCountData.ExecuteScalar().ToString());
                    mDataClient.Close();
                    // PagingHelper1 builds its page links from this count, so 25 matching rows
                    // give three pages.
                    PagingHelper1.VirtualItemCount = totalcount;

                    // A count of zero hides the grid and the select-all box, and the binding step
                    // further down is skipped.
                    if (totalcount == 0)
                    {
                        displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                        this.DataGrid1.Visible = false;
                        this.CheckBoxAll.Visible = false;
                    }
                    else
                    {
                        this.DataGrid1.Visible = true;
                        this.CheckBoxAll.Visible = true;
                    }
                }
                else
                {
                    // The only query that applies the sort clause chosen above.
                    sql = "SELECT email_sendresult.result_key, u.user_id, u.first_name, u.email_address1, email_sendresult.kind, email_sendresult.number_of_trial, email_sendresult.current_state FROM ( select * from userinf WHERE (shared_flag = 'True' AND subscriber_flag = 'True') AND user_id <> 'administrator') u LEFT JOIN email_sendresult ON email_sendresult.client_key = u.user_key WHERE email_sendresult.result_key > 0 " + sortExpression + " LIMIT 10 OFFSET " + iPage * 10;
                    

                    NpgsqlConnection mDataClient = new NpgsqlConnection(Global.global_DBServerIPAddress);
                    mDataClient.Open();
                    NpgsqlCommand commandCountData = new NpgsqlCommand("SELECT COUNT(*) FROM ( select * from userinf WHERE (shared_flag = 'True' AND subscriber_flag = 'True') AND user_id <> 'administrator') u LEFT JOIN email_sendresult ON email_sendresult.client_key = u.user_key WHERE email_sendresult.result_key > 0 ", mDataClient);
                    totalcount = int.Parse(commandCountData.ExecuteScalar().ToString());
                    mDataClient.Close();
                    PagingHelper1.VirtualItemCount = totalcount;

                    if (totalcount == 0)
                    {
                        displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                        this.DataGrid1.Visible = false;
                        this.CheckBoxAll.Visible = false;
                    }
                    else
                    {
                        this.DataGrid1.Visible = true;
                        this.CheckBoxAll.Visible = true;
                    }
                }
            }
            else
            {
                // A non-empty search string goes through the selected search field; its index
                // follows the list order built in Page_Load.
                switch (DropDownListSearch.SelectedIndex)
                {
                    case 0://user_id
                        sql = "SELECT email_sendresult.result_key, u.user_id, u.first_name, u.email_address1, kind, number_of_trial, current_state FROM ( select * from userinf WHERE (shared_flag = 'True' AND subscriber_flag = 'True') AND user_id <> 'administrator') u LEFT JOIN email_sendresult ON client_key = u.user_key WHERE email_sendresult.result_key > 0 AND Upper(user_id) LIKE @search LIMIT 10 OFFSET " + iPage * 10;
                        // The search text is upper-cased and wrapped in % signs, so "kim" becomes
                        // "%KIM%" and matches any user_id containing it in any case. A % or _
                        // typed by the user also acts as a LIKE wildcard.
                        searchParameter = "%" + searchstring.ToUpper() + "%";

                        NpgsqlConnection mDataClient = new NpgsqlConnection(Global.global_DBServerIPAddress);
                        mDataClient.Open();
                        NpgsqlCommand commandCountData = new NpgsqlCommand("SELECT COUNT(*) FROM (select * from userinf WHERE (shared_flag = 'True' AND subscriber_flag = 'True') AND user_id <> 'administrator') u  LEFT JOIN email_sendresult ON client_key = u.user_key WHERE email_sendresult.result_key > 0 AND Upper(user_id) LIKE @search", mDataClient);
                        // The count needs its own copy of the parameter; the page query gets the
                        // same value later through searchParameter.
                        commandCountData.Parameters.AddWithValue("@search", searchParameter);
                        totalcount = int.Parse(commandCountData.ExecuteScalar().ToString());
                        mDataClient.Close();
                        PagingHelper1.VirtualItemCount = totalcount;

                        if (totalcount == 0)
                        {
                            displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                            this.DataGrid1.Visible = false;
                            this.CheckBoxAll.Visible = false;
                        }
                        else
                        {
                            this.DataGrid1.Visible = true;
                            this.CheckBoxAll.Visible = true;
                        }

                        break;
                    case 1://first_name
                        // Same case-insensitive substring match as above, applied to first_name.
                        sql = "SELECT email_sendresult.result_key, u.user_id, u.first_name, u.email_address1, kind, number_of_trial, current_state FROM ( select * from userinf where user_id <> 'administrator') u LEFT JOIN email_sendresult ON client_key = u.user_key WHERE email_sendresult.result_key > 0 AND user_id <> 'administrator' AND Upper(first_name) LIKE @search LIMIT 10 OFFSET " + iPage * 10;
                        searchParameter = "%" + searchstring.ToUpper() + "%";

                        NpgsqlConnection mDataClient2 = new NpgsqlConnection(Global.global_DBServerIPAddress);
                        mDataClient2.Open();
                        NpgsqlCommand commandCountData2 = new NpgsqlCommand("SELECT COUNT(*) FROM (select * from userinf WHERE (shared_flag = 'True' AND subscriber_flag = 'True') AND user_id <> 'administrator') u  LEFT JOIN email_sendresult ON client_key = u.user_key WHERE email_sendresult.result_key > 0 AND Upper(first_name) LIKE @search", mDataClient2);
                        commandCountData2.Parameters.AddWithValue("@search", searchParameter);
                        totalcount = int.Parse(commandCountData2.ExecuteScalar().ToString());
                        mDataClient2.Close();
                        PagingHelper1.VirtualItemCount = totalcount;

                        if (totalcount == 0)
                        {
                            displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                            this.DataGrid1.Visible = false;
                            this.CheckBoxAll.Visible = false;
                        }
                        else
                        {
                            this.DataGrid1.Visible = true;
                            this.CheckBoxAll.Visible = true;
                        }
                        break;
                    case 2://current_state
                        // In status mode the typed text is not used; the state comes only from
                        // DropDownListResultType.
                        sql = "SELECT email_sendresult.result_key, u.user_id, u.first_name, u.email_address1, kind, number_of_trial, current_state FROM ( select * from userinf where user_id <> 'administrator') u LEFT JOIN email_sendresult ON client_key = u.user_key WHERE email_sendresult.result_key > 0 AND user_id <> 'administrator' AND current_state = " + DropDownListResultType.SelectedIndex + " LIMIT 10 OFFSET " + iPage * 10;

                        NpgsqlConnection mDataClient3 = new NpgsqlConnection(Global.global_DBServerIPAddress);
                        mDataClient3.Open();
                        NpgsqlCommand commandCountData3 = new NpgsqlCommand("SELECT COUNT(*) FROM (select * from userinf WHERE (shared_flag = 'True' AND subscriber_flag = 'True') AND user_id <> 'administrator') u  LEFT JOIN email_sendresult ON client_key = u.user_key WHERE email_sendresult.result_key > 0 AND current_state = " + DropDownListResultType.SelectedIndex , mDataClient3);
                        totalcount = int.Parse(commandCountData3.ExecuteScalar().ToString());
                        mDataClient3.Close();
                        PagingHelper1.VirtualItemCount = totalcount;

                        if (totalcount == 0)
                        {
                            displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                            this.DataGrid1.Visible = false;
                            this.CheckBoxAll.Visible = false;
                        }
                        else
                        {
                            this.DataGrid1.Visible = true;
                            this.CheckBoxAll.Visible = true;
                        }

                        break;
                    default:
                        sql = "SELECT * FROM email_sendresult WHERE user_id <> 'administrator' AND first_name LIKE @search LIMIT 10 OFFSET " + iPage * 10;
                        searchParameter = "%" + searchstring + "%";
                        PagingHelper1.VirtualItemCount = getcount(sql, searchParameter);
                        break;
                }
            }


            // Rows are fetched only when the count found matches; otherwise the select-all box
            // stays hidden.
            if (totalcount != 0)
            {

                //이메일 발송 결과 보여주기 
                NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, dboption);
                // Only the login id and first name searches use @search, so the parameter is added
                // only when one of them set searchParameter.
                if (searchParameter != null)
                    da.SelectCommand.Parameters.AddWithValue("@search", searchParameter);
                DataSet ds = new DataSet();

                da.Fill(ds);
                this.DataGrid1.DataSource = ds;
                this.DataGrid1.DataBind();

                // Must run after DataBind, because it rewrites the text of the cells that binding
                // has just produced.
                this.DoLanguageToButton();

                this.CheckBoxAll.Visible = true;
            }
            else
            {
                this.CheckBoxAll.Visible = false;
            }

            // Hidden after each binding, whichever event called it.
            this.LabelName.Visible = false;
            this.LabelUserID.Visible = false;
            this.LabelKey.Visible = false;

        }

        /// <summary>
        /// For every row on the current page, sets the caption of the ButtonExecution button and
        /// replaces numeric codes with localized text. Kind (cell 6) maps 0 and 1, and any other
        /// value becomes EMAILKIND_1. The trial count (cell 7) is replaced only when it is -1, so
        /// other counts stay as numbers. State (cell 8) maps 0 to 3, and any other value becomes
        /// EMAILRESULT_1.
        /// </summary>
        private void DoLanguageToButton()
        {
            for (int j = 0; j < this.DataGrid1.Items.Count; j++)
            {
                Button Lbutton1 = (Button)this.DataGrid1.Items[j].FindControl("ButtonExecution");
                Lbutton1.Text = lclass.displayLanguageXML("common.EXECUTION", language_value);
                
                // Matches on the rendered cell text, so codes must arrive as plain digits such as
                // "0" or "1".
                switch(DataGrid1.Items[j].Cells[6].Text)
                {
                    case "0":
                        DataGrid1.Items[j].Cells[6].Text = lclass.displayLanguageXML("m26.EMAILKIND0", language_value);
                        break;
                    case "1":
                        DataGrid1.Items[j].Cells[6].Text = lclass.displayLanguageXML("m26.EMAILKIND1", language_value);
                        break;
                    default:
                        DataGrid1.Items[j].Cells[6].Text = lclass.displayLanguageXML("m26.EMAILKIND_1", language_value);
                        break;
                }

                switch(DataGrid1.Items[j].Cells[7].Text)
                {
                    case "-1":
                        DataGrid1.Items[j].Cells[7].Text = lclass.displayLanguageXML("m26.EMAILRESULT_1", language_value);
                        break;
                }

                switch(DataGrid1.Items[j].Cells[8].Text)
                {
                    case "0":
                        DataGrid1.Items[j].Cells[8].Text = lclass.displayLanguageXML("m26.EMAILRESULT0", language_value);
                        break;
                    case "1":
                        DataGrid1.Items[j].Cells[8].Text = lclass.displayLanguageXML("m26.EMAILRESULT1", language_value);
                        break;
                    case "2":
                        DataGrid1.Items[j].Cells[8].Text = lclass.displayLanguageXML("m26.EMAILRESULT2", language_value);
                        break;
                    case "3":
                        DataGrid1.Items[j].Cells[8].Text = lclass.displayLanguageXML("m26.EMAILRESULT3", language_value);
                        break;
                    default:
                        DataGrid1.Items[j].Cells[8].Text = lclass.displayLanguageXML("m26.EMAILRESULT_1", language_value);
                        break;
                }

            }



        }




        /// <summary>
        /// Returns true when client_logininf holds at least one row for the given user id. An empty
        /// id returns false without a query, and a null id is sent as an empty string.
        /// </summary>
        private bool IsThisUserloggedIn(string strUserId)
        {
            bool ret = false;
            if (strUserId == "")
                return ret;

            string dboption = Global.global_DBServerIPAddress;
            NpgsqlConnection mDataAdmin = new NpgsqlConnection(dboption);
            mDataAdmin.Open();

            string sql = "SELECT COUNT(*) FROM client_logininf WHERE user_id =  @user_id";

            NpgsqlCommand commandAdmin = new NpgsqlCommand(sql, mDataAdmin);
            commandAdmin.Parameters.AddWithValue("@user_id", strUserId ?? "");
            int count = int.Parse(commandAdmin.ExecuteScalar().ToString());
            mDataAdmin.Close();

            if (count > 0)
                 ret = true;
            else
                ret = false;
            return ret;
        }

        private int getcount(string sql, string searchParameter)
        {
            string dboption = Global.global_DBServerIPAddress;
            NpgsqlConnection aConnection = new NpgsqlConnection(dboption);
            NpgsqlCommand aCommand = new NpgsqlCommand(sql, aConnection);
            if (searchParameter != null)
                aCommand.Parameters.AddWithValue("@search", searchParameter);

            aConnection.Open();
            int result = (int)aCommand.ExecuteScalar();
            aConnection.Close();

            aCommand = null;
            aConnection = null;

            return result;
        }


        /// <summary>
        /// Wiring handlers here, during Init, makes them active before ASP.NET raises the grid's
        /// command, sort and paging events later in the postback.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 이 호출은 ASP.NET Web Form 디자이너에 필요합니다.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
            this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
            this.DataGrid1.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.DataGrid1_SortCommand);
            this.PagingHelper1.OnPageIndexChanged += new TaeyoNetLib.PagingHelper.PagingEventHandler(this.PagingHelper1_OnPageIndexChanged);


        }


        /// <summary>
        /// Sort clicks arrive here as well as in DataGrid1_SortCommand, so they are ignored at
        /// once. SetFlagToResend sets current_state and number_of_trial back to 0 for the row's
        /// result_key. The grid is not rebound here, so the row keeps showing its old values until
        /// the next binding.
        /// </summary>
        private void DataGrid1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            string commandName = e.CommandName;
            if (commandName == "Sort")
                return;


            string logininf_key;
            string dboption;

            if (commandName == "SetFlagToResend")
            {
                // Despite the variable name, cell 2 holds the result_key of the row. long.Parse
                // throws on non-numeric text, which the catch below absorbs, and the row stays
                // unchanged.
                logininf_key = e.Item.Cells[2].Text;
                dboption = Global.global_DBServerIPAddress;

                try
                {


                    NpgsqlConnection mDataClient = new NpgsqlConnection(dboption);
                    mDataClient.Open();

                    string sql1 = "UPDATE email_sendresult SET current_state = 0, number_of_trial = 0 WHERE result_key = @result_key";

                    NpgsqlCommand cmd = new NpgsqlCommand(sql1, mDataClient);
                    cmd.Parameters.AddWithValue("@result_key", long.Parse(logininf_key));
                    int result = cmd.ExecuteNonQuery();
                    mDataClient.Close();
                    if (result > 0)
                    {
                    }
                    else
                    {
                    }
                }
                catch (Exception exc)
                {
                     string msg = exc.Message + ", StackTrace : " + exc.StackTrace;
                }
            }
        }

        /// <summary>
        /// Switches the search area between the status list and the text box, following
        /// DropDownListSearch. In status mode it rebinds for the newly chosen state. Otherwise it
        /// resets the list to index 0 and shows the full list. In both cases iPage is 0, so the
        /// first page is shown.
        /// </summary>
        protected void DropDownListResultType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (DropDownListSearch.SelectedIndex == 2)
            {
                this.TextBoxSearch.Visible = false;
                this.DropDownListResultType.Visible = true;
                this.ButtonSearch.Visible = false;

                // The text passed as a sort expression is a localized label, which BindGrid maps
                // to its default and the status query ignores anyway.
                this.BindGrid(this.DropDownListResultType.Text.ToString(), "");
            }
            else
            {
                this.DropDownListResultType.SelectedIndex = 0;
                this.TextBoxSearch.Visible = true;
                this.DropDownListResultType.Visible = false;
                this.ButtonSearch.Visible = true;
                this.BindGrid("", "");
            }
        }
        protected void ButtonEdit_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Resets the grid, the paging helper and iPage to the first page before binding, so a new
        /// search never opens on a page past its last result. The saved sort is not passed, so
        /// search results come back in query order.
        /// </summary>
        protected void ButtonSearch_Click(object sender, System.EventArgs e)
        {
            this.PanelResult.Visible = false;
            this.DataGrid1.Visible = true;
            this.DataGrid1.CurrentPageIndex = 0;
            this.PagingHelper1.CurrentPageIndex = 0;
            this.ButtonResult.Visible = false;
            this.iPage = 0;

            this.BindGrid("", this.TextBoxSearch.Text);
        }

        /// <summary>
        /// Clears the typed text so a value meant for one field is not applied to another, then
        /// switches the search controls and rebinds just as the result-type handler does.
        /// </summary>
        protected void DropDownListSearch_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.TextBoxSearch.Text = "";
            if (DropDownListSearch.SelectedIndex == 2)
            {
                this.TextBoxSearch.Visible = false;
                this.DropDownListResultType.Visible = true;
                this.ButtonSearch.Visible = false;

                this.BindGrid(this.DropDownListResultType.Text.ToString(), "");
            }
            else
            {
                this.DropDownListResultType.SelectedIndex = 0;
                this.TextBoxSearch.Visible = true;
                this.DropDownListResultType.Visible = false;
                this.ButtonSearch.Visible = true;
                this.BindGrid("", "");
            }
        }
        protected void DataGrid1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        protected void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
        }

        /// <summary>
        /// Starts the new ordering from page 0 and stores the sort expression in LabelTempForSort,
        /// whose text is kept across postbacks, so paging keeps the ordering.
        /// </summary>
        protected void DataGrid1_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            this.iPage = 0;
            this.PagingHelper1.CurrentPageIndex = 0;
            this.BindGrid(e.SortExpression.ToString(), this.TextBoxSearch.Text);
            this.LabelTempForSort.Text = e.SortExpression.ToString();
            this.LabelName.Visible = false;
            this.LabelUserID.Visible = false;
            this.LabelKey.Visible = false;
        }

        /// <summary>
        /// Affects only the rows now in the grid, which is at most the 10 rows of the current page.
        /// </summary>
        protected void CheckBoxAll_CheckedChanged(object sender, System.EventArgs e)
        {
            for (int j = 0; j < this.DataGrid1.Items.Count; j++)
            {
                CheckBox LCheckBox1 = (CheckBox)this.DataGrid1.Items[j].FindControl("cmoInfo");
                LCheckBox1.Checked = this.CheckBoxAll.Checked;
            }
        }

        /// <summary>
        /// The only place iPage takes a nonzero value. The saved sort and the current search text
        /// are reused, so the filter and order stay the same while moving between pages.
        /// </summary>
        protected void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {
            this.iPage = e.PageIndex;
            this.BindGrid(this.LabelTempForSort.Text, this.TextBoxSearch.Text);
            this.LabelName.Visible = false;
            this.LabelUserID.Visible = false;
            this.LabelKey.Visible = false;
        }


        /// <summary>
        /// Deletes every row of email_sendresult, whatever the current search or filter. Any
        /// non-negative affected count, including 0 for an empty table, returns true, and an
        /// exception returns false.
        /// </summary>
        public bool DeleteItemAll()
        {
            bool ret = false;

            string dboption = Global.global_DBServerIPAddress;
            try
            {

                NpgsqlConnection mDataClient = new NpgsqlConnection(dboption);
                mDataClient.Open();

                string sql = "DELETE FROM email_sendresult";

                NpgsqlCommand cmd = new NpgsqlCommand(sql, mDataClient);
                int result = cmd.ExecuteNonQuery();
                mDataClient.Close();
                if (result >= 0)
                {
                    ret = true;
                }
            }
            catch (Exception exc)
            {
                     string msg = exc.Message + ", StackTrace : " + exc.StackTrace;
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Deletes the result with the given key, parsed as long. Non-numeric text throws inside
        /// the try and returns false. A key that matches no row still returns true, because zero
        /// affected rows passes the &gt;= 0 test.
        /// </summary>
        public bool DeleteItem(string result_key)
        {
            bool ret = false;
            string dboption = Global.global_DBServerIPAddress;
            try
            {

                NpgsqlConnection mDataClient = new NpgsqlConnection(dboption);
                mDataClient.Open();

                string sql = "DELETE FROM email_sendresult WHERE result_key = @result_key";

                NpgsqlCommand cmd = new NpgsqlCommand(sql, mDataClient);
                cmd.Parameters.AddWithValue("@result_key", long.Parse(result_key));
                int result = cmd.ExecuteNonQuery();
                mDataClient.Close();
                if (result >= 0)
                {
                    ret = true;
                }
            }
            catch (Exception exc)
            {
                     string msg = exc.Message + ", StackTrace : " + exc.StackTrace;
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Carries out the operation named in LabelTempForType. DELETE deletes every checked row on
        /// the current page by the key in cell 2, then redirects. DELETEALL redirects on success,
        /// and on failure alerts and returns with the grid hidden and the result panel shown.
        /// </summary>
        protected void ButtonConfirmOK_Click(object sender, System.EventArgs e)
        {
            bool ret = true;

            this.PanelConfirm.Visible = false;
            this.PanelResult.Visible = true;
            // Hiding the grid does not clear its Items, so the loop below still sees the rows and
            // check boxes posted back.
            this.DataGrid1.Visible = false;

            this.TextBoxResult.Text = "";

            int cnt = 1;
            if (this.LabelTempForType.Text == "DELETE")
            {
                for (int j = 0; j < this.DataGrid1.Items.Count; j++)
                {
                    CheckBox LCheckBox1 = (CheckBox)this.DataGrid1.Items[j].FindControl("cmoInfo");
                    if (LCheckBox1.Checked)
                    {
                        string result_key = this.DataGrid1.Items[j].Cells[2].Text;
                        bool result = DeleteItem(result_key);
                        if (result)
                        {
                            if (result == ret)
                            {
                            }
                        }
                        cnt = cnt + 1;
                    }
                }
            }		
            else if(this.LabelTempForType.Text == "DELETEALL")
            {
                this.TextBoxResult.Visible = false;
                this.CheckBoxAll.Visible = false;
                if(this.DeleteItemAll())
                {
                    // Response.Redirect ends the response here, so the redirect at the end of the
                    // method is not reached.
                    Response.Redirect("m26.EmailDispatchResult.aspx");
                }
                else
                {
                    gclass.Alert(this, lclass.displayLanguageXML("common.FAILTODELETE", language_value));
                    return;
                }
            }
            // Reached after DELETE or when the label holds neither value. The fresh GET rebuilds
            // the page from page 0 with the default sort.
            Response.Redirect("m26.EmailDispatchResult.aspx");
        }

        protected void TextBoxResult_TextChanged(object sender, EventArgs e)
        {

        }

        protected void ButtonResult_Click(object sender, EventArgs e)
        {

        }

        protected void ButtonConfirmCancel_Click(object sender, System.EventArgs e)
        {
            this.PanelConfirm.Visible = false;
        }

        /// <summary>
        /// Runs for every grid item, including items rebuilt from saved state on a postback, which
        /// can happen before Page_Load. That is why the language is read from the session here and
        /// not from the field.
        /// </summary>
        protected void DataGrid1_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            language_value = Session["language"].ToString();
            // Not on the header: under Mono, FindControl there keeps a name table made before the sort links get
            // their IDs, and the header click's postback then finds no link to raise SortCommand.
            Button LButton = e.Item.ItemType == ListItemType.Header ? null : (Button)e.Item.FindControl("ButtonExecution");
            if (LButton != null)
            {
                // Choosing cancel in this confirm stops the postback, so DataGrid1_ItemCommand
                // never receives SetFlagToResend.
                LButton.Attributes.Add("onClick", "return confirm('" + lclass.displayLanguageXML("m26.EmailDispatchResult.aspx.LabelConfirm", language_value) + "')");
            }
        }

        /// <summary>
        /// A redirect, not a rebind, so search text, sort and page all return to their first-load
        /// defaults.
        /// </summary>
        protected void ButtonReload_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("m26.EmailDispatchResult.aspx");
        }

        /// <summary>
        /// Checks only whether at least one row is ticked. On the first ticked row it sets DELETE
        /// and calls ButtonConfirmOK_Click, which deletes all ticked rows itself, and returns so
        /// the deletion runs once. With nothing ticked, nothing happens.
        /// </summary>
        protected void ButtonDelete_Click(object sender, System.EventArgs e)
        {
            int j;
            bool ret = false;

            for (j = 0; j < this.DataGrid1.Items.Count; j++)
            {
                CheckBox LCheckBox1 = (CheckBox)this.DataGrid1.Items[j].FindControl("cmoInfo");
                if (LCheckBox1.Checked == true)
                {
                    ret = true;
                }
                else
                    continue;


                if (ret)
                {

                    this.PanelResult.Visible = false;


                    this.LabelTempForType.Text = "DELETE";

                    ButtonConfirmOK_Click(sender, e);

                    return;
                }
            }
        }

        /// <summary>
        /// Shows PanelConfirm and then calls ButtonConfirmOK_Click straight away, which hides the
        /// panel again and runs DELETEALL. The browser confirm attached in Page_Load is therefore
        /// the confirmation step.
        /// </summary>
        protected void ButtonDeleteAll_Click(object sender, EventArgs e)
        {
            this.LabelConfirm.Text = lclass.displayLanguageXML("m26.EmailDispatchResult.aspx.LabelConfirmDeleteAll", language_value);
            this.PanelConfirm.Visible = true;
            LabelTempForType.Text = "DELETEALL";

            ButtonConfirmOK_Click(sender,e);
        }

        protected void DropDownListSearch_Load(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Fields for the server controls declared in the page markup; ASP.NET assigns each the
        /// control whose ID matches its name.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelMainTitle;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListSearch;
        protected global::System.Web.UI.WebControls.TextBox TextBoxSearch;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListResultType;
        protected global::System.Web.UI.WebControls.Button ButtonSearch;
        protected global::System.Web.UI.WebControls.Button ButtonReload;
        protected global::System.Web.UI.WebControls.Button ButtonDelete;
        protected global::System.Web.UI.WebControls.Button ButtonDeleteAll;
        protected global::System.Web.UI.WebControls.Label LabelUserCount;
        protected global::System.Web.UI.WebControls.DataGrid DataGrid1;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxAll;
        protected global::TaeyoNetLib.PagingHelper PagingHelper1;
        protected global::System.Web.UI.WebControls.Label LabelInfo;
        protected global::System.Web.UI.WebControls.Label LabelInfo2;
        /// <summary>
        /// LabelTempForType and LabelTempForSort store state across postbacks in their Text: the
        /// pending delete type and the last sort expression.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label LabelTempForType;
        protected global::System.Web.UI.WebControls.Label LabelTempForSort;
        protected global::System.Web.UI.WebControls.Label LabelName;
        protected global::System.Web.UI.WebControls.Label LabelKey;
        protected global::System.Web.UI.WebControls.Label LabelUserID;
        protected global::System.Web.UI.WebControls.Panel PanelResult;
        protected global::System.Web.UI.WebControls.TextBox TextBoxResult;
        protected global::System.Web.UI.WebControls.Button ButtonResult;
        protected global::System.Web.UI.WebControls.Panel PanelConfirm;
        protected global::System.Web.UI.WebControls.Label LabelConfirm;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmCancel;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmOK;
    }
}

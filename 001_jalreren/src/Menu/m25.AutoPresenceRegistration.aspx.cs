/*
 * Lists rows of the count_presence_member_add view, leaving out the 'administrator' user, ten per
 * page, and lets an authorised user register a listed user for presence with a button on each row.
 * Page_Load checks the session's user class against the form's class, fills the localized captions
 * and drop-downs on the first request, and calls BindGrid. BindGrid turns the sort key and search
 * text into a SQL query, counts the matching rows for the pager, fills DataGrid1, and then
 * disables any row button whose counts leave no room. Paging, sorting and search events all call
 * BindGrid again; the page index arrives in the event, and the sort key survives postbacks in
 * LabelTempForSort's text. The AllowUserToVisible row command turns away logged-in users, calls
 * the register_presence_member database function, and then sends an admin message carrying the
 * user key through UCServerInterface to the gateway named in the session.
 */
namespace jalreren.Menu
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Net.Mail;
    using System.Net.Sockets;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using Npgsql;

    public partial class m25_AutoPresenceRegistration : System.Web.UI.Page
    {
        #region Construct
        /// <summary>
        /// Helper objects are created anew for each request. lclass returns display text for a key
        /// in language_value, and dclass answers the count and limit lookups shown in
        /// LabelUserCount.
        /// </summary>
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();
        globalClass gclass = new globalClass();
        cryptographicClass cclass = new cryptographicClass();

        string tempstringFORNoneSystemCode;

        /// <summary>
        /// Holds the form's required class. CheckUserClass overwrites it with
        /// dclass.GetClassOfThisForm("102") before the comparison, so the ADMIN default is used
        /// only until then.
        /// </summary>
        int fclass = (int)FORM_CLASS.ADMIN;
        /// <summary>
        /// Zero-based page index that feeds each query as OFFSET iPage * 10, so page 3 reads rows
        /// 31 to 40 with OFFSET 30. As a field it is 0 on every request until
        /// PagingHelper1_OnPageIndexChanged sets it from the event.
        /// </summary>
        int iPage = 0;

        /// <summary>
        /// Read from Session["language"] in Page_Load and again in DataGrid1_ItemCreated, because
        /// ItemCreated can run before Page_Load on a postback.
        /// </summary>
        string language_value;

        string temp_string;

        /// <summary>
        /// Text from dclass.ReturnTotalSharedUserCount(), read at the start of every request.
        /// BindGrid parses it as an integer for each row, so it must hold integer text whenever the
        /// grid has rows.
        /// </summary>
        string sharedUserCount;

        /// <summary>
        /// The members take consecutive values from 0, so FIELD_NAME_FIRSTNAME is 2,
        /// FIELD_NAME_LOGINID is 9 and FIELD_NAME_KEY is 10. ButtonConfirmOK_Click uses these as
        /// cell indexes in a grid row. The rest of the page uses the separate Field_Type enum.
        /// </summary>
        public enum FieldName
        {
            // Presence Member InformationStructure Field Name Define

            FIELD_NAME_CHECK,

            FIELD_NAME_LASTNAME,
            FIELD_NAME_FIRSTNAME,
            FIELD_NAME_DESKTOPPHONE,
            FIELD_NAME_CELLPHONE,
            FIELD_NAME_OFFICEPHONE,
            FIELD_NAME_OFFICENAME,
            FIELD_NAME_DEPARTMENT,
            FIELD_NAME_EMAIL,

            FIELD_NAME_LOGINID,
            FIELD_NAME_KEY,
            FIELD_NAME_SYSTEMKEY,

            NO_FIELD_TYPE,
        }
        #endregion

        #region Function
        /// <summary>
        /// Shows msg through gclass.Alert for this page. Despite the name, it writes nothing to
        /// LabelInfo.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// A larger class number means fewer rights. With session class 3 and form class 2 the
        /// result is NO_AUTHORIZED; with class 1 the method returns 1. Any exception, such as a
        /// missing or non-numeric Session["userclass"], turns into ISNOT_NORMAl, which Page_Load
        /// treats as a closed session.
        /// </summary>
        private int CheckUserClass()
        {
            int myclass;

            try
            {
                myclass = Int32.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("102");

                // Equal class numbers pass. Only a session class greater than the form's class is
                // refused.
                if (myclass > fclass)
                {
                    return (int)ERROR.NO_AUTHORIZED;
                }
                else
                {
                    switch (myclass)
                    {
                        case (int)USER_CLASS.ADMIN:
                            break;

                        case (int)USER_CLASS.GROUP_ADMIN:
                            // Group admins lose the delete button. Admins and all other passing
                            // classes keep its current visibility.
                            ButtonDelete.Visible = false;
                            break;

                        default:
                            break;
                    }
                    return 1;
                }
            }
            catch (Exception e)
            {
                string msg = e.Message + ", " + "StackTrace : " + e.StackTrace;
                return (int)ERROR.ISNOT_NORMAl;
            }
        }
        #endregion

        #region Event Handling Part
        /// <summary>
        /// Runs on every request, postbacks included. sharedUserCount is therefore always fresh for
        /// BindGrid when event handlers call it later in the same request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            sharedUserCount = dclass.ReturnTotalSharedUserCount();
            // CheckUserClass may run twice. The second call is reached only when the first did not
            // return NO_AUTHORIZED, and each call queries the form class again.
            if (CheckUserClass() == (int)ERROR.NO_AUTHORIZED)        // No Authority
            {
                // Response.Redirect(url) ends the response, so neither the remaining branches nor
                // the handlers run for this request.
                Response.Redirect("FormClassError.aspx");
            }
            else if (CheckUserClass() == (int)ERROR.ISNOT_NORMAl)     // Is Not Normal
            {
                Response.Redirect("FormSessionClosed.aspx");
            }
            else
            {
                // This read is outside any try, so a session without "language" throws here.
                language_value = Session["language"].ToString();

                string usertype_query_string = Request.QueryString["user_type"];

                // Captions, drop-down items and the hidden state are set only on the first
                // request. Postbacks keep them through view state, so rebinding here would reset
                // the user's drop-down choices.
                if (!this.Page.IsPostBack)
                {
                    // The check column and the delete button start hidden on every first load,
                    // whatever CheckUserClass decided.
                    DataGrid1.Columns[(int)Field_Type.FIELD_CHECK].Visible = false;
                    ButtonDelete.Visible = false;

                    LabelMainTitle.Text = lclass.displayLanguageXML("m25.PresenceRegistration.aspx.LabelMainTitle", language_value);
                    ButtonDelete.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ButtonDelete", language_value);
                    ButtonSearch.Text = lclass.displayLanguageXML("common.SEARCH", language_value);
                    ButtonReload.Text = lclass.displayLanguageXML("common.RESTORE", language_value);

                    DataGrid1.Columns[(int)Field_Type.FIELD_LOGINID].HeaderText = lclass.displayLanguageXML("header.LOGINID", language_value);
                    DataGrid1.Columns[(int)Field_Type.FIELD_FIRSTNAME].HeaderText = lclass.displayLanguageXML("header.FIRSTNAME", language_value);
                    DataGrid1.Columns[(int)Field_Type.FIELD_PRESENCE_ENTRY_NO].HeaderText = lclass.displayLanguageXML("header.PRESENCE_ENTRY_NO", language_value);
                    DataGrid1.Columns[(int)Field_Type.FIELD_PRIVATE_MEMBER_NO].HeaderText = lclass.displayLanguageXML("header.PRIVATE_MEMBER_NO", language_value);
                    DataGrid1.Columns[(int)Field_Type.FIELD_ALLOWVISIBLE].HeaderText = lclass.displayLanguageXML("header.ALLOWVISIBLE", language_value);

                    Hashtable htForSearch = new Hashtable();
                    htForSearch.Add(lclass.displayLanguageXML("header.LOGINID", language_value), "user_id");
                    htForSearch.Add(lclass.displayLanguageXML("header.FIRSTNAME", language_value), "first_name");

                    // Item order matters. BindGrid reads DropDownListSearch.SelectedIndex, where 0
                    // searches user_id and 1 searches first_name.
                    ArrayList alDdSearch = new ArrayList();
                    alDdSearch.Add(lclass.displayLanguageXML("header.LOGINID", language_value));
                    alDdSearch.Add(lclass.displayLanguageXML("header.FIRSTNAME", language_value));

                    DropDownListSearch.DataSource = alDdSearch;
                    DropDownListSearch.DataBind();

                    // Index 0 is the internal entry and 1 is the external entry. The list is
                    // hidden at once, so its SelectedIndex stays at 0 and BindGrid follows its
                    // case 0 branches.
                    ArrayList alDdUser = new ArrayList();
                    alDdUser.Add(lclass.displayLanguageXML("m2.SharedPhonebook.aspx.InternalUser", language_value));
                    alDdUser.Add(lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ExternalUser", language_value));
                    DropDownListUserType.DataSource = alDdUser;
                    DropDownListUserType.DataBind();

                    DropDownListUserType.Visible = false;

                    // Global.global_DBServerIPAddress is passed whole as the Npgsql connection
                    // string, here and in every other query on the page.
                    string strConnection = Global.global_DBServerIPAddress;
                    NpgsqlConnection PgSQLconn = new NpgsqlConnection(strConnection);
                    PgSQLconn.Open();
                    // Counts userinf rows flagged shared_flag = 'True', not counting
                    // 'administrator'. The result is given to DataGrid1.VirtualItemCount, while
                    // BindGrid gives the pager its own count from the view.
                    NpgsqlCommand command = new NpgsqlCommand("SELECT COUNT(*) FROM userinf WHERE shared_flag = 'True' AND user_id <> 'administrator'", PgSQLconn);
                    int recordCount = System.Convert.ToInt32(command.ExecuteScalar());
                    PgSQLconn.Close();

                    DataGrid1.VirtualItemCount = recordCount;
                    // Builds three "current/limit" pairs from dclass lookups, for example
                    // "[Internal 12/50, External 3/10, ... 7/20]". The text is set only on the
                    // first request.
                    LabelUserCount.Text = "       [" 
                        + lclass.displayLanguageXML("m2.SharedPhonebook.aspx.InternalUser", language_value)
                        + " "
                        + dclass.ReturnTotalSharedUserCount()
                        + "/"
                        + dclass.GetLimit("115")
                        + ", "
                        + lclass.displayLanguageXML("m2.SharedPhonebook.aspx.ExternalUser", language_value)
                        + " "
                        + dclass.ReturnTotalExternalSharedUserCount()
                        + "/"
                        + dclass.GetLimit("132")                        
                        + ", "
                        + lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelUserCount1", language_value)
                        + " "
                        + dclass.ReturnTotalUCSUserCount()
                        + "/"
                        + dclass.GetLimit("117")
                        + "]";

                    // The first bind has no sort key and no search text, so BindGrid uses its
                    // default ordering and lists every non-administrator row.
                    BindGrid("", "");

                    // These labels hold the row chosen in DataGrid1_ItemCommand and stay hidden.
                    // BindGrid and the paging and sort handlers hide them again after each rebind.
                    LabelName.Visible = false;
                    LabelUserID.Visible = false;
                    LabelKey.Visible = false;
                    CheckBoxAll.Visible = false;
                }
                // Pressing Enter (key code 13) in the search box runs ButtonSearch's postback
                // script, and returning false stops the browser's own form submit. The attribute
                // is set on every request.
                TextBoxSearch.Attributes["onkeypress"] = " if( event.keyCode == 13 ){" + this.Page.ClientScript.GetPostBackEventReference(ButtonSearch, ButtonSearch.Text) + "; return false;}";
            }
        }

        /// <summary>
        /// Clears the info labels and the select-all box, turns the sort key into an ORDER BY
        /// clause, and runs a COUNT query with the same filter for PagingHelper1. It then fills
        /// DataGrid1 with one page and disables row buttons by the limit rule. Callers set iPage
        /// before calling, because every query uses OFFSET iPage * 10.
        /// </summary>
        private void BindGrid(string sortExpression, string searchstring)
        {
            LabelInfo.Text = "";
            LabelInfo2.Text = "";
            CheckBoxAll.Checked = false;

            string dbserverip = Global.global_DBServerIPAddress;

            string strQuery = "";
            string searchPattern = "";
            int count = 0;

            // With no sort key, user type 0 orders by user_id and then first_name, and user type 1
            // orders by user_id.
            if (sortExpression == "")
            {
                switch (DropDownListUserType.SelectedIndex)
                {
                    case 0:
                        sortExpression = "ORDER BY user_id, first_name ";
                        break;
                    case 1:
                        sortExpression = "ORDER BY user_id ";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // The column's sort key is mapped to a fixed ORDER BY string, and unknown keys
                // fall back to user_id. Only these literal clauses reach the SQL text, for example
                // "first_name" becomes "ORDER BY first_name".
                switch (DropDownListUserType.SelectedIndex)
                {
                    case 0:
                        if (sortExpression == "user_id")
                            sortExpression = "ORDER BY user_id ";
                        else if (sortExpression == "first_name")
                            sortExpression = "ORDER BY first_name";
                        else if (sortExpression == "presence_entry_count")
                            sortExpression = "ORDER BY presence_entry_count";
                        else if (sortExpression == "presence_count")
                            sortExpression = "ORDER BY presence_count";
                        else
                            sortExpression = "ORDER BY user_id ";
                        break;
                    case 1:
                        sortExpression = "ORDER BY user_id";
                        break;
                    default:
                        break;
                }
            }

            // With no search text, the page query and the count query share the same WHERE clause,
            // so the pager total matches what paging can reach.
            if (searchstring == "")
            {
                switch (DropDownListUserType.SelectedIndex)
                {
                    case 0:
                        // For iPage 3 with the default sort this becomes "... ORDER BY user_id,
                        // first_name  LIMIT 10 OFFSET 30".
                        strQuery = "SELECT * FROM count_presence_member_add WHERE user_id <> 'administrator' "
                                    + sortExpression + " LIMIT 10 OFFSET " + (iPage * 10);
                        NpgsqlConnection PgSQLconn = new NpgsqlConnection(Global.global_DBServerIPAddress);
                        PgSQLconn.Open();
                        NpgsqlCommand command = new NpgsqlCommand("SELECT COUNT(*) FROM count_presence_member_add WHERE user_id <> 'administrator'", PgSQLconn);
                        count = System.Convert.ToInt32(command.ExecuteScalar());
                        PgSQLconn.Close();

                        // PagingHelper1 draws its page links from this total, for example 25 rows
                        // give three pages.
                        PagingHelper1.VirtualItemCount = count;
                        break;
                    case 1:
                        strQuery = "SELECT * FROM count_presence_member_add WHERE user_id <> 'administrator' "
                            + sortExpression + " LIMIT 10 OFFSET " + (iPage * 10);
                        PgSQLconn = new NpgsqlConnection(Global.global_DBServerIPAddress);
                        PgSQLconn.Open();
                        command = new NpgsqlCommand("SELECT COUNT(*) FROM count_presence_member_add WHERE user_id <> 'administrator'", PgSQLconn);
                        count = System.Convert.ToInt32(command.ExecuteScalar());
                        PgSQLconn.Close();

                        PagingHelper1.VirtualItemCount = count;
                        break;
                    default:
                        break;
                }
                // With no matching rows, the page shows a no-data alert and hides the grid.
                // ButtonSearch_Click makes it visible again before its next bind.
                if (count == 0)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                    DataGrid1.Visible = false;
                }
            }
            else
            {
                switch (DropDownListUserType.SelectedIndex)
                {
                    case 0:
                        switch (DropDownListSearch.SelectedIndex)
                        {
                            case 0:
                                // The search is a case-insensitive substring match: "kim" becomes
                                // "%KIM%" and is compared with Upper(user_id). The text is bound
                                // as :search rather than placed in the SQL, though % or _ typed by
                                // the user still act as LIKE wildcards.
                                searchPattern = "%" + searchstring.ToUpper() + "%";
                                strQuery = "SELECT * FROM count_presence_member_add WHERE user_id <> 'administrator' AND Upper(user_id) LIKE :search"
                                + " " + sortExpression + " LIMIT 10 OFFSET " + (iPage * 10);
                                NpgsqlConnection PgSQLconn = new NpgsqlConnection(Global.global_DBServerIPAddress);
                                PgSQLconn.Open();
                                // The count query uses the same LIKE filter as the page query, so
                                // the pager total covers only matching rows.
                                NpgsqlCommand command = new NpgsqlCommand("SELECT COUNT(*) FROM count_presence_member_add WHERE user_id <> 'administrator' AND Upper(user_id) LIKE :search", PgSQLconn);
                                command.Parameters.AddWithValue("search", searchPattern);
                                count = System.Convert.ToInt32(command.ExecuteScalar());
                                PgSQLconn.Close();

                                PagingHelper1.VirtualItemCount = count;
                                if (count == 0)
                                {
                                    displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                                    DataGrid1.Visible = false;
                                }
                                break;

                            case 1:
                                searchPattern = "%" + searchstring.ToUpper() + "%";
                                // Same as the user_id search but against Upper(first_name), chosen
                                // when DropDownListSearch is at index 1.
                                strQuery = "SELECT * FROM count_presence_member_add WHERE user_id <> 'administrator' AND Upper(first_name) LIKE :search"
                                + " " + sortExpression + " LIMIT 10 OFFSET " + (iPage * 10);
                                PgSQLconn = new NpgsqlConnection(Global.global_DBServerIPAddress);
                                PgSQLconn.Open();
                                command = new NpgsqlCommand("SELECT COUNT(*) FROM count_presence_member_add WHERE user_id <> 'administrator' AND Upper(first_name) LIKE :search", PgSQLconn);
                                command.Parameters.AddWithValue("search", searchPattern);
                                count = System.Convert.ToInt32(command.ExecuteScalar());
                                PgSQLconn.Close();

                                PagingHelper1.VirtualItemCount = count;
                                if (count == 0)
                                {
                                    displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                                    DataGrid1.Visible = false;
                                }
                                break;

                            default:
                                searchPattern = "%" + searchstring + "%";
                                strQuery = "SELECT * FROM count_presence_member_add WHERE user_id <> 'administrator' AND first_name LIKE :search"
                                    + " " + sortExpression + " LIMIT 10 OFFSET " + (iPage * 10);
                                PagingHelper1.VirtualItemCount = getcount(strQuery, searchPattern);
                                break;
                        }
                        break;
                    case 1:
                        switch (DropDownListSearch.SelectedIndex)
                        {
                            case 0:
                                searchPattern = "%" + searchstring.ToUpper() + "%";
                                strQuery = "SELECT * FROM count_presence_member_add WHERE user_id <> 'administrator' AND Upper(user_id) LIKE :search"
                                + " " + sortExpression + " LIMIT 10 OFFSET " + (iPage * 10);
                                NpgsqlConnection PgSQLconn = new NpgsqlConnection(Global.global_DBServerIPAddress);
                                PgSQLconn.Open();
                                NpgsqlCommand command = new NpgsqlCommand("SELECT COUNT(*) FROM count_presence_member_add WHERE user_id <> 'administrator' AND Upper(user_id) LIKE :search", PgSQLconn);
                                command.Parameters.AddWithValue("search", searchPattern);
                                count = System.Convert.ToInt32(command.ExecuteScalar());
                                PgSQLconn.Close();

                                PagingHelper1.VirtualItemCount = count;
                                if (count == 0)

                                {
                                    displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                                    DataGrid1.Visible = false;
                                }
                                break;

                            case 1:
                                searchPattern = "%" + searchstring.ToUpper() + "%";
                                strQuery = "SELECT * FROM count_presence_member_add WHERE user_id <> 'administrator' AND Upper(first_name) LIKE :search"
                                + " " + sortExpression + " LIMIT 10 OFFSET " + (iPage * 10);
                                PgSQLconn = new NpgsqlConnection(Global.global_DBServerIPAddress);
                                PgSQLconn.Open();
                                command = new NpgsqlCommand("SELECT COUNT(*) FROM count_presence_member_add WHERE user_id <> 'administrator' AND Upper(first_name) LIKE :search", PgSQLconn);
                                command.Parameters.AddWithValue("search", searchPattern);
                                count = System.Convert.ToInt32(command.ExecuteScalar());
                                PgSQLconn.Close();

                                PagingHelper1.VirtualItemCount = count;
                                if (count == 0)

                                {
                                    displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                                    DataGrid1.Visible = false;
                                }
                                break;

                            default:
                                searchPattern = "%" + searchstring + "%";
                                strQuery = "SELECT * FROM count_presence_member_add WHERE user_id <> 'administrator' AND first_name LIKE :search"
                                    + " " + sortExpression + " LIMIT 10 OFFSET " + (iPage * 10);
                                PagingHelper1.VirtualItemCount = getcount(strQuery, searchPattern);
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }

            // The grid is refilled only when the count query found rows. With a zero count it
            // keeps its earlier contents, hidden by the branch above.
            if (count != 0)
            {
                // The adapter gets the query text and the connection string and builds its own
                // command. :search must be bound again here because the count query used a
                // different command object. Fill opens and closes the connection itself.
                NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(strQuery, dbserverip);
                if (searchstring != "")
                {
                    adapter.SelectCommand.Parameters.AddWithValue("search", searchPattern);
                }
                DataSet ds = new DataSet();
                adapter.Fill(ds, "count_presence_member_add");

                // The table name given to Fill is used to fetch it back, and its default view
                // becomes the grid's data source.
                DataView dv = ds.Tables["count_presence_member_add"].DefaultView;
                DataGrid1.DataSource = dv;
                DataGrid1.DataBind();

                // The row buttons exist only after DataBind, so their captions are set afterwards.
                // Rows created again from view state on later postbacks keep the text they had.
                DoLanguageToButton();
            }
            #region Fail To Register Presence When Limit User Count is Over
            
            // Runs over whatever rows the grid holds, including rows kept from view state when
            // nothing was rebound this time.
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                Button btn = (Button)DataGrid1.Items[i].FindControl("ButtonExecution");                
                // Both count cells must hold integer text. Convert.ToInt32 throws on anything
                // else, including "&nbsp;" for an empty cell.
                int lengthLimit = System.Convert.ToInt32(DataGrid1.Items[i].Cells[(int)Field_Type.FIELD_PRESENCE_ENTRY_NO].Text);
                int userCount = System.Convert.ToInt32(DataGrid1.Items[i].Cells[(int)Field_Type.FIELD_PRIVATE_MEMBER_NO].Text);
                // sharedUserCount is parsed once per row, so a non-numeric value throws only when
                // the grid has at least one row.
                int sharedUserNo = System.Convert.ToInt32(sharedUserCount);

                // The button stays enabled only when the shared users fit the entry limit and the
                // row's count fits in what is left. With limit 10 and 4 shared users, a row count
                // of 5 passes (4<=10, 5<10, 5<=6), while a count of 7 fails 7<=6 and the button is
                // disabled.
                if ((sharedUserNo <= lengthLimit) && (userCount < lengthLimit) && (userCount <= (lengthLimit - sharedUserNo)))
                {
                    //treat normally with current UI
                }
                else
                {
                    btn.Enabled = false;
                }
            }
            #endregion
            // The selected-row labels and the select-all box stay hidden after every rebind.
            LabelName.Visible = false;
            LabelUserID.Visible = false;
            LabelKey.Visible = false;
            CheckBoxAll.Visible = false;
        }

        /// <summary>
        /// Every grid item must contain a ButtonExecution control, or the Text assignment throws on
        /// the null result of FindControl.
        /// </summary>
        private void DoLanguageToButton()
        {
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                Button btn = (Button)DataGrid1.Items[i].FindControl("ButtonExecution");
                btn.Text = lclass.displayLanguageXML("common.EXECUTION", language_value);
            }
        }

        /// <summary>
        /// Returns true when client_logininf has at least one row with this user_id. An empty id
        /// returns false without opening a connection.
        /// </summary>
        private bool IsThisUserloggedIn(string strUserId)
        {
            bool isLogged = false;

            if (strUserId == "") return isLogged;

            string dbserverip = Global.global_DBServerIPAddress;

            NpgsqlConnection PgSQLconn = new NpgsqlConnection(dbserverip);
            PgSQLconn.Open();

            string strQuery = "SELECT COUNT(*) FROM client_logininf WHERE user_id =  :user_id";
            NpgsqlCommand command = new NpgsqlCommand(strQuery, PgSQLconn);
            command.Parameters.AddWithValue("user_id", strUserId);
            // The scalar is converted through its string form, so int.Parse works whatever numeric
            // type COUNT(*) comes back as.
            int count = int.Parse(command.ExecuteScalar().ToString());

            PgSQLconn.Close();

            if (count > 0) isLogged = true;
            else isLogged = false;

            return isLogged;
        }

        /// <summary>
        /// Binds searchPattern to :search, runs sql, and unboxes the first column of the first row
        /// as an int. It opens its own connection and closes it after the read.
        /// </summary>
        private int getcount(string sql, string searchPattern)
        {
            string dbserverip = Global.global_DBServerIPAddress;
            NpgsqlConnection PgSQLconn = new NpgsqlConnection(dbserverip);
            NpgsqlCommand PgSQLcomm = new NpgsqlCommand(sql, PgSQLconn);
            PgSQLcomm.Parameters.AddWithValue("search", searchPattern);

            PgSQLconn.Open();
            int result = (int)PgSQLcomm.ExecuteScalar();
            PgSQLconn.Close();

            PgSQLcomm = null;
            PgSQLconn = null;

            return result;
        }
        #endregion

        #region Web Form Control Event Handling

        #region Web Form Designer generated code
        /// <summary>
        /// The grid and pager handlers are attached on every request before base.OnInit. Postback
        /// events such as sort, paging and row commands are raised later in the page cycle, so the
        /// handlers must be attached early.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
            this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
            this.DataGrid1.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.DataGrid1_SortCommand);
            this.PagingHelper1.OnPageIndexChanged += new TaeyoNetLib.PagingHelper.PagingEventHandler(this.PagingHelper1_OnPageIndexChanged);

        }
        #endregion

        /// <summary>
        /// DataGrid raises ItemCommand for header sort clicks as well as for row buttons. Sort is
        /// handled in DataGrid1_SortCommand, so it is ignored here.
        /// </summary>
        private void DataGrid1_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            string strCmdNm = e.CommandName;

            if (strCmdNm == "Sort")
            {
                return;
            }

            // Refuses a user who is already logged in, before anything is written. Otherwise it
            // registers the row's user key in the database and then notifies the gateway.
            if (strCmdNm == "AllowUserToVisible")
            {
                if (IsThisUserloggedIn(e.Item.Cells[(int)Field_Type.FIELD_LOGINID].Text))
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.ALREADYLOGGEDINUSER", language_value));
                    return;
                }
                
                string dbserverip = Global.global_DBServerIPAddress;
                // The key cell must hold integer text. int.Parse throws otherwise, for example on
                // "&nbsp;" from an empty cell.
                string userKey = e.Item.Cells[(int)Field_Type.FIELD_KEY].Text;

                NpgsqlConnection PgSQLconn = new NpgsqlConnection(dbserverip);
                PgSQLconn.Open();

                // register_presence_member is called as a set-returning function, and only its
                // first row's first column is read.
                string strsql = "SELECT * FROM register_presence_member(:user_key)";

                NpgsqlCommand command = new NpgsqlCommand(strsql, PgSQLconn);
                command.Parameters.AddWithValue("user_key", int.Parse(userKey));
                NpgsqlDataReader dr = command.ExecuteReader();
                // On success the first row is read as an integer, the reader and connection are
                // closed, the success alert is shown, and the loop exits. With no row returned,
                // the handler returns and skips the labels and the gateway message.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        int temp_count = dr.GetInt32(0);
                        dr.Close();
                        PgSQLconn.Close();

                        displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDPRESENCEREGISTRATION", language_value));
                        break;
                    }                    
                }
                else
                {
                    while (dr.Read())
                    {
                        string temp_user_key = dr.GetString(0);
                        dr.Close();
                        PgSQLconn.Close();

                        displayLabelInfo(lclass.displayLanguageXML("common.FAILUREPRESENCEREGISTRATION", language_value));
                    }
                    return;
                }

                // The chosen row's id, name and key go into the hidden labels. The check before
                // the gateway message requires the id and key to be non-empty.
                LabelUserID.Text = e.Item.Cells[(int)Field_Type.FIELD_LOGINID].Text;
                LabelName.Text = e.Item.Cells[(int)Field_Type.FIELD_FIRSTNAME].Text;
                LabelKey.Text = e.Item.Cells[(int)Field_Type.FIELD_KEY].Text;
                
                Button selectedButton = (Button)e.Item.FindControl("ButtonExecution");
                // The clicked row's button is marked with a red border to show which user was
                // handled.
                selectedButton.BorderColor = Color.Red;

                try
                {
                    // The gateway address and port come from the session. The port text must parse
                    // as Int16, so a value above 32767 or a missing session entry ends in the
                    // catch below.
                    UCServerInterface uci = new UCServerInterface(Session["gatewayip"].ToString(), Int16.Parse(Session["gatewayport"].ToString()));
                    bool bResult = false;
                    bResult = uci.Connect();

                    if ((LabelUserID.Text != "" && LabelKey.Text != "") && LabelKey.Text != "")
                    {
                        // Builds one admin message: a header, a single AE_USERKEY parameter
                        // holding the numeric user key, and an end marker. SendAdminReq returns
                        // the message id, and zero or less is reported as a send failure.
                        uci.MakeAdminMsgHead(243, 11);
                        uci.AddAdminMsgPara((ushort)AdminEventClass.AE_USERKEY, uint.Parse(userKey));
                        uci.AddAdminMsgEOM();

                        int uiMsgID = uci.SendAdminReq();
                        if (uiMsgID <= 0)
                        {
                            displayLabelInfo(lclass.displayLanguageXML("error.MSGSENDFAIL", language_value));
                        }
                    }
                    uci.Close();
                }
                catch (Exception ex1)
                {
                    // Any exception from connecting, building or sending is shown as a sync
                    // failure with the exception message appended.
                    displayLabelInfo(lclass.displayLanguageXML("error.SYNCDATAFAIL", language_value) + "(" + ex1.Message + ")");
                }
            }
        }

        protected void DropDownListUserType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected void ButtonEdit_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Finds the first checked row, switches LabelTempForType to "DELETE", and calls
        /// ButtonConfirmOK_Click directly without showing PanelConfirm. That handler then walks all
        /// checked rows, so this loop stops after the first hit. With nothing checked, nothing
        /// happens.
        /// </summary>
        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            int iGrid;
            CheckBox cb;

            bool bResult = false;
            //get each items
            for (iGrid = 0; iGrid < DataGrid1.Items.Count; iGrid++)
            {
                cb = (CheckBox)DataGrid1.Items[iGrid].FindControl("cmoInfo");

                bResult = cb.Checked;

                if (bResult)
                {
                    PanelResult.Visible = false;
                    LabelTempForType.Text = "DELETE";
                    ButtonConfirmOK_Click(sender, e);
                    return;
                }
            }
        }
        
        /// <summary>
        /// A new search always starts at page 0 and uses the default sort, since "" is passed for
        /// the sort key. The grid is made visible first because an earlier empty result may have
        /// hidden it.
        /// </summary>
        protected void ButtonSearch_Click(object sender, EventArgs e)
        {
            PanelResult.Visible = false;
            DataGrid1.Visible = true;
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            ButtonResult.Visible = false;
            iPage = 0;
            BindGrid("", TextBoxSearch.Text);
            CheckBoxAll.Visible = false;
        }

        protected void DropDownListSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected void DataGrid1_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
        }

        /// <summary>
        /// Sorting restarts at the first page. The raw key goes to BindGrid, which maps it to a
        /// fixed clause, and is saved in LabelTempForSort so later page changes keep the sort.
        /// </summary>
        protected void DataGrid1_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            iPage = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid(e.SortExpression.ToString(), TextBoxSearch.Text);
            LabelTempForSort.Text = e.SortExpression.ToString();

            LabelName.Visible = false;
            LabelUserID.Visible = false;
            LabelKey.Visible = false;
            CheckBoxAll.Visible = false;
        }

        /// <summary>
        /// Copies the select-all state to every row's cmoInfo check box on the current page only.
        /// </summary>
        protected void CheckBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < DataGrid1.Items.Count; i ++)
            {
                CheckBox cb = (CheckBox)DataGrid1.Items[i].FindControl("cmoInfo");
                cb.Checked = CheckBoxAll.Checked;
            }
        }

        /// <summary>
        /// Rebinds with the saved sort key and the search box's current text, so text typed but not
        /// yet searched also filters the new page.
        /// </summary>
        protected void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {
            iPage = e.PageIndex;
            BindGrid(LabelTempForSort.Text, TextBoxSearch.Text);

            LabelName.Visible = false;
            LabelUserID.Visible = false;
            LabelKey.Visible = false;
            CheckBoxAll.Visible = false;
        }

        /// <summary>
        /// Hides the grid and confirm panel and shows the result panel. For "DELETE" it then walks
        /// the checked rows and reads their cells by FieldName index.
        /// </summary>
        protected void ButtonConfirmOK_Click(object sender, EventArgs e)
        {
            PanelConfirm.Visible = false;
            PanelResult.Visible = true;
            CheckBoxAll.Visible = false;
            DataGrid1.Visible = false;
            TextBoxResult.Text = "";

            int count = 1;
            int iGrid;
            CheckBox cb;
            //get each items
            if (LabelTempForType.Text == "DELETE")
            {
                for (iGrid = 0; iGrid < DataGrid1.Items.Count; iGrid++)
                {
                    cb = (CheckBox)DataGrid1.Items[iGrid].FindControl("cmoInfo");

                    if (cb.Checked == true)
                    {
                        string userid = DataGrid1.Items[iGrid].Cells[(int)FieldName.FIELD_NAME_LOGINID].Text;

                        // This is an exact, case-sensitive comparison with the login id cell's
                        // text.
                        if (userid == "Administrator")
                        {
                            continue;
                        }

                        string username = DataGrid1.Items[iGrid].Cells[(int)FieldName.FIELD_NAME_FIRSTNAME].Text;
                        string holeId = "";
                        string userKey = DataGrid1.Items[iGrid].Cells[(int)FieldName.FIELD_NAME_KEY].Text;
                        string gridUserKey = DataGrid1.Items[iGrid].Cells[(int)Field_Type.FIELD_KEY].Text;
                        string systemKey = DataGrid1.Items[iGrid].Cells[(int)FieldName.FIELD_NAME_SYSTEMKEY].Text;
                        // DataGrid renders an empty cell as "&nbsp;", so that text is treated as
                        // no system key.
                        if (systemKey == "&nbsp;")
                            systemKey = "";

                        string strSendScript = dclass.GetSystemKeyFromUserKey(userKey);
                        count++;
                    }
                }
            }
            else if (LabelTempForType.Text == "DELETEALL")
            {
            }
        }

        protected void TextBoxResult_TextChanged(object sender, EventArgs e)
        {
            
        }

        protected void ButtonResult_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only hides the confirm panel, leaving the grid and LabelTempForType as they were.
        /// </summary>
        protected void ButtonConfirmCancel_Click(object sender, EventArgs e)
        {
            PanelConfirm.Visible = false;
        }

        /// <summary>
        /// Runs for every grid item as it is created, including items rebuilt from view state on a
        /// postback. The confirm script is therefore attached to rebuilt rows as well.
        /// </summary>
        protected void DataGrid1_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            language_value = Session["language"].ToString();

            // Not on the header: under Mono, FindControl there keeps a name table made before the sort links get
            // their IDs, and the header click's postback then finds no link to raise SortCommand.
            Button btn = e.Item.ItemType == ListItemType.Header ? null : (Button)e.Item.FindControl("ButtonExecution");
            if (btn != null)
            {
                // The localized confirm text is placed inside a single-quoted JavaScript string.
                // Returning the result of confirm lets Cancel stop the postback, so
                // DataGrid1_ItemCommand never runs for that click.
                btn.Attributes.Add("onClick", "return confirm('" + lclass.displayLanguageXML("m25.PresenceRegistration.aspx.LabelConfirm", language_value) + "')");
            }
        }
        #endregion

        /// <summary>
        /// Redirects to m25.PresenceRegistration.aspx as a fresh GET, so the search, sort and page
        /// state kept in view state is dropped.
        /// </summary>
        protected void ButtonReload_Click(object sender, EventArgs e)
        {
            Response.Redirect("m25.PresenceRegistration.aspx");
        }
    }
}

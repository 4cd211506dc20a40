/*
 * Shows a paged list of rows from the client_logininf table in a DataGrid, optionally filtered by
 * first name, with localized captions. Page_Load first checks access with CheckUserClass and
 * redirects on a privilege or session failure. It then reads the session language that DoLanguage
 * and BindGrid_Search both need. BindGrid_Search counts the matching rows to size the DataGrid and
 * PagingHelper, reconciles their page indexes, then fetches the rows ordered by first_name and
 * binds them. The search, query, paging and radio-button handlers all rebind with the current
 * TextBoxUser text, where empty text means every row.
 */
namespace jalreren.Menu
{
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System;
    using System.Data;
    using System.Web.SessionState;
    using System.Data.SqlClient;
    using System.Drawing;
    using Npgsql;
    using TaeyoNetLib;

    /// <summary>
    /// r1_6_LoginUserLog에 대한 요약 설명입니다.
    /// </summary>
    public class r1_6_LoginUserLog : System.Web.UI.Page
    {
        /// <summary>
        /// Language code read from Session in Page_Load; it must be set before DoLanguage or
        /// BindGrid_Search look up any text.
        /// </summary>
        private string language_value;
        /// <summary>
        /// Starts at 2 but is overwritten by CheckUserClass each time it runs.
        /// </summary>
        int fclass = 2;
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();
        globalClass gclass = new globalClass();

        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Image Image1;
        protected Label LabelMainTitle;
        protected Button ButtonRefresh;
        protected RadioButton RadioButtonAllUser;
        protected RadioButton RadioButtonSelectUser;
        protected TextBox TextBoxUser;
        protected Button ButtonSearch;
        protected Button ButtonQuery;
        protected DataGrid DataGrid1;
        protected TaeyoNetLib.PagingHelper PagingHelper1;
        protected Label LabelInfo;

        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Returns 1 when access is allowed, 0 when the session's user class is numerically above
        /// the form's class, and -1 on any exception, such as a missing or non-numeric
        /// Session["userclass"]. Example: userclass 2 with form class 3 gives 3 &gt;= 2, so 1;
        /// userclass 3 with form class 2 gives 0.
        /// </summary>
        private int CheckUserClass()
        {
            int userclass;
            try
            {
                userclass = int.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("306");
                if (fclass >= userclass)
                {
                    // Both cases are empty, so every allowed class reaches the same return value.
                    switch (userclass)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                    }
                    return (1); /* normal state */
                }
                else
                {
                    return (0); /* no privilige error */
                }

            }
            catch (Exception ex)
            {
                string errMsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return (-1); /* exception, maybe session closed */
            }
        }

        /// <summary>
        /// Fills control captions and grid headers from the language lookup keyed by
        /// language_value; it runs only on the first, non-postback load.
        /// </summary>
        private void DoLanguage()
        {
            int gridindex = 0;
            LabelMainTitle.Text = lclass.displayLanguageXML("r1_6.LoginUserLog.aspx.LabelMainTitle", language_value);
            // Search group

            RadioButtonAllUser.Text = lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
            RadioButtonSelectUser.Text = lclass.displayLanguageXML("radiobtn.SELECTUSER", language_value);
            ButtonSearch.Text = lclass.displayLanguageXML("common.SEARCH", language_value);
            ButtonQuery.Text = lclass.displayLanguageXML("common.QUERY", language_value);
            ButtonRefresh.Text = lclass.displayLanguageXML("common.RESTORE", language_value);

            // The pre-increment makes the first header go to column 1, so column 0 keeps its
            // markup header and columns 1 through 9 are labeled in this order. Reordering the grid
            // columns means reordering these lines.
            DataGrid1.Columns[++gridindex].HeaderText = lclass.displayLanguageXML("header.LOGINID", language_value);
            DataGrid1.Columns[++gridindex].HeaderText = lclass.displayLanguageXML("header.FIRSTNAME", language_value);
            DataGrid1.Columns[++gridindex].HeaderText = lclass.displayLanguageXML("header.OS", language_value);
            DataGrid1.Columns[++gridindex].HeaderText = lclass.displayLanguageXML("header.PUBLICIP", language_value);
            DataGrid1.Columns[++gridindex].HeaderText = lclass.displayLanguageXML("header.PRIVATEIP", language_value);
            DataGrid1.Columns[++gridindex].HeaderText = lclass.displayLanguageXML("header.NAT", language_value);
            DataGrid1.Columns[++gridindex].HeaderText = lclass.displayLanguageXML("header.RELAY", language_value);
            DataGrid1.Columns[++gridindex].HeaderText = lclass.displayLanguageXML("header.DATE1", language_value);
            DataGrid1.Columns[++gridindex].HeaderText = lclass.displayLanguageXML("header.TIME", language_value);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Any result other than 0 or -1 lets the page render; Session["language"] is read only
            // after this check passes.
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
                /* Language */
                language_value = Session["language"].ToString();

                // Captions and the initial unfiltered bind happen only on first load; later
                // postbacks rely on view state and the event handlers.
                if (!Page.IsPostBack)
                {
                    DoLanguage();
                    BindGrid_Search("");
                }
                // Added on every request so that pressing Enter (key code 13) in the user box
                // posts back as a ButtonSearch click. It then returns false to stop the browser's
                // default form submit.
                TextBoxUser.Attributes.Add("onkeypress", " if( event.keyCode == 13 ){" + this.Page.ClientScript.GetPostBackEventReference(ButtonSearch, ButtonSearch.Text) + "; return false;}");

            }

        }

        /// <summary>
        /// An empty searchstring selects all rows. Otherwise the text is upper-cased and wrapped in
        /// wildcards, so "kim" becomes "%KIM%" and matches any first_name containing it regardless
        /// of case. Failures are reported through displayLabelInfo with the exception message.
        /// </summary>
        private void BindGrid_Search(string searchstring)
        {
            LabelInfo.Text = "";

            NpgsqlConnection myConnection;
            NpgsqlCommand myCommand;
            int resultcount;

            try
            {
                myConnection = new NpgsqlConnection(Global.global_DBServerIPAddress);
                myConnection.Open();
                if (searchstring.Length > 0)
                {
                    // The count uses the same filter as the row query below, so the pager total
                    // matches the bound rows.
                    myCommand = new NpgsqlCommand("SELECT COUNT(*) FROM client_logininf WHERE Upper(first_name) like :search", myConnection);
                    myCommand.Parameters.Add(new NpgsqlParameter("search", "%" + searchstring.ToUpper() + "%"));
                }
                else
                {
                    myCommand = new NpgsqlCommand("SELECT COUNT(*) FROM client_logininf", myConnection);
                }
                resultcount = int.Parse(myCommand.ExecuteScalar().ToString());
                myConnection.Close();

                // Both paging controls get the same total, so their page counts agree.
                DataGrid1.VirtualItemCount = resultcount;
                PagingHelper1.VirtualItemCount = resultcount;

                if (resultcount == 0)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                    DataGrid1.Visible = false;
                }
                else
                {
                    DataGrid1.Visible = true;
                }
                // Pulls the grid back when it is ahead of the pager. With search text it follows
                // the pager, so grid page 3 and pager page 1 become page 1; without search text it
                // returns to page 0.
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

                string connstring = Global.global_DBServerIPAddress;
                string sqlstring;
                if (searchstring.Length > 0)
                {
                    sqlstring = "SELECT * FROM client_logininf WHERE Upper(first_name) like :search ORDER BY first_name";
                }
                else
                {
                    sqlstring = "SELECT * FROM client_logininf ORDER BY first_name";
                }
                // This adapter works from the connection string itself, separate from the
                // connection used for the count.
                NpgsqlDataAdapter dsCommand = new NpgsqlDataAdapter(sqlstring, connstring);
                if (searchstring.Length > 0)
                {
                    dsCommand.SelectCommand.Parameters.Add(new NpgsqlParameter("search", "%" + searchstring.ToUpper() + "%"));
                }
                DataSet ds = new DataSet();
                dsCommand.Fill(ds, "client_logininf");

                DataGrid1.DataSource = ds;
                DataGrid1.DataBind();

                // Makes each bound row's NAT and Relay checkboxes display-only. The onClick script
                // resets a box to its bound value (Checked true emits "this.checked=true;"), and
                // TabIndex -1 drops it from keyboard tab order.
                for (int ix = 0; ix < DataGrid1.Items.Count; ix++)
                {
                    CheckBox cbox = (CheckBox)DataGrid1.Items[ix].FindControl("CheckBoxNAT");
                    string pstring = cbox.Checked.ToString().ToLower();
                    cbox.Attributes.Add("onClick", "javascript: this.checked=" + pstring + ";");
                    cbox.TabIndex = -1;

                    cbox = (CheckBox)DataGrid1.Items[ix].FindControl("CheckBoxRelay");
                    pstring = cbox.Checked.ToString().ToLower();
                    cbox.Attributes.Add("onClick", "javascript: this.checked=" + pstring + ";");
                    cbox.TabIndex = -1;
                }


            }
            catch (Exception ex)
            {
                string errMsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                displayLabelInfo(ex.Message);
            }

        }

        /// <summary>
        /// Only enables the search controls; nothing is rebound until Search, Query or Enter.
        /// </summary>
        protected void RadioButtonSelectUser_CheckedChanged(object sender, System.EventArgs e)
        {
            TextBoxUser.Enabled = true;
            ButtonSearch.Enabled = true;
        }

        /// <summary>
        /// Clearing the text before rebinding makes BindGrid_Search take the unfiltered branch.
        /// </summary>
        protected void RadioButtonAllUser_CheckedChanged(object sender, System.EventArgs e)
        {
            TextBoxUser.Text = "";
            TextBoxUser.Enabled = false;
            ButtonSearch.Enabled = false;
            BindGrid_Search(TextBoxUser.Text);
        }


        /// <summary>
        /// Page changes keep the current filter text, so paging stays within the search results.
        /// </summary>
        protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid_Search(TextBoxUser.Text);
        }

        protected void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.PageIndex;
            BindGrid_Search(TextBoxUser.Text);
        }


        /// <summary>
        /// Reloads the page by redirect, which discards postback state and restarts at the first,
        /// unfiltered view.
        /// </summary>
        protected void ButtonRefresh_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("r1_6.LoginUserLog.aspx");
        }

        protected void ButtonQuery_Click(object sender, System.EventArgs e)
        {
            BindGrid_Search(TextBoxUser.Text);
        }

        /// <summary>
        /// Resets both page indexes before binding so a new search starts on the first page, and
        /// the reconciliation in BindGrid_Search has nothing to correct.
        /// </summary>
        protected void ButtonSearch_Click(object sender, System.EventArgs e)
        {
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid_Search(TextBoxUser.Text);
        }

        /// <summary>
        /// Does the same as ButtonSearch_Click: both indexes go to 0 and the grid rebinds with the
        /// current text.
        /// </summary>
        protected void ButtonRefresh_Click1(object sender, EventArgs e)
        {
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid_Search(TextBoxUser.Text);
        }

        protected void DataGrid1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


    }
}

/*
 * Shows a paged list of rows from the callconnection table, optionally filtered by first name,
 * with localized captions. Each row's firewall and remote drop-downs are shown as read-only,
 * translated values. Page_Load checks access with CheckUserClass, redirecting on a privilege or
 * session failure, then reads the session language used by DoLanguage, BindGrid_Search and the
 * four drop-down helpers. BindGrid_Search counts matching rows to size the DataGrid and
 * PagingHelper, reconciles their page indexes, fetches rows ordered by first_name, binds them, and
 * then rewrites each row's drop-downs and labels. Every search, paging and radio-button handler
 * rebinds with the current TextBoxUser text, where empty text means all rows.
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
    /// r1_7_CallConnectionLog에 대한 요약 설명입니다.
    /// </summary>
    public class r1_7_CallConnectionLog : System.Web.UI.Page
    {
        /// <summary>
        /// Language code read from Session in Page_Load; DoLanguage, BindGrid_Search and the
        /// drop-down helpers all need it set first.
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
        /// Session["userclass"]. Example: userclass 1 with form class 2 gives 1; userclass 3 with
        /// form class 2 gives 0.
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
        /// Sets captions and grid headers from the language lookup, leaving column 0 with its
        /// markup header. Columns 5 and 6 share the UseFirewall key, and columns 7 and 8 share the
        /// Remote key, so each pair shows the same title.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("r1_7.CallConnectionLog.aspx.LabelMainTitle", language_value);
            // Search group

            RadioButtonAllUser.Text = lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
            RadioButtonSelectUser.Text = lclass.displayLanguageXML("radiobtn.SELECTUSER", language_value);
            ButtonSearch.Text = lclass.displayLanguageXML("common.SEARCH", language_value);
            ButtonQuery.Text = lclass.displayLanguageXML("common.QUERY", language_value);
            ButtonRefresh.Text = lclass.displayLanguageXML("common.RESTORE", language_value);

            DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.LOGINID", language_value);
            DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("header.FIRSTNAME", language_value);
            DataGrid1.Columns[3].HeaderText = lclass.displayLanguageXML("r1_7.CallConnectionLog.aspx.ResultCode", language_value);
            DataGrid1.Columns[4].HeaderText = lclass.displayLanguageXML("r1_7.CallConnectionLog.aspx.PBXIPAddress", language_value);
            DataGrid1.Columns[5].HeaderText = lclass.displayLanguageXML("r1_7.CallConnectionLog.aspx.UseFirewall", language_value);
            DataGrid1.Columns[6].HeaderText = lclass.displayLanguageXML("r1_7.CallConnectionLog.aspx.UseFirewall", language_value);
            DataGrid1.Columns[7].HeaderText = lclass.displayLanguageXML("r1_7.CallConnectionLog.aspx.Remote", language_value);
            DataGrid1.Columns[8].HeaderText = lclass.displayLanguageXML("r1_7.CallConnectionLog.aspx.Remote", language_value);
            DataGrid1.Columns[9].HeaderText = lclass.displayLanguageXML("r1_7.CallConnectionLog.aspx.PhoneNumber", language_value);
            DataGrid1.Columns[10].HeaderText = lclass.displayLanguageXML("r1_7.CallConnectionLog.aspx.ConnectedNumber", language_value);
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
        /// Replaces each item's text according to its numeric value: 0 gets the localized NO text,
        /// 1 the YES text, and any other number keeps its existing text. A non-numeric value makes
        /// int.Parse throw, which ends BindGrid_Search's row loop through its catch.
        /// </summary>
        private void ChangeDropDownListLanguage(DropDownList ddl)
        {
            for (int i = 0; i < ddl.Items.Count; i++)
            {
                string passstring = ddl.Items[i].Text;
                switch (int.Parse(ddl.Items[i].Value))
                {
                    case 0:
                        passstring = lclass.displayLanguageXML("common.NO", language_value);
                        break;
                    case 1:
                        passstring = lclass.displayLanguageXML("common.YES", language_value);
                        break;
                }
                ddl.Items[i].Text = passstring;
            }
        }

        /// <summary>
        /// Writes the localized NO or YES text for the drop-down's selected value into the label;
        /// for any other value the label is left unchanged.
        /// </summary>
        private void ChangeDropDownListLanguage_(DropDownList ddl, Label lbl)
        {
            switch (int.Parse(ddl.SelectedValue))
            {
                case 0:
                    lbl.Text = lclass.displayLanguageXML("common.NO", language_value);
                    break;
                case 1:
                    lbl.Text = lclass.displayLanguageXML("common.YES", language_value);
                    break;
            }
        }

        /// <summary>
        /// Uses the same value mapping as ChangeDropDownListLanguage, but with the Local text for 0
        /// and the Remote text for 1.
        /// </summary>
        private void ChangeDropDownListLanguage__(DropDownList ddl)
        {
            for (int i = 0; i < ddl.Items.Count; i++)
            {
                string passstring = ddl.Items[i].Text;
                switch (int.Parse(ddl.Items[i].Value))
                {
                    case 0:
                        passstring = lclass.displayLanguageXML("r1_7.CallConnectionLog.aspx.Local", language_value);
                        break;
                    case 1:
                        passstring = lclass.displayLanguageXML("r1_7.CallConnectionLog.aspx.Remote", language_value);
                        break;
                }
                ddl.Items[i].Text = passstring;
            }
        }

        /// <summary>
        /// Label counterpart of ChangeDropDownListLanguage__, using the Local and Remote texts for
        /// the selected value.
        /// </summary>
        private void ChangeDropDownListLanguage___(DropDownList ddl, Label lbl)
        {
            switch (int.Parse(ddl.SelectedValue))
            {
                case 0:
                    lbl.Text = lclass.displayLanguageXML("r1_7.CallConnectionLog.aspx.Local", language_value);
                    break;
                case 1:
                    lbl.Text = lclass.displayLanguageXML("r1_7.CallConnectionLog.aspx.Remote", language_value);
                    break;
            }
        }

        /// <summary>
        /// An empty searchstring selects all rows. Otherwise the text is upper-cased and wrapped in
        /// wildcards, so "kim" becomes "%KIM%" and matches any first_name containing it. Any
        /// exception is caught and discarded, so a failed bind leaves LabelInfo empty and shows no
        /// alert.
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
                    myCommand = new NpgsqlCommand("SELECT COUNT(*) FROM callconnection WHERE Upper(first_name) like :search", myConnection);
                    myCommand.Parameters.Add(new NpgsqlParameter("search", "%" + searchstring.ToUpper() + "%"));
                }
                else
                {
                    myCommand = new NpgsqlCommand("SELECT COUNT(*) FROM callconnection", myConnection);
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
                // the pager, so grid page 4 and pager page 2 become page 2; without search text it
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
                    sqlstring = "SELECT * FROM callconnection WHERE Upper(first_name) like :search ORDER BY first_name";
                }
                else
                {
                    sqlstring = "SELECT * FROM callconnection ORDER BY first_name";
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

                // No DataMember is set, so the grid binds the DataSet's first table, which is the
                // one just filled.
                DataGrid1.DataSource = ds;
                DataGrid1.DataBind();



                // For each row, the onChange script puts the list back at the index it had when
                // bound, so the browser cannot change it. That index is captured before the item
                // texts are rewritten, and rewriting texts does not change which item is selected.
                for (int ix = 0; ix < DataGrid1.Items.Count; ix++)
                {
                    DropDownList ddl = (DropDownList)DataGrid1.Items[ix].FindControl("DropDownListFirewall");
                    ddl.Attributes.Add("onChange", "javascript:this.selectedIndex='" + ddl.SelectedIndex.ToString() + "';");
                    ChangeDropDownListLanguage(ddl);
                    Label lbl = (Label)DataGrid1.Items[ix].FindControl("LabelListFirewall");
                    // The label helper reads only SelectedValue, so it shows the same translated
                    // text as the selected list item.
                    ChangeDropDownListLanguage_(ddl, lbl);


                    // Gives the remote list the same read-only treatment, translated with the
                    // Local and Remote texts.
                    DropDownList ddl_ = (DropDownList)DataGrid1.Items[ix].FindControl("DropDownListRemote");
                    ddl_.Attributes.Add("onChange", "javascript:this.selectedIndex='" + ddl_.SelectedIndex.ToString() + "';");
                    ChangeDropDownListLanguage__(ddl_);
                    Label lbl_ = (Label)DataGrid1.Items[ix].FindControl("LabelListRemote");
                    ChangeDropDownListLanguage___(ddl_, lbl_);
                }


            }
            catch (Exception ex)
            {
                string errMsg = ex.Message + ", StackTrace : " + ex.StackTrace;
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
            Response.Redirect("r1_7.CallConnectionLog.aspx");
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


    }
}

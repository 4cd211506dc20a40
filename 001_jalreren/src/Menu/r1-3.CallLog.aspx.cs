/*
 * Shows a filterable, paged list of rows from the recent_call_history table for a date range, a
 * call type and an optional user name. Page_Load first compares the session user's class with the
 * class stored for the form and redirects when the check fails. On first view it then localizes
 * the labels, sets both dates to today and binds. Every filter, paging and search event leads into
 * BindGrid_Search, which validates the dates, counts matching rows, aligns the grid's page index
 * with PagingHelper1, then runs the same filter as a SELECT and binds it. The call-type filter
 * comes from returnCurrentSelectCalltype and is concatenated into both queries.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Npgsql;

namespace jalreren.Menu
{
    public partial class r1_3_CallLog : System.Web.UI.Page
    {
        /// <summary>
        /// Class level required for this form; CheckUserClass overwrites it from the database on
        /// each call, so the initial 2 lasts only until then.
        /// </summary>
        int fclass = 2;

        /// <summary>
        /// lclass turns a text key plus language_value into display text; dclass supplies the form
        /// class, and gclass supplies alerts and the date-span check.
        /// </summary>
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();
        globalClass gclass = new globalClass();

        /// <summary>
        /// Language code read from Session["language"] in Page_Load; every displayLanguageXML call
        /// uses it, so it is set before DoLanguage or BindGrid_Search run.
        /// </summary>
        string language_value;

        /// <summary>
        /// Messages to the user go through gclass.Alert; BindGrid_Search only ever clears
        /// LabelInfo.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }


        /// <summary>
        /// Returns 1 when the session user class is not above the class stored for form "303", 0
        /// when it is, and -1 when anything throws, such as a missing or non-numeric
        /// Session["userclass"]. Example: user class 1 against form class 2 gives 1; user class 3
        /// against form class 2 gives 0.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int this_class = int.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("303");

                if (fclass >= this_class)
                {
                    switch (this_class)
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        default:
                            break;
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
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Fills the static captions and two grid column headers from language keys; it is called
        /// only on the first request, not on postbacks.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("r1_3.CallLog.aspx.LabelMainTitle", language_value);
            RadioButtonAllUser.Text = lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
            RadioButtonSelectUser.Text = lclass.displayLanguageXML("radiobtn.SELECTUSER", language_value);
            ButtonSearch.Text = lclass.displayLanguageXML("common.SEARCH", language_value);
            LabelInputDate.Text = lclass.displayLanguageXML("common.START_DATE", language_value);
            ButtonQuery.Text = lclass.displayLanguageXML("common.QUERY", language_value);
            RadioButtonAll.Text = lclass.displayLanguageXML("radiobtn.ALL", language_value);
            RadioButtonIC.Text = lclass.displayLanguageXML("radiobtn.INCOMING", language_value);
            RadioButtonOG.Text = lclass.displayLanguageXML("radiobtn.OUTGOING", language_value);
            RadioButtonConf.Text = lclass.displayLanguageXML("radiobtn.CONFERENCE", language_value);

            // Columns are addressed by position, so reordering the grid columns in the markup has
            // to be matched here.
            DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.INFORMATION", language_value);
            DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("header.FIRSTNAME", language_value);
            LabelEndDate.Text = lclass.displayLanguageXML("common.END_DATE", language_value);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // A refused class goes to the class error page; a check that threw goes to the
            // session-closed page.
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
            }

            if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
            }
            // Read after the access checks, since every later text lookup needs it.
            language_value = Session["language"].ToString();

            

            if (!this.Page.IsPostBack)
            {
                DoLanguage();

                // Both dates default to today in yyyy-MM-dd, so the first bind shows only today's
                // calls for all users.
                TextBoxInputDate.Text = System.DateTime.Today.ToString("yyyy-MM-dd");
                TextBoxEndDate.Text = System.DateTime.Today.ToString("yyyy-MM-dd");

                BindGrid_Search("");
            }
           
            
            // Pressing Enter (key code 13) in the user box posts back as if ButtonSearch were
            // clicked, and return false stops the browser's default form submit.
            this.TextBoxUser.Attributes["onkeypress"] =
            " if( event.keyCode == 13 ){" +
            this.Page.ClientScript.GetPostBackEventReference(this.ButtonSearch, this.ButtonSearch.Text) +
            "; return false;}";
        }

        /// <summary>
        /// Returns a SQL fragment appended straight after the date condition; each non-empty
        /// fragment starts with AND and ends with a space so the next clause joins cleanly.
        /// Example: incoming selected gives "AND service_type = '1' ", and with search text the
        /// query continues "AND Upper(user_name) LIKE :search". When none of the four buttons is
        /// checked, selectType stays 0 and no type filter applies.
        /// </summary>
        private string returnCurrentSelectCalltype()
        {
            string ret = "";

            int selectType = 0;
            if( RadioButtonAll.Checked ) selectType = 0;
            else if( RadioButtonIC.Checked ) selectType = 1;
            else if( RadioButtonOG.Checked ) selectType = 2;
            else if( RadioButtonConf.Checked ) selectType = 3;
            
            switch(selectType)
            {
                case 0 : ret = ""; break;
                case 1 : ret = "AND service_type = '1' "; break;
                case 2 : ret = "AND service_type = '2' "; break;
                case 3 : ret = "AND service_type = '3' "; break;
                default : ret = "";break;
            }

            return ret;
        }

        /// <summary>
        /// An empty searchstring means every user; otherwise it is a case-insensitive substring
        /// match on user_name. Each failure path hides the grid and pager and shows a localized
        /// message.
        /// </summary>
        private void BindGrid_Search(string searchstring)
        {
            LabelInfo.Text = "";
            DataGrid1.Visible = true;
            PagingHelper1.Visible = true;

                // Both dates are required; all remaining checks and queries run only in the else
                // branch.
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

                    // Each date is parsed only to validate it; the parsed value is discarded and
                    // the original text is what goes to the query.
                    try
                    {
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

                    // gclass.returnValidofDifferenceTwoDate decides whether start and end form an
                    // allowed span; when it returns false the out-of-range message is shown and no
                    // query runs.
                    if (!gclass.returnValidofDifferenceTwoDate(TextBoxInputDate.Text, TextBoxEndDate.Text))
                    {
                        displayLabelInfo(lclass.displayLanguageXML("error.DATE_OUTOFRANGE_30DAYS", language_value));
                        DataGrid1.Visible = false;
                        PagingHelper1.Visible = false;
                    }
                    else
                    {
                        try
                        {
                            NpgsqlConnection conn = new NpgsqlConnection(Global.global_DBServerIPAddress);
                            conn.Open();

                            // The same call-type fragment goes into the count and the select, so
                            // both see the same row set.
                            string addtional_calltype = returnCurrentSelectCalltype();
                            NpgsqlCommand cm;
                            if (searchstring.Length > 0)
                            {
                                // dateinf and both text parameters are cast to date, so the range
                                // includes whole days at both ends.
                                cm = new NpgsqlCommand("SELECT COUNT(*) FROM recent_call_history WHERE (dateinf::date >= CAST(:startdate AS date) AND dateinf::date <= CAST(:enddate AS date)) " + addtional_calltype + "AND Upper(user_name) LIKE :search", conn);
                                // Search text is upper-cased and wrapped in % to match anywhere in
                                // Upper(user_name); "kim" becomes "%KIM%".
                                cm.Parameters.AddWithValue("search", "%" + searchstring.ToUpper() + "%");
                            }
                            else
                            {
                                cm = new NpgsqlCommand("SELECT COUNT(*) FROM recent_call_history WHERE (dateinf::date >= CAST(:startdate AS date) AND dateinf::date <= CAST(:enddate AS date)) " + addtional_calltype, conn);
                            }
                            cm.Parameters.AddWithValue("startdate", TextBoxInputDate.Text);
                            cm.Parameters.AddWithValue("enddate", TextBoxEndDate.Text);

                            int rowscount = int.Parse(cm.ExecuteScalar().ToString());
                            conn.Close();

                            // The count, not the fetched rows, tells the grid and the pager how
                            // many items exist for page calculations.
                            DataGrid1.VirtualItemCount = rowscount;
                            this.PagingHelper1.VirtualItemCount = rowscount;
                            // Zero rows hides the grid and pager, but the select and bind below
                            // still run.
                            if (rowscount == 0)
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
                            // When the grid's page index is ahead of the pager's, it is pulled
                            // back: to the pager's index while searching by user, otherwise to
                            // page 0. Example: grid 3, pager 1 and search "kim" give grid 1; with
                            // no search text the grid gets 0.
                            if( !( DataGrid1.CurrentPageIndex  <= PagingHelper1.CurrentPageIndex ))
                            {
                                if( searchstring.Length != 0 )
                                {
                                    DataGrid1.CurrentPageIndex = PagingHelper1.CurrentPageIndex;
                                }
                                else
                                {
                                    DataGrid1.CurrentPageIndex = 0;
                                }
                            }

                            string DBServerIP = Global.global_DBServerIPAddress;

                            string cmdStr;
                            if (searchstring.Length > 0)
                            {
                                // Rows sort by dateinf ascending, and only timeinf descends within
                                // each date.
                                cmdStr = "SELECT * FROM recent_call_history WHERE (dateinf::date >= CAST(:startdate AS date) AND dateinf::date <= CAST(:enddate AS date)) " + addtional_calltype + "AND Upper(user_name) LIKE :search ORDER BY dateinf, timeinf DESC";
                            }
                            else
                            {
                                cmdStr = "SELECT * FROM recent_call_history WHERE (dateinf::date >= CAST(:startdate AS date) AND dateinf::date <= CAST(:enddate AS date)) " + addtional_calltype + " ORDER BY dateinf, timeinf DESC";
                            }
                            // The select uses its own new connection, which the data adapter opens
                            // and closes around Fill.
                            NpgsqlCommand selectCmd = new NpgsqlCommand(cmdStr, new NpgsqlConnection(DBServerIP));
                            selectCmd.Parameters.AddWithValue("startdate", TextBoxInputDate.Text);
                            selectCmd.Parameters.AddWithValue("enddate", TextBoxEndDate.Text);
                            // The search parameter is added only in the case where the query text
                            // contains :search.
                            if (searchstring.Length > 0)
                            {
                                selectCmd.Parameters.AddWithValue("search", "%" + searchstring.ToUpper() + "%");
                            }
                            NpgsqlDataAdapter da = new NpgsqlDataAdapter(selectCmd);
                            DataSet ds = new DataSet();
                            da.Fill(ds, "recent_call_history");

                            // The DataSet is bound without a DataMember, so the grid uses its
                            // first table, the one just filled.
                            DataGrid1.DataSource = ds;
                            DataGrid1.DataBind();

                            int i;
                            // Runs after DataBind because the row template controls exist only
                            // once the rows are bound; each label is found by its control ID.
                            for (i = 0; i < DataGrid1.Items.Count; i++)
                            {
                                Label label2 = (Label)DataGrid1.Items[i].FindControl("LabelDateTime");
                                label2.Text = lclass.displayLanguageXML("log.DATENTIME", language_value);

                                label2 = (Label)DataGrid1.Items[i].FindControl("LabelPeer");
                                label2.Text = lclass.displayLanguageXML("log.PEER", language_value);

                                label2 = (Label)DataGrid1.Items[i].FindControl("LabelNumber");
                                label2.Text = lclass.displayLanguageXML("log.NUMBER", language_value);

                                label2 = (Label)DataGrid1.Items[i].FindControl("LabelCO");
                                label2.Text = lclass.displayLanguageXML("log.CO", language_value);

                                // LabelTextPeer holds bound data; the no-information text replaces
                                // it only when it came back empty.
                                label2 = (Label)DataGrid1.Items[i].FindControl("LabelTextPeer");
                                if (label2.Text == "")
                                {
                                    label2.Text = lclass.displayLanguageXML("common.NOINFORMATION", language_value);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any database or binding error ends the method without a message,
                            // leaving visibility as set above.
                            string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                        }
                    }
                }
        }

        /// <summary>
        /// Only enables typing a name and searching; it does not rebind.
        /// </summary>
        protected void RadioButtonSelectUser_CheckedChanged(object sender, EventArgs e)
        {
            TextBoxUser.Enabled = true;
            ButtonSearch.Enabled = true;
        }

        /// <summary>
        /// Switching back to all users clears the name and rebinds with an empty search string, so
        /// every user's calls reappear for the current dates and type.
        /// </summary>
        protected void RadioButtonAllUser_CheckedChanged(object sender, EventArgs e)
        {
            TextBoxUser.Text = "";
            TextBoxUser.Enabled = false;
            ButtonSearch.Enabled = false;
            BindGrid_Search(TextBoxUser.Text);
        }

        /// <summary>
        /// Both paging handlers set the grid page index, then rebind with the current user text so
        /// the filter carries across pages.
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

        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            Response.Redirect("r1_3.CallLog.aspx");
        }

        /// <summary>
        /// Query and Search reset grid and pager to page 0 before binding, so a new filter starts
        /// on its first page.
        /// </summary>
        protected void ButtonQuery_Click(object sender, EventArgs e)
        {
            this.DataGrid1.CurrentPageIndex = 0;
            this.PagingHelper1.CurrentPageIndex = 0;
            BindGrid_Search(TextBoxUser.Text);
        }

        protected void ButtonSearch_Click(object sender, EventArgs e)
        {
            this.DataGrid1.CurrentPageIndex = 0;
            this.PagingHelper1.CurrentPageIndex = 0;

            BindGrid_Search(TextBoxUser.Text);
        }

        /// <summary>
        /// Rebinds without resetting the page index; BindGrid_Search pulls the index back if it is
        /// ahead of the pager's.
        /// </summary>
        protected void RadioButtonAll_CheckedChanged(object sender, EventArgs e)
        {
            BindGrid_Search(TextBoxUser.Text);
        }
    }
}

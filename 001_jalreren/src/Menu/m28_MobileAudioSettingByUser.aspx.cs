/*
 * Lists shared, subscribed accounts with their mobile audio setting and sends a chosen row to an
 * edit page. Page_Load compares the session's user class with form "321" and redirects on refusal
 * or a missing session, then on first load sets localized text and binds all users.
 * BindGrid_Search is the single binding path: it turns a sort key into a fixed ORDER BY clause,
 * counts rows with the same filter, keeps the grid page in range, fills the grid and replaces
 * stored mode numbers with localized names. Search, refresh, paging and sort handlers all call it
 * with TextBoxUser's text, and LabelTempForSort carries the last sort across pager postbacks.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TaeyoNetLib;

namespace jalreren.Menu
{
    public class m28_MobileAudioSettingByUser : System.Web.UI.Page
    {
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
        protected System.Web.UI.WebControls.Label LabelCaution;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected TaeyoNetLib.PagingHelper PagingHelper1;
        protected System.Web.UI.WebControls.Label LabelInfo;
        protected System.Web.UI.WebControls.Label LabelTempForSort;
        protected System.Web.UI.WebControls.BulletedList BulletedList1;

        /// <summary>
        /// Reloaded from form "321" on every CheckUserClass call before it is compared.
        /// </summary>
        private int fclass = 1;
        
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();
        globalClass gclass = new globalClass();
        private int iPage = 0;
        private string command = "";
        /// <summary>
        /// Set from Session["language"] in Page_Load and used by every localized lookup, including
        /// the reverse lookup in DataGrid_ItemCommand.
        /// </summary>
        string language_value;


        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }


        private int CheckUserClass()
        {
            try
            {
                // A missing or non-numeric Session["userclass"] throws and becomes
                // USER_CLASS_ERROR, sending the user to FormSessionClosed.aspx.
                int Mother_number = int.Parse(Session["userclass"].ToString());


                fclass = dclass.GetClassOfThisForm("321");

                // A user class number greater than fclass is refused: for fclass 4, class 5 is
                // refused and class 4 passes; every permitted class returns USER_CLASS_Y.
                if (fclass < Mother_number)
                    return (int)GlobalVar.USER_CLASS_N;
                else
                {
                    switch (Mother_number)
                    {
                        case (int)GlobalVar.USER_CLASS_SL:
                            return (int)GlobalVar.USER_CLASS_Y;
                    }
                    return (int)GlobalVar.USER_CLASS_Y;
                }

            }
            catch (Exception ex)
            {
                string error = ex.Message + ", StackTrace : " + ex.StackTrace;
                return (int)GlobalVar.USER_CLASS_ERROR;
            }

        }

        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("m28.MobileAudioSettingByUser.aspx.LabelMainTitle", language_value);
            RadioButtonAllUser.Text = lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
            RadioButtonSelectUser.Text = lclass.displayLanguageXML("radiobtn.SELECTUSER", language_value);
            ButtonSearch.Text = lclass.displayLanguageXML("common.SEARCH", language_value);
            ButtonQuery.Text = lclass.displayLanguageXML("common.QUERY", language_value);
            ButtonRefresh.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
            // Header indexes 1 to 3 must match the column order in the markup.
            DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.LOGINID", language_value);
            DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("header.FIRSTNAME", language_value);
            DataGrid1.Columns[3].HeaderText = lclass.displayLanguageXML("header.MOBILESETTING", language_value);
            LabelCaution.Text = lclass.displayLanguageXML("m28.NOTICE", language_value);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            command = Request.QueryString["command"];
            // Response.Redirect ends the current response, so refused or expired users never reach
            // the binding below.
            if (CheckUserClass() == (int)GlobalVar.USER_CLASS_N)
            {
                Response.Redirect("FormClassError.aspx");
            }
            else if (CheckUserClass() == (int)GlobalVar.USER_CLASS_ERROR)
            {
                Response.Redirect("FormSessionClosed.aspx");
            }

            language_value = Session["language"].ToString();

            if (!this.Page.IsPostBack)
            {		// if 1st access,
                DoLanguage();
                this.BindGrid_Search("", "");

                Hashtable checkView = new Hashtable();
                checkView.Add(lclass.displayLanguageXML("header.LOGINID", language_value), "user_id");
                checkView.Add(lclass.displayLanguageXML("header.FIRSTNAME", language_value), "first_name");
                checkView.Add(lclass.displayLanguageXML("header.MOBILESETTING", language_value), "audio_setting_mode");
            }

            // Enter in TextBoxUser posts back as ButtonSearch and returns false to cancel the
            // browser's default submit.
            TextBoxUser.Attributes["onkeypress"] =
        " if( event.keyCode == 13 ){" +
        this.Page.ClientScript.GetPostBackEventReference(ButtonSearch, ButtonSearch.Text) +
        "; return false;}";
        }

        #region Web Form Designer generated code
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
            this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid_ItemCommand);
        }
        #endregion

        private void DataGrid_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            string cmd = e.CommandName;
            string client_key = "";
            string client_id = "";
            string client_name = "";
            string mobile_setting = "";
            string audio_setting_mode = "";

            // Pager and header-sort clicks also raise ItemCommand; their own handlers deal with
            // them.
            if (cmd == "Page") return;
            if (cmd == "Sort") return;


            // Edit is the row button's command name; the cast assumes a Button raised it.
            if (((Button)e.CommandSource).CommandName == "Edit")
            {
                // Column 0 is mobile.client_key from the LEFT JOIN, so it has no value for a user
                // without a mobile_audio_by_client row.
                client_key = e.Item.Cells[0].Text;
                client_id = e.Item.Cells[1].Text;
                client_name = e.Item.Cells[2].Text;
                // Column 3 holds the localized label written by BindGrid_Search, not the stored
                // number, so the mode is recovered by comparing with the same language keys.
                mobile_setting = e.Item.Cells[3].Text;

                // The SETPHONEMODELNAME label gives "0", SETUSERDEFINED gives "1", and any other
                // label, SETCLIENTPHONE included, also gives "0".
                if (mobile_setting == lclass.displayLanguageXML("m28.SETPHONEMODELNAME", language_value))
                {
                    audio_setting_mode = "0";
                }
                else if (mobile_setting == lclass.displayLanguageXML("m28.SETUSERDEFINED", language_value))
                {
                    audio_setting_mode = "1";
                }
                else
                {
                    audio_setting_mode = "0";
                }

                // The values go to m28_1.MobileAudioSettingByUser.aspx in the query string with
                // command=Edit, and Response.Redirect ends this request.
                Response.Redirect("m28_1.MobileAudioSettingByUser.aspx?client_key=" + client_key
                    + "&client_id=" + client_id
                    + "&client_name=" + client_name + "&command=Edit" + "&audio_setting_mode=" + audio_setting_mode);

            }

        }

        /// <summary>
        /// sortExpression is a grid sort key and searchstring the text to match; an empty
        /// searchstring lists every eligible user.
        /// </summary>
        private void BindGrid_Search(string sortExpression, string searchstring)
        {
            // Clears any earlier message before binding.
            LabelInfo.Text = "";
            /*
             * Sorting Column bind
             */
            if (sortExpression == "")
            {
                // Only fixed clauses reach the SQL: an empty or unknown key sorts by user_id,
                // "first_name" by name, and "audio_setting_mode" by mode descending.
                sortExpression = "ORDER BY user_id" ;
            }
            else if (sortExpression == "user_id")
            {
                sortExpression = "ORDER BY user_id " ;

            }
            else if (sortExpression == "first_name")
            {
                sortExpression = "ORDER BY first_name";
            }
            else if (sortExpression == "audio_setting_mode")
            {
                sortExpression = "ORDER BY audio_setting_mode DESC";
            }
            else
            {
                sortExpression = "ORDER BY user_id ";
            }
            try
            {
                
                // This connection serves only the count query and is closed right after it; the
                // adapter below opens its own.
                Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(Global.global_DBServerIPAddress);
                conn.Open(); // openDB

                Npgsql.NpgsqlCommand command;

                /*!!!!! Select data from DB */
                if (searchstring.Length > 0)
                {
                    // Eligible users have shared_flag and subscriber_flag 'True' and a non-empty
                    // user_id other than 'administrator'; the LEFT JOIN keeps users with no
                    // mobile_audio_by_client row.
                    command = new Npgsql.NpgsqlCommand("SELECT COUNT(*) FROM (select * from userinf WHERE (shared_flag = 'True' AND user_id <> 'administrator' AND subscriber_flag = 'True' AND user_id <> '') " + @") user_security LEFT JOIN mobile_audio_by_client mobile ON user_security.user_key = mobile.client_key WHERE (" + @"Upper(user_security.first_name) like @search OR Upper(user_security.user_id) like @search)", conn);
                    // Upper-casing both sides makes the match case-insensitive: "lee" becomes
                    // "%LEE%" and matches either the name or the login ID.
                    command.Parameters.AddWithValue("@search", "%" + searchstring.ToUpper() + "%");
                }
                else
                {
                    command = new Npgsql.NpgsqlCommand("SELECT COUNT(*) FROM (select * from userinf WHERE (shared_flag = 'True' AND subscriber_flag = 'True' AND user_id <> 'administrator' AND user_id <> '') " + @") user_security LEFT JOIN mobile_audio_by_client mobile ON mobile.client_key = user_security.user_key ", conn);
                }
                int dataCount = int.Parse(command.ExecuteScalar().ToString());
                conn.Close();
                // The grid and PagingHelper1 receive the same total so both work from one page
                // count.
                DataGrid1.VirtualItemCount = dataCount;
                PagingHelper1.VirtualItemCount = dataCount;

                /*!!!!! If no data exists in DB */
                if (dataCount == 0)
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                    DataGrid1.Visible = false;
                }
                else
                {
                    DataGrid1.Visible = true;
                }

                // Keeps the grid page in range after a filter change: with the grid on page 3 and
                // the pager on 1, a search moves the grid to 1 and an unfiltered list restarts at
                // 0; a grid index at or below the pager's is left alone.
                if (DataGrid1.CurrentPageIndex > PagingHelper1.CurrentPageIndex)
                {
                    if (searchstring.Length != 0)
                    {
                        DataGrid1.CurrentPageIndex = PagingHelper1.CurrentPageIndex;
                    }
                    else
                        DataGrid1.CurrentPageIndex = 0;
                }


                String serverIP = Global.global_DBServerIPAddress;
                String sqlstring;

                if (searchstring.Length > 0)
                {
                    // Same filter and join as the count query, with the chosen ORDER BY appended.
                    sqlstring = "SELECT mobile.client_key, user_security.user_id, user_security.first_name, mobile.audio_setting_mode" +
                        " FROM (select * from userinf WHERE (shared_flag = 'True' AND subscriber_flag = 'True' AND user_id <> 'administrator' AND user_id <> '') )" +
                        " user_security LEFT JOIN mobile_audio_by_client mobile ON user_security.user_key = mobile.client_key WHERE (" + @"Upper(user_security.first_name) like @search OR Upper(user_security.user_id) like @search) " + sortExpression;
                }
                else
                {
                    sqlstring = "SELECT mobile.client_key, user_security.user_id, user_security.first_name, mobile.audio_setting_mode" +
                        " FROM (select * from userinf WHERE (shared_flag = 'True' AND subscriber_flag = 'True' AND user_id <> 'administrator' AND user_id <> '') )" +
                        " user_security LEFT JOIN mobile_audio_by_client mobile ON user_security.user_key = mobile.client_key " + sortExpression;
                }
                Npgsql.NpgsqlDataAdapter adapter = new Npgsql.NpgsqlDataAdapter(sqlstring, serverIP);
                if (searchstring.Length > 0)
                {
                    adapter.SelectCommand.Parameters.AddWithValue("@search", "%" + searchstring.ToUpper() + "%");
                }
                DataSet dataset = new DataSet();
                // Fill without a table name puts the rows in the DataSet's first table, which the
                // grid binds.
                adapter.Fill(dataset);

                DataGrid1.DataSource = dataset;
                DataGrid1.DataBind();
                // Cell 3 arrives as the stored number: "1" shows SETCLIENTPHONE, "2"
                // SETPHONEMODELNAME, "3" SETUSERDEFINED, and anything else, such as a user without
                // a mode, shows SETPHONEMODELNAME.
                for (int i = 0; i < DataGrid1.Items.Count; i++)
                {
                    switch (DataGrid1.Items[i].Cells[3].Text)
                    {
                        case "1":
                            DataGrid1.Items[i].Cells[3].Text = lclass.displayLanguageXML("m28.SETCLIENTPHONE", language_value);
                            break;
                        case "2":
                            DataGrid1.Items[i].Cells[3].Text = lclass.displayLanguageXML("m28.SETPHONEMODELNAME", language_value);
                            break;
                        case "3":
                            DataGrid1.Items[i].Cells[3].Text = lclass.displayLanguageXML("m28.SETUSERDEFINED", language_value);
                            break;
                        default:
                            DataGrid1.Items[i].Cells[3].Text = lclass.displayLanguageXML("m28.SETPHONEMODELNAME", language_value);
                            break;
                    }
                    // Each row's ButtonEdit caption is set here because the control exists only
                    // after binding.
                    Button btn = (Button)DataGrid1.Items[i].FindControl("ButtonEdit");
                    btn.Text = lclass.displayLanguageXML("common.EDIT", language_value);
                }

            }
            catch (Exception exec)
            {
                // Any failure is caught without a message, leaving the grid as it was last
                // rendered.
                string error = exec.Message + ", StackTrace : " + exec.StackTrace;
            }

        }
        protected void RadioButtonSelectUser_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only enables the search controls; the grid changes on the next search.
            TextBoxUser.Enabled = true;
            ButtonSearch.Enabled = true;

        }

        protected void RadioButtonAllUser_CheckedChanged(object sender, System.EventArgs e)
        {
            // Clears the text so this rebind, and later handlers that reuse TextBoxUser, list
            // every user.
            TextBoxUser.Text = "";
            TextBoxUser.Enabled = false;
            ButtonSearch.Enabled = false;
            this.BindGrid_Search("", TextBoxUser.Text);
        }

        protected void DataGrid1_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // Passing "" resets the sort to user_id on this path, while the pager path reuses
            // LabelTempForSort.
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid_Search("", TextBoxUser.Text);
        }

        protected void PagingHelper1_OnPageIndexChanged(object sender, PagingEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.PageIndex;
            // LabelTempForSort keeps the last header sort, so pager navigation preserves the
            // order.
            BindGrid_Search(LabelTempForSort.Text, TextBoxUser.Text);
        }

        protected void ButtonRefresh_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("r1_6.LoginUserLog.aspx");

        }

        protected void ButtonQuery_Click(object sender, System.EventArgs e)
        {
            // Rebinds without resetting the page index, so the range check in BindGrid_Search may
            // move it.
            BindGrid_Search("", TextBoxUser.Text);
        }

        protected void ButtonSearch_Click(object sender, System.EventArgs e)
        {
            // Both indexes return to 0 because the new filter may have fewer pages than the one
            // being viewed.
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid_Search("", TextBoxUser.Text);
        }

        protected void ButtonRefresh_Click1(object sender, System.EventArgs e)
        {
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid_Search("", TextBoxUser.Text);

        }

        protected void DataGrid1_ItemCreated(object sender, DataGridItemEventArgs e)
        {
        }

        protected void DataGrid1_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        protected void DataGrid1_SelectedIndexChanged1(object sender, System.EventArgs e)
        {

        }

        protected void DataGrid1_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            iPage = 0;
            // The sort key is applied, then saved in LabelTempForSort, whose text persists across
            // postbacks so PagingHelper1 paging keeps this order.
            BindGrid_Search(e.SortExpression.ToString(), TextBoxUser.Text);
            LabelTempForSort.Text = e.SortExpression.ToString();
        }
    }
}

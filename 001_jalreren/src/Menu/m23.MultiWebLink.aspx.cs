/*
 * Serves an ASP.NET page that lists, in a paged DataGrid, the users whose userinf row joins a
 * client_restriction row, whose shared_flag is 'True' and whose user_id is not empty, optionally
 * filtered by a case-insensitive substring of first name or user id. Page_Load first gates access
 * by comparing the session's user class with a class looked up for this form, then on the first
 * request localizes the captions and binds the unfiltered list. The search, query, paging and
 * radio-button handlers all feed into BindGrid_Search, which counts matching rows to size the
 * paging and then fills the grid. The row's Edit button redirects to a detail page, carrying that
 * row's key, login id and first name in the query string.
 */
using System;
using System.Net.NetworkInformation;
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
    /// Code-behind for the page; the protected control fields below are matched by name to controls
    /// declared in the page markup, so renaming one here or there breaks the binding.
    /// </summary>
    public class m23_MultiWebLink : System.Web.UI.Page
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
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        /// <summary>
        /// Separate pager whose CurrentPageIndex and VirtualItemCount are kept in step with
        /// DataGrid1 by BindGrid_Search and the page-change handlers.
        /// </summary>
        protected TaeyoNetLib.PagingHelper PagingHelper1;
        protected System.Web.UI.WebControls.Label LabelInfo;
        protected System.Web.UI.WebControls.BulletedList BulletedList1;

        /// <summary>
        /// Starts at 2 but is overwritten in CheckUserClass with the class looked up for this form
        /// before it is compared.
        /// </summary>
        int fclass = 2;
        /// <summary>
        /// Helper instances are created fresh for each request, since ASP.NET builds a new page
        /// object per request.
        /// </summary>
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();
        globalClass gclass = new globalClass();

        /// <summary>
        /// Despite its name, this shows the message through gclass.Alert on this page rather than
        /// writing it into LabelInfo.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Returns 1 when the session user may open this form, 0 when the user's class is not
        /// allowed, and -1 when the check throws. The check passes when the form's class is at
        /// least the user's class. For example, with a form class of 3, a user class of 2 gives 3
        /// &gt;= 2 and returns 1, while a user class of 4 returns 0.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                // A missing "userclass" session entry makes ToString throw, and a non-numeric
                // value makes Parse throw; both cases land in the catch block and return -1.
                int uc = Int32.Parse(Session["userclass"].ToString());
                
                // Looks up the required class for this form by its identifier string, replacing
                // the field's initial value.
                fclass = dclass.GetClassOfThisForm("123");
                if (fclass >= uc)
                {
                    switch (uc)
                    {
                        case 1: // Global Admin : Normal
                            break;
                        case 2: // Customer Admin : Resale
                            break;
                        case 3: // Operator: Normal
                            break;
                        case 4: // Operator: Resale
                            break;
                        case 5: // General User
                            break;
                    }
                    return 1;
                }
                else
                    return 0;
            }
            // SessionClose 체크.
            catch (System.Exception ex)
            {
                string str = ex.Message + ", StackTrace : " + ex.StackTrace;

                // Any exception, including one thrown by the form lookup, is reported as -1, which
                // Page_Load treats as a closed session.
                return -1;
            }
        }
        /// <summary>
        /// Fills the captions from the language XML, keyed by resource name and by the language
        /// read from the session. It must run after Page_Load sets language_value. It runs only on
        /// the first request, because view state keeps the captions on postbacks.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("m23.UserFeatureRestriction.aspx.LabelMainTitle", language_value);
            RadioButtonAllUser.Text = lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
            RadioButtonSelectUser.Text = lclass.displayLanguageXML("radiobtn.SELECTUSER", language_value);
            ButtonSearch.Text = lclass.displayLanguageXML("common.SEARCH", language_value);
            ButtonQuery.Text = lclass.displayLanguageXML("common.QUERY", language_value);
            ButtonRefresh.Text = lclass.displayLanguageXML("common.RESTORE", language_value);

            // Columns 2 and 3 are the login id and first name, the same cell positions that
            // DataGrid_ItemCommand reads when building the edit link.
            DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("header.LOGINID", language_value);
            DataGrid1.Columns[3].HeaderText = lclass.displayLanguageXML("header.FIRSTNAME", language_value);
        }

        /// <summary>
        /// Set from the session on every Page_Load and read by DoLanguage and by each tooltip
        /// lookup in BindGrid_Search; it stays null until Page_Load has run.
        /// </summary>
        private string language_value;
        
        /// <summary>
        /// Runs on every request. It performs the access check, then reads the language. Only on
        /// the first request does it localize and bind; after that, postback handlers rebind as
        /// needed.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (CheckUserClass() == 0)
            {
                // Response.Redirect with a single argument ends the current response, so nothing
                // after it in this method runs for a rejected user.
                Response.Redirect("FormClassError.aspx");
            } 
            else if (CheckUserClass() == -1)
            {
                // The -1 result, meaning a missing or unreadable session, sends the user to the
                // session-closed page instead.
                Response.Redirect("FormSessionClosed.aspx");
            }
            // Requires a "language" session entry; without one, ToString throws here.
            language_value = Session["language"].ToString();

            if (!this.Page.IsPostBack)
            {
                DoLanguage();
                BindGrid_Search("");
            }

            // Set on every request so that pressing Enter (key code 13) in the user box posts back
            // as a ButtonSearch click. The "return false" stops the browser's default form submit
            // from also firing.
            TextBoxUser.Attributes["onkeypress"] = " if( event.keyCode == 13 ){" + this.Page.ClientScript.GetPostBackEventReference(ButtonSearch, ButtonSearch.Text) + "; return false;}";
        }

        /// <summary>
        /// Wires the grid's ItemCommand handler before base.OnInit, so the handler is attached
        /// before the page raises later events.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid_ItemCommand);
        }
		
        /// <summary>
        /// Handles command buttons inside grid rows, using the bound cell texts of the clicked row
        /// to open that user's restriction edit page.
        /// </summary>
        private void DataGrid_ItemCommand(Object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) 
        {
            string commName = e.CommandName;
            string client_key = "";
            string client_id = "";
            string client_name = "";

            // Pager clicks also raise ItemCommand with the name "Page". Returning here keeps them
            // away from the cast below, which would throw for a source that is not a Button;
            // paging itself is handled by DataGrid1_PageIndexChanged.
            if (commName == "Page") return;
            
            // Only a Button whose CommandName is "Edit" proceeds. That is the ButtonEdit control
            // in each row, whose caption BindGrid_Search localizes.
            if (((System.Web.UI.WebControls.Button)e.CommandSource).CommandName == "Edit")
            {
                // Cell 1 holds the user key, and cells 2 and 3 hold the login id and first name
                // shown under the localized headers.
                client_key = e.Item.Cells[1].Text;
                client_id = e.Item.Cells[2].Text;
                client_name = e.Item.Cells[3].Text;
                // The three values are passed as the client_key, client_id and client_name query
                // parameters of the edit page, and the redirect ends this response.
                Response.Redirect("m23_1.UserFeatureRestriction.aspx?client_key=" + client_key + "&client_id=" + client_id + "&client_name=" + client_name);
            }
        }
        /// <summary>
        /// Rebinds the grid for a search text; an empty string means no name filter. It runs a
        /// COUNT query with the same join and filters as the data query, so the paging controls
        /// know the total before the rows are bound. It then fills a DataSet, binds it, and
        /// decorates every rendered row.
        /// </summary>
        private void BindGrid_Search(string searchstring)
        {
            // Clears any earlier text in LabelInfo before the new results are bound.
            LabelInfo.Text = "";
            
            NpgsqlConnection myConnection_select;
            
            int count;
            
            try
            {
                // The global value is used directly as an Npgsql connection string for the count
                // query.
                myConnection_select = new NpgsqlConnection(Global.global_DBServerIPAddress);
                myConnection_select.Open();
                NpgsqlCommand cmd2;
                // Only a non-empty search adds the first-name or user-id LIKE filter to the count.
                if (searchstring.Length > 0)
                {
                    cmd2 = new NpgsqlCommand("SELECT COUNT(*) FROM userinf INNER JOIN client_restriction ON userinf.user_key = client_restriction.client_key WHERE userinf.shared_flag = 'True' AND userinf.user_id <> '' AND (Upper(userinf.first_name) like @search OR Upper(userinf.user_id) like @search)", myConnection_select);
                    // Both sides are upper-cased, so matching ignores case. For example, a search
                    // of "kim" becomes the pattern "%KIM%", which matches "Kimura" or "akim01" in
                    // either column.
                    cmd2.Parameters.AddWithValue("search", "%" + searchstring.ToUpper() + "%");
                }
                else
                {
                    cmd2 = new NpgsqlCommand("SELECT COUNT(*) FROM userinf INNER JOIN client_restriction ON userinf.user_key = client_restriction.client_key WHERE userinf.shared_flag = 'True' AND userinf.user_id <> ''", myConnection_select);
                }
                // COUNT(*) comes back as a scalar, which is converted through its string form into
                // an int.
                count = Int32.Parse(cmd2.ExecuteScalar().ToString());
                // The count connection is closed here; the data adapter below opens and closes its
                // own connection.
                myConnection_select.Close();
                // Both the grid and the external pager receive the same total, so their page
                // counts agree.
                DataGrid1.VirtualItemCount = count;
                PagingHelper1.VirtualItemCount = count;
                // With no rows, the grid is hidden and a localized no-data alert is shown. The
                // data query below still runs and simply binds nothing.
                if (count == 0)
                {
                    this.displayLabelInfo(lclass.displayLanguageXML("error.NODATAEXIST", language_value));
                    DataGrid1.Visible = false;
                }
                else
                {
                    DataGrid1.Visible = true;
                }
                // Keeps the grid's page index from running past the helper's page index. For
                // example, with the grid on page 3 and the helper on page 1, a search text moves
                // the grid to page 1, while an empty search resets it to page 0.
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
                string connectionString = Global.global_DBServerIPAddress;
                string sql;
                // The same filters as the count query, here ordered by first name, so the page
                // contents match the total used for paging.
                if (searchstring.Length > 0)
                {
                    sql = "SELECT * FROM userinf INNER JOIN client_restriction ON userinf.user_key = client_restriction.client_key WHERE userinf.shared_flag = 'True' AND userinf.user_id <> '' AND (Upper(userinf.first_name) like @search OR Upper(userinf.user_id) like @search) ORDER BY userinf.first_name";
                }
                else
                {
                    sql = "SELECT * FROM userinf INNER JOIN client_restriction ON userinf.user_key = client_restriction.client_key WHERE userinf.shared_flag = 'True' AND userinf.user_id <> '' ORDER BY userinf.first_name";
                }
                // The adapter is built from the connection string rather than from the connection
                // above. Fill opens and closes that connection by itself.
                NpgsqlDataAdapter IDA2 = new NpgsqlDataAdapter(sql,connectionString);
                if (searchstring.Length > 0)
                {
                    // Uses the same upper-cased pattern as the count, so both queries filter
                    // identically.
                    IDA2.SelectCommand.Parameters.AddWithValue("search", "%" + searchstring.ToUpper() + "%");
                }
                DataSet mds = new DataSet();
                // The rows are loaded into a table named "client_restriction". Binding to the
                // DataSet with no DataMember uses its first table, which is this one.
                IDA2.Fill(mds, "client_restriction");
                                
                DataGrid1.DataSource = mds;
                DataGrid1.DataBind();

                // Runs once for each row the grid rendered after DataBind. Every template control
                // is found by ID and cast directly, so a control missing from the template throws,
                // and that exception is caught below, leaving the remaining rows undecorated.
                for (int i = 0; i < DataGrid1.Items.Count; i++)
                {
                    Label Label_presence_entry_count = (System.Web.UI.WebControls.Label)DataGrid1.Items[i].FindControl("Label_presence_entry_count");
                    // Label columns get only a localized tooltip. The tooltip keys run from F1 to
                    // F33 in column order, one per restriction column.
                    Label_presence_entry_count.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F1", language_value);

                    CheckBox CheckBox_presence_video_status = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_presence_video_status");
                    // Captures the bound state as the JavaScript literal "true" or "false" for the
                    // click handler below.
                    string status1 = CheckBox_presence_video_status.Checked.ToString().ToLower();
                    // Makes the checkbox read-only in the browser. A click immediately resets it
                    // to the rendered state; for example, a checked box renders
                    // "this.checked=true;", so the click cannot clear it.
                    CheckBox_presence_video_status.Attributes.Add("onClick", "javascript: this.checked=" + status1 + ";");
                    // A tab index of -1 takes the display-only checkbox out of the keyboard tab
                    // order.
                    CheckBox_presence_video_status.TabIndex = -1;
                    CheckBox_presence_video_status.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F2", language_value);

                    CheckBox CheckBox_presence_schedule_status = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_presence_schedule_status");
                    string status2 = CheckBox_presence_schedule_status.Checked.ToString().ToLower();
                    CheckBox_presence_schedule_status.Attributes.Add("onClick", "javascript: this.checked=" + status2 + ";");
                    CheckBox_presence_schedule_status.TabIndex = -1;
                    CheckBox_presence_schedule_status.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F3", language_value);


                    CheckBox CheckBox_presence_remote_monitoring_status = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_presence_remote_monitoring_status");
                    string status3 = CheckBox_presence_remote_monitoring_status.Checked.ToString().ToLower();
                    CheckBox_presence_remote_monitoring_status.Attributes.Add("onClick", "javascript: this.checked=" + status3 + ";");
                    CheckBox_presence_remote_monitoring_status.TabIndex = -1;
                    CheckBox_presence_remote_monitoring_status.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F4", language_value);


                    // Same tooltip-only handling as the first label; count and size values are
                    // shown as plain text.
                    Label Label_private_contact_entry_count = (System.Web.UI.WebControls.Label)DataGrid1.Items[i].FindControl("Label_private_contact_entry_count");
                    Label_private_contact_entry_count.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F5", language_value);

                    CheckBox CheckBox_call_allow_icr = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_call_allow_icr");
                    string status4 = CheckBox_call_allow_icr.Checked.ToString().ToLower();
                    CheckBox_call_allow_icr.Attributes.Add("onClick", "javascript: this.checked=" + status4 + ";");
                    CheckBox_call_allow_icr.TabIndex = -1;
                    CheckBox_call_allow_icr.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F6", language_value);

                    Label Label_icr_scenario_entry_count = (System.Web.UI.WebControls.Label)DataGrid1.Items[i].FindControl("Label_icr_scenario_entry_count");
                    Label_icr_scenario_entry_count.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F7", language_value);

                    CheckBox CheckBox_allow_remote_call_forward = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_remote_call_forward");
                    string status6 = CheckBox_allow_remote_call_forward.Checked.ToString().ToLower();
                    CheckBox_allow_remote_call_forward.Attributes.Add("onClick", "javascript: this.checked=" + status6 + ";");
                    CheckBox_allow_remote_call_forward.TabIndex = -1;
                    CheckBox_allow_remote_call_forward.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F8", language_value);

                    CheckBox CheckBox_allow_group_call = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_group_call");
                    string status7 = CheckBox_allow_group_call.Checked.ToString().ToLower();
                    CheckBox_allow_group_call.Attributes.Add("onClick", "javascript: this.checked=" + status7 + ";");
                    CheckBox_allow_group_call.TabIndex = -1;
                    CheckBox_allow_group_call.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F9", language_value);

                    CheckBox CheckBox_allow_meetme_conference_call = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_meetme_conference_call");
                    string status8 = CheckBox_allow_meetme_conference_call.Checked.ToString().ToLower();
                    CheckBox_allow_meetme_conference_call.Attributes.Add("onClick", "javascript: this.checked=" + status8 + ";");
                    CheckBox_allow_meetme_conference_call.TabIndex = -1;
                    CheckBox_allow_meetme_conference_call.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F10", language_value);

                    CheckBox CheckBox_allow_scheduled_dial = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_scheduled_dial");
                    string status9 = CheckBox_allow_scheduled_dial.Checked.ToString().ToLower();
                    CheckBox_allow_scheduled_dial.Attributes.Add("onClick", "javascript: this.checked=" + status9 + ";");
                    CheckBox_allow_scheduled_dial.TabIndex = -1;
                    CheckBox_allow_scheduled_dial.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F11", language_value);

                    CheckBox CheckBox_allow_record_call = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_record_call");
                    string status10 = CheckBox_allow_record_call.Checked.ToString().ToLower();
                    CheckBox_allow_record_call.Attributes.Add("onClick", "javascript: this.checked=" + status10 + ";");
                    CheckBox_allow_record_call.TabIndex = -1;
                    CheckBox_allow_record_call.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F12", language_value);

                    CheckBox CheckBox_allow_flexible_button = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_flexible_button");
                    string status11 = CheckBox_allow_flexible_button.Checked.ToString().ToLower();
                    CheckBox_allow_flexible_button.Attributes.Add("onClick", "javascript: this.checked=" + status11 + ";");
                    CheckBox_allow_flexible_button.TabIndex = -1;
                    CheckBox_allow_flexible_button.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F13", language_value);

                    CheckBox CheckBox_allow_voice_mail_selection = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_voice_mail_selection");
                    string status12 = CheckBox_allow_voice_mail_selection.Checked.ToString().ToLower();
                    CheckBox_allow_voice_mail_selection.Attributes.Add("onClick", "javascript: this.checked=" + status12 + ";");
                    CheckBox_allow_voice_mail_selection.TabIndex = -1;
                    CheckBox_allow_voice_mail_selection.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F14", language_value);

                    CheckBox CheckBox_allow_step_call = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_step_call");
                    string status13 = CheckBox_allow_step_call.Checked.ToString().ToLower();
                    CheckBox_allow_step_call.Attributes.Add("onClick", "javascript: this.checked=" + status13 + ";");
                    CheckBox_allow_step_call.TabIndex = -1;
                    CheckBox_allow_step_call.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F15", language_value);

                    CheckBox CheckBox_allow_playback_wave_file = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_playback_wave_file");
                    string status14 = CheckBox_allow_playback_wave_file.Checked.ToString().ToLower();
                    CheckBox_allow_playback_wave_file.Attributes.Add("onClick", "javascript: this.checked=" + status14 + ";");
                    CheckBox_allow_playback_wave_file.TabIndex = -1;
                    CheckBox_allow_playback_wave_file.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F16", language_value);

                    CheckBox CheckBox_allow_send_sms = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_send_sms");
                    string status15 = CheckBox_allow_send_sms.Checked.ToString().ToLower();
                    CheckBox_allow_send_sms.Attributes.Add("onClick", "javascript: this.checked=" + status15 + ";");
                    CheckBox_allow_send_sms.TabIndex = -1;
                    CheckBox_allow_send_sms.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F17", language_value);

                    CheckBox CheckBox_allow_call_memo = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_call_memo");
                    string status16 = CheckBox_allow_call_memo.Checked.ToString().ToLower();
                    CheckBox_allow_call_memo.Attributes.Add("onClick", "javascript: this.checked=" + status16 + ";");
                    CheckBox_allow_call_memo.TabIndex = -1;
                    CheckBox_allow_call_memo.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F18", language_value);

                    CheckBox CheckBox_allow_call_pickup = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_call_pickup");
                    string status17 = CheckBox_allow_call_pickup.Checked.ToString().ToLower();
                    CheckBox_allow_call_pickup.Attributes.Add("onClick", "javascript: this.checked=" + status17 + ";");
                    CheckBox_allow_call_pickup.TabIndex = -1;
                    CheckBox_allow_call_pickup.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F19", language_value);

                    CheckBox CheckBox_allow_meetme_chattingroom = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_meetme_chattingroom");
                    string status18 = CheckBox_allow_meetme_chattingroom.Checked.ToString().ToLower();
                    CheckBox_allow_meetme_chattingroom.Attributes.Add("onClick", "javascript: this.checked=" + status18 + ";");
                    CheckBox_allow_meetme_chattingroom.TabIndex = -1;
                    CheckBox_allow_meetme_chattingroom.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F20", language_value);

                    CheckBox CheckBox_allow_application_sharing = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_application_sharing");
                    string status19 = CheckBox_allow_application_sharing.Checked.ToString().ToLower();
                    CheckBox_allow_application_sharing.Attributes.Add("onClick", "javascript: this.checked=" + status19 + ";");
                    CheckBox_allow_application_sharing.TabIndex = -1;
                    CheckBox_allow_application_sharing.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F21", language_value);

                    CheckBox CheckBox_allow_desktop_sharing = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_desktop_sharing");
                    string status20 = CheckBox_allow_desktop_sharing.Checked.ToString().ToLower();
                    CheckBox_allow_desktop_sharing.Attributes.Add("onClick", "javascript: this.checked=" + status20 + ";");
                    CheckBox_allow_desktop_sharing.TabIndex = -1;
                    CheckBox_allow_desktop_sharing.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F22", language_value);

                    CheckBox CheckBox_allow_whiteboard = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_whiteboard");
                    string status21 = CheckBox_allow_whiteboard.Checked.ToString().ToLower();
                    CheckBox_allow_whiteboard.Attributes.Add("onClick", "javascript: this.checked=" + status21 + ";");
                    CheckBox_allow_whiteboard.TabIndex = -1;
                    CheckBox_allow_whiteboard.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F23", language_value);

                    CheckBox CheckBox_allow_file_send = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_file_send");
                    string status22 = CheckBox_allow_file_send.Checked.ToString().ToLower();
                    CheckBox_allow_file_send.Attributes.Add("onClick", "javascript: this.checked=" + status22 + ";");
                    CheckBox_allow_file_send.TabIndex = -1;
                    CheckBox_allow_file_send.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F24", language_value);

                    // The maximum file-send size is displayed as bound text, with only a tooltip
                    // added.
                    Label Label_file_send_maximum_size = (System.Web.UI.WebControls.Label)DataGrid1.Items[i].FindControl("Label_file_send_maximum_size");
                    Label_file_send_maximum_size.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F25", language_value);

                    Label Label_schedule_appointment_entry_count = (System.Web.UI.WebControls.Label)DataGrid1.Items[i].FindControl("Label_schedule_appointment_entry_count");
                    Label_schedule_appointment_entry_count.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F26", language_value);

                    CheckBox CheckBox_allow_normal_video = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_normal_video");
                    string status24 = CheckBox_allow_normal_video.Checked.ToString().ToLower();
                    CheckBox_allow_normal_video.Attributes.Add("onClick", "javascript: this.checked=" + status24 + ";");
                    CheckBox_allow_normal_video.TabIndex = -1;
                    CheckBox_allow_normal_video.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F27", language_value);

                    CheckBox CheckBox_allow_video_format_qcif = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_video_format_qcif");
                    string status25 = CheckBox_allow_video_format_qcif.Checked.ToString().ToLower();
                    CheckBox_allow_video_format_qcif.Attributes.Add("onClick", "javascript: this.checked=" + status25 + ";");
                    CheckBox_allow_video_format_qcif.TabIndex = -1;
                    CheckBox_allow_video_format_qcif.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F28", language_value);

                    CheckBox CheckBox_allow_video_format_cif = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_video_format_cif");
                    string status26 = CheckBox_allow_video_format_cif.Checked.ToString().ToLower();
                    CheckBox_allow_video_format_cif.Attributes.Add("onClick", "javascript: this.checked=" + status26 + ";");
                    CheckBox_allow_video_format_cif.TabIndex = -1;
                    CheckBox_allow_video_format_cif.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F29", language_value);

                    CheckBox CheckBox_allow_video_format_vga = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_video_format_vga");
                    string status27 = CheckBox_allow_video_format_vga.Checked.ToString().ToLower();
                    CheckBox_allow_video_format_vga.Attributes.Add("onClick", "javascript: this.checked=" + status27 + ";");
                    CheckBox_allow_video_format_vga.TabIndex = -1;
                    CheckBox_allow_video_format_vga.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F30", language_value);

                    CheckBox CheckBox_allow_presentation_mode = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_presentation_mode");
                    string status28 = CheckBox_allow_presentation_mode.Checked.ToString().ToLower();
                    CheckBox_allow_presentation_mode.Attributes.Add("onClick", "javascript: this.checked=" + status28 + ";");
                    CheckBox_allow_presentation_mode.TabIndex = -1;
                    CheckBox_allow_presentation_mode.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F31", language_value);

                    CheckBox CheckBox_allow_remote_monitoring = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_allow_remote_monitoring");
                    string status29 = CheckBox_allow_remote_monitoring.Checked.ToString().ToLower();
                    CheckBox_allow_remote_monitoring.Attributes.Add("onClick", "javascript: this.checked=" + status29 + ";");
                    CheckBox_allow_remote_monitoring.TabIndex = -1;
                    CheckBox_allow_remote_monitoring.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F32", language_value);

                    // The last restriction column follows the same read-only pattern and uses
                    // tooltip key F33.
                    CheckBox CheckBox_restricted_feature_invisible = (System.Web.UI.WebControls.CheckBox)DataGrid1.Items[i].FindControl("CheckBox_restricted_feature_invisible");
                    string status30 = CheckBox_restricted_feature_invisible.Checked.ToString().ToLower();
                    CheckBox_restricted_feature_invisible.Attributes.Add("onClick", "javascript: this.checked=" + status30 + ";");
                    CheckBox_restricted_feature_invisible.TabIndex = -1;
                    CheckBox_restricted_feature_invisible.ToolTip = lclass.displayLanguageXML("RestrcitionTemplate.F33", language_value);

                    // Localizes each row's edit button. Its "Edit" command is what
                    // DataGrid_ItemCommand acts on.
                    Button ButtonEdit = (System.Web.UI.WebControls.Button)DataGrid1.Items[i].FindControl("ButtonEdit");
                    ButtonEdit.Text = lclass.displayLanguageXML("common.EDIT", language_value);
                }

                
            }
            catch (System.Exception ex)
            {
                string str = ex.Message + ", StackTrace : " + ex.StackTrace;
                // A failure in either query, in the count conversion or in decorating a row is
                // reported as an alert with the exception message; the grid keeps whatever state
                // it had reached.
                displayLabelInfo(ex.Message);
            }
        }        
        /// <summary>
        /// Enables the search box and the search button; no rebind happens until a search is made.
        /// </summary>
        protected void RadioButtonSelectUser_CheckedChanged(object sender, EventArgs e)
        {
            TextBoxUser.Enabled = true;
            ButtonSearch.Enabled = true;
        }
        /// <summary>
        /// Switching back to all users clears the search text before rebinding, so BindGrid_Search
        /// receives an empty string and drops the name filter. The page index is not reset here.
        /// </summary>
        protected void RadioButtonAllUser_CheckedChanged(object sender, EventArgs e)
        {
            TextBoxUser.Text = "";
            TextBoxUser.Enabled = false;
            ButtonSearch.Enabled = false;
            BindGrid_Search(TextBoxUser.Text);
        }
        /// <summary>
        /// The grid's own pager sets the new index and rebinds with the current search text, so
        /// paging stays within the filtered result.
        /// </summary>
        protected void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid_Search(TextBoxUser.Text);
        }
        /// <summary>
        /// The external pager does the same through its PageIndex, keeping both pagers on one page
        /// sequence.
        /// </summary>
        protected void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.PageIndex;
            BindGrid_Search(TextBoxUser.Text);
        }
        /// <summary>
        /// This button navigates away to a different page rather than rebinding this list.
        /// </summary>
        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            Response.Redirect("r1_6.LoginUserLog.aspx");
        }
        /// <summary>
        /// Rebinds with the current text without resetting the page index, so the current page is
        /// kept when it is still in range.
        /// </summary>
        protected void ButtonQuery_Click(object sender, EventArgs e)
        {
            BindGrid_Search(TextBoxUser.Text);
        }
        /// <summary>
        /// Resets both pagers to the first page before rebinding, so a new search always starts on
        /// the first page of its results.
        /// </summary>
        protected void ButtonSearch_Click(object sender, EventArgs e)
        {
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid_Search(TextBoxUser.Text);
        }
        /// <summary>
        /// Same reset-then-rebind sequence as ButtonSearch_Click.
        /// </summary>
        protected void ButtonRefresh_Click1(object sender, EventArgs e)
        {
            DataGrid1.CurrentPageIndex = 0;
            PagingHelper1.CurrentPageIndex = 0;
            BindGrid_Search(TextBoxUser.Text);
        }
        protected void DataGrid1_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            
        }
        protected void DataGrid1_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        protected void DataGrid1_SelectedIndexChanged1(object sender, EventArgs e)
        {

        }
    }
}

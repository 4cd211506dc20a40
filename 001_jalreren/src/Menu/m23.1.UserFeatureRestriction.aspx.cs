/*
 * Admin page for viewing and editing one client's feature restrictions: which call, collaboration
 * and video features are switched on, plus numeric limits. On first load, Page_Load checks the
 * session's user class, fills the localized texts and range limits, fills the template list, loads
 * the client's row from client_restriction, and prepares the apply-template confirmation text. The
 * client key read from the database is kept in LabelKey, and both ButtonSave (UpdateItem) and
 * ButtonApplyTemplate (ApplyTemplate) write back through it. Save can also push the same values to
 * every client row, while a template is only ever copied onto the one client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace jalreren.Menu
{
    public partial class m23_1_UserFeatureRestriction : System.Web.UI.Page
    {
        /// <summary>
        /// Copies of the query string, refilled on every request because a new page object handles
        /// each request; only ButtonRefresh_Click reads them, to rebuild the same URL.
        /// </summary>
        String Requested_client_key = "";
        String Requested_client_id = "";
        String Requested_client_name = "";

        /// <summary>
        /// Shared helpers used throughout: gclass for user messages, lclass for localized strings
        /// looked up by key and language, and dclass for the form class check.
        /// </summary>
        globalClass gclass = new globalClass();
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();

        /// <summary>
        /// All user-facing messages on this page, success or failure, go through this one helper so
        /// they are shown the same way.
        /// </summary>
        private void displayLabelInfo(String msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Returns the limitation value stored for one property as a string, or "" when no row
        /// matches or any error occurs; DoLanguage uses it as a validator maximum and as range
        /// label text.
        /// </summary>
        private String GetLimit(String pt)
        {
            try
            {
                //declare DB connection
                String databaseip = Global.global_DBServerIPAddress;
                Npgsql.NpgsqlConnection dbcon = new Npgsql.NpgsqlConnection(databaseip);
                dbcon.Open();
                // The property code is built straight into the SQL text; callers only pass fixed
                // literals.
                String strSql = "SELECT limitation FROM limitrestriction WHERE property='" + pt + "'";

                Npgsql.NpgsqlCommand Command = new Npgsql.NpgsqlCommand(strSql, dbcon);
                Npgsql.NpgsqlDataReader dr = Command.ExecuteReader();
                // Only the first row counts: the loop returns inside its first pass, closing the
                // reader and connection before it leaves.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // GetInt32 assumes the limitation column holds an integer; any other type
                        // throws and falls to the catch, which yields "".
                        String limit = dr.GetInt32(0).ToString();
                        dr.Close();
                        dbcon.Close();
                        return limit;
                    }
                }
                else
                {
                    dr.Close();
                    dbcon.Close();
                    return "";
                }
            }
            catch (Exception ex)
            {
                String g_errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return "";
            }
            // Reached only if the reader reports rows but the first Read returns false; it gives
            // the same "" as the no-row case.
            return "";
        }

        /// <summary>
        /// Returns 1 if the session's user class may open this page and -1 otherwise; any
        /// exception, such as a missing "userclass" session value or a non-numeric one, also gives
        /// -1.
        /// </summary>
        private int CheckUserClass()
        {
            //we need to test user's class for security.
            try
            {
                // Session values are objects, so the class is turned into text and parsed; a null
                // session entry throws here and the catch treats it as a denial.
                int iUserClass = int.Parse(Session["userclass"].ToString());
                // The list page (form 123) opens this one, so the same classes pass here.
                if (dclass.GetClassOfThisForm("123") >= iUserClass)
                {
                    // The check passes when the form's class number is at least the user's. For
                    // example, with a form class of 3, a user class of 2 passes (3 >= 2) and a
                    // user class of 4 is refused.
                    return 1;
                }
                return -1;
            }
            catch (Exception ex)
            {
                String g_errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return -1;
            }
        }  
        
        /// <summary>
        /// Runs on every request, postbacks included, so the access check and the session reads
        /// happen before any button handler runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //check user's class. if not good information, redirect to main page.
            if (CheckUserClass() == -1)
            {
                // Redirect ends the response; the return keeps the rest of Page_Load from running
                // if execution continues.
                Response.Redirect("FormSessionClosed.aspx");
                return;
            }

            // These are read on postbacks too, because ButtonRefresh_Click needs them after the
            // first load.
            Requested_client_key = Request.QueryString["client_key"];
            Requested_client_id = Request.QueryString["client_id"];
            Requested_client_name = Request.QueryString["client_name"];
            // language_value has to be set on every request, not only the first, because every
            // handler looks up localized messages with it.
            language_value = Session["language"].ToString();

            // The controls are filled from the database only on the first GET; postbacks keep what
            // the user typed through view state, so Save writes the edited values rather than
            // reloading the stored ones.
            if (!this.Page.IsPostBack)
            {
                String key = Request.QueryString["client_key"];
                String id = Request.QueryString["client_id"];
                String name = Request.QueryString["client_name"];

                // Order matters: DoLanguage sets the checkbox and label texts and BindDropDownList
                // fills the template list, and ApplyTemplateMessageString below reads both the
                // texts and the first selected template.
                DoLanguage();
                BindDropDownList();
                displayinformation(key, id, name);
                // The confirmation text starts out built from the template selected by default, so
                // the confirm prompt works even if the user never changes the dropdown.
                ConfirmButtonExtenderApplyTemplate.ConfirmText = ApplyTemplateMessageString() + lclass.displayLanguageXML("m23.UserFeatureRestriction.aspx.ConfirmApplyTemplate", language_value);
            }
        }

        //language support function.
        private String language_value;
        /// <summary>
        /// Sets every caption from the localized strings and sets the numeric range labels and
        /// validators from limitrestriction; it makes four database round trips for the limits.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("m23_1.UserFeatureRestriction.aspx.LabelMainTitle", language_value);

            //a.
            ButtonRefresh.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
            ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", language_value);
            ButtonCancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);

            //b.
            LabelUserID.Text = lclass.displayLanguageXML(
                                                        "m2.SharedPhonebook.aspx.LabelUserID", language_value) + ":";
            LabelName.Text = lclass.displayLanguageXML(
                                                        "m2.SharedPhonebook.aspx.LabelFirstName", language_value) + ":";
            CheckBoxAll.Text = lclass.displayLanguageXML(
                                                        "radiobtn.ALLUSER", language_value);
            CheckBoxAllChecked.Text = lclass.displayLanguageXML(
                                                        "common.SELECTALLCHECKBOX", language_value);


            LabelTemplate.Text = lclass.displayLanguageXML("m23.UserFeatureRestriction.aspx.Template", language_value);
            ButtonApplyTemplate.Text = lclass.displayLanguageXML("common.APPLY", language_value);

            // The keys RestrcitionTemplate.F1 to F33 run in the same order as the
            // client_restriction columns read in displayinformation: Fn captions the control for
            // column ordinal n, and in client_restriction_templates the same field sits at ordinal
            // n + 1.
            Label_presence_entry_count.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F1", language_value);
            CheckBox_presence_video_status.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F2", language_value);
            CheckBox_presence_schedule_status.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F3", language_value);
            CheckBox_presence_remote_monitoring_status.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F4", language_value);
            Label_private_contact_entry_count.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F5", language_value);
            CheckBox_allow_icr.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F6", language_value);
            Label_icr_scenario_count.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F7", language_value);
            CheckBox_allow_remote_call_forward.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F8", language_value);
            CheckBox_allow_group_call.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F9", language_value);
            CheckBox_allow_meetme_conference_call.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F10", language_value);
            CheckBox_allow_scheduled_dial.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F11", language_value);
            CheckBox_allow_record_call.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F12", language_value);
            CheckBox_allow_flexible_button.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F13", language_value);
            CheckBox_allow_voice_mail_selection.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F14", language_value);
            CheckBox_allow_step_call.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F15", language_value);
            CheckBox_allow_playback_wave_file.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F16", language_value);
            CheckBox_allow_send_sms.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F17", language_value);
            CheckBox_allow_call_memo.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F18", language_value);
            CheckBox_allow_call_pickup.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F19", language_value);
            CheckBox_allow_meetme_chattingroom.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F20", language_value);
            CheckBox_allow_application_sharing.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F21", language_value);
            CheckBox_allow_desktop_sharing.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F22", language_value);
            CheckBox_allow_whiteboard.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F23", language_value);
            CheckBox_allow_file_send.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F24", language_value);
            Label_file_send_maximum_size.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F25", language_value);
            Label_schedule_appointment_entry_count.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F26", language_value);
            CheckBox_allow_normal_video.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F27", language_value);
            CheckBox_allow_video_format_qcif.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F28", language_value);
            CheckBox_allow_video_format_cif.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F29", language_value);
            CheckBox_allow_video_format_vga.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F30", language_value);
            CheckBox_allow_presentation_mode.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F31", language_value);
            CheckBox_allow_remote_monitoring.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F32", language_value);
            CheckBox_restricted_feature_invisible.Text = lclass.displayLanguageXML(
                                                        "RestrcitionTemplate.F33", language_value);

            //get limit from limitrestriction
            String presence_entry_count_string = GetLimit("111");
            // The lower bound is always shown as 1 and only the upper bound comes from the
            // database; if GetLimit returns "", the label reads "1 ~ " and the validator gets an
            // empty maximum.
            Label_presence_entry_count_range.Text = "1 ~ " + presence_entry_count_string;
            RangeValidator_presence_entry_count.MaximumValue = presence_entry_count_string;
            String file_send_size_string = GetLimit("109");
            Label_file_send_maximum_size_range.Text = "1 ~ " + file_send_size_string + " MB";
            RangeValidator_file_send_maximum_size.MaximumValue = file_send_size_string;

            // For example, if the limit stored for "108" is 20, the label reads "1 ~ 20" and
            // RangeValidator_icr_scenario_count rejects values above 20.
            String icr_scenario_count = GetLimit("108");
            Label_icr_scenario_count_range.Text = "1 ~ " + icr_scenario_count;
            RangeValidator_icr_scenario_count.MaximumValue = icr_scenario_count;

            String appointment_entry_count = GetLimit("107");
            Label_schedule_appointment_entry_count_range.Text = "1 ~ " + appointment_entry_count;
            RangeValidator_schedule_appointment_entry_count.MaximumValue = appointment_entry_count;

            // The button that shows the template controls; ButtonEnableTemplate_Click and
            // ButtonCancelTemplate_Click switch their visibility on and off.
            ButtonEnableTemplate.Text = lclass.displayLanguageXML("m23_1.UserFeatureRestriction.aspx.EnableTemplate", language_value);
            ButtonCancelTemplate.Text = lclass.displayLanguageXML("common.CANCEL", language_value);
        }

        /// <summary>
        /// Fills the form from the client_restriction row for the given key. If no row exists, the
        /// edit controls keep their default contents. A missing or non-numeric key throws inside
        /// the try and is swallowed, which leaves the form unfilled.
        /// </summary>
        private void displayinformation(String key, String id, String name)
        {

            try
            {
                //declare DB connection
                String databaseip = Global.global_DBServerIPAddress;
                Npgsql.NpgsqlConnection dbcon = new Npgsql.NpgsqlConnection(databaseip);
                dbcon.Open();
                // SELECT * makes the reads below depend on the table's physical column order:
                // ordinal 0 is the key, 1 the presence entry count, and so on up to 33.
                String strSql = "SELECT * FROM client_restriction WHERE client_key=:client_key;";

                Npgsql.NpgsqlCommand Command = new Npgsql.NpgsqlCommand(strSql, dbcon);
                // The key is parsed to int so it binds as an integer parameter; a null or
                // non-numeric query string value throws here.
                Command.Parameters.AddWithValue("client_key", int.Parse(key));
                Npgsql.NpgsqlDataReader dr = Command.ExecuteReader();
                // The ID and name come from the query string, not the database, and they are shown
                // only when the row exists.
                if (dr.HasRows)
                {
                    TextBoxUserID.Text = id;
                    TextBoxName.Text = name;
                    while (dr.Read())
                    {
                       // LabelKey holds the key for later postbacks: UpdateItem and ApplyTemplate
                       // both parse it to target the row, so it must stay a valid integer string.
                       LabelKey.Text = dr.GetInt32(0).ToString();
                       TextBoxUserID.Text = id;
                       TextBoxName.Text = name;
                       // Integer limits go into text boxes and booleans into checkboxes; each
                       // ordinal must match the column order, or a type mismatch throws and the
                       // rest of the form stays unfilled.
                       TextBox_presence_entry_count.Text = dr.GetInt32(1).ToString();
                       CheckBox_presence_video_status.Checked = dr.GetBoolean(2);
                       CheckBox_presence_schedule_status.Checked = dr.GetBoolean(3);
                       CheckBox_presence_remote_monitoring_status.Checked = dr.GetBoolean(4);
                       TextBox_private_contact_entry_count.Text = dr.GetInt32(5).ToString();
                       CheckBox_allow_icr.Checked = dr.GetBoolean(6);
                       TextBox_icr_scenario_count.Text = dr.GetInt32(7).ToString();
                       CheckBox_allow_remote_call_forward.Checked = dr.GetBoolean(8);
                       CheckBox_allow_group_call.Checked = dr.GetBoolean(9);
                       CheckBox_allow_meetme_conference_call.Checked = dr.GetBoolean(10);
                       CheckBox_allow_scheduled_dial.Checked = dr.GetBoolean(11);
                       CheckBox_allow_record_call.Checked = dr.GetBoolean(12);
                       CheckBox_allow_flexible_button.Checked = dr.GetBoolean(13);
                       CheckBox_allow_voice_mail_selection.Checked = dr.GetBoolean(14);
                       CheckBox_allow_step_call.Checked = dr.GetBoolean(15);
                       CheckBox_allow_playback_wave_file.Checked = dr.GetBoolean(16);
                       CheckBox_allow_send_sms.Checked = dr.GetBoolean(17);
                       CheckBox_allow_call_memo.Checked = dr.GetBoolean(18);
                       CheckBox_allow_call_pickup.Checked = dr.GetBoolean(19);
                       CheckBox_allow_meetme_chattingroom.Checked = dr.GetBoolean(20);
                       CheckBox_allow_application_sharing.Checked = dr.GetBoolean(21);
                       CheckBox_allow_desktop_sharing.Checked = dr.GetBoolean(22);
                       CheckBox_allow_whiteboard.Checked = dr.GetBoolean(23);
                       CheckBox_allow_file_send.Checked = dr.GetBoolean(24);
                       TextBox_file_send_maximum_size.Text = dr.GetInt32(25).ToString();
                       TextBox_schedule_appointment_entry_count.Text = dr.GetInt32(26).ToString();
                       CheckBox_allow_normal_video.Checked = dr.GetBoolean(27);
                       CheckBox_allow_video_format_qcif.Checked = dr.GetBoolean(28);
                       CheckBox_allow_video_format_cif.Checked = dr.GetBoolean(29);
                       CheckBox_allow_video_format_vga.Checked = dr.GetBoolean(30);
                       CheckBox_allow_presentation_mode.Checked = dr.GetBoolean(31);
                       CheckBox_allow_remote_monitoring.Checked = dr.GetBoolean(32);
                       CheckBox_restricted_feature_invisible.Checked = dr.GetBoolean(33);
                       // Only the first matching row is used.
                       break;
                    }
                    dr.Close();
                    dbcon.Close();
                }
                else
                {
                    dr.Close();
                    dbcon.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors are only captured into a local string; the user gets no message and the
                // form stays as it was.
                String g_errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
            }
        }

        /// <summary>
        /// Writes the form's values to client_restriction and returns true when at least one row
        /// changed. It returns false when nothing matched or on any exception, including a
        /// non-integer in one of the count text boxes, and in the exception case it also shows the
        /// failure message itself.
        /// </summary>
        private Boolean UpdateItem()
        {
            Boolean bDbReturnCode = false;

            try
            {
                //declare DB connection
                String databaseip = Global.global_DBServerIPAddress;
                Npgsql.NpgsqlConnection dbcon = new Npgsql.NpgsqlConnection(databaseip);
                dbcon.Open();
                String strSql = "";

                // With CheckBoxAll checked, the same values go to every client row with a positive
                // key, not just the loaded client; no client_key parameter is needed in that case.
                if (CheckBoxAll.Checked)
                {
                    // The placeholder names here must match the AddWithValue names below one for
                    // one; the column icr_scenario_entry_count is fed from
                    // TextBox_icr_scenario_count.
                    strSql = "UPDATE client_restriction " +
                             "SET presence_entry_count=:presence_entry_count" +
                             ", presence_video_status=:presence_video_status" +
                             ", presence_schedule_status=:presence_schedule_status" +
                             ", presence_remote_monitoring_status=:presence_remote_monitoring_status" +

                             ", private_contact_entry_count=:private_contact_entry_count" +
                             ", allow_icr=:allow_icr" +
                             ", icr_scenario_entry_count=:icr_scenario_entry_count" +
                             ", allow_remote_call_forward=:allow_remote_call_forward" +
                             ", allow_group_call=:allow_group_call" +
                             ", allow_meetme_conference_call=:allow_meetme_conference_call" +
                             ", allow_scheduled_dial=:allow_scheduled_dial" +
                             ", allow_record_call=:allow_record_call" +
                             ", allow_flexible_button=:allow_flexible_button" +
                             ", allow_voice_mail_selection=:allow_voice_mail_selection" +
                             ", allow_step_call=:allow_step_call" +
                             ", allow_playback_wave_file=:allow_playback_wave_file" +
                             ", allow_send_sms=:allow_send_sms" +
                             ", allow_call_memo=:allow_call_memo" +
                             ", allow_call_pickup=:allow_call_pickup" +

                             ", allow_meetme_chattingroom=:allow_meetme_chattingroom" +
                             ", allow_application_sharing=:allow_application_sharing" +
                             ", allow_desktop_sharing=:allow_desktop_sharing" +
                             ", allow_whiteboard=:allow_whiteboard" +
                             ", allow_file_send=:allow_file_send" +
                             ", file_send_maximum_size=:file_send_maximum_size" +
                             ", schedule_appointment_entry_count=:schedule_appointment_entry_count" +
                             ", allow_normal_video=:allow_normal_video" +
                             ", allow_video_format_qcif=:allow_video_format_qcif" +
                             ", allow_video_format_cif=:allow_video_format_cif" +
                             ", allow_video_format_vga=:allow_video_format_vga" +
                             ", allow_presentation_mode=:allow_presentation_mode" +
                             ", allow_remote_monitoring=:allow_remote_monitoring" +
                             ", restricted_feature_invisible=:restricted_feature_invisible" +
                             " WHERE client_key > 0;";
                }
                else
                {
                    // Same column list as the all-users statement; only the WHERE clause differs,
                    // so both strings must change together when a column is added.
                    strSql =    "UPDATE client_restriction " +
                                "SET presence_entry_count=:presence_entry_count" +
                                ", presence_video_status=:presence_video_status" +
                                ", presence_schedule_status=:presence_schedule_status" +
                                ", presence_remote_monitoring_status=:presence_remote_monitoring_status" +

                                ", private_contact_entry_count=:private_contact_entry_count" +
                                ", allow_icr=:allow_icr" +
                                ", icr_scenario_entry_count=:icr_scenario_entry_count" +
                                ", allow_remote_call_forward=:allow_remote_call_forward" +
                                ", allow_group_call=:allow_group_call" +
                                ", allow_meetme_conference_call=:allow_meetme_conference_call" +
                                ", allow_scheduled_dial=:allow_scheduled_dial" +
                                ", allow_record_call=:allow_record_call" +
                                ", allow_flexible_button=:allow_flexible_button" +
                                ", allow_voice_mail_selection=:allow_voice_mail_selection" +
                                ", allow_step_call=:allow_step_call" +
                                ", allow_playback_wave_file=:allow_playback_wave_file" +
                                ", allow_send_sms=:allow_send_sms" +
                                ", allow_call_memo=:allow_call_memo" +
                                ", allow_call_pickup=:allow_call_pickup" +

                                ", allow_meetme_chattingroom=:allow_meetme_chattingroom" +
                                ", allow_application_sharing=:allow_application_sharing" +
                                ", allow_desktop_sharing=:allow_desktop_sharing" +
                                ", allow_whiteboard=:allow_whiteboard" +
                                ", allow_file_send=:allow_file_send" +
                                ", file_send_maximum_size=:file_send_maximum_size" +
                                ", schedule_appointment_entry_count=:schedule_appointment_entry_count" +
                                ", allow_normal_video=:allow_normal_video" +
                                ", allow_video_format_qcif=:allow_video_format_qcif" +
                                ", allow_video_format_cif=:allow_video_format_cif" +
                                ", allow_video_format_vga=:allow_video_format_vga" +
                                ", allow_presentation_mode=:allow_presentation_mode" +
                                ", allow_remote_monitoring=:allow_remote_monitoring" +
                                ", restricted_feature_invisible=:restricted_feature_invisible" +
                                " WHERE client_key = :client_key;";
                }

                Npgsql.NpgsqlCommand nc = new Npgsql.NpgsqlCommand(strSql, dbcon);
                // Count text boxes are parsed with int.Parse; empty or non-numeric text throws and
                // is handled by the catch as a failed update.
                nc.Parameters.AddWithValue("presence_entry_count", int.Parse(TextBox_presence_entry_count.Text));
                nc.Parameters.AddWithValue("presence_video_status", CheckBox_presence_video_status.Checked);
                nc.Parameters.AddWithValue("presence_schedule_status", CheckBox_presence_schedule_status.Checked);
                nc.Parameters.AddWithValue("presence_remote_monitoring_status", CheckBox_presence_remote_monitoring_status.Checked);
                nc.Parameters.AddWithValue("private_contact_entry_count", int.Parse(TextBox_private_contact_entry_count.Text));
                nc.Parameters.AddWithValue("allow_icr", CheckBox_allow_icr.Checked);
                nc.Parameters.AddWithValue("icr_scenario_entry_count", int.Parse(TextBox_icr_scenario_count.Text));
                nc.Parameters.AddWithValue("allow_remote_call_forward", CheckBox_allow_remote_call_forward.Checked);
                nc.Parameters.AddWithValue("allow_group_call", CheckBox_allow_group_call.Checked);
                nc.Parameters.AddWithValue("allow_meetme_conference_call", CheckBox_allow_meetme_conference_call.Checked);
                nc.Parameters.AddWithValue("allow_scheduled_dial", CheckBox_allow_scheduled_dial.Checked);
                nc.Parameters.AddWithValue("allow_record_call", CheckBox_allow_record_call.Checked);
                nc.Parameters.AddWithValue("allow_flexible_button", CheckBox_allow_flexible_button.Checked);
                nc.Parameters.AddWithValue("allow_voice_mail_selection", CheckBox_allow_voice_mail_selection.Checked);
                nc.Parameters.AddWithValue("allow_step_call", CheckBox_allow_step_call.Checked);
                nc.Parameters.AddWithValue("allow_playback_wave_file", CheckBox_allow_playback_wave_file.Checked);
                nc.Parameters.AddWithValue("allow_send_sms", CheckBox_allow_send_sms.Checked);
                nc.Parameters.AddWithValue("allow_call_memo", CheckBox_allow_call_memo.Checked);
                nc.Parameters.AddWithValue("allow_call_pickup", CheckBox_allow_call_pickup.Checked);
                nc.Parameters.AddWithValue("allow_meetme_chattingroom", CheckBox_allow_meetme_chattingroom.Checked);
                nc.Parameters.AddWithValue("allow_application_sharing", CheckBox_allow_application_sharing.Checked);
                nc.Parameters.AddWithValue("allow_desktop_sharing", CheckBox_allow_desktop_sharing.Checked);
                nc.Parameters.AddWithValue("allow_whiteboard", CheckBox_allow_whiteboard.Checked);
                nc.Parameters.AddWithValue("allow_file_send", CheckBox_allow_file_send.Checked);
                nc.Parameters.AddWithValue("file_send_maximum_size", int.Parse(TextBox_file_send_maximum_size.Text));
                nc.Parameters.AddWithValue("schedule_appointment_entry_count", int.Parse(TextBox_schedule_appointment_entry_count.Text));
                nc.Parameters.AddWithValue("allow_normal_video", CheckBox_allow_normal_video.Checked);
                nc.Parameters.AddWithValue("allow_video_format_qcif", CheckBox_allow_video_format_qcif.Checked);
                nc.Parameters.AddWithValue("allow_video_format_cif", CheckBox_allow_video_format_cif.Checked);
                nc.Parameters.AddWithValue("allow_video_format_vga", CheckBox_allow_video_format_vga.Checked);
                nc.Parameters.AddWithValue("allow_presentation_mode", CheckBox_allow_presentation_mode.Checked);
                nc.Parameters.AddWithValue("allow_remote_monitoring", CheckBox_allow_remote_monitoring.Checked);
                nc.Parameters.AddWithValue("restricted_feature_invisible", CheckBox_restricted_feature_invisible.Checked);
                // The client_key parameter is added only when the statement names it, which keeps
                // the parameters in step with the chosen SQL text.
                if (!CheckBoxAll.Checked)
                {
                    nc.Parameters.AddWithValue("client_key", int.Parse(LabelKey.Text));
                }
                // ExecuteNonQuery returns the number of rows changed; in all-users mode that is
                // the number of rows with a positive key.
                int iUpdateCount = nc.ExecuteNonQuery();
                dbcon.Close();

                // Zero changed rows, for example when LabelKey names a key with no row, leaves the
                // result false without any exception.
                if (iUpdateCount > 0)
                {
                    bDbReturnCode = true;
                }
                else
                {
                    //DO NOTHING
                }
            }
            catch (Exception ex)
            {
                String g_errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                // On an exception this shows a failure message here, and ButtonSave_Click then
                // shows its own failure message because the result is false.
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
                return false;
            }

            return bDbReturnCode;
        }

        /// <summary>
        /// Save runs on a postback, so the controls hold the user's edits and UpdateItem writes
        /// exactly what is on screen.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            if (UpdateItem())
            {
                displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));
            }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
            }
             
        }

        /// <summary>
        /// Goes back to the list page, dropping unsaved edits.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("m23.UserFeatureRestriction.aspx");
        }

        /// <summary>
        /// Sets all the feature checkboxes to the state of CheckBoxAllChecked. The numeric text
        /// boxes are left alone, and so is CheckBox_restricted_feature_invisible, which is not in
        /// this list.
        /// </summary>
        protected void CheckBoxAllChecked_CheckedChanged(object sender, EventArgs e)
        {
            // Changes are only on screen until Save is pressed; nothing is written here.
            CheckBox_presence_video_status.Checked = CheckBoxAllChecked.Checked;
            CheckBox_presence_schedule_status.Checked = CheckBoxAllChecked.Checked;
            CheckBox_presence_remote_monitoring_status.Checked = CheckBoxAllChecked.Checked;

            CheckBox_allow_icr.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_remote_call_forward.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_group_call.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_meetme_conference_call.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_scheduled_dial.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_record_call.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_flexible_button.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_voice_mail_selection.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_step_call.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_playback_wave_file.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_send_sms.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_call_memo.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_call_pickup.Checked = CheckBoxAllChecked.Checked;

            CheckBox_allow_meetme_chattingroom.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_application_sharing.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_desktop_sharing.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_whiteboard.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_file_send.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_normal_video.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_video_format_qcif.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_video_format_cif.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_video_format_vga.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_presentation_mode.Checked = CheckBoxAllChecked.Checked;
            CheckBox_allow_remote_monitoring.Checked = CheckBoxAllChecked.Checked;
        }

        /// <summary>
        /// Reloads the page with the original query string, so the request is a first load again
        /// and displayinformation refills the form from the database, discarding unsaved edits.
        /// </summary>
        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            // The three values are joined as they were received from the earlier request's query
            // string.
            Response.Redirect("m23_1.UserFeatureRestriction.aspx?client_key=" + Requested_client_key
                            + "&client_id=" + Requested_client_id
                            + "&client_name=" + Requested_client_name);
        }

        /// <summary>
        /// Fills DropDownListTemplate with every template, shown by description and valued by
        /// template key. It returns false when there are no templates or on any error, and true
        /// after a successful bind.
        /// </summary>
        private Boolean BindDropDownList()
        {
            Boolean returnValue = false;

            try
            {
                //sortedlist1 : key is display string, value is data value.
                System.Collections.SortedList sortedlist1 = new System.Collections.SortedList();

                //declare DB connection
                String databaseip = Global.global_DBServerIPAddress;
                Npgsql.NpgsqlConnection dbcon = new Npgsql.NpgsqlConnection(databaseip);
                dbcon.Open();
                // Only the key and the description are read here; the full template row is read
                // later, by ApplyTemplate and ApplyTemplateMessageString.
                String strSql = "SELECT template_key, template_description FROM client_restriction_templates";

                Npgsql.NpgsqlCommand Command = new Npgsql.NpgsqlCommand(strSql, dbcon);
                Npgsql.NpgsqlDataReader dr = Command.ExecuteReader();
                // With no template rows the dropdown is neither cleared nor bound, so it keeps
                // whatever items it already had.
                if (dr.HasRows)
                {
                    // Items are cleared before the rows are read, so if a later step throws, the
                    // list stays empty.
                    DropDownListTemplate.Items.Clear();
                    while (dr.Read())
                    {
                        // The description becomes the SortedList key, so the dropdown is ordered
                        // by description, and two templates with the same description make Add
                        // throw, which sends control to the catch.
                        String key = dr.GetValue(1).ToString();
                        sortedlist1.Add(key, dr.GetValue(0).ToString());
                    }

                    // Binding a SortedList yields DictionaryEntry items, which is why the text and
                    // value fields are named "Key" and "Value".
                    DropDownListTemplate.DataSource = sortedlist1;
                    DropDownListTemplate.DataTextField = "Key";
                    DropDownListTemplate.DataValueField = "Value";
                    DropDownListTemplate.DataBind();

                    dr.Close();
                    dbcon.Close();

                    returnValue = true;
                }
                else
                {
                    dr.Close();
                    dbcon.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                String g_errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                // Errors are only captured locally and reported as false; no message is shown.
                return false;
            }

            return returnValue;
        }

        /// <summary>
        /// Copies the selected template onto the loaded client in two steps: it reads the template
        /// row into locals, then updates client_restriction for the key in LabelKey. It always
        /// targets that one client, whatever the state of CheckBoxAll, and it changes only the
        /// database, not the controls on screen.
        /// </summary>
        private Boolean ApplyTemplate()
        {
            Boolean bDbReturnCode = false;

            //read template              
            String presence_entry_count = "100";
            // These defaults are what gets written if no template row matches the selected value:
            // the read step leaves them unchanged and the update step still runs.
            Boolean presence_video_status = false;
            Boolean presence_schedule_status = false;
            Boolean presence_remote_monitoring_status = false;
            String private_contact_entry_count = "1000";
            Boolean allow_icr = false;
            String icr_scenario_entry_count = "10";
            Boolean allow_remote_call_forward = false;
            Boolean allow_group_call = false;
            Boolean allow_meetme_conference_call = false;
            Boolean allow_scheduled_dial = false;
            Boolean allow_record_call = false;
            Boolean allow_flexible_button = false;
            Boolean allow_voice_mail_selection = false;
            Boolean allow_step_call = false;
            Boolean allow_playback_wave_file = false;
            Boolean allow_send_sms = false;
            Boolean allow_call_memo = false;
            Boolean allow_call_pickup = false;

            Boolean allow_meetme_chattingroom = false;
            Boolean allow_application_sharing = false;
            Boolean allow_desktop_sharing = false;
            Boolean allow_whiteboard = false;
            Boolean allow_file_send = false;
            String file_send_maximum_size = "200";
            String schedule_appointment_entry_count = "1000";
            Boolean allow_normal_video = false;
            Boolean allow_video_format_qcif = false;
            Boolean allow_video_format_cif = false;
            Boolean allow_video_format_vga = false;
            Boolean allow_presentation_mode = false;
            Boolean allow_remote_monitoring = false;
            Boolean restricted_feature_invisible = false;

            // Read step: any exception here returns false before any update is attempted.
            try
            {
                //declare DB connection
                String databaseip = Global.global_DBServerIPAddress;
                Npgsql.NpgsqlConnection dbcon = new Npgsql.NpgsqlConnection(databaseip);
                dbcon.Open();
                // template_key is cast to text so it can be compared with the dropdown's string
                // value without parsing it.
                String strSql = "SELECT * FROM client_restriction_templates WHERE template_key::text=:template_key;";

                Npgsql.NpgsqlCommand Command = new Npgsql.NpgsqlCommand(strSql, dbcon);
                // SelectedValue is the template key as text, taken from the SortedList values
                // bound in BindDropDownList; with no items it is empty and no row matches.
                Command.Parameters.AddWithValue("template_key", DropDownListTemplate.SelectedValue.ToString());
                Npgsql.NpgsqlDataReader dr = Command.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Template ordinals sit one higher than in client_restriction because
                        // ordinal 1 holds the description; for example, presence_entry_count is 2
                        // here and 1 in displayinformation.
                        presence_entry_count = dr.GetInt32(2).ToString();
                        presence_video_status = dr.GetBoolean(3);
                        presence_schedule_status = dr.GetBoolean(4);
                        presence_remote_monitoring_status = dr.GetBoolean(5);
                        private_contact_entry_count = dr.GetInt32(6).ToString();
                        allow_icr = dr.GetBoolean(7);
                        icr_scenario_entry_count = dr.GetInt32(8).ToString();
                        allow_remote_call_forward = dr.GetBoolean(9);
                        allow_group_call = dr.GetBoolean(10);
                        allow_meetme_conference_call = dr.GetBoolean(11);
                        allow_scheduled_dial = dr.GetBoolean(12);
                        allow_record_call = dr.GetBoolean(13);
                        allow_flexible_button = dr.GetBoolean(14);
                        allow_voice_mail_selection = dr.GetBoolean(15);
                        allow_step_call = dr.GetBoolean(16);
                        allow_playback_wave_file = dr.GetBoolean(17);
                        allow_send_sms = dr.GetBoolean(18);
                        allow_call_memo = dr.GetBoolean(19);
                        allow_call_pickup = dr.GetBoolean(20);
                        allow_meetme_chattingroom = dr.GetBoolean(21);
                        allow_application_sharing = dr.GetBoolean(22);
                        allow_desktop_sharing = dr.GetBoolean(23);
                        allow_whiteboard = dr.GetBoolean(24);
                        allow_file_send = dr.GetBoolean(25);
                        file_send_maximum_size = dr.GetInt32(26).ToString();
                        schedule_appointment_entry_count = dr.GetInt32(27).ToString();
                        allow_normal_video = dr.GetBoolean(28);
                        allow_video_format_qcif = dr.GetBoolean(29);
                        allow_video_format_cif = dr.GetBoolean(30);
                        allow_video_format_vga = dr.GetBoolean(31);
                        allow_presentation_mode = dr.GetBoolean(32);
                        allow_remote_monitoring = dr.GetBoolean(33);
                        restricted_feature_invisible = dr.GetBoolean(34);
                        // Only the first matching template row is used.
                        break;
                    }
                    dr.Close();
                    dbcon.Close();
                }
                else
                {
                    dr.Close();
                    dbcon.Close();
                }
            }
            catch (Exception ex)
            {
                String g_errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }

            // Update step, run whether or not the read step found a template.
            try
            {
                //declare DB connection
                String databaseip = Global.global_DBServerIPAddress;
                Npgsql.NpgsqlConnection dbcon = new Npgsql.NpgsqlConnection(databaseip);
                dbcon.Open();
                String strSql = "";

                // Values are built into the SQL text. Counts are quoted strings that PostgreSQL
                // converts to the integer columns, and booleans are turned into text by .NET as
                // True or False, which PostgreSQL reads as boolean keywords regardless of case.
                // Only the client key is a bound parameter.
                strSql = "UPDATE client_restriction " +
                            "SET presence_entry_count='" + presence_entry_count +
                            "', presence_video_status=" + presence_video_status +
                            ", presence_schedule_status=" + presence_schedule_status +
                            ", presence_remote_monitoring_status=" + presence_remote_monitoring_status +

                            ", private_contact_entry_count='" + private_contact_entry_count +
                            "', allow_icr=" + allow_icr +
                            ", icr_scenario_entry_count='" + icr_scenario_entry_count +
                            "', allow_remote_call_forward=" + allow_remote_call_forward +
                            ", allow_group_call=" + allow_group_call +
                            ", allow_meetme_conference_call=" + allow_meetme_conference_call +
                            ", allow_scheduled_dial=" + allow_scheduled_dial +
                            ", allow_record_call=" + allow_record_call +
                            ", allow_flexible_button=" + allow_flexible_button +
                            ", allow_voice_mail_selection=" + allow_voice_mail_selection +
                            ", allow_step_call=" + allow_step_call +
                            ", allow_playback_wave_file=" + allow_playback_wave_file +
                            ", allow_send_sms=" + allow_send_sms +
                            ", allow_call_memo=" + allow_call_memo +
                            ", allow_call_pickup=" + allow_call_pickup +

                            ", allow_meetme_chattingroom=" + allow_meetme_chattingroom +
                            ", allow_application_sharing=" + allow_application_sharing +
                            ", allow_desktop_sharing=" + allow_desktop_sharing +
                            ", allow_whiteboard=" + allow_whiteboard +
                            ", allow_file_send=" + allow_file_send +
                            ", file_send_maximum_size='" + file_send_maximum_size +
                            "', schedule_appointment_entry_count='" + schedule_appointment_entry_count +
                            "', allow_normal_video=" + allow_normal_video +
                            ", allow_video_format_qcif=" + allow_video_format_qcif +
                            ", allow_video_format_cif=" + allow_video_format_cif +
                            ", allow_video_format_vga=" + allow_video_format_vga +
                            ", allow_presentation_mode=" + allow_presentation_mode +
                            ", allow_remote_monitoring=" + allow_remote_monitoring +
                            ", restricted_feature_invisible=" + restricted_feature_invisible +
                            " WHERE client_key = :client_key;";

                Npgsql.NpgsqlCommand nc = new Npgsql.NpgsqlCommand(strSql, dbcon);
                // A non-integer LabelKey, as happens when displayinformation never loaded a row,
                // throws here and is reported as a failed update.
                nc.Parameters.AddWithValue("client_key", int.Parse(LabelKey.Text));
                int iUpdateCount = nc.ExecuteNonQuery();
                dbcon.Close();

                // True only if the client row existed and was changed.
                if (iUpdateCount > 0)
                {
                    bDbReturnCode = true;
                }
                else
                {
                    //DO NOTHING
                }
            }
            catch (Exception ex)
            {
                String g_errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
                return false;
            }


            return bDbReturnCode;
        }

        /// <summary>
        /// The template controls are hidden before the apply, so after either result they are back
        /// in their collapsed state.
        /// </summary>
        protected void ButtonApplyTemplate_Click(object sender, EventArgs e)
        {
            LabelTemplate.Visible = false;
            DropDownListTemplate.Visible = false;
            ButtonApplyTemplate.Visible = false;
            ButtonCancelTemplate.Visible = false;

            // The confirmation itself happens in the browser through
            // ConfirmButtonExtenderApplyTemplate; this handler runs only after the user accepts
            // it.
            if (ApplyTemplate())
            {
                // The success text adds the localized reload hint because ApplyTemplate changes
                // only the database, so the form still shows the old values until a reload.
                displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value) + " " + lclass.displayLanguageXML("m23.UserFeatureRestriction.aspx.ReloadPage", language_value));
            }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
            }
        }

        /// <summary>
        /// Turns a boolean into the localized "use" or "not use" word with a leading space, so it
        /// reads well after the colon in the confirmation text.
        /// </summary>
        private String returnStringTrueFalse(Boolean t)
        {
            String tempreturn = "";
            if (t)
                tempreturn = " " + lclass.displayLanguageXML("common.USE", language_value);
            else
                tempreturn = " " + lclass.displayLanguageXML("common.NOTUSE", language_value);

            return tempreturn;
        }

        /// <summary>
        /// Builds the text shown in the apply-template confirmation. It has the template
        /// description, one line per feature flag captioned with the current checkbox text, then
        /// four of the numeric limits. On a missing row or any error it returns the localized
        /// FAILTOGETDBINFORMATION string, which DropDownListTemplate_SelectedIndexChanged checks
        /// for.
        /// </summary>
        private String ApplyTemplateMessageString()
        {
            String returnstring = "";

            try
            {
                returnstring = "";
                //declare DB connection
                String databaseip = Global.global_DBServerIPAddress;
                Npgsql.NpgsqlConnection dbcon = new Npgsql.NpgsqlConnection(databaseip);
                dbcon.Open();
                // Same query as the read step of ApplyTemplate, so the prompt describes the same
                // row that would be applied.
                String strSql = "SELECT * FROM client_restriction_templates WHERE template_key::text=:template_key;";

                Npgsql.NpgsqlCommand Command = new Npgsql.NpgsqlCommand(strSql, dbcon);
                Command.Parameters.AddWithValue("template_key", DropDownListTemplate.SelectedValue.ToString());
                Npgsql.NpgsqlDataReader dr = Command.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Ordinal 1 is template_description; blank lines divide the description,
                        // the flag section and the numbers section.
                        returnstring = dr.GetString(1) + "\r\n\r\n";
                        // The captions come from the checkbox Text values set in DoLanguage, so on
                        // first load DoLanguage has to run before this method.
                        returnstring = returnstring + CheckBox_presence_video_status.Text + ":" + returnStringTrueFalse(dr.GetBoolean(3)) + "\r\n";
                        returnstring = returnstring + CheckBox_presence_schedule_status.Text + ":" + returnStringTrueFalse(dr.GetBoolean(4)) + "\r\n";
                        returnstring = returnstring + CheckBox_presence_remote_monitoring_status.Text + ":" + returnStringTrueFalse(dr.GetBoolean(5)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_icr.Text + ":" + returnStringTrueFalse(dr.GetBoolean(7)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_remote_call_forward.Text + ":" + returnStringTrueFalse(dr.GetBoolean(9)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_group_call.Text + ":" + returnStringTrueFalse(dr.GetBoolean(10)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_meetme_conference_call.Text + ":" + returnStringTrueFalse(dr.GetBoolean(11)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_scheduled_dial.Text + ":" + returnStringTrueFalse(dr.GetBoolean(12)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_record_call.Text + ":" + returnStringTrueFalse(dr.GetBoolean(13)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_flexible_button.Text + ":" + returnStringTrueFalse(dr.GetBoolean(14)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_voice_mail_selection.Text + ":" + returnStringTrueFalse(dr.GetBoolean(15)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_step_call.Text + ":" + returnStringTrueFalse(dr.GetBoolean(16)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_playback_wave_file.Text + ":" + returnStringTrueFalse(dr.GetBoolean(17)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_send_sms.Text + ":" + returnStringTrueFalse(dr.GetBoolean(18)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_call_memo.Text + ":" + returnStringTrueFalse(dr.GetBoolean(19)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_call_pickup.Text + ":" + returnStringTrueFalse(dr.GetBoolean(20)) + "\r\n";

                        returnstring = returnstring + CheckBox_allow_meetme_chattingroom.Text + ":" + returnStringTrueFalse(dr.GetBoolean(21)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_application_sharing.Text + ":" + returnStringTrueFalse(dr.GetBoolean(22)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_desktop_sharing.Text + ":" + returnStringTrueFalse(dr.GetBoolean(23)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_whiteboard.Text + ":" + returnStringTrueFalse(dr.GetBoolean(24)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_file_send.Text + ":" + returnStringTrueFalse(dr.GetBoolean(25)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_normal_video.Text + ":" + returnStringTrueFalse(dr.GetBoolean(28)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_video_format_qcif.Text + ":" + returnStringTrueFalse(dr.GetBoolean(29)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_video_format_cif.Text + ":" + returnStringTrueFalse(dr.GetBoolean(30)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_video_format_vga.Text + ":" + returnStringTrueFalse(dr.GetBoolean(31)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_presentation_mode.Text + ":" + returnStringTrueFalse(dr.GetBoolean(32)) + "\r\n";
                        returnstring = returnstring + CheckBox_allow_remote_monitoring.Text + ":" + returnStringTrueFalse(dr.GetBoolean(33)) + "\r\n";
                        // The flag section ends with an extra line break before the numeric
                        // limits.
                        returnstring = returnstring + CheckBox_restricted_feature_invisible.Text + ":" + returnStringTrueFalse(dr.GetBoolean(34)) + "\r\n\r\n";

                        // Only four numbers are listed: ordinals 2, 8, 26 and 27. The private
                        // contact entry count at ordinal 6 is not shown in the prompt, although
                        // ApplyTemplate writes it.
                        returnstring = returnstring + Label_presence_entry_count.Text + ": " + dr.GetInt32(2).ToString() + "\r\n";
                        returnstring = returnstring + Label_icr_scenario_count.Text + ": " + dr.GetInt32(8).ToString() + "\r\n";
                        returnstring = returnstring + Label_file_send_maximum_size.Text + ": " + dr.GetInt32(26).ToString() + "\r\n";
                        returnstring = returnstring + Label_schedule_appointment_entry_count.Text + ": " + dr.GetInt32(27).ToString() + "\r\n\r\n";

                        // Reader and connection are closed inside the loop because the method
                        // returns right after the loop.
                        dr.Close();
                        dbcon.Close();
                        break;
                    }
                }
                else
                {
                    // No matching template, for example with an empty dropdown, returns the
                    // failure text instead of a summary.
                    dr.Close();
                    dbcon.Close();
                    return lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value);
                }

                return returnstring;
                
            }
            catch (Exception ex)
            {
                String g_errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                // The same localized failure string is returned on exceptions, so the caller can
                // detect both cases with one comparison.
                return lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value);
            }
        }

        /// <summary>
        /// Rebuilds the confirmation prompt whenever the selected template changes, so the prompt
        /// always matches the template that would be applied.
        /// </summary>
        protected void DropDownListTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            String templatestring = "";
            templatestring = this.ApplyTemplateMessageString();

            // Failure is detected by comparing with the localized failure text; if it matches, the
            // prompt shows only that text, without the "apply?" question.
            if (templatestring == lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value))
            {
                ConfirmButtonExtenderApplyTemplate.ConfirmText = templatestring;
            }
            else
            {
                // A successful summary gets the localized confirmation question appended, in the
                // same form Page_Load uses on first load.
                ConfirmButtonExtenderApplyTemplate.ConfirmText = templatestring
                                     + lclass.displayLanguageXML("m23.UserFeatureRestriction.aspx.ConfirmApplyTemplate", language_value);
            }
        }

        /// <summary>
        /// Shows the template picker and its buttons; ButtonApplyTemplate_Click and
        /// ButtonCancelTemplate_Click hide them again.
        /// </summary>
        protected void ButtonEnableTemplate_Click(object sender, EventArgs e)
        {
            LabelTemplate.Visible = true;
            DropDownListTemplate.Visible = true;
            ButtonApplyTemplate.Visible = true;
            ButtonCancelTemplate.Visible = true;
        }
        protected void ConfirmButtonExtenderApplyTemplate_Disposed(object sender, EventArgs e)
        {

        }
        protected void ConfirmButtonExtenderApplyTemplate_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Hides the template controls without changing anything in the database.
        /// </summary>
        protected void ButtonCancelTemplate_Click(object sender, EventArgs e)
        {
            LabelTemplate.Visible = false;
            DropDownListTemplate.Visible = false;
            ButtonApplyTemplate.Visible = false;
            ButtonCancelTemplate.Visible = false;
        }
    }
}

/*
 * Lets a user view and edit one row of client_restriction_templates on a Web Forms page. On every
 * request Page_Load first compares the session's user class with the class stored for this form,
 * and redirects the user away if the check fails or throws. On the first request it labels every
 * control in the session language and loads the range limits from limitrestriction into labels and
 * range validators. It then shows the template with key 1. Later postbacks either reload a
 * template into the controls or write the controls back through a parameterized UPDATE on the key
 * chosen in DropDownListTemplate.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Npgsql;
using System.Text;
using System.Data;
using TaeyoNetLib;

namespace jalreren.Menu
{
    public partial class m23_2_UserFeatureRestriction : System.Web.UI.Page
    {
        /// <summary>
        /// Helper whose Alert method shows every message the page reports through displayLabelInfo.
        /// </summary>
        private globalClass gclass = new globalClass();
        /// <summary>
        /// Supplies the class level stored for a form id, used by CheckUserClass.
        /// </summary>
        private dbClass dclass = new dbClass();
        /// <summary>
        /// Looks up display text by resource key and language code for captions and messages.
        /// </summary>
        private languageClass lclass = new languageClass();
        /// <summary>
        /// Class level required for this form; it starts at 1 and is overwritten on each check by
        /// the database lookup for form "923".
        /// </summary>
        private int fclass = 1;
        /// <summary>
        /// Session language code, read on every request so DoLanguage and the save handlers can
        /// look up text in it.
        /// </summary>
        private string language_value = "";

        /// <summary>
        /// All success and failure messages on the page go through here, so changing how messages
        /// appear only needs this method.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Returns 1 when the session's user class is at or below the form's class and 0 when it is
        /// above. Returns -1 when anything throws, such as a missing "userclass" session entry or a
        /// value int.Parse rejects. Example: userclass 3 against a form class of 2 gives 0, and
        /// userclass 2 gives 1.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int userclass = int.Parse(Session["userclass"].ToString());

                // The form class is fetched from the database on each call, not cached between
                // calls.
                fclass = dclass.GetClassOfThisForm("923");
                if (userclass > fclass) return 0;

                return 1;
            }
            catch (Exception e)
            {
                string isError = e.Message + ", StackTrace : " + e.StackTrace;
                // The exception text is built but not shown; Page_Load treats -1 as a closed
                // session.
                return -1;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The access gate runs before anything else, postbacks included, so no click handler
            // runs for a user who fails it. A result of 0 goes to the class error page and -1 to
            // the session-closed page. The second call happens only when the first did not return
            // 0.
            if (CheckUserClass() == 0) { Response.Redirect("FormClassError.aspx"); return; }
            else if (CheckUserClass() == -1) { Response.Redirect("FormSessionClosed.aspx"); return; }

            // Read on postbacks too, because the save handlers look up their messages in this
            // language. A missing "language" session entry makes this line throw, since ToString
            // is called on null.
            language_value = Session["language"].ToString();

            // On postbacks the controls keep their posted and view-state values, so captions,
            // limits and template data are loaded only on the first request. Loading them again
            // here would overwrite the user's edits before the click handlers read them.
            if (!this.Page.IsPostBack)
            {
                DoLanguage();

                // Shows template key 1 first; refresh, selection change and save all use the key
                // selected in DropDownListTemplate instead.
                displayinformation("1");

            }
        }

        /// <summary>
        /// Looks up the limitation value for one limitrestriction property and returns it as text,
        /// using only the first matching row. It returns an empty string when no row matches or
        /// when anything throws, for example a failed connection or a value GetInt32 cannot read.
        /// </summary>
        private string GetLimit(string pt)
        {
            try
            {
                string myConnectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection myConnection = new NpgsqlConnection(myConnectionString);

                myConnection.Open();
                string myQueryString = "SELECT limitation FROM limitrestriction WHERE property='" + pt + "'";
                NpgsqlCommand myCommand = new NpgsqlCommand(myQueryString, myConnection);

                NpgsqlDataReader myData = myCommand.ExecuteReader();
                if (myData.HasRows == true)
                {
                    while (myData.Read())
                    {
                        // The method returns from inside the loop after closing the reader and
                        // connection, so any further matching rows are ignored.
                        string getstring = myData.GetInt32(0).ToString();

                        myData.Close();
                        myConnection.Close();
                        return getstring;
                    }
                }
                else
                {
                    // No row means no limit is known. DoLanguage then shows "1 ~ " with nothing
                    // after it and passes the empty string to the validator's MaximumValue.
                    myData.Close();
                    myConnection.Close();
                    return "";
                }
            }
            catch (Exception isEx)
            {
                string isError = isEx.Message + ", StackTrace : " + isEx.StackTrace;
                return "";
            }
            return "";
        }

        /// <summary>
        /// Copies the select-all box's state onto the 27 feature check boxes.
        /// CheckBox_restricted_feature_invisible and the numeric text boxes are not touched, so
        /// their values survive a select-all or clear-all. Nothing is stored until ButtonSave is
        /// clicked.
        /// </summary>
        protected void CheckBoxAllChecked_CheckedChanged(object sender, EventArgs e)
        {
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
        /// Sets every visible caption from the language resource for language_value. It then reads
        /// four limits from limitrestriction and uses each one both as the shown range and as the
        /// maximum of the matching range validator.
        /// </summary>
        private void DoLanguage()
        {
            
            // Page Title
            LabelMainTitle.Text = lclass.displayLanguageXML("m23_2.UserFeatureRestriction.aspx.LabelMainTitle", language_value);
                                   
            // Refresh and Save Button
            ButtonRefresh.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
            // The refresh button carries the restore caption because it reloads the selected
            // template from the database and drops unsaved edits.
            ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", language_value);

            // Select All Checkbox
            CheckBoxAllChecked.Text = lclass.displayLanguageXML("common.SELECTALLCHECKBOX", language_value);

            // Template - Feature Label
            LabelTemplate.Text = lclass.displayLanguageXML("m23.UserFeatureRestriction.aspx.Template", language_value);
            LabelDescription.Text = lclass.displayLanguageXML("common.SUBJECT", language_value);
            // Key Fn labels the control that displayinformation fills from column n + 1. For
            // example, F7 labels the ICR scenario count read from column 8, and F33 labels the
            // check box read from column 34.
            Label_presence_entry_count.Text = lclass.displayLanguageXML("RestrcitionTemplate.F1", language_value);
            CheckBox_presence_video_status.Text = lclass.displayLanguageXML("RestrcitionTemplate.F2", language_value);
            CheckBox_presence_schedule_status.Text = lclass.displayLanguageXML("RestrcitionTemplate.F3", language_value);
            CheckBox_presence_remote_monitoring_status.Text = lclass.displayLanguageXML("RestrcitionTemplate.F4", language_value);
            Label_private_contact_entry_count.Text = lclass.displayLanguageXML("RestrcitionTemplate.F5", language_value);
            CheckBox_allow_icr.Text = lclass.displayLanguageXML("RestrcitionTemplate.F6", language_value);
            Label_icr_scenario_count.Text = lclass.displayLanguageXML("RestrcitionTemplate.F7", language_value);
            CheckBox_allow_remote_call_forward.Text = lclass.displayLanguageXML("RestrcitionTemplate.F8", language_value);
            CheckBox_allow_group_call.Text = lclass.displayLanguageXML("RestrcitionTemplate.F9", language_value);
            CheckBox_allow_meetme_conference_call.Text = lclass.displayLanguageXML("RestrcitionTemplate.F10", language_value);
            CheckBox_allow_scheduled_dial.Text = lclass.displayLanguageXML("RestrcitionTemplate.F11", language_value);
            CheckBox_allow_record_call.Text = lclass.displayLanguageXML("RestrcitionTemplate.F12", language_value);
            CheckBox_allow_flexible_button.Text = lclass.displayLanguageXML("RestrcitionTemplate.F13", language_value);
            CheckBox_allow_voice_mail_selection.Text = lclass.displayLanguageXML("RestrcitionTemplate.F14", language_value);
            CheckBox_allow_step_call.Text = lclass.displayLanguageXML("RestrcitionTemplate.F15", language_value);
            CheckBox_allow_playback_wave_file.Text = lclass.displayLanguageXML("RestrcitionTemplate.F16", language_value);
            CheckBox_allow_send_sms.Text = lclass.displayLanguageXML("RestrcitionTemplate.F17", language_value);
            CheckBox_allow_call_memo.Text = lclass.displayLanguageXML("RestrcitionTemplate.F18", language_value);
            CheckBox_allow_call_pickup.Text = lclass.displayLanguageXML("RestrcitionTemplate.F19", language_value);
            CheckBox_allow_meetme_chattingroom.Text = lclass.displayLanguageXML("RestrcitionTemplate.F20", language_value);
            CheckBox_allow_application_sharing.Text = lclass.displayLanguageXML("RestrcitionTemplate.F21", language_value);
            CheckBox_allow_desktop_sharing.Text = lclass.displayLanguageXML("RestrcitionTemplate.F22", language_value);
            CheckBox_allow_whiteboard.Text = lclass.displayLanguageXML("RestrcitionTemplate.F23", language_value);
            CheckBox_allow_file_send.Text = lclass.displayLanguageXML("RestrcitionTemplate.F24", language_value);
            Label_file_send_maximum_size.Text = lclass.displayLanguageXML("RestrcitionTemplate.F25", language_value);
            Label_schedule_appointment_entry_count.Text = lclass.displayLanguageXML("RestrcitionTemplate.F26", language_value);
            CheckBox_allow_normal_video.Text = lclass.displayLanguageXML("RestrcitionTemplate.F27", language_value);
            CheckBox_allow_video_format_qcif.Text = lclass.displayLanguageXML("RestrcitionTemplate.F28", language_value);
            CheckBox_allow_video_format_cif.Text = lclass.displayLanguageXML("RestrcitionTemplate.F29", language_value);
            CheckBox_allow_video_format_vga.Text = lclass.displayLanguageXML("RestrcitionTemplate.F30", language_value);
            CheckBox_allow_presentation_mode.Text = lclass.displayLanguageXML("RestrcitionTemplate.F31", language_value);
            CheckBox_allow_remote_monitoring.Text = lclass.displayLanguageXML("RestrcitionTemplate.F32", language_value);
            CheckBox_restricted_feature_invisible.Text = lclass.displayLanguageXML("RestrcitionTemplate.F33", language_value);

            // Limit
            string string_presence_entry_count = GetLimit("111");
            // Example: if limitrestriction holds 20 for property "111", the label reads "1 ~ 20"
            // and RangeValidator_presence_entry_count rejects values above 20.
            Label_presence_entry_count_range.Text = "1 ~ " + string_presence_entry_count;
            RangeValidator_presence_entry_count.MaximumValue = string_presence_entry_count;

            string string_file_send_maximum_size = GetLimit("109");
            // Only the file size range gets a " MB" suffix; the validator receives the bare
            // number.
            Label_file_send_maximum_size_range.Text = "1 ~ " + string_file_send_maximum_size + " MB";
            RangeValidator_file_send_maximum_size.MaximumValue = string_file_send_maximum_size;

            string string_icr_scenario_count = GetLimit("108");
            Label_icr_scenario_count_range.Text = "1 ~ " + string_icr_scenario_count;
            RangeValidator_icr_scenario_count.MaximumValue = string_icr_scenario_count;

            string string_schedule_appointment_entry_count = GetLimit("107");
            Label_schedule_appointment_entry_count_range.Text = "1 ~ " + string_schedule_appointment_entry_count;
            RangeValidator_schedule_appointment_entry_count.MaximumValue = string_schedule_appointment_entry_count;

        }
	
        /// <summary>
        /// Loads the client_restriction_templates row whose template_key equals key and copies it
        /// into the controls by column position. Column 0 goes to LabelKey, column 1 to the
        /// description, and columns 2 to 34 to the template fields. Because the query uses SELECT
        /// *, the positions follow the table's column order, and adding, removing or reordering
        /// columns shifts every later mapping.
        /// </summary>
        private void displayinformation(string key)
        {
            try
            {
                string myConnectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection myConnection = new NpgsqlConnection(myConnectionString);

                myConnection.Open();
                string myQueryString = "SELECT * FROM client_restriction_templates WHERE template_key=@template_key;";
                NpgsqlCommand myCommand = new NpgsqlCommand(myQueryString, myConnection);
                // A key that is not a whole number makes int.Parse throw here; the catch swallows
                // it and the controls keep their previous values.
                myCommand.Parameters.AddWithValue("@template_key", int.Parse(key));

                NpgsqlDataReader myData = myCommand.ExecuteReader();
                if (myData.HasRows == true)
                {
                    // Only the first row is used: the loop returns after filling the controls, so
                    // any further row with the same key is ignored.
                    while (myData.Read())
                    {
                        LabelKey.Text = myData.GetInt32(0).ToString();

                        // GetString and GetInt32 throw on a NULL column, which stops filling at
                        // that column. Controls set before it show the new template, while later
                        // ones keep their earlier values.
                        TextBoxDescription.Text = myData.GetString(1);
                        TextBox_presence_entry_count.Text = myData.GetInt32(2).ToString();
                        CheckBox_presence_video_status.Checked = myData.GetBoolean(3);
                        CheckBox_presence_schedule_status.Checked = myData.GetBoolean(4);
                        CheckBox_presence_remote_monitoring_status.Checked = myData.GetBoolean(5);
                        TextBox_private_contact_entry_count.Text = myData.GetInt32(6).ToString();
                        CheckBox_allow_icr.Checked = myData.GetBoolean(7);
                        TextBox_icr_scenario_count.Text = myData.GetInt32(8).ToString();
                        CheckBox_allow_remote_call_forward.Checked = myData.GetBoolean(9);
                        CheckBox_allow_group_call.Checked = myData.GetBoolean(10);
                        CheckBox_allow_meetme_conference_call.Checked = myData.GetBoolean(11);
                        CheckBox_allow_scheduled_dial.Checked = myData.GetBoolean(12);
                        CheckBox_allow_record_call.Checked = myData.GetBoolean(13);
                        CheckBox_allow_flexible_button.Checked = myData.GetBoolean(14);
                        CheckBox_allow_voice_mail_selection.Checked = myData.GetBoolean(15);
                        CheckBox_allow_step_call.Checked = myData.GetBoolean(16);
                        CheckBox_allow_playback_wave_file.Checked = myData.GetBoolean(17);
                        CheckBox_allow_send_sms.Checked = myData.GetBoolean(18);
                        CheckBox_allow_call_memo.Checked = myData.GetBoolean(19);
                        CheckBox_allow_call_pickup.Checked = myData.GetBoolean(20);
                        CheckBox_allow_meetme_chattingroom.Checked = myData.GetBoolean(21);
                        CheckBox_allow_application_sharing.Checked = myData.GetBoolean(22);
                        CheckBox_allow_desktop_sharing.Checked = myData.GetBoolean(23);
                        CheckBox_allow_whiteboard.Checked = myData.GetBoolean(24);
                        CheckBox_allow_file_send.Checked = myData.GetBoolean(25);
                        // Numeric columns go into text boxes as plain integers, and UpdateItem
                        // parses them back with int.Parse, so both directions rely on whole
                        // numbers.
                        TextBox_file_send_maximum_size.Text = myData.GetInt32(26).ToString();
                        TextBox_schedule_appointment_entry_count.Text = myData.GetInt32(27).ToString();
                        CheckBox_allow_normal_video.Checked = myData.GetBoolean(28);
                        CheckBox_allow_video_format_qcif.Checked = myData.GetBoolean(29);
                        CheckBox_allow_video_format_cif.Checked = myData.GetBoolean(30);
                        CheckBox_allow_video_format_vga.Checked = myData.GetBoolean(31);
                        CheckBox_allow_presentation_mode.Checked = myData.GetBoolean(32);
                        CheckBox_allow_remote_monitoring.Checked = myData.GetBoolean(33);
                        CheckBox_restricted_feature_invisible.Checked = myData.GetBoolean(34);

                        myData.Close();
                        myConnection.Close();
                        return;
                    }
                }
                else
                {
                    // With no matching row the controls stay as they were and no message is shown.
                    myData.Close();
                    myConnection.Close();
                }
            }
            catch (Exception isEx)
            {
                // The error text goes only into a local string; the caller gets no sign that
                // loading failed.
                string isError = isEx.Message + ", StackTrace : " + isEx.StackTrace;
            }
        }

        /// <summary>
        /// Writes the 34 template fields, the same columns displayinformation reads at positions 1
        /// to 34, from the controls into the row keyed by the drop-down's selection. Every value is
        /// passed as a named parameter. Returns true only when at least one row was updated.
        /// </summary>
        private bool UpdateItem()
        {
            bool returnvalue = false;
            string savestring;
            // Declared outside the try so the catch can close a connection that opened before the
            // failure.
            NpgsqlConnection myConnection = null;

            try
            {
                string myConnectionString = Global.global_DBServerIPAddress;
                myConnection = new NpgsqlConnection(myConnectionString);

                myConnection.Open();

                // Each @name here must have a matching AddWithValue below; a parameter left unset
                // makes the command fail, and the catch then returns false.
                savestring = "UPDATE client_restriction_templates SET " +
                    "template_description=@template_description, " +
                    "presence_entry_count=@presence_entry_count, " +
                    "presence_video_status=@presence_video_status, " +
                    "presence_schedule_status=@presence_schedule_status, " +
                    "presence_remote_monitoring_status=@presence_remote_monitoring_status, " +
                    "private_contact_entry_count=@private_contact_entry_count, " +
                    "allow_icr=@allow_icr, " +
                    "icr_scenario_entry_count=@icr_scenario_entry_count, " +
                    "allow_remote_call_forward=@allow_remote_call_forward, " +
                    "allow_group_call=@allow_group_call, " +
                    "allow_meetme_conference_call=@allow_meetme_conference_call, " +
                    "allow_scheduled_dial=@allow_scheduled_dial, " +
                    "allow_record_call=@allow_record_call, " +
                    "allow_flexible_button=@allow_flexible_button, " +
                    "allow_voice_mail_selection=@allow_voice_mail_selection, " +
                    "allow_step_call=@allow_step_call, " +
                    "allow_playback_wave_file=@allow_playback_wave_file, " +
                    "allow_send_sms=@allow_send_sms, " +
                    "allow_call_memo=@allow_call_memo, " +
                    "allow_call_pickup=@allow_call_pickup, " +
                    "allow_meetme_chattingroom=@allow_meetme_chattingroom, " +
                    "allow_application_sharing=@allow_application_sharing, " +
                    "allow_desktop_sharing=@allow_desktop_sharing, " +
                    "allow_whiteboard=@allow_whiteboard, " +
                    "allow_file_send=@allow_file_send, " +
                    "file_send_maximum_size=@file_send_maximum_size, " +
                    "schedule_appointment_entry_count=@schedule_appointment_entry_count, " +
                    "allow_normal_video=@allow_normal_video, " +
                    "allow_video_format_qcif=@allow_video_format_qcif, " +
                    "allow_video_format_cif=@allow_video_format_cif, " +
                    "allow_video_format_vga=@allow_video_format_vga, " +
                    "allow_presentation_mode=@allow_presentation_mode, " +
                    "allow_remote_monitoring=@allow_remote_monitoring, " +
                    "restricted_feature_invisible=@restricted_feature_invisible " +
                    "WHERE template_key = @template_key;";

                NpgsqlCommand myCommand = new NpgsqlCommand(savestring, myConnection);
                myCommand.Parameters.AddWithValue("@template_description", TextBoxDescription.Text);
                // int.Parse throws on an empty, non-numeric or out-of-range entry such as "abc" or
                // "99999999999". That ends in the catch, which shows a failure message.
                myCommand.Parameters.AddWithValue("@presence_entry_count", int.Parse(TextBox_presence_entry_count.Text));
                myCommand.Parameters.AddWithValue("@presence_video_status", CheckBox_presence_video_status.Checked);
                myCommand.Parameters.AddWithValue("@presence_schedule_status", CheckBox_presence_schedule_status.Checked);
                myCommand.Parameters.AddWithValue("@presence_remote_monitoring_status", CheckBox_presence_remote_monitoring_status.Checked);
                myCommand.Parameters.AddWithValue("@private_contact_entry_count", int.Parse(TextBox_private_contact_entry_count.Text));
                myCommand.Parameters.AddWithValue("@allow_icr", CheckBox_allow_icr.Checked);
                myCommand.Parameters.AddWithValue("@icr_scenario_entry_count", int.Parse(TextBox_icr_scenario_count.Text));
                myCommand.Parameters.AddWithValue("@allow_remote_call_forward", CheckBox_allow_remote_call_forward.Checked);
                myCommand.Parameters.AddWithValue("@allow_group_call", CheckBox_allow_group_call.Checked);
                myCommand.Parameters.AddWithValue("@allow_meetme_conference_call", CheckBox_allow_meetme_conference_call.Checked);
                myCommand.Parameters.AddWithValue("@allow_scheduled_dial", CheckBox_allow_scheduled_dial.Checked);
                myCommand.Parameters.AddWithValue("@allow_record_call", CheckBox_allow_record_call.Checked);
                myCommand.Parameters.AddWithValue("@allow_flexible_button", CheckBox_allow_flexible_button.Checked);
                myCommand.Parameters.AddWithValue("@allow_voice_mail_selection", CheckBox_allow_voice_mail_selection.Checked);
                myCommand.Parameters.AddWithValue("@allow_step_call", CheckBox_allow_step_call.Checked);
                myCommand.Parameters.AddWithValue("@allow_playback_wave_file", CheckBox_allow_playback_wave_file.Checked);
                myCommand.Parameters.AddWithValue("@allow_send_sms", CheckBox_allow_send_sms.Checked);
                myCommand.Parameters.AddWithValue("@allow_call_memo", CheckBox_allow_call_memo.Checked);
                myCommand.Parameters.AddWithValue("@allow_call_pickup", CheckBox_allow_call_pickup.Checked);
                myCommand.Parameters.AddWithValue("@allow_meetme_chattingroom", CheckBox_allow_meetme_chattingroom.Checked);
                myCommand.Parameters.AddWithValue("@allow_application_sharing", CheckBox_allow_application_sharing.Checked);
                myCommand.Parameters.AddWithValue("@allow_desktop_sharing", CheckBox_allow_desktop_sharing.Checked);
                myCommand.Parameters.AddWithValue("@allow_whiteboard", CheckBox_allow_whiteboard.Checked);
                myCommand.Parameters.AddWithValue("@allow_file_send", CheckBox_allow_file_send.Checked);
                myCommand.Parameters.AddWithValue("@file_send_maximum_size", int.Parse(TextBox_file_send_maximum_size.Text));
                myCommand.Parameters.AddWithValue("@schedule_appointment_entry_count", int.Parse(TextBox_schedule_appointment_entry_count.Text));
                myCommand.Parameters.AddWithValue("@allow_normal_video", CheckBox_allow_normal_video.Checked);
                myCommand.Parameters.AddWithValue("@allow_video_format_qcif", CheckBox_allow_video_format_qcif.Checked);
                myCommand.Parameters.AddWithValue("@allow_video_format_cif", CheckBox_allow_video_format_cif.Checked);
                myCommand.Parameters.AddWithValue("@allow_video_format_vga", CheckBox_allow_video_format_vga.Checked);
                myCommand.Parameters.AddWithValue("@allow_presentation_mode", CheckBox_allow_presentation_mode.Checked);
                myCommand.Parameters.AddWithValue("@allow_remote_monitoring", CheckBox_allow_remote_monitoring.Checked);
                myCommand.Parameters.AddWithValue("@restricted_feature_invisible", CheckBox_restricted_feature_invisible.Checked);
                // The row to update is taken from the drop-down's current selection, not from
                // LabelKey.
                myCommand.Parameters.AddWithValue("@template_key", int.Parse(DropDownListTemplate.SelectedValue.ToString()));

                // cnt counts the rows changed. A value of 0 means no template has the selected
                // key, and the method returns false without showing a message itself.
                int cnt = myCommand.ExecuteNonQuery();
                myConnection.Close();

                if (cnt > 0) returnvalue = true;

            }
            catch (Exception isEx)
            {
                string isError = isEx.Message + ", StackTrace : " + isEx.StackTrace;
                if (myConnection != null) myConnection.Close();

                // The failure text is shown here for exceptions, and ButtonSave_Click shows it
                // again when false comes back, so an exception produces the message from both
                // places.
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));

                return false;
            }

            return returnvalue;
        }

        /// <summary>
        /// Saves the controls and reports the result in the session language. Nothing is reloaded
        /// afterwards, so the page keeps showing the values as entered.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            if (UpdateItem())
                displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));
            else
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
        }

        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            // Replaces any unsaved edits with the stored values of the selected template.
            displayinformation(DropDownListTemplate.SelectedValue.ToString());
        }


        protected void DropDownListTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the newly chosen template; its key is also the one the next save writes to.
            displayinformation(DropDownListTemplate.SelectedValue.ToString());
        }
    }
}

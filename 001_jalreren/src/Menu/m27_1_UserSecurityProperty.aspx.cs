/*
 * Edits the security flags of one client record in the clientprofile table: locked, disabled,
 * must-change-password, and a lockout date and time kept as two text columns. Page_Load checks
 * that the session holds a numeric user class, reads the client key, id, name and command from the
 * query string, and on the first request fills the localized labels and then loads the stored row.
 * The loaded client_key is kept in LabelKey, and UpdateItem later writes the checkbox states back
 * with that key, so a save depends on the first load having found the row. Cancel and Refresh both
 * redirect with the same four query values.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Text;
using System.Drawing.Drawing2D;
using System.Web.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using Npgsql;
using TaeyoNetDB;
using TaeyoNetFunction;

namespace jalreren.Menu
{
    /// <summary>
    /// m27_1_UserSecurityProperty에 대한 요약 설명입니다.
    /// </summary>
    public partial class m27_1_UserSecurityProperty : System.Web.UI.Page
    {
        // parameters from query string...
        private string Requested_client_key = "";
        private string Requested_client_id = "";
        private string Requested_client_name = "";
        private string Requested_command = "";

        globalClass gclass = new globalClass();
        languageClass lclass = new languageClass();

        /// <summary>
        /// Set from Session["language"] on every request and passed to every displayLanguageXML
        /// lookup, including the alert texts, so lookups before Page_Load has run get null.
        /// </summary>
        string language_value = null;

        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Returns 1 when Session["userclass"] exists and parses as an int, and -1 when it is
        /// missing or not numeric, since both cases throw and land in the catch; the parsed value
        /// itself is not used.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int userclass = int.Parse(Session["userclass"].ToString());
                return 1;
            }
            catch (Exception ex_checksession)
            {                
                string ex_msg = ex_checksession.Message + ", StackTrace : " + ex_checksession.StackTrace;
                return -1;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // CheckUserClass only returns 1 or -1, so the redirect below is the only branch that
            // acts; it is evaluated a second time there.
            if (CheckUserClass() == 0)
            {

            }
            else
            {
                if (CheckUserClass() == -1)
                {
                    Response.Redirect("FormSessionClosed.aspx");
                    return;
                }
            }

            // These visibility settings run on every request, postbacks included, so the two
            // select-all boxes never show on this page.
            CheckBoxAll.Visible = false;
            CheckBoxAllChecked.Visible = false;
            ButtonCancel.Visible = true;

            // Read on every request, not only the first, because the Cancel and Refresh handlers
            // rebuild their redirect URLs from these values during postbacks.
            Requested_client_key = Request.QueryString["client_key"];
            Requested_client_id = Request.QueryString["client_id"];
            Requested_client_name = Request.QueryString["client_name"];
            Requested_command = Request.QueryString["command"];


            language_value = Session["language"].ToString();

            // Labels and stored values are filled only on the first request; on a postback the
            // controls keep the state the user submitted, which is what UpdateItem reads.
            if (!IsPostBack)
            {
                DoLanguage();
                displayinformation(Requested_client_key, Requested_client_id, Requested_client_name);
            }

        }

        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("m27_1.UserSecurityProperty.aspx.LabelMainTitle", language_value);

            ButtonRefresh.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
            ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", language_value);
            ButtonCancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);

            LabelUserID.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelUserID", language_value) + ":";
            LabelName.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelFirstName", language_value) + ":";

            CheckBoxAll.Text = lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
            CheckBoxAllChecked.Text = lclass.displayLanguageXML("common.SELECTALLCHECKBOX", language_value);

            CheckBox_account_locked.Text = lclass.displayLanguageXML("RestrcitionTemplate.F34", language_value);
            CheckBox_account_disabled.Text = lclass.displayLanguageXML("RestrcitionTemplate.F35", language_value);
            CheckBox_must_change_password.Text = lclass.displayLanguageXML("RestrcitionTemplate.F36", language_value);
            LabelLockoutDate.Text = lclass.displayLanguageXML("RestrcitionTemplate.F37", language_value);
            LabelLockoutDateWriteOnly.Text = lclass.displayLanguageXML("RestrcitionTemplate.F38", language_value);


            RegularExpressionValidator1.ErrorMessage = lclass.displayLanguageXML("error.USERSECURITYDATEFORMATINVALID", language_value);
        }


        /// <summary>
        /// Loads the first row matching the client key into the form, then closes the reader and
        /// connection and leaves the loop. A non-numeric or missing key makes int.Parse throw; the
        /// catch swallows it and the form stays unfilled, leaving LabelKey without a key for a
        /// later save.
        /// </summary>
        private void displayinformation(string key, string id, string name)
        {
            string serverip = Global.global_DBServerIPAddress;
            NpgsqlConnection conn;
            string sqltext;
            try
            {

                conn = new NpgsqlConnection(serverip);
                conn.Open();

                sqltext = "SELECT client_key, account_locked, account_disabled, must_change_password, ";
                sqltext += " locked_duration_dateinf, locked_duration_timeinf ";
                sqltext += " FROM clientprofile WHERE client_key=:client_key;";

                NpgsqlCommand command = new NpgsqlCommand(sqltext, conn);
                command.Parameters.AddWithValue(":client_key", int.Parse(key));
                NpgsqlDataReader dr = command.ExecuteReader();

                if (dr.HasRows)
                {
                    TextBoxUserID.Text = id;
                    TextBoxName.Text = name;

                    while (dr.Read())
                    {
                        // LabelKey carries the client key across postbacks, and UpdateItem parses
                        // it for its WHERE clause.
                        LabelKey.Text = dr.GetInt32(0).ToString();
                        TextBoxUserID.Text = id;
                        TextBoxName.Text = name;

                        CheckBox_account_locked.Checked = dr.GetBoolean(1);

                        if ((dr.IsDBNull(4) == false) && (dr.IsDBNull(5) == false) )
                        {
                            string lock_dateinf = dr.GetString(4);
                            string lock_timeinf = dr.GetString(5);

                            // Date and time are stored in separate text columns and shown joined
                            // by a space.
                            TextBoxLockoutDate.Text = dr.GetString(4) + " " + dr.GetString(5) ;
                        }
                        // When both columns hold empty strings, as UpdateItem writes for an
                        // unlocked account, the joined text is exactly " ", so the placeholder
                        // text is shown instead.
                        if (TextBoxLockoutDate.Text == " ")
                        {
                            TextBoxLockoutDate.Text = lclass.displayLanguageXML("common.NODATEINFORMATION", language_value);
                        }
                        TextBoxLockoutDate.Enabled = false;

                        CheckBox_account_disabled.Checked = dr.GetBoolean(2);
                        CheckBox_must_change_password.Checked = dr.GetBoolean(3);

                        dr.Close();
                        conn.Close();
                        break;
                    }
                }
                else
                {

                    dr.Close();
                    conn.Close();
                }
            }
            catch (Exception ex_displayinfo)
            {

                string ex_msg = ex_displayinfo.Message + ", StackTrace : " + ex_displayinfo.StackTrace;

            }
        }

        /// <summary>
        /// Builds a parameterized UPDATE from the checkbox states and returns true only when at
        /// least one row matched the key. Failures in the connection, the parse of LabelKey or the
        /// query show the failure alert here and return false.
        /// </summary>
        private bool UpdateItem()
        {
            bool status = false;

            string lock_dateinf = "";
            string lock_timeinf = "";

            string serverip = Global.global_DBServerIPAddress;
            NpgsqlConnection conn;
            string sqltext;
            int result;

            try
            {

                conn = new NpgsqlConnection(serverip);
                conn.Open();

                sqltext = "";

                // Only a locked account needs a lockout time; when unchecked, both parts stay
                // empty and the update clears any stored lockout.
                if (CheckBox_account_locked.Checked)
                {
                    if (TextBoxLockoutDateWriteOnly.Text == "")
                    {
                        displayLabelInfo(lclass.displayLanguageXML("common.INVALIDDATEINFORMATION", language_value));
                        return false;
                    }

                    string lock_duration_str = TextBoxLockoutDateWriteOnly.Text;

                    // Splits a value such as "YYYY-MM-DD hh:mm:ss": the first 10 characters become
                    // the date part and the 8 characters after the separator at index 10 the time
                    // part. Input shorter than 19 characters throws ArgumentOutOfRangeException
                    // and ends in the catch below.
                    lock_dateinf = lock_duration_str.Substring(0, 10);
                    lock_timeinf = lock_duration_str.Substring(11, 8);
                }

                sqltext = "UPDATE clientprofile SET locked_duration_dateinf=:lock_dateinf, locked_duration_timeinf=:lock_timeinf,";
                sqltext += " account_locked=:account_locked, account_disabled=:account_disabled, must_change_password=:must_change_password";
                sqltext += " WHERE client_key = :client_key;";

                NpgsqlCommand command = new NpgsqlCommand(sqltext, conn);
                command.Parameters.AddWithValue(":lock_dateinf", lock_dateinf);
                command.Parameters.AddWithValue(":lock_timeinf", lock_timeinf);
                command.Parameters.AddWithValue(":account_locked", CheckBox_account_locked.Checked);
                command.Parameters.AddWithValue(":account_disabled", CheckBox_account_disabled.Checked);
                command.Parameters.AddWithValue(":must_change_password", CheckBox_must_change_password.Checked);
                command.Parameters.AddWithValue(":client_key", int.Parse(LabelKey.Text));
                result = command.ExecuteNonQuery();

                conn.Close();

                if (result > 0)
                {
                    status = true;
                }
            }
            catch (Exception ex_update)
            {

                string ex_msg = ex_update.Message + ", StackTrace : " + ex_update.StackTrace;

                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));

                return false;

            }

            return status;
        }


        /// <summary>
        /// UpdateItem may already have shown an alert before returning false, and this handler then
        /// shows the failure text as well.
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
        /// Goes back to the m27 page, passing on the same query values so it reopens the same
        /// client.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("m27.UserSecurityProperty.aspx?client_key=" + Requested_client_key + "&client_id=" + Requested_client_id + "&client_name=" + Requested_client_name + "&command=" + Requested_command);
        }


        /// <summary>
        /// Reloads this page with the same query values, so the request is not a postback and the
        /// stored row is read again, discarding unsaved edits.
        /// </summary>
        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            Response.Redirect("m27_1.UserSecurityProperty.aspx?client_key=" + Requested_client_key + "&client_id=" + Requested_client_id + "&client_name=" + Requested_client_name + "&command=" + Requested_command);
        }

    }
}

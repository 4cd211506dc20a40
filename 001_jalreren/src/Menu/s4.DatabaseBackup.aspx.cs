/*
 * Lets an authorized user view and change the database backup schedule stored in the
 * serveroamoption table, and request an immediate backup by setting a flag there. Page_Load runs
 * the same class check as the call log page, here against form "203". On first view it then
 * localizes the controls and loads the stored settings into three radio lists through
 * DisplayInformation. ButtonRegister_Click writes the selections back through SaveInformation, and
 * ButtonOnDemandBackup_Click, reached after a browser confirmation, calls
 * UpdateOnDemandDBBackupFiled. The three database methods report success as a bool and turn any
 * exception into false.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text;
using Npgsql;
using System.Net.Mail;

namespace jalreren.Menu
{
    public partial class s4_DatabaseBackup : System.Web.UI.Page
    {
        globalClass gclass = new globalClass();
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();

        /// <summary>
        /// Overwritten by CheckUserClass with the stored class for form "203".
        /// </summary>
        int fclass = 2;

        string language_value;

        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Returns 1 when the session user class is at most the form class, 0 when it is above, and
        /// -1 on any exception such as a missing session entry.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int this_class = int.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("203");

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

        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("s4.DatabaseBackup.aspx.LabelMainTitle", language_value);

            ButtonRegister.Text = lclass.displayLanguageXML("common.SAVE", language_value);
            ButtonRefresh.Text = lclass.displayLanguageXML("common.RESTORE", language_value);

            LabelWeekday.Text = lclass.displayLanguageXML("common.WEEKDAY", language_value);
            // Items 0 to 6 are Sunday to Saturday and item 7 is every day; the selected index
            // itself is stored as backup_when, so this order fixes what each stored number means.
            RadioButtonListWeekday.Items[0].Text = lclass.displayLanguageXML("common.EVERYSUNDAY", language_value);
            RadioButtonListWeekday.Items[1].Text = lclass.displayLanguageXML("common.EVERYMONDAY", language_value);
            RadioButtonListWeekday.Items[2].Text = lclass.displayLanguageXML("common.EVERYTUESDAY", language_value);
            RadioButtonListWeekday.Items[3].Text = lclass.displayLanguageXML("common.EVERYWEDNESDAY", language_value);
            RadioButtonListWeekday.Items[4].Text = lclass.displayLanguageXML("common.EVERYTHURSDAY", language_value);
            RadioButtonListWeekday.Items[5].Text = lclass.displayLanguageXML("common.EVERYFRIDAY", language_value);
            RadioButtonListWeekday.Items[6].Text = lclass.displayLanguageXML("common.EVERYSATURDAY", language_value);
            RadioButtonListWeekday.Items[7].Text = lclass.displayLanguageXML("common.EVERYDAY", language_value);
            
            Label1.Text = lclass.displayLanguageXML("header.TIME", language_value);
            
            LabelPath1.Text = lclass.displayLanguageXML("s4.DatabaseBackup.aspx.LabelPath1", language_value);
            LabelPeriod.Text = lclass.displayLanguageXML("s4.DatabaseBackup.aspx.LabelPeriod", language_value);

            ButtonOnDemandBackup.Text = lclass.displayLanguageXML("s4.DatabaseBackup.aspx.ONDEMANDBACKUP", language_value);

            // The period list needs four items; their values, not their texts, are stored as
            // data_preservation_period.
            RadioButtonListPeriod.Items[0].Text = lclass.displayLanguageXML("s4.DatabaseBackup.aspx.1MONTH", language_value);
            RadioButtonListPeriod.Items[1].Text = lclass.displayLanguageXML("s4.DatabaseBackup.aspx.3MONTHS", language_value);
            RadioButtonListPeriod.Items[2].Text = lclass.displayLanguageXML("s4.DatabaseBackup.aspx.6MONTHS", language_value);
            RadioButtonListPeriod.Items[3].Text = lclass.displayLanguageXML("s4.DatabaseBackup.aspx.12MONTHS", language_value);

        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (CheckUserClass() == 0)
            {
                  Response.Redirect("FormClassError.aspx");
            }

            if (CheckUserClass() == -1)
            {
                  Response.Redirect("FormSessionClosed.aspx");
            }
            language_value = Session["language"].ToString();

            // Added on every request so the button always carries it; the confirm result is
            // returned, so choosing cancel stops the postback and no backup is requested.
            ButtonOnDemandBackup.Attributes.Add("OnClick", "return confirm('" + lclass.displayLanguageXML("s4.DatabaseBackup.aspx.ONDEMANDBACKUPCONFIRM", language_value) + "');");

            if (!this.Page.IsPostBack)
            {
                DoLanguage();

                // Settings are loaded only on the first request; a false result shows the
                // load-failure message.
                if (DisplayInformation())
                {

                }
                else
                {
                    displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value));
                }
            }
        }

        /// <summary>
        /// v1 and v3 arrive as text and are cast to integer in SQL, while v2 stays text. Returns
        /// true only when the option_key '1' row was updated; zero rows or any exception, such as a
        /// failed cast, gives false.
        /// </summary>
        public bool SaveInformation(string v1, string v2, string v3)
        {
            bool ret = false;
            try
            {
                string DBServerIP = Global.global_DBServerIPAddress;

                using (NpgsqlConnection conn = new NpgsqlConnection(DBServerIP))
                {
                    conn.Open();

                    string cmdStr = "UPDATE serveroamoption SET backup_when = CAST(:v1 AS integer), backup_start_timeinf = :v2, data_preservation_period = CAST(:v3 AS integer) WHERE option_key = '1'";
                    NpgsqlCommand cmd = new NpgsqlCommand(cmdStr, conn);
                    cmd.Parameters.AddWithValue("v1", v1);
                    cmd.Parameters.AddWithValue("v2", v2);
                    cmd.Parameters.AddWithValue("v3", v3);
                    int affectedrows = cmd.ExecuteNonQuery();
                    conn.Close();
                    if (affectedrows > 0) ret = true;
                }
            }
            catch (Exception ex)
            {
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Reads every row of serveroamoption without a filter, so with several rows the last one
        /// read sets the lists. backup_when becomes the weekday SelectedIndex, the time is matched
        /// by value, and the period number is turned into text to match a value. No rows returns
        /// false before the path label is set.
        /// </summary>
        public bool DisplayInformation()
        {
            bool ret = false;
            try
            {
                string DBServerIP = Global.global_DBServerIPAddress;

                NpgsqlConnection conn = new NpgsqlConnection(DBServerIP);
                conn.Open();

                string cmdStr = "SELECT backup_when, backup_start_timeinf, data_preservation_period FROM serveroamoption";
                NpgsqlCommand cmd = new NpgsqlCommand(cmdStr, conn);

                NpgsqlDataReader result = cmd.ExecuteReader();

                if (result.HasRows)
                {
                    while (result.Read())
                    {
                        RadioButtonListWeekday.SelectedIndex = result.GetInt32(0);
                        RadioButtonListTime.SelectedValue = result.GetString(1);
                        RadioButtonListPeriod.SelectedValue = result.GetInt32(2).ToString();
                    }
                    result.Close();
                    conn.Close();
                    ret = true;
                }
                else
                {
                    result.Close();
                    conn.Close();
                    return false;
                }

                // Reached only when rows existed; LabelPath2 shows whatever
                // dclass.GetBackupLocation returns.
                LabelPath2.Text = dclass.GetBackupLocation();
            }
            catch (Exception ex)
            {
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }

            return ret;
        }

        /// <summary>
        /// Reloads the stored settings by requesting s4.DatabaseBackup.aspx afresh, discarding
        /// unsaved selections.
        /// </summary>
        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            Response.Redirect("s4.DatabaseBackup.aspx");
        }

        protected void ButtonRegister_Click(object sender, EventArgs e)
        {
            // The weekday is sent as its index, and time and period as item values. Example:
            // Tuesday selected sends "2".
            if (SaveInformation(RadioButtonListWeekday.SelectedIndex.ToString(), RadioButtonListTime.SelectedValue.ToString(), RadioButtonListPeriod.SelectedValue.ToString()))
            {
                displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));
            }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            int err = 10;
            int err2 = 0;
            err = err / err2;
        }

        /// <summary>
        /// The UPDATE has no WHERE, so it sets on_demand_backup_request to true on every row;
        /// returns true when at least one row changed.
        /// </summary>
        public bool UpdateOnDemandDBBackupFiled()
        {
            bool ret = false;
            try
            {
                string DBServerIP = Global.global_DBServerIPAddress;

                NpgsqlConnection conn = new NpgsqlConnection(DBServerIP);
                conn.Open();

                string cmdStr = "UPDATE serveroamoption SET on_demand_backup_request  = true ";
                NpgsqlCommand cmd = new NpgsqlCommand(cmdStr, conn);
                int affectedrows = cmd.ExecuteNonQuery();
                conn.Close();
                if (affectedrows > 0) ret = true;
            }
            catch (Exception ex)
            {
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Reached after the confirm dialog added in Page_Load returns true, then reports whether
        /// the flag was set.
        /// </summary>
        protected void ButtonOnDemandBackup_Click(object sender, EventArgs e)
        {
            if (UpdateOnDemandDBBackupFiled())
            {
                displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOASKBACKUP", language_value));
            }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
            }
        }
    }
}

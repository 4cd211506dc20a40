/*
 * Shows the rows of the adminlevel table whose admin_number is above 101 in a DataGrid, with each
 * row's page title in the user's language, and lets the user choose the allowed level for each row
 * and save it back. Page_Load first calls CheckUserClass, which compares the session user class
 * with the class stored for menu "113", and redirects when that check fails. It then reads the
 * session language that every lclass lookup uses. On the first request it sets captions and calls
 * BindGrid, which counts the rows, binds them and adjusts each row. Save writes each displayed
 * row's chosen list position plus one, paging rebinds, and Restore reloads the page from the
 * database.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Npgsql;

namespace jalreren
{
    /// <summary>
    /// Web Forms page class. BindGrid and ButtonSave_Click find the controls
    /// DropDownListAdminNumber, DropDownListAllowedAdminLevel and LabelCategory inside each grid
    /// row by ID and use them straight away, so a row without them throws a NullReferenceException.
    /// </summary>
    public class m13_AdminLevel : System.Web.UI.Page
    {
        /// <summary>
        /// Language key taken from Session["language"] in Page_Load on each request that passes the
        /// access check. Every displayLanguageXML call here passes it, and Page_Load runs before
        /// the click and paging handlers, so they see the current value.
        /// </summary>
        string language_value;
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();
        globalClass gclass = new globalClass();

        /// <summary>
        /// Class of this form, as returned for menu "113". It starts at 1 and each CheckUserClass
        /// call overwrites it.
        /// </summary>
        int fclass = 1;

        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Label LabelMainTitle;
        protected System.Web.UI.WebControls.Button ButtonRestore;
        protected System.Web.UI.WebControls.Button ButtonSave;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected TaeyoNetLib.PagingHelper PagingHelper1;
        protected System.Web.UI.WebControls.Label LabelInfo;

        /// <summary>
        /// Every success and failure notice in this page goes through gclass.Alert here; LabelInfo
        /// is not written.
        /// </summary>
        private void displayLabelInfo(string msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// The column indices 0 to 2 must match the column order declared for DataGrid1. Column 0
        /// is given an empty header while columns 1 and 2 get localized ones.
        /// </summary>
        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("m13.AdminLevel.aspx.LabelMainTitle", language_value);
            ButtonRestore.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
            ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", language_value);

            DataGrid1.Columns[0].HeaderText = "";
            DataGrid1.Columns[1].HeaderText = lclass.displayLanguageXML("header.WEBADMINMENUITEM", language_value);
            DataGrid1.Columns[2].HeaderText = lclass.displayLanguageXML("header.ADMINLEVEL", language_value);
        }

        /// <summary>
        /// Rewrites, in place, the text of every item in ddl with the localized page title for its
        /// numeric value. int.Parse throws a FormatException for an item value that is not an
        /// integer, and nothing in this method catches it.
        /// </summary>
        private void ChangeDropDownListLanguage(DropDownList ddl)
        {
            for (int i = 0; i < ddl.Items.Count; i++)
            {
                // Starting from the item's current text means a value with no matching case keeps
                // its text unchanged.
                string menu_name = ddl.Items[i].Text;
                switch (int.Parse(ddl.Items[i].Value))
                {
                    case 102: menu_name = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelMainTitle", language_value); break;
                    case 103: menu_name = lclass.displayLanguageXML("m3.ScheduleManagement.aspx.LabelMainTitle", language_value); break;
                    case 104: menu_name = lclass.displayLanguageXML("m4.Holiday.aspx.LabelMainTitle", language_value); break;
                    case 105: menu_name = lclass.displayLanguageXML("m5.PBXKTSSystem.aspx.LabelMainTitle", language_value); break;
                    case 107: menu_name = lclass.displayLanguageXML("m7.Restriction.aspx.LabelMainTitle", language_value); break;
                    case 108: menu_name = lclass.displayLanguageXML("m8.SIPParameter.aspx.LabelMainTitle", language_value); break;
                    case 109: menu_name = lclass.displayLanguageXML("m9.TimingOption.aspx.LabelMainTitle", language_value); break;
                    case 110: menu_name = lclass.displayLanguageXML("m10.FaultMsgLog.aspx.LabelMainTitle", language_value); break;
                    case 112: menu_name = lclass.displayLanguageXML("m12.VersionCompatibility.aspx.LabelMainTitle", language_value); break;
                    case 113: menu_name = lclass.displayLanguageXML("m13.AdminLevel.aspx.LabelMainTitle", language_value); break;
                    case 114: menu_name = lclass.displayLanguageXML("m14.AdminGroup.aspx.LabelMainTitle", language_value); break;
                    // A number does not always share the prefix of the resource key it selects:
                    // 117 reads the m25 title and 923 reads the m23_2 title. The mapping therefore
                    // has to be kept as written and cannot be derived from the key names.
                    case 117: menu_name = lclass.displayLanguageXML("m25.PresenceRegistration.aspx.LabelMainTitle", language_value); break;
                    case 118: menu_name = lclass.displayLanguageXML("m18.UserPasswordInitialize.aspx.LabelMainTitle", language_value); break;
                    case 119: menu_name = lclass.displayLanguageXML("m19.ICRTime.aspx.LabelMainTitle", language_value); break;
                    case 120: menu_name = lclass.displayLanguageXML("m20.PasswordChange.aspx.LabelMainTitle", language_value); break;
                    case 121: menu_name = lclass.displayLanguageXML("m21.Organization.aspx.LabelMainTitle", language_value); break;
                    case 122: menu_name = lclass.displayLanguageXML("m22.WebLink.aspx.LabelMainTitle", language_value); break;
                    case 123: menu_name = lclass.displayLanguageXML("m23.UserFeatureRestriction.aspx.LabelMainTitle", language_value); break;
                    case 923: menu_name = lclass.displayLanguageXML("m23_2.UserFeatureRestriction.aspx.LabelMainTitle", language_value); break;
                    case 124: menu_name = lclass.displayLanguageXML("m24.MultiWebLink.aspx.LabelMainTitle", language_value); break;
                    case 201: menu_name = lclass.displayLanguageXML("s1.ClientStatus.aspx.LabelMainTitle", language_value); break;
                    case 202: menu_name = lclass.displayLanguageXML("s3.AdministrativeMessage.aspx.LabelMainTitle", language_value); break;
                    case 203: menu_name = lclass.displayLanguageXML("s4.DatabaseBackup.aspx.LabelMainTitle", language_value); break;
                    case 204: menu_name = lclass.displayLanguageXML("s5.ChangeableFields.aspx.LabelMainTitle", language_value); break;
                    case 205: menu_name = lclass.displayLanguageXML("s6.SharedSchedule.aspx.LabelMainTitle", language_value); break;
                    case 207: menu_name = lclass.displayLanguageXML("s8.ServerStatus.aspx.LabelMainTitle", language_value); break;
                    case 208: menu_name = lclass.displayLanguageXML("s9.PBXStatus.aspx.LabelMainTitle", language_value); break;
                    case 209: menu_name = lclass.displayLanguageXML("s10.LDAPServer.aspx.LabelMainTitle", language_value); break;
                    case 301: menu_name = lclass.displayLanguageXML("r1_1.DailyLog.aspx.LabelMainTitle", language_value); break;
                    case 302: menu_name = lclass.displayLanguageXML("r1_2.WarningLog.aspx.LabelMainTitle", language_value); break;
                    case 303: menu_name = lclass.displayLanguageXML("r1_3.CallLog.aspx.LabelMainTitle", language_value); break;
                    case 304: menu_name = lclass.displayLanguageXML("r1_4.FeatureUsageLog.aspx.LabelMainTitle", language_value); break;
                    case 305: menu_name = lclass.displayLanguageXML("r1_5.FileSendLog.aspx.LabelMainTitle", language_value); break;
                    case 306: menu_name = lclass.displayLanguageXML("r1_6.LoginUserLog.aspx.LabelMainTitle", language_value); break;
                    case 307: menu_name = lclass.displayLanguageXML("r2_1.PresenceMemberResource.aspx.LabelMainTitle", language_value); break;
                    case 308: menu_name = lclass.displayLanguageXML("r2_2.ICRScenarioResource.aspx.LabelMainTitle", language_value); break;
                    case 309: menu_name = lclass.displayLanguageXML("r2_3.UnreadNoteResource.aspx.LabelMainTitle", language_value); break;
                    case 310: menu_name = lclass.displayLanguageXML("r2_4.PrivateScheduleResource.aspx.LabelMainTitle", language_value); break;
                    case 311: menu_name = lclass.displayLanguageXML("r2_5.SIPStackResource.aspx.LabelMainTitle", language_value); break;
                    case 312: menu_name = lclass.displayLanguageXML("r3_1.WarningStatistics.aspx.LabelMainTitle", language_value); break;
                    case 313: menu_name = lclass.displayLanguageXML("r3_2.CallStatistics.aspx.LabelMainTitle", language_value); break;
                    case 314: menu_name = lclass.displayLanguageXML("r3_3.FeatureUsageStatistics.aspx.LabelMainTitle", language_value); break;
                    case 315: menu_name = lclass.displayLanguageXML("r3_4.ICRResultStatistics.aspx.LabelMainTitle", language_value); break;
                    case 316: menu_name = lclass.displayLanguageXML("r3_5.LoginCountStatistics.aspx.LabelMainTitle", language_value); break;
                    case 317: menu_name = lclass.displayLanguageXML("r1_7.CallConnectionLog.aspx.LabelMainTitle", language_value); break;
                    case 318: menu_name = lclass.displayLanguageXML("h1.EmailDispatch.aspx.LabelMainTitle", language_value); break;
                    case 319: menu_name = lclass.displayLanguageXML("m26.EmailDispatchResult.aspx.LabelMainTitle", language_value); break;
                    case 320: menu_name = lclass.displayLanguageXML("m27.UserSecurityProperty.aspx.LabelMainTitle", language_value); break;
                    case 321: menu_name = lclass.displayLanguageXML("m28.MobileAudioSettingByUser.aspx.LabelMainTitle", language_value); break;
                    case 322: menu_name = lclass.displayLanguageXML("m29.MobileAudioSettingByModel.aspx.LabelMainTitle", language_value); break;
                    default: break;
                }
                ddl.Items[i].Text = menu_name;
            }
        }

        /// <summary>
        /// Uses the same number-to-title table as ChangeDropDownListLanguage, but only for the
        /// selected value, and it writes the result into lbl instead of the item text. lbl keeps
        /// its text when no case matches. A menu number added to one switch has to be added to the
        /// other to keep item text and label text in step.
        /// </summary>
        private void ChangeDropDownListLanguage_(DropDownList ddl, Label lbl)
        {
            switch (int.Parse(ddl.SelectedValue))
            {
                case 102: lbl.Text = lclass.displayLanguageXML("m2.SharedPhonebook.aspx.LabelMainTitle", language_value); break;
                case 103: lbl.Text = lclass.displayLanguageXML("m3.ScheduleManagement.aspx.LabelMainTitle", language_value); break;
                case 104: lbl.Text = lclass.displayLanguageXML("m4.Holiday.aspx.LabelMainTitle", language_value); break;
                case 105: lbl.Text = lclass.displayLanguageXML("m5.PBXKTSSystem.aspx.LabelMainTitle", language_value); break;
                case 107: lbl.Text = lclass.displayLanguageXML("m7.Restriction.aspx.LabelMainTitle", language_value); break;
                case 108: lbl.Text = lclass.displayLanguageXML("m8.SIPParameter.aspx.LabelMainTitle", language_value); break;
                case 109: lbl.Text = lclass.displayLanguageXML("m9.TimingOption.aspx.LabelMainTitle", language_value); break;
                case 110: lbl.Text = lclass.displayLanguageXML("m10.FaultMsgLog.aspx.LabelMainTitle", language_value); break;
                case 112: lbl.Text = lclass.displayLanguageXML("m12.VersionCompatibility.aspx.LabelMainTitle", language_value); break;
                case 113: lbl.Text = lclass.displayLanguageXML("m13.AdminLevel.aspx.LabelMainTitle", language_value); break;
                case 114: lbl.Text = lclass.displayLanguageXML("m14.AdminGroup.aspx.LabelMainTitle", language_value); break;
                case 117: lbl.Text = lclass.displayLanguageXML("m25.PresenceRegistration.aspx.LabelMainTitle", language_value); break;
                case 118: lbl.Text = lclass.displayLanguageXML("m18.UserPasswordInitialize.aspx.LabelMainTitle", language_value); break;
                case 119: lbl.Text = lclass.displayLanguageXML("m19.ICRTime.aspx.LabelMainTitle", language_value); break;
                case 120: lbl.Text = lclass.displayLanguageXML("m20.PasswordChange.aspx.LabelMainTitle", language_value); break;
                case 121: lbl.Text = lclass.displayLanguageXML("m21.Organization.aspx.LabelMainTitle", language_value); break;
                case 122: lbl.Text = lclass.displayLanguageXML("m22.WebLink.aspx.LabelMainTitle", language_value); break;
                case 123: lbl.Text = lclass.displayLanguageXML("m23.UserFeatureRestriction.aspx.LabelMainTitle", language_value); break;
                case 923: lbl.Text = lclass.displayLanguageXML("m23_2.UserFeatureRestriction.aspx.LabelMainTitle", language_value); break;
                case 124: lbl.Text = lclass.displayLanguageXML("m24.MultiWebLink.aspx.LabelMainTitle", language_value); break;
                case 201: lbl.Text = lclass.displayLanguageXML("s1.ClientStatus.aspx.LabelMainTitle", language_value); break;
                case 202: lbl.Text = lclass.displayLanguageXML("s3.AdministrativeMessage.aspx.LabelMainTitle", language_value); break;
                case 203: lbl.Text = lclass.displayLanguageXML("s4.DatabaseBackup.aspx.LabelMainTitle", language_value); break;
                case 204: lbl.Text = lclass.displayLanguageXML("s5.ChangeableFields.aspx.LabelMainTitle", language_value); break;
                case 205: lbl.Text = lclass.displayLanguageXML("s6.SharedSchedule.aspx.LabelMainTitle", language_value); break;
                case 207: lbl.Text = lclass.displayLanguageXML("s8.ServerStatus.aspx.LabelMainTitle", language_value); break;
                case 208: lbl.Text = lclass.displayLanguageXML("s9.PBXStatus.aspx.LabelMainTitle", language_value); break;
                case 209: lbl.Text = lclass.displayLanguageXML("s10.LDAPServer.aspx.LabelMainTitle", language_value); break;
                case 301: lbl.Text = lclass.displayLanguageXML("r1_1.DailyLog.aspx.LabelMainTitle", language_value); break;
                case 302: lbl.Text = lclass.displayLanguageXML("r1_2.WarningLog.aspx.LabelMainTitle", language_value); break;
                case 303: lbl.Text = lclass.displayLanguageXML("r1_3.CallLog.aspx.LabelMainTitle", language_value); break;
                case 304: lbl.Text = lclass.displayLanguageXML("r1_4.FeatureUsageLog.aspx.LabelMainTitle", language_value); break;
                case 305: lbl.Text = lclass.displayLanguageXML("r1_5.FileSendLog.aspx.LabelMainTitle", language_value); break;
                case 306: lbl.Text = lclass.displayLanguageXML("r1_6.LoginUserLog.aspx.LabelMainTitle", language_value); break;
                case 307: lbl.Text = lclass.displayLanguageXML("r2_1.PresenceMemberResource.aspx.LabelMainTitle", language_value); break;
                case 308: lbl.Text = lclass.displayLanguageXML("r2_2.ICRScenarioResource.aspx.LabelMainTitle", language_value); break;
                case 309: lbl.Text = lclass.displayLanguageXML("r2_3.UnreadNoteResource.aspx.LabelMainTitle", language_value); break;
                case 310: lbl.Text = lclass.displayLanguageXML("r2_4.PrivateScheduleResource.aspx.LabelMainTitle", language_value); break;
                case 311: lbl.Text = lclass.displayLanguageXML("r2_5.SIPStackResource.aspx.LabelMainTitle", language_value); break;
                case 312: lbl.Text = lclass.displayLanguageXML("r3_1.WarningStatistics.aspx.LabelMainTitle", language_value); break;
                case 313: lbl.Text = lclass.displayLanguageXML("r3_2.CallStatistics.aspx.LabelMainTitle", language_value); break;
                case 314: lbl.Text = lclass.displayLanguageXML("r3_3.FeatureUsageStatistics.aspx.LabelMainTitle", language_value); break;
                case 315: lbl.Text = lclass.displayLanguageXML("r3_4.ICRResultStatistics.aspx.LabelMainTitle", language_value); break;
                case 316: lbl.Text = lclass.displayLanguageXML("r3_5.LoginCountStatistics.aspx.LabelMainTitle", language_value); break;
                case 317: lbl.Text = lclass.displayLanguageXML("r1_7.CallConnectionLog.aspx.LabelMainTitle", language_value); break;
                case 318: lbl.Text = lclass.displayLanguageXML("h1.EmailDispatch.aspx.LabelMainTitle", language_value); break;
                case 319: lbl.Text = lclass.displayLanguageXML("m26.EmailDispatchResult.aspx.LabelMainTitle", language_value); break;
                case 320: lbl.Text = lclass.displayLanguageXML("m27.UserSecurityProperty.aspx.LabelMainTitle", language_value); break;
                case 321: lbl.Text = lclass.displayLanguageXML("m28.MobileAudioSettingByUser.aspx.LabelMainTitle", language_value); break;
                case 322: lbl.Text = lclass.displayLanguageXML("m29.MobileAudioSettingByModel.aspx.LabelMainTitle", language_value); break;
                default: break;
            }
        }

        /// <summary>
        /// Runs two queries with the same admin_number &gt; 101 filter. The count becomes
        /// VirtualItemCount on both the grid and PagingHelper1, then the rows themselves are bound
        /// and each bound row is adjusted.
        /// </summary>
        private void BindGrid()
        {
            try
            {
                NpgsqlConnection MyConnection2;
                NpgsqlCommand MyCommand1;

                // Global.global_DBServerIPAddress is passed as the Npgsql connection string here
                // and in every other query on the page.
                MyConnection2 = new NpgsqlConnection(Global.global_DBServerIPAddress);
                MyConnection2.Open();
                MyCommand1 = new NpgsqlCommand("SELECT COUNT(*) FROM adminlevel WHERE admin_number > 101", MyConnection2);

                // ExecuteScalar returns COUNT(*) as a boxed number, which is turned into an int
                // through its string form.
                int TBNTotal = int.Parse(MyCommand1.ExecuteScalar().ToString());
                MyConnection2.Close();

                DataGrid1.VirtualItemCount = TBNTotal;
                PagingHelper1.VirtualItemCount = TBNTotal;

                string ConnectString = Global.global_DBServerIPAddress;
                // ORDER BY admin_number gives the rows the same order on every bind, so a page
                // index refers to the same rows each time.
                string SQLString = "SELECT allowed_admin_level, admin_number FROM adminlevel WHERE admin_number > 101" + " ORDER BY admin_number";
                // Given only a connection string, the data adapter opens and closes its own
                // connection during Fill.
                NpgsqlDataAdapter MyAdapter = new NpgsqlDataAdapter(SQLString, ConnectString);
                DataSet MyDataSet = new DataSet();
                MyAdapter.Fill(MyDataSet, "adminlevel");
                DataGrid1.DataSource = MyDataSet;
                DataGrid1.DataBind();

                // DataGrid1.Items holds the rows created by the DataBind call above.
                for (int i = 0; i < DataGrid1.Items.Count; i++)
                {
                    DropDownList DropDownListAdminNumber = (DropDownList)DataGrid1.Items[i].FindControl("DropDownListAdminNumber");
                    // Locks the menu choice in the browser. The script sets the list back to the
                    // index it had at bind time on every change, so a row bound at index 4 gets
                    // this.selectedIndex='4'; and any other pick snaps back. The index is written
                    // in as a literal when the grid is bound.
                    DropDownListAdminNumber.Attributes.Add("onChange", "javascript:this.selectedIndex='" +
                        DropDownListAdminNumber.SelectedIndex.ToString() + "';");

                    // The row's label gets the localized title for the menu number selected in
                    // that row.
                    Label LabelCategory = (Label)DataGrid1.Items[i].FindControl("LabelCategory");
                    ChangeDropDownListLanguage_(DropDownListAdminNumber, LabelCategory);

                    // "113" is the number CheckUserClass passes to GetClassOfThisForm, so the row
                    // for this page has its allowed-level list disabled.
                    if (DropDownListAdminNumber.SelectedValue == "113")
                    {
                        DropDownList DropDownListAllowedAdminLevel = (DropDownList)DataGrid1.Items[i].FindControl("DropDownListAllowedAdminLevel");
                        DropDownListAllowedAdminLevel.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                string ret = ex.Message + ", StackTrace : " + ex.StackTrace;
                // Any exception in the count, the fill or the per-row loop ends here, including a
                // bad connection or a row missing one of the looked-up controls. Rows already
                // adjusted stay as they are, and the user gets the localized failure alert.
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value));
            }
        }

        /// <summary>
        /// Returns 1 when the user may open the page, 0 when the user's class is not allowed and -1
        /// when the check itself throws. Access needs fclass &gt;= userclass: with userclass 2 and
        /// fclass 3 the result is 1, and with userclass 4 and fclass 3 it is 0, so lower userclass
        /// values pass more forms.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                // A missing session entry makes ToString throw; a value that is not an integer
                // makes int.Parse throw. Both land in the catch and yield -1.
                int userclass = int.Parse(Session["userclass"].ToString());

                fclass = dclass.GetClassOfThisForm("113");

                if (fclass >= userclass)
                {
                    return 1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                string ret = ex.Message + ", StackTrace : " + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Returns the allowed_admin_level of the row whose admin_number equals pt, as text. It
        /// returns an empty string when no row matches or when anything throws, including a pt that
        /// is not an integer. The loop returns during its first pass, so only the first row is
        /// read.
        /// </summary>
        private string GetValue(string pt)
        {
            try
            {
                string ConnectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection MyConnection2 = new NpgsqlConnection(ConnectionString);
                MyConnection2.Open();
                string SQLString = "SELECT allowed_admin_level FROM adminlevel WHERE admin_number = :admin_number";
                NpgsqlCommand MyCommand1 = new NpgsqlCommand(SQLString, MyConnection2);
                MyCommand1.Parameters.AddWithValue("admin_number", int.Parse(pt));
                NpgsqlDataReader MyDataReader1 = MyCommand1.ExecuteReader();
                if (MyDataReader1.HasRows == true)
                {
                    while (MyDataReader1.Read())
                    {
                        string retval = MyDataReader1.GetInt32(0).ToString();
                        MyDataReader1.Close();
                        MyConnection2.Close();
                        return retval;
                    }
                }
                MyDataReader1.Close();
                MyConnection2.Close();
                return "";
            }
            catch (Exception ex)
            {
                string ret = ex.Message + ", StackTrace : " + ex.StackTrace;
                return "";
            }
        }

        /// <summary>
        /// Stores vl plus one as the allowed level for menu pt, so vl is a zero-based position: "0"
        /// writes 1 and "2" writes 3. Returns true only when the UPDATE changed at least one row. A
        /// missing row, an argument that is not an integer or a database error gives false.
        /// </summary>
        private bool SetValue(string pt, string vl)
        {
            bool ret = false;
            try
            {
                string ConnectionString = Global.global_DBServerIPAddress;
                int intvl = int.Parse(vl) + 1;
                NpgsqlConnection MyConnection2 = new NpgsqlConnection(ConnectionString);
                MyConnection2.Open();
                string SQLString = "UPDATE adminlevel SET allowed_admin_level = :allowed_admin_level"
                    + " WHERE admin_number = :admin_number";
                NpgsqlCommand MyCommand1 = new NpgsqlCommand(SQLString, MyConnection2);
                MyCommand1.Parameters.AddWithValue("allowed_admin_level", intvl);
                MyCommand1.Parameters.AddWithValue("admin_number", int.Parse(pt));
                int MyResult = MyCommand1.ExecuteNonQuery();
                MyConnection2.Close();
                if (MyResult > 0) ret = true;
                else ret = false;
            }
            catch (Exception ex)
            {
                string ret2 = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Returns true; its try block is empty, so the catch cannot be reached.
        /// </summary>
        public bool DisplayInformation()
        {
            try
            {
            }
            catch (Exception ex)
            {
                string ret2 = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true from inside its try block with no other effect.
        /// </summary>
        public bool UpdateInformation2()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                string ret2 = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }
        }

        /// <summary>
        /// Runs on every request, postbacks included, and before the button and paging handlers.
        /// Each CheckUserClass call repeats the session read and the form-class lookup.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Response.Redirect with only a URL ends the current response, so nothing after it
            // runs for this request.
            if (CheckUserClass() == 0)
                Response.Redirect("FormClassError.aspx");
            else
            {
                if (CheckUserClass() == -1)
                    Response.Redirect("FormSessionClosed.aspx");
                else
                {
                    // Set on every request that gets past the checks, before any event handler, so
                    // ButtonSave_Click and the alerts use the current language.
                    language_value = Session["language"].ToString();

                    // The grid is bound only on the first request. On postbacks, view state
                    // recreates the rows with the user's list choices, so ButtonSave_Click reads
                    // what the user picked; rebinding here would reset those choices to the
                    // database values first.
                    if (this.Page.IsPostBack == false)
                    {
                        DoLanguage();
                        BindGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Handlers are attached before base.OnInit, so they are in place before the grid raises
        /// any events for this request.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Attaches the grid's created, command, page-changed and data-bound events; of these, only
        /// DataGrid1_PageIndexChanged has a body.
        /// </summary>
        private void InitializeComponent()
        {
            this.DataGrid1.ItemCreated += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DataGrid1_ItemCreated);
            this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
            this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
            this.DataGrid1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DataGrid1_ItemDataBound);
        }

        /// <summary>
        /// Setting CurrentPageIndex does not reload any rows by itself; BindGrid runs both queries
        /// again and binds them for the new index.
        /// </summary>
        private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid();
        }

        /// <summary>
        /// Redirecting to the page itself starts a fresh request that is not a postback, so
        /// Page_Load rebinds from the database and unsaved choices are dropped.
        /// </summary>
        protected void ButtonRestore_Click(object sender, EventArgs e)
        {
            Response.Redirect("m13.AdminLevel.aspx");
        }

        /// <summary>
        /// Writes admin_level unchanged as allowed_admin_level for menu_no; SetValue adds one
        /// instead, so callers of this method pass the final level. Returns false when no row has
        /// that admin_number, when either string is not an integer, or on any database error.
        /// </summary>
        public bool UpdateInformation(string menu_no, string admin_level)
        {
            bool ret = false;

            try
            {
                string ConnectionString = Global.global_DBServerIPAddress;
                NpgsqlConnection MyConnection2 = new NpgsqlConnection(ConnectionString);
                MyConnection2.Open();
                string SQLString = "UPDATE adminlevel SET allowed_admin_level = :allowed_admin_level"
                    + " WHERE admin_number = :admin_number";
                NpgsqlCommand MyCommand1 = new NpgsqlCommand(SQLString, MyConnection2);
                MyCommand1.Parameters.AddWithValue("allowed_admin_level", int.Parse(admin_level));
                MyCommand1.Parameters.AddWithValue("admin_number", int.Parse(menu_no));
                int MyResult = MyCommand1.ExecuteNonQuery();
                MyConnection2.Close();
                if (MyResult > 0) ret = true;
                else ret = false;
            }
            catch (Exception ex)
            {
                string ret2 = ex.Message + ", StackTrace : " + ex.StackTrace;
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Saves each row now in the grid with one UPDATE per row, each on its own connection. The
        /// loop stops at the first row that fails and shows the failure alert, while rows before it
        /// stay written because there is no transaction. An empty grid goes straight to the success
        /// alert.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                DropDownList DropDownListAdminNumber = (DropDownList)DataGrid1.Items[i].FindControl("DropDownListAdminNumber");
                DropDownList DropDownListAllowedAdminLevel = (DropDownList)DataGrid1.Items[i].FindControl("DropDownListAllowedAdminLevel");

                string menu_no, admin_level;
                // The menu number comes from the row's locked menu list and picks which adminlevel
                // row is updated.
                menu_no = DropDownListAdminNumber.SelectedValue.ToString();
                // SelectedIndex is zero-based, so the first entry stores 1 and the third stores 3;
                // the list's item values are not used.
                admin_level = (DropDownListAllowedAdminLevel.SelectedIndex + 1).ToString();

                if (!UpdateInformation(menu_no, admin_level))
                {
                    displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
                    return;
                }
            }
            // Reached only when every row's update returned true.
            displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));
        }

        private void DataGrid1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
        }

        private void DataGrid1_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
        }
        private void DataGrid1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
        }


        /// <summary>
        /// Does the same as DataGrid1_PageIndexChanged; being protected, it can be attached from
        /// the page markup.
        /// </summary>
        protected void DataGrid1_PageIndexChanged1(object source, DataGridPageChangedEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            BindGrid();
        }

        /// <summary>
        /// Page changes from PagingHelper1 set the grid's page from e.PageIndex and reload through
        /// BindGrid, as the grid's own paging does.
        /// </summary>
        protected void PagingHelper1_OnPageIndexChanged(object sender, TaeyoNetLib.PagingEventArgs e)
        {
            DataGrid1.CurrentPageIndex = e.PageIndex;
            BindGrid();
        }

        /// <summary>
        /// This handler and the two after it have the DataGrid event signatures and empty bodies.
        /// </summary>
        protected void DataGrid1_DataBinding(object sender, EventArgs e)
        {

        }
        protected void DataGrid1_ItemDataBound1(object sender, DataGridItemEventArgs e)
        {

        }
        protected void DataGrid1_ItemCreated1(object sender, DataGridItemEventArgs e)
        {

        }
    }
}

/*
 * Shows and edits the logged-in user's own row in the PostgreSQL userinf table. On the first
 * request, Page_Load checks the session and fills a sort list with localized headers. It then
 * fills the network-code list from systeminf, loads the user's row into the accordion text boxes
 * and selects the user's system in that list. Save reads the boxes back, and UpdateUser runs a
 * duplicate-phone query, updates the row matched by user_key and user_id, then asks dbClass to
 * sync the working database. The session values userid, userclass and language are read along the
 * way, and the row key travels from load to save in LabelSeqNo.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Text;
using System.Data.SqlClient;
using System.Web.SessionState;
using System.Security.Cryptography;


using Npgsql;



namespace jalreren.Menu
{
    /// <summary>
    /// A new page object is created for each request, so the private fields below hold values only
    /// for the request that sets them; anything needed on a later postback has to come from the
    /// session or from a control's posted or view-state value.
    /// </summary>
    public class u1_profile : System.Web.UI.Page
    {
        /// <summary>
        /// ASP.NET fills these protected fields from the markup controls whose IDs match the field
        /// names.
        /// </summary>
        protected HtmlForm Form1;
        protected System.Web.UI.WebControls.Image Image1;
        protected Label LabelMainTitle;
        protected Button ButtonRestore;
        protected Button ButtonSave;
        protected ScriptManager ScriptManager1;
        protected AjaxControlToolkit.Accordion MyAccordion;
        protected AjaxControlToolkit.AccordionPane AccordionPane1;
        protected Label LabelFirstName;
        protected TextBox TextBoxFirstName;
        protected RequiredFieldValidator RequiredFieldValidatorName;
        protected Label LabelNickname;
        protected TextBox TextBoxNickname;
        protected RequiredFieldValidator RequiredFieldValidatorNickname;
        protected Label LabelDP;
        protected TextBox TextBoxDP1;
        protected RequiredFieldValidator RequiredFieldValidatorDP1;
        protected TextBox TextBoxDP2;
        protected TextBox TextBoxDP3;
        protected Label LabelEmail1;
        protected TextBox TextBoxEmail1;
        protected RequiredFieldValidator RequiredFieldValidatorEmail1;
        protected Label LabelOfficeDept;
        protected TextBox TextBoxOfficeDept;
        protected RequiredFieldValidator RequiredFieldValidatorOfficeDept;
        protected Button ButtonPanelAdd_Save;
        protected Button ButtonPanelAdd_Clear;
        protected AjaxControlToolkit.AccordionPane AccordionPane2;
        protected Label LabelOfficeName;
        protected TextBox TextBoxOfficeName;
        protected Label LabelCP;
        protected TextBox TextBoxCP;
        protected Label LabelOfficePhone;
        protected TextBox TextBoxOfficePhone;
        protected Label LabelOfficeFax;
        protected TextBox TextBoxOfficeFax;
        protected Label LabelOfficeAddr;
        protected TextBox TextBoxOfficeAddr;
        protected Label LabelHomePhone;
        protected TextBox TextBoxHomePhone;
        protected Label LabelHomeAddr;
        protected TextBox TextBoxHomeAddr;
        protected Label LabelUserID;
        protected TextBox TextBoxUserID;
        protected RegularExpressionValidator RegularExpressionValidatorUserID;
        protected Label LabelNWCode;
        protected DropDownList DropDownListNWCode;
        protected Button ButtonPanelAdd_Save2;
        protected Button ButtonPanelAdd_Clear2;
        protected AjaxControlToolkit.AccordionPane AccordionPane3;
        protected Label LabelCurrentPassword;
        protected TextBox TextBoxCurrentPassword;
        protected Label LabelNewPassword;
        protected TextBox TextBoxNewPassword;
        protected Label LabelNewPasswordHelp;
        protected Label LabelConfirmPassword;
        protected TextBox TextBoxConfirmPassword;
        protected Button ButtonSavePassword;
        protected Button ButtonClearPassword;
        protected AjaxControlToolkit.PasswordStrength PasswordStrength1;
        protected AjaxControlToolkit.ConfirmButtonExtender ConfirmButtonExtender2;
        protected Label LabelAddAndEditPanelInfo;
        protected DropDownList DropDownListSort;
        /// <summary>
        /// Holds the loaded row's user_key as text; ButtonSave_Click passes it to UpdateUser as
        /// seqno, which picks the row to update, so its text must come back on the save postback.
        /// </summary>
        protected Label LabelSeqNo;
        protected AjaxControlToolkit.ConfirmButtonExtender ConfirmButtonExtenderSave;

        #region variable declarations
        /// <summary>
        /// The page's messages and list captions come from lclass.displayLanguageXML, called with a
        /// key such as "common.NONE" and language_value.
        /// </summary>
        languageClass lclass = new languageClass();
        /// <summary>
        /// Used only by UpdateUser, for the Sync_WorkingDB call after a write.
        /// </summary>
        dbClass dclass = new dbClass();
        /// <summary>
        /// Text of the list item whose network code was empty, set and read only inside
        /// DropDownListNWCode_Bind to choose the default selection; if several rows have empty
        /// codes, the last one read wins.
        /// </summary>
        string tempstringFORNoneSystemCode;
        /// <summary>
        /// Set from Session["language"] at the top of every Page_Load, which runs before the click
        /// handlers, so they can use it for their messages.
        /// </summary>
        string language_value;
        #endregion


        /// <summary>
        /// Column positions of userinf, used to read SELECT * rows by ordinal; the numbers must
        /// follow the table's column order, because DisplayUserInfToPanel reads by these positions
        /// without checking names. For example FIELD_NAME_NICKNAME = 5 makes the sixth column fill
        /// the nickname box.
        /// </summary>
        public enum ServerFieldName
        {
            FIELD_NAME_USERKEY = 0,
            FILED_NAME_USERID = 1,
            FIELD_NAME_FIRSTNAME = 2,
            FIELD_NAME_MIDDLENAME = 3,
            FIELD_NAME_LASTNAME = 4,
            FIELD_NAME_NICKNAME = 5,
            FIELD_NAME_DESKTOPPHONE1 = 6,
            FIELD_NAME_DESKTOPPHONE2 = 7,
            FIELD_NAME_DESKTOPPHONE3 = 8,
            FIELD_NAME_MASTERDESKTOPPHONE = 9,
            FIELD_NAME_CELLULARPHONE = 10,
            FIELD_NAME_EMAIL1 = 11,
            FIELD_NAME_HOMEPHONE = 12,
            FIELD_NAME_HOMEADDRESS = 13,
            FIELD_NAME_OFFICENAME = 14,
            FIELD_NAME_DEPARTMENT = 15,
            FIELD_NAME_OFFICEPHONE = 16,
            FIELD_NAME_OFFICEFAX = 17,
            FIELD_NAME_OFFICEADDRESS = 18,
            FIELD_NAME_EMAIL2 = 19,
            FIELD_NAME_URL = 20,
            FIELD_NAME_PICTUREINDEX = 21,
            FIELD_NAME_SHAREDFLAG = 22,
            NO_FIELD_TYPE = 23
        }

        private void DoLanguage()
        {
        
        }

        /// <summary>
        /// Returns 1 when Session["userclass"] exists and parses as an int, and -1 when it is
        /// missing (ToString on null throws) or not a number; the parsed value itself is not
        /// examined.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int userclass = int.Parse(Session["userclass"].ToString());
                return 1;
            }
            catch (Exception ex)
            {
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return -1;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            //-------------check class ------------------
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
                return;
            }
            // A missing or unparsable userclass sends the browser to the session-closed page
            // before the language entry is read.
            if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
                return;
            }

            

            // Read outside the postback test so language_value is set on postbacks too; a missing
            // language entry throws here.
            language_value = Session["language"].ToString();

            // Controls are filled only on the first request; on postbacks their values come back
            // from the form and view state, and re-binding here would overwrite the user's edits
            // before ButtonSave_Click reads them.
            if (!this.Page.IsPostBack)
            {

                TextBox firstname = (TextBox)AccordionPane1.ContentContainer.FindControl("TextBoxFirstName");
                TextBox officename = (TextBox)AccordionPane2.ContentContainer.FindControl("TextBoxOfficeName");

                DoLanguage();


                // Key is the localized header shown, value the column name. A Hashtable does not
                // keep insertion order, so the list order follows the hashes, and two headers
                // translating to the same text would make Add throw out of Page_Load.
                Hashtable ht = new Hashtable();
                ht.Add(lclass.displayLanguageXML("header.FIRSTNAME", language_value), "first_name");
                ht.Add(lclass.displayLanguageXML("header.DESKTOPPHONE", language_value), "desktop_phone1");
                ht.Add(lclass.displayLanguageXML("header.DEPARTMENT", language_value), "office_department");
                ht.Add(lclass.displayLanguageXML("header.LOGINID", language_value), "user_id");
                ht.Add(lclass.displayLanguageXML("header.VOICENWCODE", language_value), "voice_networking_code");
                ht.Add(lclass.displayLanguageXML("header.SITENAME", language_value), "site_name");
                DropDownListSort.DataSource = ht;
                DropDownListSort.DataTextField = "Key";
                DropDownListSort.DataValueField = "Value";
                DropDownListSort.DataBind();

                // Preselects the login-ID entry by comparing against the same localized string; if
                // nothing matches, the first item stays selected.
                for (int k = 0; k < DropDownListSort.Items.Count; k++)
                {
                    if (DropDownListSort.Items[k].Text == lclass.displayLanguageXML("header.LOGINID", language_value))
                    {
                        DropDownListSort.SelectedIndex = k;
                        break;
                    }
                }


                // Binding must come first, because DropDownListNWCode_Select can only select a
                // value already in the list.
                DropDownListNWCode_Bind();

                String user_id = (string)Session["userid"];
                // On success the user's stored system replaces the default chosen during binding;
                // if the row can't be read, the info label shows the localized failure text and
                // the list keeps its default.
                if (DisplayUserInfToPanel(user_id))
                {
                    DropDownListNWCode_Select(user_id);
                }
                else
                {
                    LabelAddAndEditPanelInfo.Text = lclass.displayLanguageXML("common.FAILTOGETDBINFORMATION", language_value);
                }


            }
        }

        /// <summary>
        /// InitializeComponent runs before base.OnInit, so anything it wires is in place before
        /// Init handlers fire; its body is empty here.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 이 호출은 ASP.NET Web Form 디자이너에 필요합니다.
            //
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {

        }


        /// <summary>
        /// Blanks every profile box in both panes but leaves LabelSeqNo, the list selections and
        /// the password boxes alone, so a later save still targets the same row.
        /// </summary>
        private void ClearAddAndEditPanel()
        {
            TextBoxFirstName.Text = "";
            TextBoxNickname.Text = "";
            TextBoxDP1.Text = "";
            TextBoxDP2.Text = "";
            TextBoxDP3.Text = "";
            TextBoxCP.Text = "";
            TextBoxOfficeName.Text = "";
            TextBoxOfficeDept.Text = "";
            TextBoxOfficePhone.Text = "";
            TextBoxOfficeFax.Text = "";
            TextBoxOfficeAddr.Text = "";
            TextBoxHomePhone.Text = "";
            TextBoxHomeAddr.Text = "";
            TextBoxEmail1.Text = "";
            TextBoxUserID.Text = "";
        }

        private void AddTextParameter(NpgsqlCommand command, string name, string value)
        {
            NpgsqlParameter parameter = new NpgsqlParameter(name, DbType.String);
            parameter.Value = value ?? "";
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Fills the network-code list from systeminf and returns true once it is bound; an empty
        /// table or any exception returns false and leaves the list unbound.
        /// </summary>
        private bool DropDownListNWCode_Bind()
        {
            bool ret = false;

            try
            {
                string strConn = Global.global_DBServerIPAddress;
                NpgsqlConnection conn = new NpgsqlConnection(strConn);

                conn.Open();

                string sql = "SELECT site_name, system_type, system_key, voice_networking_code FROM systeminf";
                NpgsqlCommand ad = new NpgsqlCommand(sql, conn);

                NpgsqlDataReader reader = ad.ExecuteReader();

                if (reader.HasRows == true)
                {
                    Hashtable ht = new Hashtable();
                    while (reader.Read())
                    {
                        // GetString throws on a NULL voice_networking_code, which ends the whole
                        // bind through the catch.
                        string tempstring = reader.GetString(3);
                        
                        if (tempstring == "") 
                        {
                            tempstring = lclass.displayLanguageXML("common.NONE", language_value);
                        }

                        // Item text is code : site(type); for an empty code, site "S1" and type
                        // "T" it becomes the NONE caption followed by " : S1(T)". The item value
                        // is system_key as text, which DropDownListNWCode_Select and
                        // ButtonSave_Click work with.
                        string tempcombostring = tempstring + " : " + reader.GetString(0) + "(" + reader.GetString(1) + ")";

                        // Two systems producing identical text make Hashtable.Add throw; the catch
                        // then returns false.
                        ht.Add(tempcombostring, reader.GetInt32(2).ToString());


                        // Compares against the translated NONE caption, so a stored code equal to
                        // that text is treated as the no-code entry as well.
                        if (tempstring == lclass.displayLanguageXML("common.NONE", language_value)) 
                        {
                            tempstringFORNoneSystemCode = tempcombostring;
                        }
                    }

                    reader.Close();

                    conn.Close();

                    DropDownListNWCode.DataSource = ht;
                    DropDownListNWCode.DataTextField = "Key";
                    DropDownListNWCode.DataValueField = "Value";
                    DropDownListNWCode.DataBind();

                    // Default selection is the no-code item; when there is none,
                    // tempstringFORNoneSystemCode stays null, no item matches and the first item
                    // remains selected.
                    for (int i = 0; i < DropDownListNWCode.Items.Count; i++)
                    {
                        if (DropDownListNWCode.Items[i].Text == tempstringFORNoneSystemCode)
                        {
                            DropDownListNWCode.SelectedIndex = i;
                            break;
                        }
                    }


                    ret = true;
                }
                else
                {        
                    reader.Close();

                    // 데이터베이스 닫기
                    conn.Close();

                    return false;	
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
        /// Selects the list item whose value equals the user's pbx_system_key; with several
        /// matching rows the last one read decides.
        /// </summary>
        private bool DropDownListNWCode_Select(string uid)
        {
            bool ret = false;
            NpgsqlConnection conn = null;

            try
            {
                string strConn = Global.global_DBServerIPAddress;
                conn = new NpgsqlConnection(strConn);

                conn.Open();

                string sql = "SELECT pbx_system_key FROM userinf WHERE user_id = @userid";

                NpgsqlCommand ad = new NpgsqlCommand(sql, conn);
                AddTextParameter(ad, "@userid", uid);

                NpgsqlDataReader reader = ad.ExecuteReader();

                if (reader.HasRows == true)
                {
                    while (reader.Read())
                    {
                        String tempstring = reader.GetInt32(0).ToString();

                        // Setting SelectedValue to a key not present in the list throws
                        // ArgumentOutOfRangeException, and the catch closes the connection and
                        // returns false.
                        DropDownListNWCode.SelectedValue = tempstring;
                    }

                    reader.Close();

                    // 데이터베이스 닫기
                    conn.Close();

                    ret = true;
                }
                else
                {
                    reader.Close();

                    // 데이터베이스 닫기
                    conn.Close();

                    return false;
                }
            }
            catch (Exception ex)
            {
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                if (conn != null)
                {
                    conn.Close();
                }
                return false;
            }

            return ret;
        }

        /// <summary>
        /// Loads the user's row into the text boxes and LabelSeqNo and returns true when at least
        /// one row exists. The boxes are cleared only after a row is found, so a failed lookup
        /// leaves them as they were. NULL columns leave their box blank, and with several rows the
        /// last row's values remain.
        /// </summary>
        public bool DisplayUserInfToPanel(string uid)
        {
            bool ret = false;

            try
            {
                string strConn = Global.global_DBServerIPAddress;
                NpgsqlConnection conn = new NpgsqlConnection(strConn);

                conn.Open();

                string sql = "SELECT * FROM userinf WHERE user_id = @userid";

                NpgsqlCommand ad = new NpgsqlCommand(sql, conn);

                NpgsqlParameter parMax = new NpgsqlParameter("@userid", DbType.String);
                parMax.Value = uid;

                ad.Parameters.Add(parMax);

                NpgsqlDataReader reader = ad.ExecuteReader();

                if (reader.HasRows == true)
                {
                    ClearAddAndEditPanel();
                    while (reader.Read())
                    {
                        if (!reader.IsDBNull((int)ServerFieldName.FIELD_NAME_FIRSTNAME))
                            TextBoxFirstName.Text = reader.GetString((int)ServerFieldName.FIELD_NAME_FIRSTNAME);

                        if (!reader.IsDBNull((int)ServerFieldName.FIELD_NAME_NICKNAME))
                            TextBoxNickname.Text = reader.GetString((int)ServerFieldName.FIELD_NAME_NICKNAME);

                        if (!reader.IsDBNull((int)ServerFieldName.FIELD_NAME_DESKTOPPHONE1))
                            TextBoxDP1.Text = reader.GetString((int)ServerFieldName.FIELD_NAME_DESKTOPPHONE1);

                        if (!reader.IsDBNull((int)ServerFieldName.FIELD_NAME_DESKTOPPHONE2))
                            TextBoxDP2.Text = reader.GetString((int)ServerFieldName.FIELD_NAME_DESKTOPPHONE2);

                        if (!reader.IsDBNull((int)ServerFieldName.FIELD_NAME_DESKTOPPHONE3))
                            TextBoxDP3.Text = reader.GetString((int)ServerFieldName.FIELD_NAME_DESKTOPPHONE3);

                        if (!reader.IsDBNull((int)ServerFieldName.FIELD_NAME_CELLULARPHONE))
                            TextBoxCP.Text = reader.GetString((int)ServerFieldName.FIELD_NAME_CELLULARPHONE);

                        if (!reader.IsDBNull((int)ServerFieldName.FIELD_NAME_OFFICENAME))
                            TextBoxOfficeName.Text = reader.GetString((int)ServerFieldName.FIELD_NAME_OFFICENAME);

                        if (!reader.IsDBNull((int)ServerFieldName.FIELD_NAME_DEPARTMENT))
                            TextBoxOfficeDept.Text = reader.GetString((int)ServerFieldName.FIELD_NAME_DEPARTMENT);

                        if (!reader.IsDBNull((int)ServerFieldName.FIELD_NAME_OFFICEPHONE))
                            TextBoxOfficePhone.Text = reader.GetString((int)ServerFieldName.FIELD_NAME_OFFICEPHONE);

                        if (!reader.IsDBNull((int)ServerFieldName.FIELD_NAME_OFFICEFAX))
                            TextBoxOfficeFax.Text = reader.GetString((int)ServerFieldName.FIELD_NAME_OFFICEFAX);

                        if (!reader.IsDBNull((int)ServerFieldName.FIELD_NAME_OFFICEADDRESS))
                            TextBoxOfficeAddr.Text = reader.GetString((int)ServerFieldName.FIELD_NAME_OFFICEADDRESS);

                        if (!reader.IsDBNull((int)ServerFieldName.FIELD_NAME_HOMEPHONE))
                            TextBoxHomePhone.Text = reader.GetString((int)ServerFieldName.FIELD_NAME_HOMEPHONE);

                        if (!reader.IsDBNull((int)ServerFieldName.FIELD_NAME_HOMEADDRESS))
                            TextBoxHomeAddr.Text = reader.GetString((int)ServerFieldName.FIELD_NAME_HOMEADDRESS);

                        if (!reader.IsDBNull((int)ServerFieldName.FIELD_NAME_EMAIL1))
                            TextBoxEmail1.Text = reader.GetString((int)ServerFieldName.FIELD_NAME_EMAIL1);

                        if (!reader.IsDBNull((int)ServerFieldName.FILED_NAME_USERID))
                            TextBoxUserID.Text = reader.GetString((int)ServerFieldName.FILED_NAME_USERID);

                        // user_key is read as an int and kept as text; UpdateUser matches it again
                        // through user_key::text.
                        if (!reader.IsDBNull((int)ServerFieldName.FIELD_NAME_USERKEY))
                            LabelSeqNo.Text = reader.GetInt32((int)ServerFieldName.FIELD_NAME_USERKEY).ToString();

                    }

                    reader.Close();

                    // 데이터베이스 닫기
                    conn.Close();

                    ret = true;
                }
                else
                {
                    reader.Close();

                    // 데이터베이스 닫기
                    conn.Close();

                    return false;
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
        /// Clears the boxes on the page only; nothing is written until Save is pressed.
        /// </summary>
        protected void ButtonPanelAdd_Clear_Click(object sender, EventArgs e)
        {
            ClearAddAndEditPanel();
        }

        /// <summary>
        /// The redirect issues a fresh GET, so Page_Load's first-load branch reloads the stored
        /// values and drops unsaved edits.
        /// </summary>
        protected void ButtonRestore_Click(object sender, EventArgs e)
        {
            Response.Redirect("u1.profile.aspx");
        } 


        /// <summary>
        /// Returns true when any userinf row matches the query chosen by atype, false when none
        /// does. SAMEPHONEORSAMEUSERID comes from Global.AddNewUserCheck and NOTSAMEPHONE from
        /// Global.UpdateUserCheck; any other value takes the default query. Nothing here catches
        /// exceptions, so a database error propagates to the caller.
        /// </summary>
        public bool CheckAddNewUserSamePhoneNumberORSameUserID(int atype, string dp1, string userid, string syskey)
        {

            string strConn = Global.global_DBServerIPAddress;
            NpgsqlConnection conn = new NpgsqlConnection(strConn);
            conn.Open();

            string sql;

            switch (atype)
            {
                case (int)Global.AddNewUserCheck.SAMEPHONEORSAMEUSERID: //전화번호나 ID 체크

                    if (userid != "")
                    {
                        // With a user id given, a row conflicts if it has the same phone on the
                        // same system, or the same user id.
                        sql = "SELECT user_key FROM userinf WHERE (desktop_phone1 = @dp1 AND pbx_system_key::text = @syskey) OR user_id = @userid";
                    }
                    else
                    {
                        // Without a user id, only rows that have an empty user_id and the same
                        // phone and system count.
                        sql = "SELECT user_key FROM userinf WHERE desktop_phone1 = @dp1 AND pbx_system_key::text = @syskey AND user_id = ''";
                    }

                    break;


                case (int)Global.UpdateUserCheck.NOTSAMEPHONE: //전화번호만 체크

                    // Used by UpdateUser: another user (user_id differs) with the same
                    // desktop_phone1 on the same system counts as a clash, while the user's own
                    // row is excluded. pbx_system_key is compared as text, so syskey "12" matches
                    // key 12.
                    sql = "SELECT user_key FROM userinf WHERE desktop_phone1 = @dp1 ";
                    sql = sql + "AND user_id <> @userid ";	
                    sql = sql + "AND pbx_system_key::text = @syskey";

                    break;


                default:

                    sql = "SELECT user_key FROM userinf WHERE desktop_phone1 = @dp1 OR user_id = @userid";

                    break;

            }

            NpgsqlCommand ad = new NpgsqlCommand(sql, conn);
            // All three parameters are added whichever query was chosen, even when that SQL does
            // not use one of them.
            AddTextParameter(ad, "@dp1", dp1);
            AddTextParameter(ad, "@userid", userid);
            AddTextParameter(ad, "@syskey", syskey);

            NpgsqlDataReader reader = ad.ExecuteReader();

            // Only whether any row exists matters; the user_key values are never read.
            if (reader.HasRows == false)
            {
                conn.Close();
                return false;
            }
            else
            {
                conn.Close();
                return true;
            }

        }


        // db에 이미 있는(최초화면에서 클릭된) user정보 update (단말번호 변경 가능)
        public bool UpdateUser(string firstname, string nickname, string dp1, string dp2, string dp3, string cp, string officename, string officedept, string officephone, string officefax, string officeaddr, string homephone, string homeaddr, string email1, string userid, string seqno, string syskey)
        {


            // Returns true only when the UPDATE changed at least one row. A phone clash stops it
            // before any write and puts the SAMEUSERIDORSAMEPHONENO text in the info label. The
            // check is called outside the try below, so its exceptions leave this method. The
            // WHERE needs both user_key (as text) and user_id to match, so a seqno from another
            // user's row updates nothing, and SET user_id = @userid writes back the value it
            // matched on.
            bool ret = false;



            if (CheckAddNewUserSamePhoneNumberORSameUserID((int)Global.UpdateUserCheck.NOTSAMEPHONE, dp1, userid, syskey) == true)
            {
                LabelAddAndEditPanelInfo.Text = lclass.displayLanguageXML("common.SAMEUSERIDORSAMEPHONENO", language_value);
                return false;
            }
            else
            {
                try
                {
                    string strConn = Global.global_DBServerIPAddress;
                    NpgsqlConnection conn = new NpgsqlConnection(strConn);
                    conn.Open();

                    string cmdString = "";
                    // An empty syskey writes '-1' into pbx_system_key; the other statement writes
                    // the system picked.
                    if (syskey == "")
                    {
                        cmdString = "UPDATE userinf SET first_name = @firstname, nickname = @nickname, desktop_phone1 = @dp1, desktop_phone2 = @dp2, desktop_phone3 = @dp3, cellular_phone = @cp, office_name = @officename, office_department = @officedept, office_telephone = @officephone, office_fax = @officefax, office_address = @officeaddr, home_telephone = @homephone, home_address = @homeaddr, email_address1 = @email1, user_id = @userid, pbx_system_key = '-1' WHERE user_key::text = @seqno AND user_id = @userid";
                    }
                    else
                    {
                        cmdString = "UPDATE userinf SET first_name = @firstname, nickname = @nickname, desktop_phone1 = @dp1, desktop_phone2 = @dp2, desktop_phone3 = @dp3, cellular_phone = @cp, office_name = @officename, office_department = @officedept, office_telephone = @officephone, office_fax = @officefax, office_address = @officeaddr, home_telephone = @homephone, home_address = @homeaddr, email_address1 = @email1, user_id = @userid, pbx_system_key = @syskey::integer WHERE user_key::text = @seqno AND user_id = @userid";
                    }
                    NpgsqlCommand myCmd = new NpgsqlCommand(cmdString, conn);
                    AddTextParameter(myCmd, "@firstname", firstname);
                    AddTextParameter(myCmd, "@nickname", nickname);
                    AddTextParameter(myCmd, "@dp1", dp1);
                    AddTextParameter(myCmd, "@dp2", dp2);
                    AddTextParameter(myCmd, "@dp3", dp3);
                    AddTextParameter(myCmd, "@cp", cp);
                    AddTextParameter(myCmd, "@officename", officename);
                    AddTextParameter(myCmd, "@officedept", officedept);
                    AddTextParameter(myCmd, "@officephone", officephone);
                    AddTextParameter(myCmd, "@officefax", officefax);
                    AddTextParameter(myCmd, "@officeaddr", officeaddr);
                    AddTextParameter(myCmd, "@homephone", homephone);
                    AddTextParameter(myCmd, "@homeaddr", homeaddr);
                    AddTextParameter(myCmd, "@email1", email1);
                    AddTextParameter(myCmd, "@userid", userid);
                    AddTextParameter(myCmd, "@seqno", seqno);
                    AddTextParameter(myCmd, "@syskey", syskey);
                    // ExecuteNonQuery returns the number of rows the UPDATE touched; 0 means no
                    // row had this key and user id.
                    int myInt = myCmd.ExecuteNonQuery();

                    // 데이터베이스 닫기
                    conn.Close();

                    if (myInt > 0)
                    {
                        ret = true;
                    }
                }
                catch (Exception ex)
                {
                    string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                    return false;
                }

            }

            // update from WD
            dclass.Sync_WorkingDB((int)dbClass.DBTableName.USER_INFO, seqno, (int)dbClass.SyncSettingAction.UPDATE_ROW, dp1, syskey);

            // The working-database sync above runs whenever the code gets past the clash check
            // without an exception, including when zero rows were updated, in which case ret is
            // still false.
            return ret;
        }


        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // A selected value of 9999999 becomes an empty syskey, which UpdateUser stores as
            // pbx_system_key -1.
            String syskey = DropDownListNWCode.SelectedValue.ToString();
            if (syskey == "9999999")
            {
                syskey = "";
            }

            // The user id comes from the session and the row key from LabelSeqNo; the edited
            // TextBoxUserID text is not passed to UpdateUser.
            String sessionUserId = (string)Session["userid"];

            if (UpdateUser(TextBoxFirstName.Text, TextBoxNickname.Text, TextBoxDP1.Text, TextBoxDP2.Text, TextBoxDP3.Text, TextBoxCP.Text, TextBoxOfficeName.Text, TextBoxOfficeDept.Text, TextBoxOfficePhone.Text, TextBoxOfficeFax.Text, TextBoxOfficeAddr.Text, TextBoxHomePhone.Text, TextBoxHomeAddr.Text, TextBoxEmail1.Text, sessionUserId, LabelSeqNo.Text, syskey) == true)
            {
                // After a successful update the redirect reloads the page so the stored values are
                // shown again.
                Response.Redirect("u1.profile.aspx");

            }
            else
            {
                LabelAddAndEditPanelInfo.Text = lclass.displayLanguageXML("common.FAILTOUPDATEUSERINFO", language_value);
            }
        }

        /// <summary>
        /// Empties the three password boxes without touching the profile fields.
        /// </summary>
        protected void ButtonClearPassword_Click(object sender, EventArgs e)
        {
            TextBoxCurrentPassword.Text = "";
            TextBoxNewPassword.Text = "";
            TextBoxConfirmPassword.Text = "";
        }

        /// <summary>
        /// Only empties the three password boxes; no password is checked or stored here.
        /// </summary>
        protected void ButtonSavePassword_Click(object sender, EventArgs e)
        {
            TextBoxCurrentPassword.Text = "";
            TextBoxNewPassword.Text = "";
            TextBoxConfirmPassword.Text = "";
        }

    }
}

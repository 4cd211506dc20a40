/*
 * Lets a system manager view and edit one stored e-mail template (title, content and four
 * replacement strings R1 to R4) and the SMTP server settings. These are kept in the PostgreSQL
 * tables email_useradded and email_smtp_server and reached through Npgsql. Every request first
 * checks the session's user class against the form's class and redirects on failure, then reads
 * language_value, which every later text lookup uses. On the first load DoLanguage fills the
 * labels and DisplayInformation clears the boxes and loads both tables. Save replaces each table's
 * contents with a delete followed by one insert, encrypting a newly typed SMTP password with
 * cryptographicClass.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/****************************************************
 * SystemProperty (E-mail title/content/R1,R2,R3,R4) *
 ****************************************************/
namespace jalreren.Menu
{
    /// <summary>
    /// Page for the e-mail and SMTP settings; fclass starts at 1 and is replaced on every access
    /// check by the class dclass reports for form "318", so the rank needed to open the page comes
    /// from the database.
    /// </summary>
    public class h1_EmailDispatch : System.Web.UI.Page
    {
        // this form's  tag, this form for rank (system manager) - h1.SystemProperty 
        int fclass = 1; // system manager

        /**
         * Language setting
         */
        private string language_value;
        /**
         * Language class
         */
        private languageClass lclass = new languageClass();

        /**
         * DB Class
         */
        private dbClass dclass = new dbClass();

        /// <summary>
        /// Used only through displayLabelInfo, which hands it this page and a message to show as an
        /// alert.
        /// </summary>
        private globalClass gclass = new globalClass();

        /// <summary>
        /// Decrypts the stored SMTP password on load and encrypts a newly typed one on save; both
        /// sides parse their integer key from the PasswordEncryptionKey app setting, so reading and
        /// writing must use the same setting value.
        /// </summary>
        private cryptographicClass cclass = new cryptographicClass();

        /**
         * Page controls
         */
        protected HtmlForm form1;
        protected Image Image1;
        protected Label LabelMainTitle;
        /// <summary>
        /// Both password labels are hidden on every request; lbSmtpOriginalUserPassword receives
        /// the decrypted stored password on load and the typed password on save, and with its view
        /// state turned off in Page_Load that text is not carried across postbacks.
        /// </summary>
        protected Label lbSmtpEncryptedUserPassword;
        protected Label lbSmtpOriginalUserPassword;
        protected Panel Panel1;
        protected Button ButtonRefresh;
        protected Button ButtonSave;
        protected Label Label1;
        protected Label lbEmailServer;
        protected Label lbR1;
        protected TextBox tbTitle;
        protected Label lbTitle;
        protected TextBox tbContent;
        protected Label lbContent;
        protected Button btUserName;
        protected Button btR1;
        protected Button btR2;
        protected Button btR3;
        protected Button btR4;
        protected Label lbAsterisk2;
        protected Label lbEmailWriting;
        protected Label lbsmtp;
        protected TextBox tbsmtp;
        protected Label lbR2;
        protected Label lbUsage;
        protected Button btUserID;
        protected TextBox tbR2;
        protected TextBox tbR1;
        protected Label lbR3;
        protected TextBox tbR3;
        protected Label lbR4;
        protected TextBox tbR4;
        protected RequiredFieldValidator RequiredFieldValidator_smtp_server_ip;
        protected RegularExpressionValidator RegularExpressionValidatorIPAddress;
        protected RequiredFieldValidator RequiredFieldValidator_smtp_server_port;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected RequiredFieldValidator RequiredFieldValidator1_smtp_user_id;
        protected Label lbUserID;
        protected Label lbsmtpport;
        protected TextBox tbsmtpport;
        protected Button btShowCurrentPassword;
        /// <summary>
        /// Shows "****" or a localized no-password message after loading, or the decrypted stored
        /// password after btGetCurrentPassword_Click; the save code never reads this box.
        /// </summary>
        protected TextBox tbUserPassword2;
        protected TextBox tbUserID;
        protected Label lbUserPassword;
        /// <summary>
        /// New SMTP password; when it is left empty on save, the value already stored in
        /// email_smtp_server is written back unchanged.
        /// </summary>
        protected TextBox tbUserPassword;
        protected Label lbPasswordNotice;
        protected TextBox tbEmailTobeReturned;
        protected Label lbNewPassword;
        protected RequiredFieldValidator RequiredFieldValidator_email_tobe_returned;
        /// <summary>
        /// Saved as use_spa 1 when checked and 0 when not; on load only a stored 1 checks it.
        /// </summary>
        protected CheckBox cbSPA;
        protected Label lbReturnEmailaddr;
        protected Label lbSPA;
        /// <summary>
        /// Needs at least two items, since DoLanguage sets the text of Items[0] and Items[1]; its
        /// SelectedValue is parsed as an integer into connect_type on save, and on load the stored
        /// connect_type is used as the selected index.
        /// </summary>
        protected RadioButtonList RadioButtonConnectionMethod;
        protected Label lbConnectionMethod;

        /*
         * % cheking if it is
         */
        private int CheckUserClass()
        {
            // Returns 1 when the session user class is numerically at or below the form's class, 0
            // when above it and -1 when anything throws, such as a missing session value or one
            // that is not a number. Example: userclass 2 against a form class of 1 gives 0 and
            // Page_Load sends the user to FormClassError.aspx; userclass 1 gives 1.
            int userclass;
            String stmp;
            try
            {
                // Session["userclass"] is null once the session is gone, so ToString throws and
                // the method returns -1, which Page_Load turns into a redirect to
                // FormSessionClosed.aspx.
                userclass = int.Parse(Session["userclass"].ToString());
                // get a class of this form
                fclass = dclass.GetClassOfThisForm("318");

                // A smaller number means a higher rank: any class greater than the form's is
                // refused.
                if (userclass > fclass) return 0;
                return 1;
            }
            catch (Exception e)
            {
                stmp = e.Message + ", StackTrace : " + e.StackTrace;
                return -1;
            }
        }

        /**
         * Language information setting
         */
        private void DoLanguage()
        {
            /**
             * Main title
             */
            LabelMainTitle.Text = lclass.displayLanguageXML("h1.EmailDispatch.aspx.LabelMainTitle", language_value);

            /**
             * Management front page
             */
            ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", language_value);
            ButtonRefresh.Text = lclass.displayLanguageXML("common.RESTORE", language_value);
            // mail title/content (establish, R1, R2, R3, R4)
            lbEmailWriting.Text = lclass.displayLanguageXML("common.EMAILWRITING", language_value);
            lbTitle.Text = lclass.displayLanguageXML("common.EMAILTITLE", language_value);
            lbContent.Text = lclass.displayLanguageXML("common.EMAILCONTENT", language_value);
            lbR1.Text = lclass.displayLanguageXML("common.EMAILR1", language_value);
            lbR2.Text = lclass.displayLanguageXML("common.EMAILR2", language_value);
            lbR3.Text = lclass.displayLanguageXML("common.EMAILR3", language_value);
            lbR4.Text = lclass.displayLanguageXML("common.EMAILR4", language_value);
            // e-mail server information (smtp server ip, port, user id, password, e-mail of dispatch)
            lbEmailServer.Text = lclass.displayLanguageXML("common.EMAILSERVER", language_value);
            lbsmtp.Text = lclass.displayLanguageXML("common.SMTPSERVERIP", language_value);
            lbsmtpport.Text = lclass.displayLanguageXML("common.SMTPSERVERPORT", language_value);
            lbUserID.Text = lclass.displayLanguageXML("common.EMAILUSERID", language_value);
            lbUserPassword.Text = lclass.displayLanguageXML("common.EMAILUSERPASSWORD", language_value);
            lbSPA.Text = lclass.displayLanguageXML("common.USESPA", language_value);
            lbReturnEmailaddr.Text = lclass.displayLanguageXML("common.RETURNEDEMAILADDR", language_value);

            /**
             * Description
             */
            // description - user id
            btUserID.Text = lclass.displayLanguageXML("common.USERID", language_value);
            // description - user name
            btUserName.Text = lclass.displayLanguageXML("common.USERNAME", language_value);
            //SMTP relay
            lbConnectionMethod.Text = lclass.displayLanguageXML("common.SMTPCONNECTIONMETHOD", language_value);
            // Only the display texts of the two items are set here; their Value strings are what
            // Update_email_smtp_server parses into connect_type.
            RadioButtonConnectionMethod.Items[0].Text = lclass.displayLanguageXML("common.NONE", language_value);
            RadioButtonConnectionMethod.Items[1].Text = lclass.displayLanguageXML("common.AUTO", language_value);

            /**
             * Usage
             */
            lbUsage.Text = lclass.displayLanguageXML("h1.LabelUsageInfo", language_value);
            lbPasswordNotice.Text = lclass.displayLanguageXML("h1.LabelPasswordNotice", language_value);
            lbNewPassword.Text = lclass.displayLanguageXML("h1.LabelNewPassword", language_value);
            btShowCurrentPassword.Text = lclass.displayLanguageXML("h1.LabelShowCurrentPassword", language_value);

        }//end of DoLanguage() : Language information setting

        /// <summary>
        /// The access check runs before anything else; Response.Redirect ends the response, so a
        /// refused or expired user never reaches the language lookup. The check is evaluated a
        /// second time in the else branch, repeating the session and database lookup.
        /// language_value must be set here before DoLanguage, the loaders or any click handler uses
        /// it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // cheking Session('userrRight') (account between the way permitted)
            if (CheckUserClass() == 0) Response.Redirect("FormClassError.aspx");
            // vacant string cheking of Session('userid')
            else if (CheckUserClass() == -1) Response.Redirect("FormSessionClosed.aspx");

            // Get language set 
            language_value = Session["language"].ToString();

            // The IP-address pattern validator is switched off on every request, so the server box
            // is checked only by its required-field validator.
            RegularExpressionValidatorIPAddress.Enabled = false;

            // These labels are never rendered; the loader and the save code only write text into
            // them.
            lbSmtpEncryptedUserPassword.Visible = false;
            lbSmtpOriginalUserPassword.Visible = false;
            lbSmtpOriginalUserPassword.EnableViewState = false;

            // invisible input text information
            MakeInvisible();

            // Labels and data are loaded only on the first GET; on a postback the boxes keep what
            // the user typed, which the Save handler then reads, so reloading here would overwrite
            // the edits.
            if (!IsPostBack)
            {
                // Language setting
                DoLanguage();

                // display information - user id, user id/input text to correct authority
                DisplayInformation();
            }
        }//end of Page_Load(object sender, EventArgs e)

        /*************************
        * invisible sequence *
        *************************/
        // invisible input text information
        private void MakeInvisible()
        {
            // input text box - R1,R2,R3,R4
            lbR1.Visible = false;
            // The R1 to R4 rows and every insert button are hidden on every request; hidden text
            // boxes are not rendered but keep the loaded values in view state, so Save writes the
            // stored replacement strings back unchanged.
            lbR2.Visible = false;
            lbR3.Visible = false;
            lbR4.Visible = false;
            tbR1.Visible = false;
            tbR2.Visible = false;
            tbR3.Visible = false;
            tbR4.Visible = false;
            btUserID.Visible = false;
            btUserName.Visible = false;
            btR1.Visible = false;
            btR2.Visible = false;
            btR3.Visible = false;
            btR4.Visible = false;

            // The show-current-password button and the password notice are hidden as well, on
            // every request.
            btShowCurrentPassword.Visible = false;
            lbPasswordNotice.Visible = false;
        }//end of MakeIncisible() :  invisible input text information

        /************************
         * clear email box    *
         ************************/
        private void ClearInformation()
        {
            // common email copy of three partitions
            tbTitle.Text = "";
            // Everything is blanked before loading because the loaders only assign a box when its
            // column is not NULL and return early on an empty table; without this a box would keep
            // whatever text it had.
            tbContent.Text = "";
            tbR1.Text = "";
            tbR2.Text = "";
            tbR3.Text = "";
            tbR4.Text = "";

            // static member of class, common email server/administrator
            tbsmtp.Text = "";
            tbsmtpport.Text = "";
            tbUserID.Text = "";
            tbUserPassword.Text = "";
            tbEmailTobeReturned.Text = "";
            tbUserPassword2.Text = "";
            // SPA stays off unless a stored use_spa of 1 turns it on.
            cbSPA.Checked = false;
        }//end of ClearInformation() : clear email box

        /***************************
         * get e-mail of general *
         **************************/
        public bool get_email_useradded_info()
        {
            // Reads every row of email_useradded into the title, content and R1 to R4 boxes; each
            // non-NULL column overwrites its box, so with several rows the last row read wins.
            // Returns true for an empty table, leaving the cleared boxes, true after reading and
            // false on any exception.
            bool rtn = false;
            string stmp;

            try
            {
                // DB connection
                String connectionString = Global.global_DBServerIPAddress;
                // Global.global_DBServerIPAddress is passed as the complete Npgsql connection
                // string; each method here opens its own connection.
                Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(connectionString);
                conn.Open();

                String sql = "SELECT email_title, email_content,  replace1, replace2, replace3, replace4 FROM email_useradded";
                Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand(sql, conn);

                Npgsql.NpgsqlDataReader reader = command.ExecuteReader();

                // An empty table counts as success; the reader and connection are closed before
                // the early return.
                if (reader.HasRows == false)
                {
                    reader.Close();
                    conn.Close();
                    return true;
                }
                // Columns are read by position in the SELECT order: title, content, then replace1
                // to replace4.
                while (reader.Read())
                {
                    // e-mail title 
                    if (!reader.IsDBNull(0)) tbTitle.Text = reader.GetString(0);

                    // e-mail content 
                    if (!reader.IsDBNull(1)) tbContent.Text = reader.GetString(1);

                    // game id (e-mail transmission candidate)
                    if (!reader.IsDBNull(2)) tbR1.Text = reader.GetString(2);
                    // replace2 to replace4 go into tbR2 to tbR4 in the same way.
                    if (!reader.IsDBNull(3)) tbR2.Text = reader.GetString(3);
                    if (!reader.IsDBNull(4)) tbR3.Text = reader.GetString(4);
                    if (!reader.IsDBNull(5)) tbR4.Text = reader.GetString(5);
                }

                reader.Close();

                conn.Close();

                rtn = true;
            }
            catch (Exception e)
            {
                stmp = e.Message + ", StackTrace : " + e.StackTrace;
                // Any failure, from opening the connection to reading a value, ends here as false.
                return false;
            }
            return rtn;
        }//end of get_email_useradded_info() : get e-mail of general

        /***************************
         * get smpt user password *
         **************************/
        public bool get_current_smpt_userpassword()
        {
            // Fills tbUserPassword2 with the decrypted user_password of email_smtp_server, the
            // last non-NULL row winning. Returns true for an empty table or after reading, and
            // false on any exception, including a missing or non-numeric PasswordEncryptionKey
            // setting.
            bool rtn = false;
            string stmp;

            try
            {
                // DB connection
                String connectionString = Global.global_DBServerIPAddress;
                Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(connectionString);
                conn.Open();

                String sql = "SELECT user_password FROM email_smtp_server";
                Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand(sql, conn);

                Npgsql.NpgsqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows == false)
                {
                    reader.Close();
                    conn.Close();
                    return true;
                }
                while (reader.Read())
                {
                    if (!reader.IsDBNull(0))
                    {
                        // DecryptPassword first reads the value as hex digit pairs, then reverses
                        // the key walk with the integer from PasswordEncryptionKey.
                        tbUserPassword2.Text = cclass.DecryptPassword(reader.GetString(0), int.Parse(ConfigurationManager.AppSettings["PasswordEncryptionKey"]));
                    }
                }

                reader.Close();

                conn.Close();

                rtn = true;
            }
            catch (Exception e)
            {
                stmp = e.Message + ", StackTrace : " + e.StackTrace;
                return false;
            }
            return rtn;
        }//end of get_current_smpt_userpassword() : get smpt user password

        /*****************************************
         * get email sever : email_smtp_server *
         ****************************************/
        public bool get_email_smtp_server_info()
        {
            // Loads the SMTP settings from email_smtp_server into the form; iSpa holds the stored
            // connect_type. Returns true for an empty table or after reading and false on any
            // exception. The two password labels are reset first so no earlier value survives an
            // empty or failed read.
            int iSpa = 0;

            bool rtn = false;
            lbSmtpEncryptedUserPassword.Text = "";
            lbSmtpOriginalUserPassword.Text = "";
            string stmp;

            try
            {
                // DB connection
                String connectionString = Global.global_DBServerIPAddress;
                Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(connectionString);
                conn.Open();

                // Column positions used below follow this SELECT: 0 address, 1 port, 2 user id, 3
                // password, 4 use_spa, 5 return address, 6 connect_type.
                String sql = "SELECT server_address, server_port_number, user_id, user_password, use_spa, return_email_address, connect_type FROM email_smtp_server";
                Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand(sql, conn);

                Npgsql.NpgsqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows == false)
                {
                    reader.Close();
                    conn.Close();
                    return true;
                }
                while (reader.Read())
                {
                    // smtp server ip
                    if (!reader.IsDBNull(0)) tbsmtp.Text = reader.GetString(0);

                    // smtp server port 
                    if (!reader.IsDBNull(1))
                    {
                        // A stored port of 0 is shown as an empty box, the reverse of the save
                        // path, which stores an empty box as 0. Example: 0 shows "", 25 shows
                        // "25".
                        if (reader.GetInt32(1).ToString() == "0") tbsmtpport.Text = "";
                        else tbsmtpport.Text = reader.GetInt32(1).ToString();
                    }
                    // smtp user id
                    if (!reader.IsDBNull(2)) tbUserID.Text = reader.GetString(2);

                    // smtp user password
                    if (!reader.IsDBNull(3))
                    {
                        // An empty and a non-empty stored password both show "****"; only a
                        // non-empty one is decrypted into the hidden label. A NULL column shows
                        // the localized no-password message instead.
                        if (reader.GetString(3) == "")
                        {
                            tbUserPassword2.Text = "****";
                        }
                        else
                        {
                            // A missing or non-numeric PasswordEncryptionKey throws here and the
                            // whole load returns false.
                            lbSmtpOriginalUserPassword.Text = cclass.DecryptPassword(reader.GetString(3), int.Parse(ConfigurationManager.AppSettings["PasswordEncryptionKey"]));
                            tbUserPassword2.Text = "****";
                        }
                    }
                    else tbUserPassword2.Text = lclass.displayLanguageXML("common.NOPASSWORDINFORMATION", language_value);


                    //use spa
                    if (!reader.IsDBNull(4))
                    {
                        // Only 1 checks the box; 0 and any other stored number leave it unchecked.
                        if (reader.GetInt32(4).ToString() == "0") cbSPA.Checked = false;
                        else if (reader.GetInt32(4).ToString() == "1") cbSPA.Checked = true;
                        else cbSPA.Checked = false;
                    }
                    //Email address which will be returned
                    if (!reader.IsDBNull(5)) tbEmailTobeReturned.Text = reader.GetString(5);

                    //connection method
                    if (!reader.IsDBNull(6))
                    {
                        iSpa = reader.GetInt32(6);
                        // The stored connect_type becomes the selected index only when it is at
                        // least 0 and below RepeatColumns; any other value, like a NULL column,
                        // selects the first item.
                        if (iSpa >= 0 && iSpa < RadioButtonConnectionMethod.RepeatColumns) RadioButtonConnectionMethod.SelectedIndex = iSpa;
                        else RadioButtonConnectionMethod.SelectedIndex = 0;
                    }
                    else
                    {
                        RadioButtonConnectionMethod.SelectedIndex = 0;
                    }

                }

                reader.Close();

                conn.Close();

                rtn = true;
            }
            catch (Exception e)
            {
                stmp = e.Message + ", StackTrace : " + e.StackTrace;
                return false;
            }
            return rtn;
        }//end of get_email_smtp_server_info() : get email sever : email_smtp_server

        /************************************************
         * display information                        *
         *      - e-mail of general 사용자 정보                *
         *      - e-mail sever 정보 : email_smtp_server *
         ***********************************************/
        public bool DisplayInformation()
        {
            // the table name of this sequence is email_useradded
            bool rtn = false;
            // Clears all boxes and then runs both loaders; the second runs even if the first
            // failed. Returns true only when both succeed; Page_Load ignores the result.
            bool r1 = false;
            bool r2 = false;

            // clear email box
            ClearInformation();

            r1 = get_email_useradded_info();		// e-mail information of general
            r2 = get_email_smtp_server_info();	// email server information
            if (r1 && r2) rtn = true;
            else rtn = false;

            return rtn;
        }//end of DisplayInformation() : display information

        /********************
         * refresh          *
         ********************/
        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            // A redirect to the page itself arrives as a fresh GET, so IsPostBack is false and
            // Page_Load reloads everything from the database, dropping unsaved edits.
            Response.Redirect("h1.EmailDispatch.aspx");
        }//end of ButtonRefresh_Click(object sender, EventArgs e) : refresh

        /****************************
        * show error information
        *****************************/
        private void displayLabelInfo(string msg)
        {
            // Passes the message and this page to gclass.Alert; used for the save result and for a
            // failed password read.
            gclass.Alert(this, msg);
        }//end of display_label_info(String msg) : show error information

        /******************************************
        * description, pasting on user id
        ******************************************/
        protected void btUserID_Click(object sender, EventArgs e)
        {
            int cposOld = 0;	// position of caret just before inserting a command/code, *1
            int cursor = 0;	// position of caret on the text box
            // The literal text %userID% is inserted into the content, not a user's id.
            string value = "%userID%";	// value inserted		
            string tmps;
            string StringToReplace = "I don't like";
            string before = "'";
            string after = "''";
            StringToReplace = StringToReplace.Replace(before, after);

            // The caret position is taken as the end of the content, so the split below always
            // leaves an empty tail and the text is appended. Example: "Dear " becomes "Dear
            // %userID%".
            cursor = tbContent.Text.Length;

            tmps = tbContent.Text;
            tmps = tmps.Substring(0, cursor) + value + tmps.Substring(cursor, tmps.Length - cursor);

            tbContent.Text = tmps;

            cposOld = tbContent.Text.Length;				// check variation of length of text, *1;
        }// end of btUserID_Click(object sender, EventArgs e) : description, pasting on user id

        /**********************************
        * description, pasting on name
        **********************************/
        protected void btUserName_Click(object sender, EventArgs e)
        {
            // Same as btUserID_Click but with the %userName% placeholder.
            int cposOld = 0;
            int cursor = 0;
            string value = "%userName%";

            // No space is added: "Hi" becomes "Hi%userName%".
            cursor = tbContent.Text.Length;

            string tmps = tbContent.Text;
            tmps = tmps.Substring(0, cursor) + value + tmps.Substring(cursor, tmps.Length - cursor);

            tbContent.Text = tmps;

            cposOld = tbContent.Text.Length;
        }//end of btUserName_Click(object sender, EventArgs e) : description, pasting on name

        /************************************
        * description, pasting on R1
        ***********************************/
        protected void btR1_Click(object sender, EventArgs e)
        {
            // Appends the text of tbR1 to the end of the content; an empty tbR1 leaves the content
            // unchanged.
            int cposOld = 0;
            int cursor = 0;
            string value = tbR1.Text;

            if (tbR1.Text != "")
            {
                cursor = tbContent.Text.Length;

                string tmps = tbContent.Text;
                // Example: with tbR1 "ABC" and content "x", tmps is "x" + "ABC" + "" = "xABC".
                tmps = tmps.Substring(0, cursor) + value + tmps.Substring(cursor, tmps.Length - cursor);

                tbContent.Text = tmps;

                cposOld = tbContent.Text.Length;
            }// if (tbR1.Text!="") : end of determination statement
        }//end of btR1_Click(object sender, EventArgs e) : description, pasting on R1

        /**********************************
        * description, pasting on R2
        *********************************/
        protected void btR2_Click(object sender, EventArgs e)
        {
            // As btR1_Click, appending tbR2 when it is not empty.
            int cposOld = 0;
            int cursor = 0;
            string value = tbR2.Text;

            if (tbR2.Text != "")
            {
                cursor = tbContent.Text.Length;

                string tmps = tbContent.Text;
                tmps = tmps.Substring(0, cursor) + value + tmps.Substring(cursor, tmps.Length - cursor);

                tbContent.Text = tmps;

                cposOld = tbContent.Text.Length;
            }// if (tbR2.Text!="") : end of determination statement
        }//end of btR2_Click(object sender, EventArgs e) : description, pasting on R2

        /**************************************
        * description, pasting on R3
        *************************************/
        protected void btR3_Click(object sender, EventArgs e)
        {
            // As btR1_Click, appending tbR3 when it is not empty.
            int cposOld = 0;
            int cursor = 0;
            string value = tbR3.Text;

            if (tbR3.Text != "")
            {
                cursor = tbContent.Text.Length;

                string tmps = tbContent.Text;
                tmps = tmps.Substring(0, cursor) + value + tmps.Substring(cursor, tmps.Length - cursor);

                tbContent.Text = tmps;

                cposOld = tbContent.Text.Length;
            }// if (tbR3.Text!="") : end of determination statement
        }//end of btR3_Click(object sender, EventArgs e) : description, pasting on R3

        /********************************
        * description, pasting on R4
        *******************************/
        protected void btR4_Click(object sender, EventArgs e)
        {
            // As btR1_Click, appending tbR4 when it is not empty.
            int cposOld = 0;
            int cursor = 0;
            string value = tbR4.Text;

            if (tbR4.Text != "")
            {
                cursor = tbContent.Text.Length;

                string tmps = tbContent.Text;
                tmps = tmps.Substring(0, cursor) + value + tmps.Substring(cursor, tmps.Length - cursor);

                tbContent.Text = tmps;

                cposOld = tbContent.Text.Length;
            }// if (tbR4.Text!="") : end of determination statement
        }//end of btR4_Click(object sender, EventArgs e) : description, pasting on R4

        /**************************
        * input information DB
        *************************/
        private bool Update_email_useradded()
        {
            // Replaces the contents of email_useradded with one row built from the title, content
            // and R1 to R4 boxes: all rows are deleted, then one is inserted. Returns true only
            // when the insert affected a row and false on any exception.
            bool rtn = false;
            string stmp;

            try
            {
                // DB connection
                String connectionString = Global.global_DBServerIPAddress;
                Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(connectionString);
                conn.Open();

                // 기존 정보 삭제
                String sql = "DELETE FROM email_useradded";
                Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand(sql, conn);
                // The delete count is overwritten by the insert count below; deleting from an
                // empty table is not an error.
                int valid = command.ExecuteNonQuery();

                // insert new information
                sql = "";
                // Values go in as named parameters (:name in the SQL, matched by AddWithValue
                // names without the colon), so quotes in the template text need no escaping.
                sql = "INSERT INTO email_useradded (email_title, email_content, replace1, replace2, replace3, replace4) VALUES ( "
                           + ":email_title, :email_content, :replace1, :replace2, :replace3, :replace4);";

                command = new Npgsql.NpgsqlCommand(sql, conn);
                command.Parameters.AddWithValue("email_title", tbTitle.Text);
                command.Parameters.AddWithValue("email_content", tbContent.Text);
                command.Parameters.AddWithValue("replace1", tbR1.Text);
                command.Parameters.AddWithValue("replace2", tbR2.Text);
                command.Parameters.AddWithValue("replace3", tbR3.Text);
                command.Parameters.AddWithValue("replace4", tbR4.Text);
                valid = command.ExecuteNonQuery();

                conn.Close();

                // rtn stays false if the insert affected no row.
                if (valid > 0)
                {
                    rtn = true;
                }
            }
            catch (Exception e)
            {
                stmp = e.Message + ", StackTrace : " + e.StackTrace;
                return false;
            }
            return rtn;
        }//end of Update_email_useradded() : input information DB

        /******************************
        * input mail server DB
        ********************************/
        private bool Update_email_smtp_server()
        {
            // Replaces the single email_smtp_server row with the form's values. The stored
            // password is read first, outside the transaction, so that an empty password box
            // writes the existing value back; the delete and the insert then run in one
            // transaction. Returns true only when the insert affected a row.
            int iSpa = 0;
            bool rtn = false;
            string stmp_port = "";

            string stmp_encrypted_password = "";
            string stmp_stored_password = "";
            string stmp_connection_method = "";
            Npgsql.NpgsqlTransaction tran = null;
            string stmp;

            try
            {
                // DB connection
                String connectionString = Global.global_DBServerIPAddress;
                Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(connectionString);
                conn.Open();

                // read the stored password
                String sql = "SELECT user_password FROM email_smtp_server";
                Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand(sql, conn);
                object stored_password = command.ExecuteScalar();
                // A NULL column or an empty table leaves stmp_stored_password empty, so saving
                // with an empty box then stores an empty password, which the loader shows as
                // "****".
                if (stored_password != null && stored_password != DBNull.Value) stmp_stored_password = stored_password.ToString();

                // From here on the delete and the insert are committed only together; an exception
                // reaches the catch block before Commit, so the delete is not committed.
                tran = conn.BeginTransaction();

                // 기존정보 삭제
                sql = "DELETE FROM email_smtp_server";
                command = new Npgsql.NpgsqlCommand(sql, conn, tran);
                int valid = command.ExecuteNonQuery();

                //smtp user password encryption
                if (ConfigurationManager.AppSettings["PasswordEncryption"] == "1")
                {
                    if (tbUserPassword.Text.Length == 0)
                    {
                        stmp_encrypted_password = stmp_stored_password;
                    }
                    else
                    {
                        // The typed plain password is also kept in the hidden label.
                        lbSmtpOriginalUserPassword.Text = tbUserPassword.Text;
                        stmp_encrypted_password = cclass.EncryptPassword(tbUserPassword.Text,
                            int.Parse(ConfigurationManager.AppSettings["PasswordEncryptionKey"]));
                    }
                }
                else
                {
                    stmp_encrypted_password = (tbUserPassword.Text.Length == 0) ? stmp_stored_password : tbUserPassword.Text;
                }

                // calculation of number of port				
                if (tbsmtpport.Text == "")
                    stmp_port = "0";
                else
                    stmp_port = tbsmtpport.Text;

                // use_spa is stored as 1 or 0.
                if (cbSPA.Checked == true) iSpa = 1;
                else iSpa = 0;

                // The value of the selected radio item, parsed as an integer into connect_type
                // below; with nothing selected the value is empty, int.Parse throws and the save
                // returns false.
                stmp_connection_method = RadioButtonConnectionMethod.SelectedValue.ToString();

                // insert new information
                sql = "";
                // Column order here differs from the loader's SELECT; parameters are matched by
                // name, not position.
                sql = "INSERT INTO email_smtp_server (server_address, server_port_number, user_id, user_password, return_email_address, connect_type, use_spa) VALUES ( "
                           + ":server_address, :server_port_number, :user_id, :user_password, :return_email_address, :connect_type, :use_spa);";

                command = new Npgsql.NpgsqlCommand(sql, conn, tran);
                command.Parameters.AddWithValue("server_address", tbsmtp.Text);
                // An empty port box was turned into "0" above, which the loader shows as empty
                // again; a non-numeric value makes int.Parse throw and the save return false.
                command.Parameters.AddWithValue("server_port_number", int.Parse(stmp_port));
                command.Parameters.AddWithValue("user_id", tbUserID.Text);
                command.Parameters.AddWithValue("user_password", stmp_encrypted_password);
                command.Parameters.AddWithValue("return_email_address", tbEmailTobeReturned.Text);
                command.Parameters.AddWithValue("connect_type", int.Parse(stmp_connection_method));
                command.Parameters.AddWithValue("use_spa", iSpa);
                valid = command.ExecuteNonQuery();

                // Commit makes the delete and the insert visible together.
                tran.Commit();
                conn.Close();

                if (valid > 0)
                {
                    rtn = true;
                }
            }
            catch (Exception e)
            {
                stmp = e.Message + ", StackTrace : " + e.StackTrace;
                // The connection is reached through tran.Connection because conn is declared
                // inside the try block and is out of scope here.
                if (tran != null && tran.Connection != null) tran.Connection.Close();
                return false;
            }
            return rtn;
        }//end of Update_email_smtp_server() : input mail server DB

        /***********************
        * input information, whole
        **********************/
        private bool UpdateAllInformation()
        {
            // Saves the template first and the SMTP settings second; the second runs even if the
            // first failed, so one table can be saved while the other is not. Returns true only
            // when both succeed.
            bool rtn = false;
            bool r1 = false;
            bool r2 = false;

            r1 = Update_email_useradded();
            r2 = Update_email_smtp_server();

            if (r1 && r2) rtn = true;
            else rtn = false;

            return rtn;
        }//end of UpdateAllInformation() : input information, whole

        /****************************************
         * save - selection the game type
         ***************************************/
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // When any validator fails, the handler returns without saving or showing an alert.
            if (!Page.IsValid)
            {
                return;
            }
            if (UpdateAllInformation())
            {
                // The alert shows the localized success or failure message for the combined result
                // of both saves.
                displayLabelInfo(lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));
            }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
            }
        }//end of ButtonSave_Click(object sender, EventArgs e) : save - selection the game type

        /*******************
        * text box
        ****************/
        protected void tbContent_DataBinding(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads and decrypts the stored password into tbUserPassword2; only a failure shows an
        /// alert, which reuses the FAILTOUPDATE message.
        /// </summary>
        protected void btGetCurrentPassword_Click(object sender, EventArgs e)
        {
            if (get_current_smpt_userpassword()) { }
            else
            {
                displayLabelInfo(lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
            }
        }
    }//end of public class h1_EmailDispatch : System.Web.UI.Page      
}//end of namespace jalreren.Menu

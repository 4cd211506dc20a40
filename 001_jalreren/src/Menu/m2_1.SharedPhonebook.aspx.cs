/*
 * Changes the desktop phone number of one user, identified by the key in the query string, and
 * reports the change to the gateway. Page_Load copies all query-string values into fields on every
 * request and fills the name and current number on the first one. ButtonChange_Click connects to
 * the gateway from session settings, lets UpdateItem validate and write userinf, syncs the working
 * database through dclass, sends an admin message through UCServerInterface and returns to
 * m2.SharedPhonebook.aspx. ButtonCancel_Click returns to the same list page, passing the received
 * filter values back so its state is kept.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Npgsql;
using System.Net.Sockets;

namespace jalreren.Menu
{
    /// <summary>
    /// m2_1_SharedPhonebook에 대한 요약 설명입니다.
    /// </summary>
    public class m2_1_SharedPhonebook : System.Web.UI.Page
    {        
        protected HtmlForm Form1;
        protected System.Web.UI.WebControls.Image Image1;
        protected Label LabelMainTitle;
        protected Button ButtonChange;
        protected Button ButtonCancel;
        protected Label LabelFirstName;
        protected TextBox TextBoxFirstName;
        protected Label LabelCurrentNumber;
        protected TextBox TextBoxCurrentNumber;
        protected Label LabelNewNumber;
        protected TextBox TextBoxNewNumber;
        protected RegularExpressionValidator RegularExpressionValidatorDesktopID;

        /// <summary>
        /// These fields are refilled from the query string on every request; most exist only so
        /// ButtonCancel_Click can send them back to the list page.
        /// </summary>
        private String cnumber = "";
        /// <summary>
        /// Key of the user whose number changes; it is used in the login check, the UPDATE, the
        /// sync and the gateway message.
        /// </summary>
        private String Request_Key = "";
        private String pofficeDepart = "";
        private String Mode = "";
        private String fname = "";
        private String nickname = "";
        private String dp1 = "";
        private String dp2 = "";
        private String dp3 = "";
        private String cellPhone = "";
        private String officePhone = "";
        private String officeFax = "";
        private String officeAddr = "";
        private String homePhone = "";
        private String homeAddr = "";
        private String email = "";
        private String userKey = "";
        private String userId = "";
        private String officeName = "";
        private String seqNo = "";
        /// <summary>
        /// PBX system key; it limits the duplicate-number check and is sent in the gateway message,
        /// where it must parse as UInt32.
        /// </summary>
        private String sysKey = "";
        private String whichuser = "";

        globalClass gclass = new globalClass();
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();

        String language_value;

        private void displayLabelInfo(String msg)
        {
            this.gclass.Alert(this, msg);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Runs on postbacks too, so the fields hold the query values again when a button
            // handler runs; a missing parameter gives null, and the queries send null keys as an
            // empty string.
            Request_Key = Server.UrlDecode(Request.QueryString["key"]);
            pofficeDepart = Server.UrlDecode(Request.QueryString["pofficeDepart"]);
            Mode = Server.UrlDecode(Request.QueryString["mode"]);
            fname = Server.UrlDecode(Request.QueryString["fname"]);
            nickname = Server.UrlDecode(Request.QueryString["nickname"]);
            dp1 = Server.UrlDecode(Request.QueryString["dp1"]);
            dp2 = Server.UrlDecode(Request.QueryString["dp2"]);
            dp3 = Server.UrlDecode(Request.QueryString["dp3"]);
            cellPhone = Server.UrlDecode(Request.QueryString["cellPhone"]);
            officePhone = Server.UrlDecode(Request.QueryString["officePhone"]);
            officeFax = Server.UrlDecode(Request.QueryString["officeFax"]);
            officeAddr = Server.UrlDecode(Request.QueryString["officeAddr"]);
            homePhone = Server.UrlDecode(Request.QueryString["homePhone"]);
            homeAddr = Server.UrlDecode(Request.QueryString["homeAddr"]);
            email = Server.UrlDecode(Request.QueryString["email"]);
            userId = Server.UrlDecode(Request.QueryString["userId"]);
            userKey = Server.UrlDecode(Request.QueryString["userKey"]);
            officeName = Server.UrlDecode(Request.QueryString["officeName"]);
            seqNo = Server.UrlDecode(Request.QueryString["seqNo"]);
            sysKey = Server.UrlDecode(Request.QueryString["sysKey"]);
            cnumber = Server.UrlDecode(Request.QueryString["cnumber"]);
            whichuser = Server.UrlDecode(Request.QueryString["whichuser"]);
            // A missing language entry in the session throws here, before any control is filled.
            language_value = Session["language"].ToString();

            // Captions and current values are set only on the first request, so TextBoxNewNumber
            // keeps the typed value on postback.
            if (!this.Page.IsPostBack)
            {
                TextBoxFirstName.Text = fname;
                TextBoxCurrentNumber.Text = cnumber;

                LabelMainTitle.Text = lclass.displayLanguageXML("m2_1.SharedPhonebook.aspx.LabelMainTitle", language_value);
                ButtonChange.Text = lclass.displayLanguageXML("common.EDIT", language_value);
                ButtonCancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);
                LabelFirstName.Text = lclass.displayLanguageXML("header.FIRSTNAME", language_value);
                LabelCurrentNumber.Text = lclass.displayLanguageXML("m2_1.SharedPhonebook.aspx.CURRENTNO", language_value);
                LabelNewNumber.Text = lclass.displayLanguageXML("m2_1.SharedPhonebook.aspx.NEWNO", language_value);

                TextBoxNewNumber.Focus();
            }
        }

        protected void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            // Every filter value is passed back URL-encoded so the list page opens in the state it
            // was left in; pofficeDepart is sent both as Office_Depart and as pofficeDepart.
            Response.Redirect("m2.SharedPhonebook.aspx?Office_Depart=" + Server.UrlEncode(pofficeDepart)
                                                    + "&pofficeDepart=" + Server.UrlEncode(pofficeDepart)
                                                    + "&mode=" + Server.UrlEncode(Mode)
                                                    + "&fname=" + Server.UrlEncode(fname)
                                                    + "&nickname=" + Server.UrlEncode(nickname)
                                                    + "&dp1=" + Server.UrlEncode(dp1)
                                                    + "&dp2=" + Server.UrlEncode(dp2)
                                                    + "&dp3=" + Server.UrlEncode(dp3)
                                                    + "&cellPhone=" + Server.UrlEncode(cellPhone)
                                                    + "&officePhone=" + Server.UrlEncode(officePhone)
                                                    + "&officeFax=" + Server.UrlEncode(officeFax)
                                                    + "&officeAddr=" + Server.UrlEncode(officeAddr)
                                                    + "&homePhone=" + Server.UrlEncode(homePhone)
                                                    + "&homeAddr=" + Server.UrlEncode(homeAddr)
                                                    + "&email=" + Server.UrlEncode(email)
                                                    + "&userId=" + Server.UrlEncode(userId)
                                                    + "&officeName=" + Server.UrlEncode(officeName)
                                                    + "&userKey=" + Server.UrlEncode(userKey)
                                                    + "&seqNo=" + Server.UrlEncode(seqNo)
                                                    + "&sysKey=" + Server.UrlEncode(sysKey)
                                                    + "&whichuser=" + Server.UrlEncode(whichuser)
                );
        }

        private Boolean CheckUserLogin()
        {
            string connString = Global.global_DBServerIPAddress;
            NpgsqlConnection Conn = new NpgsqlConnection(connString);
            Conn.Open();

            // The key column is cast to text so it can be compared with the string key from the
            // query string.
            string selectCommandText = "SELECT client_key FROM ucuser_profile WHERE client_key::text = @key";
            NpgsqlCommand checkLoginComm = new NpgsqlCommand(selectCommandText, Conn);
            checkLoginComm.Parameters.Add(new NpgsqlParameter("@key", Request_Key ?? ""));

            NpgsqlDataReader nameReader = checkLoginComm.ExecuteReader();
            // Only the existence of a row matters; no row is read from the reader.
            if (nameReader.HasRows == true)
            {
                Conn.Close();
                return true;
            }
            else
            {
                Conn.Close();
                return false;
            }
        }
        private Boolean CheckSamePhoneNumberExist()
        {
            string connString = Global.global_DBServerIPAddress;
            NpgsqlConnection Conn = new NpgsqlConnection(connString);
            Conn.Open();

            // A number counts as taken only when a user on the same PBX system key already has it
            // as desktop_phone1; the same number under another system key is allowed.
            string selectCommandText = "SELECT user_key FROM userinf WHERE desktop_phone1::text = @phone AND pbx_system_key::text = @syskey";
            NpgsqlCommand checkSNumberComm = new NpgsqlCommand(selectCommandText, Conn);
            checkSNumberComm.Parameters.Add(new NpgsqlParameter("@phone", TextBoxNewNumber.Text));
            checkSNumberComm.Parameters.Add(new NpgsqlParameter("@syskey", sysKey ?? ""));

            NpgsqlDataReader nameReader = checkSNumberComm.ExecuteReader();
            if (nameReader.HasRows == true)
            {
                Conn.Close();
                return true;
            }
            else
            {
                Conn.Close();
                return false;
            }
        }

        /// <summary>
        /// Returns 1 for an empty new number, 2 when the number is already used, 3 when the key has
        /// a ucuser_profile row, and 0 otherwise; the checks run in that order and each stops
        /// before the update. Database errors are rethrown to ButtonChange_Click.
        /// </summary>
        public int UpdateItem()
        {
            int returnValue = 0;

            // The text is compared as typed, without trimming.
            if (TextBoxNewNumber.Text == "")
                return 1;

            // 동일한 전화번호 검사
            if (CheckSamePhoneNumberExist() == true)
                return 2;

            // 자신만 변경 가능
            if (CheckUserLogin() == true)
                return 3;

            // Reaching this point means the number is free and the key matched no row in
            // ucuser_profile.
            try
            {
                string connString = Global.global_DBServerIPAddress;
                NpgsqlConnection Conn = new NpgsqlConnection(connString);
                Conn.Open();
                string updateCommandText = "UPDATE userinf SET desktop_phone1 = @phone WHERE user_key::text = @key";

                NpgsqlCommand updateComm = new NpgsqlCommand(updateCommandText, Conn);
                updateComm.Parameters.Add(new NpgsqlParameter("@phone", TextBoxNewNumber.Text));
                updateComm.Parameters.Add(new NpgsqlParameter("@key", Request_Key ?? ""));
                int result1 = updateComm.ExecuteNonQuery();
                Conn.Close();

                // returnValue is 0 both before and after this test, so an update that matched no
                // user_key also returns 0.
                if (result1 > 0)
                    returnValue = 0;
            }
            catch (Exception ex)
            {
                string debug = ex.Message + ", StackTrace : " + ex.StackTrace;
                // Rethrown after building the debug text, so the caller's catch shows the message
                // to the user.
                throw;
            }

            return returnValue;
        }

        protected void ButtonChange_Click(object sender, System.EventArgs e)
        {
            UCServerInterface ucsi = null;
            // Int16.Parse accepts ports only up to 32767; a missing session value or a larger port
            // throws here, outside the try below.
            ucsi = new UCServerInterface(Session["gatewayip"].ToString(), Int16.Parse(Session["gatewayport"].ToString()));
            try
            {
                // The gateway connection is checked before any database change, so an unreachable
                // gateway leaves the number untouched.
                bool connectOk = ucsi.Connect();
                if (!connectOk)
                {
                    // GW 접속 실패
                    this.displayLabelInfo(lclass.displayLanguageXML("error.GWCONNECTFAIL", language_value));
                    return;
                }

                // Codes 1 to 3 close the gateway connection and return without writing; 0 and any
                // other value go on to the sync and the gateway message.
                int resCode = this.UpdateItem();
                switch (resCode)
                {
                    case 0:
                        // A fixed string is shown here instead of a language-file lookup.
                        this.displayLabelInfo("성공");
                        break;
                    case 1:
                        this.displayLabelInfo(lclass.displayLanguageXML("m2_1.SharedPhonebook.aspx.ERR1", language_value));
                        ucsi.Close();
                        return;
                    case 2:
                        this.displayLabelInfo(lclass.displayLanguageXML("m2_1.SharedPhonebook.aspx.ERR2", language_value));
                        ucsi.Close();
                        return;
                    case 3:
                        this.displayLabelInfo(lclass.displayLanguageXML("m2_1.SharedPhonebook.aspx.ERR3", language_value));
                        ucsi.Close();
                        return;
                    default:
                        break;
                }
                // Mirrors the change into the working database through dclass before the gateway
                // is told.
                dclass.Sync_WorkingDB(0, Request_Key, 0, TextBoxNewNumber.Text, sysKey);

                // The admin message is built in order: init, header, parameters, then the end
                // marker; the numeric codes are passed as they stand.
                ucsi.InitAdminMsg();
                ucsi.MakeAdminMsgHead(243, 6);

                ucsi.AddAdminMsgPara(784, 1);
                // UInt32.Parse runs after the database update and sync, so a key that is not an
                // unsigned integer throws here, after those writes, and ends in the catch below.
                ucsi.AddAdminMsgPara(1794, UInt32.Parse(Request_Key));
                ucsi.AddAdminMsgPara(3334, TextBoxNewNumber.Text);
                ucsi.AddAdminMsgPara(34564, UInt32.Parse(sysKey));
                ucsi.AddAdminMsgEOM();

                int ret = ucsi.SendAdminReq();
                // A send result of zero or less shows an error, but the connection is still closed
                // and the redirect still follows.
                if (ret <= 0)
                {
                    // 메시지 전송 실패
                    this.displayLabelInfo(lclass.displayLanguageXML("error.MSGSENDFAIL", language_value));
                }
                ucsi.Close();

                Response.Redirect("m2.SharedPhonebook.aspx");
            }
            catch (Exception ex)
            {
                // 데이타 동기화 실패
                this.displayLabelInfo(lclass.displayLanguageXML("error.SYNCDATAFAIL", language_value) + "(" + ex.Message + ")");
            }
        }
    }
}

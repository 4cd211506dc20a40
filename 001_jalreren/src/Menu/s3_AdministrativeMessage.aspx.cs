/*
 * Lets an operator send an administrative message with a subject and contents, to all users or
 * only to logged-in users, through the gateway named in the session. Page_Load first compares the
 * user's class with this form's class and redirects to an error page on refusal or on any failure.
 * ButtonSend_Click checks lengths with GetStringLength, builds a request with UCServerInterface,
 * sends it, reads the reply and shows a localised result. The send button is then disabled until
 * Timer1 ticks and re-enables it.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace jalreren.Menu
{
    public partial class s3_AdministrativeMessage : System.Web.UI.Page
    {
        globalClass gclass = new globalClass();
        languageClass lclass = new languageClass();
        dbClass dclass = new dbClass();
        /// <summary>
        /// Starts at 2, but every CheckUserClass call replaces it with the class read for form
        /// "202".
        /// </summary>
        int fclass = 2;
        String language_value;

        /// <summary>
        /// Returns 1 when the form's class number is at least the session user's class, 0 when it
        /// is lower, and -1 when anything throws. A missing or non-numeric userclass session entry,
        /// for example, gives -1. The switch does not change the result. Example: user class 1 and
        /// form class 2 give 1.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int userClass = int.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("202");
                if (fclass >= userClass)
                {
                    switch (userClass)
                    {
                        case (int)globalClass.UserClassType.ADMINISTRATOR:
                        case (int)globalClass.UserClassType.OPERATOR:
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
            catch (Exception err)
            {
                String tmp = err.Message + ", StackTrace : " + err.StackTrace;
                return -1;
            }
        }

        private void DoLanguage()
        {
            LabelMainTitle.Text = lclass.displayLanguageXML("s3.AdministrativeMessage.aspx.LabelMainTitle", language_value);
            ButtonWrite.Text = lclass.displayLanguageXML("common.SEND", language_value);
            ButtonCancel.Text = lclass.displayLanguageXML("common.EXIT", language_value);
            LabelSubject.Text = lclass.displayLanguageXML("common.SUBJECT", language_value);
            LabelDestination.Text = lclass.displayLanguageXML("common.DESTINATION", language_value);
            RadioButtonDest1.Text = lclass.displayLanguageXML("radiobtn.ALLUSER", language_value);
            RadioButtonDest2.Text = lclass.displayLanguageXML("radiobtn.LOGINUSER", language_value);
            LabelContents.Text = lclass.displayLanguageXML("common.CONTENTS", language_value);
            LabelMaxInfo.Text = lclass.displayLanguageXML("s3.AdministrativeMessage.aspx.Max255Characters", language_value);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // When the first result is not 0, CheckUserClass runs a second time, so the form class
            // is read twice on that path. A result of -1 sends the user to the session-closed
            // page.
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
            }
            else if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
            }
            else
            {
                language_value = Session["language"].ToString();

                if (!this.IsPostBack)
                {
                    DoLanguage();
                }
            }
        }

        private void displayLabelInfo(String msg)
        {
            gclass.Alert(this, msg);
        }

        /// <summary>
        /// Counts the non-zero bytes of the UTF-16 little-endian encoding. "ab" encodes as 61 00 62
        /// 00 and counts 2, while "あ" (U+3042) encodes as 42 30 and counts 2 by itself. A character
        /// therefore counts 1 or 2 depending on its bytes.
        /// </summary>
        public int GetStringLength(string a_str)
        {
            System.Text.UnicodeEncoding ue = new System.Text.UnicodeEncoding();
            byte[] u_array = ue.GetBytes(a_str);
            int count = 0;

            foreach (byte i in u_array)
            {
                if (i != 0) count++;
            }
            return count;
        }

        protected void ButtonSend_Click(object sender, EventArgs e)
        {

            // Only the subject is trimmed. The contents are measured and sent as typed.
            TextBoxSubject.Text = TextBoxSubject.Text.Trim();

            int len_Subject = GetStringLength(TextBoxSubject.Text);
            int len_Contents = GetStringLength(TextBoxContents.Text);

            if ((len_Subject == 0) || (len_Contents == 0))
            {
                displayLabelInfo(lclass.displayLanguageXML("error.NOTEXISTSUBJECTCONTENTS", language_value));
                return;
            }

            // Limits are in GetStringLength units: 80 for the subject and 255 for the contents.
            if ((len_Subject > 80) || (len_Contents > 255))
            {
                displayLabelInfo(lclass.displayLanguageXML("error.OUTOFBOUNDSUBJECTCONTENTS", language_value));
                return;
            }

            String ipAddress = Session["gatewayip"].ToString();
            String port = Session["gatewayport"].ToString();

            UCServerInterface UCS = new UCServerInterface(ipAddress, Int16.Parse(port));

            try
            {
                Boolean connectCheck = UCS.Connect();

                if (connectCheck == true)
                {
                    // Parameters go after this header and before AddAdminMsgEOM, which ends the
                    // message ahead of SendAdminReq.
                    UCS.MakeAdminMsgHead((int)globalAdminClass.Admin_message_type.SEND_ADMINISTRATIVE_MSG_REQ, 0);

                    DateTime work = DateTime.Now;
                    UCS.AddAdminMsgPara((UInt16)globalAdminClass.Admin_field_type.AD_DATE, work.ToString("yyyy-MM-dd"));
                    UCS.AddAdminMsgPara((UInt16)globalAdminClass.Admin_field_type.AD_TIME, work.ToString("HH:mm:ss"));

                    UCS.AddAdminMsgPara((UInt16)globalAdminClass.Admin_field_type.AD_SUBJECT, TextBoxSubject.Text);
                    UCS.AddAdminMsgPara((UInt16)globalAdminClass.Admin_field_type.AD_CONTENT, TextBoxContents.Text);
                    // True sends only to logged-in users. When RadioButtonDest1 is checked this is
                    // false, which targets all users.
                    UCS.AddAdminMsgPara((UInt16)globalAdminClass.Admin_field_type.AD_SEND_TO_LOGIN_USER, RadioButtonDest2.Checked);

                    UCS.AddAdminMsgPara((UInt16)globalAdminClass.Admin_field_type.AD_SENDER_KEY, UInt32.Parse(Session["clientkey"].ToString()));

                    UCS.AddAdminMsgEOM();

                    Int32 sendCheck = UCS.SendAdminReq();

                    if (sendCheck > 0)
                    {
                        // The reply is read only after a positive send result. If the receive
                        // result is not positive, no message is shown.
                        Int32 recvCheck = UCS.RecvAdminInd();

                        if (recvCheck > 0)
                        {
                            UInt16 result = UCS.GetAdminMsgParaInt16((UInt16)globalAdminClass.Admin_field_type.AD_RESULT);

                            // An AD_RESULT of 0 means success; any other value shows the
                            // send-failure text.
                            if (result == 0)
                            {
                                UInt32 countofuser = UCS.GetAdminMsgParaInt32((UInt16)globalAdminClass.Admin_field_type.AD_COUNT);

                                displayLabelInfo(lclass.displayLanguageXML("s3_1.AdministrativeMessage.aspx.SendOK", language_value));
                            }
                            else
                            {
                                displayLabelInfo(lclass.displayLanguageXML("s3_1.AdministrativeMessage.aspx.SendFail", language_value));
                            }

                        }
                    }
                    else
                    {
                        displayLabelInfo(lclass.displayLanguageXML("error.MSGSENDFAIL", language_value));
                    }

                    UCS.Close();
                }
                else
                {
                    displayLabelInfo(lclass.displayLanguageXML("error.GWCONNECTFAIL", language_value));
                }
            }
            catch
            {
                displayLabelInfo(lclass.displayLanguageXML("error.SYNCDATAFAIL", language_value));
            }

            // Reached after every attempt that passed validation, successful or not, so the button
            // stays disabled until Timer1 ticks.
            ButtonWrite.Enabled = false;
            Timer1.Enabled = true;

        }

        /// <summary>
        /// Returns to the message list page without sending.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {

            Response.Redirect("s3_1.AdministrativeMessage.aspx");

        }

        /// <summary>
        /// Stopping the timer and re-enabling the button lets the next send start a fresh wait.
        /// </summary>
        protected void Timer1_Tick(object sender, EventArgs e)
        {

            Timer1.Enabled = false;
            ButtonWrite.Enabled = true;
        }
    }
}

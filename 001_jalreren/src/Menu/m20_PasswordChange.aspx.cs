/*
 * Lets a signed-in user change their own password on a web page. Page_Load first compares the
 * user's class from the session with the class stored for form "120", and redirects if the class
 * is too low or the check fails. It then disables saving unless the session client key is "1", and
 * on the first load fills the texts from the language XML. ButtonSave_Click checks the three
 * boxes, gets the user's key through dclass.checkid, verifies the current password with
 * CheckCurrentPassword and saves the new one with dclass.UpdatePassword. When the
 * PasswordEncryption setting is "1", both steps pass the password through cclass.EncryptPassword
 * with the PasswordEncryptionKey setting.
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
using System.Data.OleDb;
using System.Net.Sockets;
using TaeyoNetLib;
using System.Net.Mail;
using System.Drawing.Imaging;

using AjaxControlToolkit;

using System.Text;

using System.Security.Cryptography;

using Npgsql;
using NpgsqlTypes;

namespace jalreren.Menu
{
    public partial class m20_PasswordChange : System.Web.UI.Page
    {
        private globalClass gclass = new globalClass();
        private languageClass lclass = new languageClass();
        private dbClass dclass = new dbClass();
        /// <summary>
        /// Starts at 5 and is overwritten by the stored class of form "120" on each CheckUserClass
        /// call; a smaller number means a more privileged class.
        /// </summary>
        private int fclass = 5; // form class
        private cryptographicClass cclass = new cryptographicClass();

        /// <summary>
        /// Filled from the session in Page_Load, which runs before ButtonSave_Click on a postback,
        /// so the click handler's alerts use the same language.
        /// </summary>
        private string language_value;

        //
        // 사용자 접근 레벨 체크
        //
        private int CheckUserClass()
        {
            // Returns 0 when the user's class is too low for the form, 1 when access is allowed,
            // and -1 when anything throws, such as a missing or non-numeric session value.
            try
            {
                int userclass = int.Parse(Session["userclass"].ToString());

                fclass = dclass.GetClassOfThisForm("120"); //0 super, 1 administrator, 2 normal, 3 guest, 4 error

                // A larger number is a weaker class, so a guest (3) on a form of class 2 gets 0,
                // while an administrator (1) on the same form passes.
                if (fclass < userclass)
                {
                    return 0; // NOMENUAUTHORITY
                }

                switch (userclass)
                {
                    case 1: // administrator
                        // nothing, yet.
                        break;
                    case 2: // normal
                        break;
                    case 3: // guest
                        break;
                    case 4: // error
                        break;
                }

                return 1;
            }
            catch (Exception ex)
            {
                string exceptionText = ex.Message + ", StackTrace : " + ex.StackTrace;
            }

            return -1;
        }

        //
        // Page_Load
        //
        protected void Page_Load(object sender, EventArgs e)
        {
            // With an onclick of "return Save();" the browser posts back only when the page's Save
            // function returns true.
            if (ConfigurationManager.AppSettings["PasswordEncryption"] == "1")
            {
                // 비밀번호 저장 시 확인 메시지
                ButtonSave.Attributes.Add("onclick", "return Save();");
            }

            // The class check runs before Session["language"] is read, so an expired session leads
            // to a redirect rather than an exception; when the first call does not return 0, the
            // else-if calls CheckUserClass again and queries the form class a second time.
            if (CheckUserClass() == 0)
            {
                Response.Redirect("FormClassError.aspx");
                return;
            }
            else if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosed.aspx");
                return;
            }

            // display language
            language_value = Session["language"].ToString();

            // The button is disabled and an alert is queued, but the rest of the page still loads.
            if (Session["clientkey"].ToString() != "1")
            {
                ButtonSave.Enabled = false;

                gclass.Alert(this, lclass.displayLanguageXML("error.ONLYADMIN", language_value));
            }

            // Texts are set only on the first request; on postbacks they are restored from view
            // state.
            if (!Page.IsPostBack)
            {
                LabelMainTitle.Text = lclass.displayLanguageXML("m20.PasswordChange.aspx.LabelMainTitle", language_value);
                LabelTitle1.Text = lclass.displayLanguageXML("m20.PasswordChange.aspx.LabelTitle1", language_value);
                LabelTitle2.Text = lclass.displayLanguageXML("m20.PasswordChange.aspx.LabelTitle2", language_value);
                LabelTitle3.Text = lclass.displayLanguageXML("m20.PasswordChange.aspx.LabelTitle3", language_value);

                ConfirmButtonExtenderSave.ConfirmText = lclass.displayLanguageXML("common.CHANGEPASSWORD", language_value);
                ButtonSave.Text = lclass.displayLanguageXML("common.SAVE", language_value);
            }
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Returns true only when a clientprofile row with the key exists and its third column
        /// equals the entered password, transformed as when it was saved; no row, a mismatch or any
        /// exception all yield false.
        /// </summary>
        private bool CheckCurrentPassword(string kvalue, string p)
        {
            try
            {
                string strConnection = "";
                NpgsqlConnection conn;
                string strSQL = "";
                NpgsqlCommand cmd;
                NpgsqlParameter para;
                NpgsqlDataReader dr;

                strConnection = Global.global_DBServerIPAddress;
                conn = new NpgsqlConnection(strConnection);
                conn.Open();

                strSQL = "SELECT * FROM clientprofile WHERE client_key = @ukey";
                cmd = new NpgsqlCommand(strSQL, conn);
                para = new NpgsqlParameter("@ukey", DbType.String);
                para.Value = kvalue;
                cmd.Parameters.Add(para);
                dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    // Both branches return, so only the first matching row is ever compared.
                    while (dr.Read())
                    {
                        // The password is read by position, so it must stay the third column; a
                        // NULL there throws and ends in false through the catch.
                        string tvalue = dr.GetString(2);
                        if ((ConfigurationManager.AppSettings["PasswordEncryption"] == "1" ? cclass.EncryptPassword(p, int.Parse(ConfigurationManager.AppSettings["PasswordEncryptionKey"])) : p) == tvalue)
                        {
                            dr.Close();
                            conn.Close();
                            return true;
                        }
                        else
                        {
                            dr.Close();
                            conn.Close();
                            return false;
                        }
                    }
                    dr.Close();
                    conn.Close();
                    return false;
                }
                else
                {
                    dr.Close();
                    conn.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                string exceptionText = ex.Message + ", StackTrace : " + ex.StackTrace;
            }
            return false;
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            if (TextBox1.Text == "" || TextBox2.Text == "" || TextBox3.Text == "")
            {
                gclass.Alert(this, lclass.displayLanguageXML("error.NEEDTOENTERVALUE", language_value));
                return;
            }

            Label1.Text = TextBox1.Text;
            Label2.Text = TextBox2.Text;
            Label3.Text = TextBox3.Text;

            // Each value must be 4 to 24 characters inclusive; a 3-character entry in any box is
            // rejected, a 24-character one is accepted.
            if (Label1.Text.Length > 24 || Label1.Text.Length < 4 || Label2.Text.Length > 24 || Label2.Text.Length < 4 || Label3.Text.Length > 24 || Label3.Text.Length < 4)
            {
                gclass.Alert(this, lclass.displayLanguageXML("error.PASSWORDLENGTHERROR", language_value));
                return;
            }

            String id = Session["userid"].ToString();

            // The same key is used both to read the current password and to write the new one.
            String kvalue = dclass.checkid(id);

            // The current password is verified first, so a wrong current password reports
            // WRONGPASSWORD even when the new values differ.
            if (CheckCurrentPassword(kvalue, Label1.Text))
            {
                if (TextBox2.Text != TextBox3.Text)
                {
                    gclass.Alert(this, lclass.displayLanguageXML("error.MISMATCHPASSWORD", language_value));
                    return;
                }

                // The new value passes through the same optional EncryptPassword call and key
                // setting as in CheckCurrentPassword, or the next check could not match; int.Parse
                // throws here if that setting is missing or not a number.
                if (dclass.UpdatePassword(ConfigurationManager.AppSettings["PasswordEncryption"] == "1" ? cclass.EncryptPassword(Label2.Text, int.Parse(ConfigurationManager.AppSettings["PasswordEncryptionKey"])) : Label2.Text, kvalue))
                {
                    gclass.Alert(this, lclass.displayLanguageXML("common.SUCCEEDTOUPDATE", language_value));
                    return;
                }
                else
                {
                    gclass.Alert(this, lclass.displayLanguageXML("common.FAILTOUPDATE", language_value));
                    return;
                }
            }
            else
            {
                gclass.Alert(this, lclass.displayLanguageXML("common.WRONGPASSWORD", language_value));
                return;
            }
        }

        protected void ButtonConfirmCancel_Click(object sender, EventArgs e)
        {
        }

        protected void ButtonConfirmOK_Click(object sender, EventArgs e)
        {
        }
    }
}

using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Npgsql;

namespace jalreren
{
    /// <summary>
    /// Login page; Menu/FormSessionClosed sends the top window here on logout. Checks the id and
    /// password against userinf/clientprofile, fills the session values and cookies the other pages
    /// read (FormSessionClosed blanks the same ones) and opens the frameset: menu left, master right.
    /// </summary>
    public class login : System.Web.UI.Page
    {
        protected HtmlForm Form1;
        protected TextBox TextBoxUserID;
        protected TextBox TextBoxPassword;
        protected Button ButtonLogin;
        protected Label LabelInfo;

        private languageClass lclass = new languageClass();
        private cryptographicClass cclass = new cryptographicClass();

        protected void ButtonLogin_Click(object sender, EventArgs e)
        {
            string language_value = ConfigurationManager.AppSettings["Language"];

            if (TextBoxUserID.Text == "" || TextBoxPassword.Text == "")
            {
                LabelInfo.Text = lclass.displayLanguageXML("error.NEEDTOENTERVALUE", language_value);
                return;
            }

            // Passwords are stored as m18 stores them: EncryptPassword hex when PasswordEncryption is 1.
            string password = TextBoxPassword.Text;
            if (ConfigurationManager.AppSettings["PasswordEncryption"] == "1")
            {
                password = cclass.EncryptPassword(password, int.Parse(ConfigurationManager.AppSettings["PasswordEncryptionKey"]));
            }

            NpgsqlConnection connection = new NpgsqlConnection(Global.global_DBServerIPAddress);
            connection.Open();
            NpgsqlCommand sqlCmd = new NpgsqlCommand("SELECT u.user_key, c.admin_level, (SELECT version FROM serverinf LIMIT 1)"
                + " FROM userinf u JOIN clientprofile c ON c.client_key = u.user_key"
                + " WHERE u.user_id = @id AND c.user_password = @password", connection);
            sqlCmd.Parameters.AddWithValue("@id", TextBoxUserID.Text);
            sqlCmd.Parameters.AddWithValue("@password", password);
            NpgsqlDataReader reader = sqlCmd.ExecuteReader();
            if (!reader.Read())
            {
                reader.Close();
                connection.Close();
                LabelInfo.Text = lclass.displayLanguageXML("common.WRONGPASSWORD", language_value);
                return;
            }

            // userclass is the admin level (1 = highest) that CheckUserClass compares with adminlevel.
            Session["userid"] = TextBoxUserID.Text;
            Session["clientkey"] = reader.GetInt32(0).ToString();
            Session["userclass"] = reader.GetInt32(1).ToString();
            Session["sysversion"] = reader.IsDBNull(2) ? "" : reader.GetString(2);
            reader.Close();
            connection.Close();

            // serverip is host[:port] of this site; pages build http://<serverip>/ucs/... links from it.
            Session["language"] = language_value;
            Session["serverip"] = Request.Url.Authority;
            Session["gatewayip"] = ConfigurationManager.AppSettings["GatewayIP"];
            Session["gatewayport"] = ConfigurationManager.AppSettings["GatewayPort"];
            Global.global_language = language_value;
            Response.Cookies["serverip"].Value = Request.Url.Authority;
            Response.Cookies["language"].Value = language_value;

            Response.Redirect("main.htm");
        }
    }
}

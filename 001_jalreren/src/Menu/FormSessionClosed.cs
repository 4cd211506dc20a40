/*
 * Ends a user's session from the page shown once a session is gone. The logout button blanks the
 * stored session values and the shared language setting. It then writes a script that sends the
 * whole window to the login page on the host named by the serverip cookie.
 */
namespace jalreren.Menu
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Xml.XPath;

    /// <summary>
    /// FormSessionClosed 的摘要描述。
    /// </summary>
    public class FormSessionClosed : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Button ButtonLogout;

        protected void Page_Load(object sender, System.EventArgs e)
        {

        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 此呼叫為 ASP.NET Web Form 設計工具的必要項。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {    

        }

        private string GetOwnIP()
        {
            string ip = "";            

            if (Request.Cookies["serverip"] != null)
            {
                ip = Request.Cookies["serverip"].Value;
            }

            return ip;
        }

        protected void ButtonLogout_Click(object sender, EventArgs e)
        {
            Global.global_language = "";                
            // Keys are set to empty strings rather than removed, so later readers get "" instead
            // of null.
            Session["serverip"] = "";
            Session["userclass"] = "";
            Session["clientkey"] = "";
            Session["userid"] = "";
            Session["language"] = "";
            Session["sysversion"] = "";
            Session["gatewayip"] = "";
            Session["gatewayport"] = "";

            // Uses top.document so a page loaded inside a frame replaces the whole window. The
            // host is JavaScript-string-encoded because it comes from a cookie.
            string openscript = "<script language=javascript>top.document.location.href = 'http://"
                        + HttpUtility.JavaScriptStringEncode(GetOwnIP()) + "/ucs/login.aspx';</script>";

            Response.Write(openscript);
        }
    }
}

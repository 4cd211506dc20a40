/*
 * Checks that the session carries a numeric user class and then passes the signed-in user's ID to
 * client script. Page_Load redirects to menu/FormSessionClosed.aspx when the check fails;
 * otherwise Page_Render registers a script that defines a global JavaScript variable uid.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TaeyoNetLib;
using Npgsql;
using AjaxControlToolkit;

namespace jalreren
{
    public class master : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Literal Literal1;



        private int CheckUserClass()
        {
            try
            {
                // Only the parse matters: any numeric Session["userclass"] yields USER_CLASS_Y,
                // and a missing or non-numeric one throws and yields USER_CLASS_ERROR.
                int fclass = int.Parse(Session["userclass"].ToString());

                return (int)GlobalVar.USER_CLASS_Y;

            }
            catch (Exception ex)
            {

                string error = ex.Message + ", StackTrace : " + ex.StackTrace;
                return (int)GlobalVar.USER_CLASS_ERROR;
            }
        }
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The redirect happens only when CheckUserClass returns -1.
            if (CheckUserClass() == -1)
            {
                Response.Redirect("menu/FormSessionClosed.aspx");

            }
            Page_Render();
        }


        private void Page_Render()
        {
            // JavaScriptStringEncode escapes quotes and backslashes so the ID stays inside the
            // single-quoted literal, and Convert.ToString turns a missing userid into an empty
            // string.
            this.Page.ClientScript.RegisterClientScriptBlock(GetType(), "ddd", "<script type='text/javascript'> var uid = '" + HttpUtility.JavaScriptStringEncode(Convert.ToString(Session["userid"])) + "';</script>");
        }
        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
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
        #endregion
    }
}

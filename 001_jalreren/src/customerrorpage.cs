/*
 * Shows a generic internal-error message in the session language, with a Back button that moves
 * the browser two history entries back. Convert.ToString turns a missing language value into an
 * empty string rather than throwing.
 */
namespace jalreren
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    public class customerrorpage : System.Web.UI.Page
    {
        private languageClass lclass = new languageClass();
        private string language_value;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Label LabelInfo;
        protected System.Web.UI.WebControls.Button ButtonBack;

        private void DoLanguage()
        {
            LabelInfo.Text = lclass.displayLanguageXML("error.INTERNALERROR", language_value);
            ButtonBack.Text = lclass.displayLanguageXML("common.BACK", language_value);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Runs on every request, so Session["language"] is read even on postback.
            language_value = Convert.ToString(Session["language"]);
            if (!Page.IsPostBack)
            {
                DoLanguage();
            }   
        }        

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            
            // Written straight into the response, so the browser runs it as soon as the postback
            // page loads.
            string openscript = "<script language=javascript>history.go(-2);</script>";

            Response.Write(openscript);
        }
    }
}

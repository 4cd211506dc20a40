/*
 * Shows the localized class-error message; EmailDispatch redirects here when the session's user
 * class is above the form's class.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace jalreren.Menu
{
    public class FormClassError : System.Web.UI.Page
    {
        /**
         * Language Session
         */
        private string language_value;

        /**
         * Page controls
         */
        protected HtmlForm Form1;
        /// <summary>
        /// Its text is set on every load, postback or not, from the common.CLASSERROR entry;
        /// Convert.ToString turns a missing language session into an empty string instead of
        /// throwing.
        /// </summary>
        protected Label LabelInfo;

        /**
         * Language class
         */
        private languageClass lclass = new languageClass();

        /**
         * Functional Routine Start
         */
        protected void Page_Load(object sender, EventArgs e)
        {
            /**
             * Get language set
             */
            language_value = Convert.ToString(Session["language"]);

            // message information.
            LabelInfo.Text = lclass.displayLanguageXML("common.CLASSERROR", language_value);

        }//end ofPage_Load


        /// <summary>
        /// InitializeComponent is empty, so this only passes the event on to base.OnInit.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
    }
}

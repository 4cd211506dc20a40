/*
 * Shows the upload-picture form for one user. On the first load it copies the firstname and userid
 * query-string values into their text boxes and sets the localized title and button texts;
 * postbacks keep whatever the boxes hold.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TaeyoNetLib;

namespace jalreren.Menu
{
    /**************************
     * Uploading a user image *
     *************************/
    public class m2_UploadPicture : System.Web.UI.Page
    {

        /**
         * Language setting
         */
        private string language_value;

        /**
         * Page controls
         */
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected Image Image1;
        protected Label LabelMainTitle;
        protected Label LabelFirstName;
        protected TextBox TextBoxFirstName;
        protected Label LabelUserID;
        protected TextBox TextBoxUserID;
        protected Label LabelWarning;
        protected Label Label1;
        protected Button ButtonLoadPicture;
        protected Button ButtonCancel;
        protected FileUpload imgUpload;

        /**
         * Language class
         */
        private languageClass lclass = new languageClass();

        private globalClass gclass = new globalClass();
        private dbClass dclass = new dbClass();

        /// <summary>
        /// Session["language"] must be present on every request, including postbacks; when it is
        /// missing, ToString throws before any control is filled.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Get users's id, name
            string sFirstName;
            string sUserid;

            // QueryString returns null for an absent parameter; assigning null to a TextBox leaves
            // it showing an empty string.
            sFirstName = Request.QueryString["firstname"];
            sUserid = Request.QueryString["userid"];

            // Get language set 
            language_value = Session["language"].ToString();

            // Only the first request fills the boxes, so edits made before a postback are not
            // overwritten by the query-string values.
            if (!IsPostBack)
            {
                TextBoxFirstName.Text = sFirstName;
                TextBoxUserID.Text = sUserid;

                /**
                 * Main title
                 */
                LabelMainTitle.Text = lclass.displayLanguageXML("m2.UploadPicture.aspx.LabelMainTitle", language_value);

                /**
                 * Management front page
                 */
                ButtonLoadPicture.Text = lclass.displayLanguageXML("common.SUBMIT", language_value);
                ButtonCancel.Text = lclass.displayLanguageXML("common.CANCEL", language_value);

            }//if (!IsPostBack)
        }//end of Page_Load
    }//end of public class m2_UploadPicture : System.Web.UI.Page
}//end of namespace jalreren.Menu

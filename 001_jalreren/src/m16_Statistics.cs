/*
 * Shows the statistics page title after an access check. The user's class from the session is
 * compared with the class stored for form "116". Users whose class number is higher go to the
 * class error page, a failed check goes to the session-closed page, and otherwise the title is set
 * in the session language on the first load.
 */
namespace jalreren
{
    using System;
    using System.Drawing;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Xml.XPath;
    using jalreren;
    using Npgsql;

    public class m16_Statistics : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Label LabelMainTitle;
        protected System.Web.UI.WebControls.Image Image1;

        private dbClass dclass = new dbClass();
        /// <summary>
        /// The starting value 4 is replaced by the database value whenever CheckUserClass runs.
        /// </summary>
        private int fclass = 4;

        /// <summary>
        /// Returns 1 when the form's class is at least the user's class, 0 when it is lower, and -1
        /// when the session value is missing or unreadable or the lookup throws. For example, a
        /// form class of 4 admits users of classes 1 to 4.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int userclass = int.Parse(Session["userclass"].ToString());
                fclass = dclass.GetClassOfThisForm("116");
                if (fclass >= userclass)
                {
                    // Every label only breaks, so the result depends on the comparison alone.
                    switch (userclass)
                    {
                        case 1: //admin
                        case 2: //operator
                        case 3: //operator
                        case 4: //guest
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
            catch (Exception ex)
            {
                string error_msg = ex.Message + ", StackTrace : " + ex.StackTrace;

                return -1;
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            languageClass tlclass;
            string language_value;

            // Response.Redirect ends the request, so the title is never set for a rejected user.
            if ((CheckUserClass() == 0))
            {
                Response.Redirect("FormClassError.aspx"); //alert will make error
            }
            else if ((CheckUserClass() == -1))
            {
                Response.Redirect("FormSessionClosed.aspx");
            }
            else
            {
                // The title is set only on the first request; on postbacks, view state keeps the
                // label's text.
                if (!Page.IsPostBack)
                {
                    tlclass = new languageClass();
                    language_value = Session["language"].ToString();

                    LabelMainTitle.Text = tlclass.displayLanguageXML("m16.Statistics.aspx.LabelMainTitle", language_value);
                }
            }
        }

        protected override void OnInit(EventArgs e)
        {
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
    }
}

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

//for Database
using Npgsql;

namespace jalreren.Menu
{
    public partial class FormSystemRestart : System.Web.UI.Page
    {
        private languageClass lclass = new languageClass();
        private string language_value;

        protected void Page_Load(object sender, EventArgs e)
        {
            // This page has no class check. It only needs the session language to pick the restart
            // message, and a missing value is read as an empty string here.
            language_value = Convert.ToString(Session["language"]);

            Label1.Text = lclass.displayLanguageXML("error.SYSTEMRESTART", language_value);
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }
}

namespace jalreren.Menu
{
    public partial class FormSystemRestart
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Label Label1;
    }
}

namespace jalreren.Menu
{
    public partial class m21_Organization
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelMainTitle;
        protected global::System.Web.UI.WebControls.Button ButtonExtract;
        protected global::System.Web.UI.WebControls.Button ButtonNew;
        protected global::System.Web.UI.WebControls.Button ButtonRename;
        protected global::System.Web.UI.WebControls.Button ButtonDelete;
        protected global::System.Web.UI.WebControls.Button ButtonMove;
        protected global::System.Web.UI.WebControls.TreeView TreeView1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::AjaxControlToolkit.ConfirmButtonExtender ConfirmButtonExtenderDelete;
        protected global::AjaxControlToolkit.ConfirmButtonExtender ConfirmButtonExtenderExtract;
    }
}

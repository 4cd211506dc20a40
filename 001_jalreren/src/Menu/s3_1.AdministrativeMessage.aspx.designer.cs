namespace jalreren.Menu
{

    public partial class s3_1_AdministrativeMessage
    {

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.Label LabelMainTitle;

        protected global::System.Web.UI.WebControls.Button ButtonAdd;

        protected global::System.Web.UI.WebControls.Button ButtonDelete;

        protected global::System.Web.UI.WebControls.Button ButtonDeleteAll;

        protected global::System.Web.UI.WebControls.Button ButtonRefresh;

        protected global::System.Web.UI.WebControls.DataGrid DataGrid1;

        protected global::TaeyoNetLib.PagingHelper PagingHelper1;

        protected global::System.Web.UI.WebControls.Label LabelInfo;
    }
}

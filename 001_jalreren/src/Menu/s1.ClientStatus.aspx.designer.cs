namespace jalreren.Menu
{
    public partial class s1_ClientStatus
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.Timer Timer1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelMainTitle;
        protected global::System.Web.UI.WebControls.Button ButtonRestore;
        protected global::System.Web.UI.WebControls.RadioButton RadioButtonAllUsers;
        protected global::System.Web.UI.WebControls.RadioButton RadioButtonLoginUsers;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxPeriodicUpdate;
        protected global::System.Web.UI.WebControls.Label LabelAccountInfo;
        protected global::System.Web.UI.UpdatePanel BannerPanel;
        protected global::System.Web.UI.WebControls.DataGrid DataGrid1;
        protected global::System.Web.UI.WebControls.RadioButton RadioButton1;
        protected global::System.Web.UI.WebControls.RadioButton RadioButton2;
        protected global::System.Web.UI.WebControls.RadioButton RadioButton3;
        protected global::System.Web.UI.WebControls.RadioButton RadioButton4;
        protected global::System.Web.UI.WebControls.RadioButton RadioButton5;
        protected global::System.Web.UI.WebControls.Label LabelViewCount;
        protected global::TaeyoNetLib.PagingHelper PagingHelper1;
        protected global::System.Web.UI.WebControls.Label LabelTempForSort;
    }
}

namespace jalreren.Menu
{
    public partial class r3_5_LoginCountStatistics
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelMainTitle;
        protected global::System.Web.UI.WebControls.Label LabelInputDate;
        protected global::System.Web.UI.WebControls.RadioButton RadioButtonDaily;
        protected global::System.Web.UI.WebControls.RadioButton RadioButtonMonthly;
        protected global::System.Web.UI.WebControls.TextBox TextBoxInputDate;
        protected global::System.Web.UI.WebControls.Button ButtonQuery;
        protected global::System.Web.UI.WebControls.RadioButton RadioButtonAllUser;
        protected global::System.Web.UI.WebControls.RadioButton RadioButtonSelectUser;
        protected global::System.Web.UI.WebControls.TextBox TextBoxUser;
        protected global::System.Web.UI.WebControls.Button ButtonSearch;
        protected global::System.Web.UI.WebControls.DataGrid DataGrid1;
        protected global::TaeyoNetLib.PagingHelper PagingHelper1;
        protected global::System.Web.UI.WebControls.Label LabelInfo;
    }
}

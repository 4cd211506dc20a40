namespace jalreren.Menu
{
    public partial class s4_DatabaseBackup
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelMainTitle;
        protected global::System.Web.UI.WebControls.Button ButtonRefresh;
        protected global::System.Web.UI.WebControls.Button ButtonRegister;
        protected global::System.Web.UI.WebControls.Label LabelWeekday;
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonListWeekday;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonListTime;
        protected global::System.Web.UI.WebControls.Label LabelPeriod;
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonListPeriod;
        protected global::System.Web.UI.WebControls.Label LabelPath1;
        protected global::System.Web.UI.WebControls.Label LabelPath2;
        protected global::System.Web.UI.WebControls.Button ButtonOnDemandBackup;
        protected global::System.Web.UI.WebControls.Label LabelInfo;
    }
}

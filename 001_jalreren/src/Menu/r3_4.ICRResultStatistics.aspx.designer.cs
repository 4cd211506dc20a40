namespace jalreren.Menu
{
    public partial class r3_4_ICRResultStatistics
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelMainTitle;
        protected global::System.Web.UI.WebControls.RadioButton RadioButtonAllUser;
        protected global::System.Web.UI.WebControls.RadioButton RadioButtonSelectUser;
        protected global::System.Web.UI.WebControls.Label LabelUser;
        protected global::System.Web.UI.WebControls.Label LabelTemp;
        protected global::System.Web.UI.WebControls.Button ButtonChangeUser;
        protected global::System.Web.UI.WebControls.RadioButton RadioButtonDaily;
        protected global::System.Web.UI.WebControls.RadioButton RadioButtonMonthly;
        protected global::System.Web.UI.WebControls.TextBox TextBoxInputDate;
        protected global::System.Web.UI.WebControls.Button ButtonQuery;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxIncludeEmptyRow;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected global::System.Web.UI.WebControls.Panel PanelSelectUser;
        protected global::System.Web.UI.WebControls.Label LabelInputName;
        protected global::System.Web.UI.WebControls.TextBox TextBoxInputName;
        protected global::System.Web.UI.WebControls.Button ButtonSearchInputName;
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonListSelectUser;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonExport;
        protected global::System.Web.UI.WebControls.Label LabelInfo;
        protected global::System.Web.UI.WebControls.Literal LiteralUserKey;
    }
}

namespace jalreren.Menu
{
    public partial class s10_1_LDAPServer
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelMainTitle;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Label LabelServerName;
        protected global::System.Web.UI.WebControls.TextBox TextBoxServerName;
        protected global::System.Web.UI.WebControls.Label LabelIP;
        protected global::System.Web.UI.WebControls.TextBox TextBoxIP;
        protected global::System.Web.UI.WebControls.Label LabelPort;
        protected global::System.Web.UI.WebControls.TextBox TextBoxPort;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidatorPort;
        protected global::System.Web.UI.WebControls.Label LabelBase;
        protected global::System.Web.UI.WebControls.TextBox TextBoxBase;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxRequireLogin;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxSSL;
        protected global::System.Web.UI.WebControls.Label LabelTimeout;
        protected global::System.Web.UI.WebControls.TextBox TextBoxTimeout;
        protected global::System.Web.UI.WebControls.Label LabelEntry;
        protected global::System.Web.UI.WebControls.TextBox TextBoxEntry;
    }
}

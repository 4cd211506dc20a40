namespace jalreren.Menu
{
    public partial class m27_1_UserSecurityProperty
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelMainTitle;
        protected global::System.Web.UI.WebControls.Button ButtonRefresh;
        protected global::System.Web.UI.WebControls.Button ButtonSave;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Label LabelKey;
        protected global::System.Web.UI.WebControls.Label LabelUserID;
        protected global::System.Web.UI.WebControls.TextBox TextBoxUserID;
        protected global::System.Web.UI.WebControls.Label LabelName;
        protected global::System.Web.UI.WebControls.TextBox TextBoxName;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxAll;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxAllChecked;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox_account_locked;
        protected global::System.Web.UI.WebControls.Label LabelLockoutDate;
        protected global::System.Web.UI.WebControls.Label LabelLockoutDateWriteOnly;
        protected global::System.Web.UI.WebControls.TextBox TextBoxLockoutDate;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox_account_disabled;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox_must_change_password;
        protected global::System.Web.UI.WebControls.TextBox TextBoxLockoutDateWriteOnly;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.Label lbDateFormat;
        protected global::System.Web.UI.WebControls.Label lbDateFormate2;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label LabelInfo;
    }
}

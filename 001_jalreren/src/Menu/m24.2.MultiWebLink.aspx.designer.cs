namespace jalreren.Menu
{
    public partial class m24_2_MultiWebLink
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelMainTitle;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Label Label_Title;
        protected global::System.Web.UI.WebControls.Label LabelParamName;
        protected global::System.Web.UI.WebControls.TextBox TextBoxParamName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorParamName;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.Label LabelParamType;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListParamType;
    }
}

namespace jalreren.Menu
{
    public partial class s3_AdministrativeMessage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.Timer Timer1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelMainTitle;
        protected global::System.Web.UI.WebControls.Button ButtonWrite;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Label LabelSubject;
        protected global::System.Web.UI.WebControls.TextBox TextBoxSubject;
        protected global::System.Web.UI.WebControls.Label LabelDestination;
        protected global::System.Web.UI.WebControls.RadioButton RadioButtonDest1;
        protected global::System.Web.UI.WebControls.RadioButton RadioButtonDest2;
        protected global::System.Web.UI.WebControls.Label LabelContents;
        protected global::System.Web.UI.WebControls.TextBox TextBoxContents;
        protected global::System.Web.UI.WebControls.Label LabelMaxInfo;
        protected global::System.Web.UI.WebControls.Label LabelInfo;
        protected global::System.Web.UI.WebControls.ListBox listBox1;
    }
}

namespace jalreren.Menu
{

    public partial class m24_1_MultiWebLink
    {

        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.Label LabelMainTitle;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Button ButtonRestore;

        protected global::System.Web.UI.WebControls.Button ButtonSave;

        protected global::System.Web.UI.WebControls.Button ButtonCancel;

        protected global::System.Web.UI.WebControls.Label LabelName;

        protected global::System.Web.UI.WebControls.TextBox TextBoxName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorName;

        protected global::System.Web.UI.WebControls.Label LabelURL;

        protected global::System.Web.UI.WebControls.TextBox TextBoxURL;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorURL;

        protected global::System.Web.UI.WebControls.Label Label_URL_Image;

        protected global::System.Web.UI.WebControls.TextBox TextBox_URL_Image;

        protected global::System.Web.UI.WebControls.CheckBox CheckBox_URL_Image;

        protected global::System.Web.UI.WebControls.Button ButtonAdd;

        protected global::System.Web.UI.WebControls.Button ButtonEdit;

        protected global::System.Web.UI.WebControls.Button ButtonDelete;

        protected global::System.Web.UI.WebControls.DataGrid DataGrid1;

        protected global::AjaxControlToolkit.ConfirmButtonExtender ConfirmButtonExtenderDelete;
    }
}

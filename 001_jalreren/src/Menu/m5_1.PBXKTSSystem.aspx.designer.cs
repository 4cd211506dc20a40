namespace jalreren.Menu
{
    public partial class m5_1_PBXKTSSystem
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelMainTitle;
        protected global::System.Web.UI.WebControls.Label LabelParentSystemCategory;
        protected global::System.Web.UI.WebControls.TextBox TextBoxParentSystemCategory;
        protected global::System.Web.UI.WebControls.Label LabelParentSiteName;
        protected global::System.Web.UI.WebControls.TextBox TextBoxParentSiteName;
        protected global::System.Web.UI.WebControls.Label LabelParentIPAddress;
        protected global::System.Web.UI.WebControls.TextBox TextBoxParentIPAddress;
        protected global::System.Web.UI.WebControls.Button ButtonAdd;
        protected global::System.Web.UI.WebControls.Button ButtonDelete;
        protected global::System.Web.UI.WebControls.Button ButtonEdit;
        protected global::System.Web.UI.WebControls.Button ButtonRestore;
        protected global::System.Web.UI.WebControls.DataGrid DataGrid1;
        protected global::System.Web.UI.WebControls.Panel PanelAdd;
        protected global::System.Web.UI.WebControls.Label LabelSiteName;
        protected global::System.Web.UI.WebControls.TextBox TextBoxSiteName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorSiteName;
        protected global::System.Web.UI.WebControls.Label LabelIPAddress;
        protected global::System.Web.UI.WebControls.TextBox TextBoxIPAddress;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorIPAddress;
        protected global::System.Web.UI.WebControls.Label LabelIPAddress2;
        protected global::System.Web.UI.WebControls.TextBox TextBoxIPAddress2;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidatorIPAddress;
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.WebControls.Label LabelAddAndEditPanelInfo;
        protected global::System.Web.UI.WebControls.Button ButtonPanelAdd_Add;
        protected global::System.Web.UI.WebControls.Button ButtonPanelAdd_Clear;
        protected global::System.Web.UI.WebControls.Button ButtonPanelAdd_Cancel;
        protected global::TaeyoNetLib.PagingHelper PagingHelper1;
        protected global::System.Web.UI.WebControls.Label LabelInfo;
        protected global::AjaxControlToolkit.ConfirmButtonExtender ConfirmButtonExtenderDelete;
        protected global::System.Web.UI.WebControls.Label LabelTempForType;
        protected global::System.Web.UI.WebControls.Label LabelSystemKey;
    }
}

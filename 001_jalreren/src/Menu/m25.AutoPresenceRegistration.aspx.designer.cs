namespace jalreren.Menu
{
    public partial class m25_AutoPresenceRegistration
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelMainTitle;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListUserType;
        protected global::System.Web.UI.WebControls.Button ButtonDelete;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListSearch;
        protected global::System.Web.UI.WebControls.TextBox TextBoxSearch;
        protected global::System.Web.UI.WebControls.Button ButtonSearch;
        protected global::System.Web.UI.WebControls.Button ButtonReload;
        protected global::System.Web.UI.WebControls.Label LabelUserCount;
        protected global::System.Web.UI.WebControls.DataGrid DataGrid1;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxAll;
        protected global::TaeyoNetLib.PagingHelper PagingHelper1;
        protected global::AjaxControlToolkit.ConfirmButtonExtender ConfirmButtonExtenderDelete;
        protected global::System.Web.UI.WebControls.Label LabelInfo;
        protected global::System.Web.UI.WebControls.Label LabelInfo2;
        protected global::System.Web.UI.WebControls.Label LabelTempForType;
        protected global::System.Web.UI.WebControls.Label LabelTempForSort;
        protected global::System.Web.UI.WebControls.Label LabelName;
        protected global::System.Web.UI.WebControls.Label LabelKey;
        protected global::System.Web.UI.WebControls.Label LabelUserID;
        protected global::System.Web.UI.WebControls.Panel PanelResult;
        protected global::System.Web.UI.WebControls.TextBox TextBoxResult;
        protected global::System.Web.UI.WebControls.Button ButtonResult;
        protected global::System.Web.UI.WebControls.Panel PanelConfirm;
        protected global::System.Web.UI.WebControls.Label LabelConfirm;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmCancel;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmOK;
    }
}

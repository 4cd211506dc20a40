namespace jalreren
{
    public partial class m3_ScheduleManagement
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Label LabelMainTitle;
        protected System.Web.UI.WebControls.Button ButtonAdd;
        protected System.Web.UI.WebControls.Button ButtonDelete;
        protected System.Web.UI.WebControls.Button ButtonRestore;
        protected System.Web.UI.WebControls.Label LabelSubTitle1;
        protected System.Web.UI.WebControls.DropDownList DropDownListType;
        protected System.Web.UI.WebControls.Button ButtonSharedFolderManager;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected System.Web.UI.WebControls.Panel PanelAdd;
        protected System.Web.UI.WebControls.DataGrid DataGrid2;
        protected TaeyoNetLib.PagingHelper PagingHelper2;
        protected System.Web.UI.WebControls.Panel Panel3;
        protected System.Web.UI.WebControls.TextBox TextBoxSearch;
        protected System.Web.UI.WebControls.Button ButtonSearch;
        protected System.Web.UI.WebControls.Button ButtonPanelAdd_Add;
        protected System.Web.UI.WebControls.Button ButtonPanelAdd_Clear;
        protected System.Web.UI.WebControls.Button ButtonPanelAdd_Cancel;
        protected System.Web.UI.WebControls.Label LabelAddAndEditPanelInfo;
        protected TaeyoNetLib.PagingHelper PagingHelper1;
        protected System.Web.UI.WebControls.Label LabelInfo;
        protected AjaxControlToolkit.ConfirmButtonExtender ConfirmButtonExtenderDelete;
        protected System.Web.UI.WebControls.Panel PanelConfirm;
        protected System.Web.UI.WebControls.Label LabelConfirm;
        protected System.Web.UI.WebControls.Panel Panel4;
        protected System.Web.UI.WebControls.Button ButtonConfirmOK;
        protected System.Web.UI.WebControls.Button ButtonConfirmCancel;
        protected System.Web.UI.WebControls.Label Label1;
    }
}

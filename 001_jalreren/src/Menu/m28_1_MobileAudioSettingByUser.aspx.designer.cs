namespace jalreren.Menu
{
    public partial class m28_1_MobileAudioSettingByUser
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
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonListMobileAudioSetting;
        protected global::System.Web.UI.WebControls.Panel PanelEarpieceMode;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.CheckBoxList CheckBoxList1;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListNS;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListAGC;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonListEC;
        protected global::System.Web.UI.WebControls.Label LabelAESSaturation;
        protected global::System.Web.UI.WebControls.Label LabelUseCNG;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListSaturation;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListAESEC;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxCNG;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListAECMEC;
        protected global::System.Web.UI.WebControls.Panel PanelSpeakerMode;
        protected global::System.Web.UI.WebControls.CheckBoxList CheckBoxList2;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListNS2;
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonListEC2;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListAGC2;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListAECMEC2;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListAESEC2;
        protected global::System.Web.UI.WebControls.Label LabelAESSaturation2;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxCNG2;
        protected global::System.Web.UI.WebControls.Label LabelUseCNG2;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListSaturation2;
        protected global::System.Web.UI.WebControls.Label LabelInfo;
    }
}

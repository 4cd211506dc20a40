namespace jalreren.Menu
{
    public partial class s2_userinf
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelMainTitle;
        protected global::System.Web.UI.WebControls.Button ButtonPrevious;
        protected global::System.Web.UI.WebControls.Button ButtonRestore;
        protected global::System.Web.UI.WebControls.Image ImagePictureID;
        protected global::System.Web.UI.WebControls.Button ButtonViewPicturePanel;
        protected global::System.Web.UI.WebControls.Label LabelUserID;
        protected global::System.Web.UI.WebControls.TextBox TextBoxUserID;
        protected global::System.Web.UI.WebControls.Label LabelFirstName;
        protected global::System.Web.UI.WebControls.TextBox TextBoxFirstName;
        protected global::System.Web.UI.WebControls.Label LabelNickname;
        protected global::System.Web.UI.WebControls.TextBox TextBoxNickname;
        protected global::System.Web.UI.WebControls.Panel PanelAddAndEdit;
        protected global::System.Web.UI.WebControls.Label LabelDP;
        protected global::System.Web.UI.WebControls.TextBox TextBoxDP1;
        protected global::System.Web.UI.WebControls.TextBox TextBoxDP2;
        protected global::System.Web.UI.WebControls.TextBox TextBoxDP3;
        protected global::System.Web.UI.WebControls.Label LabelCP;
        protected global::System.Web.UI.WebControls.TextBox TextBoxCP;
        protected global::System.Web.UI.WebControls.Label LabelOfficeName;
        protected global::System.Web.UI.WebControls.TextBox TextBoxOfficeName;
        protected global::System.Web.UI.WebControls.Label LabelOfficeDept;
        protected global::System.Web.UI.WebControls.TextBox TextBoxOfficeDept;
        protected global::System.Web.UI.WebControls.Label LabelOfficePhone;
        protected global::System.Web.UI.WebControls.TextBox TextBoxOfficePhone;
        protected global::System.Web.UI.WebControls.Label LabelOfficeFax;
        protected global::System.Web.UI.WebControls.TextBox TextBoxOfficeFax;
        protected global::System.Web.UI.WebControls.Label LabelOfficeAddr;
        protected global::System.Web.UI.WebControls.TextBox TextBoxOfficeAddr;
        protected global::System.Web.UI.WebControls.Label LabelHomePhone;
        protected global::System.Web.UI.WebControls.TextBox TextBoxHomePhone;
        protected global::System.Web.UI.WebControls.Label LabelHomeAddr;
        protected global::System.Web.UI.WebControls.TextBox TextBoxHomeAddr;
        protected global::System.Web.UI.WebControls.Label LabelEmail1;
        protected global::System.Web.UI.WebControls.TextBox TextBoxEmail1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Literal picture_index_no;
        protected global::System.Web.UI.WebControls.Literal user_key_no;
        protected global::System.Web.UI.WebControls.Panel PanelLoadPicture;
        protected global::System.Web.UI.WebControls.FileUpload imgUpload;
        protected global::System.Web.UI.WebControls.Button ButtonLoadPicture;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
    }
}

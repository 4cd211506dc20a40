using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WelroRio
{
    public partial class FormGroupCallDestination : Form
    {
        #region Method n Property

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGroupCallDestination));
            Resco.Controls.SmartGrid.Style style1 = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style DeskPhoneTextCell = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style NameTextCell = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style CheckBoxCell = new Resco.Controls.SmartGrid.Style();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.menuItemOK = new System.Windows.Forms.MenuItem();
           
            this.imgListIM = new System.Windows.Forms.ImageList();
            this.imgListPhone = new System.Windows.Forms.ImageList();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.imageButtonTitleImage = new Resco.Controls.OutlookControls.ImageButton();
            this.cntxtMnuPhoneNumbers = new System.Windows.Forms.ContextMenu();
            this.mnuItmNumber1 = new System.Windows.Forms.MenuItem();
            this.mnuItmNumber2 = new System.Windows.Forms.MenuItem();
            this.mnuItmNumber3 = new System.Windows.Forms.MenuItem();
            this.bdrPanelBody = new BorderPanel();
            this.bdrPanelAdvList = new BorderPanel();
            this.rescoGridSearch = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnMulti = new Resco.Controls.SmartGrid.Column();
            this.columnIMStatus = new Resco.Controls.SmartGrid.Column();
            this.columnPhoneStatus = new Resco.Controls.SmartGrid.Column();
            this.columnName = new Resco.Controls.SmartGrid.Column();
            this.columnPhoneNumber = new Resco.Controls.SmartGrid.Column();
            this.txtbxInputSearch = new System.Windows.Forms.TextBox();
            this.rescoImgBtnLDAP = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnOutlook = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnShared = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnSearch = new Resco.Controls.OutlookControls.ImageButton();
            this.tmrFunction = new System.Windows.Forms.Timer();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonTitleImage)).BeginInit();
            this.bdrPanelBody.SuspendLayout();
            this.bdrPanelAdvList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnLDAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOutlook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnShared)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSearch)).BeginInit();
            this.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.menuItemCancel);
            this.mainMenu1.MenuItems.Add(this.menuItemOK);
            this.menuItemCancel.Text = "Cancel";
            this.menuItemCancel.Click += new System.EventHandler(this.menuItemCancel_Click);
            this.menuItemOK.Text = "OK";
            this.menuItemOK.Click += new System.EventHandler(this.menuItemOK_Click);
            this.imgListIM.ImageSize = new System.Drawing.Size(38, 38);
            this.imgListIM.Images.Clear();
            this.imgListIM.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imgListIM.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.imgListIM.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.imgListIM.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            this.imgListPhone.ImageSize = new System.Drawing.Size(38, 38);
            this.imgListPhone.Images.Clear();
            this.imgListPhone.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
            this.imgListPhone.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
            this.imgListPhone.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
            this.imgListPhone.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));

            this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTitle.BackColor = System.Drawing.Color.White;
            this.panelTitle.Controls.Add(this.imageButtonTitleImage);
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(480, 70);
            //
            // imageButtonTitleImage
            //
            this.imageButtonTitleImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.imageButtonTitleImage.AutoTransparent = false;
            this.imageButtonTitleImage.BorderEnabled = true;
            this.imageButtonTitleImage.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.REMP4ImageButton4;
            this.imageButtonTitleImage.Font = new Font("Tahoma", 13f, FontStyle.Regular);
            this.imageButtonTitleImage.ForeColor = Color.White;
            this.imageButtonTitleImage.Location = new System.Drawing.Point(4, 4);
            this.imageButtonTitleImage.Name = "imageButtonTitleImage";
            this.imageButtonTitleImage.Size = new System.Drawing.Size(472, 61);
            this.imageButtonTitleImage.TabIndex = 0;
            this.imageButtonTitleImage.TextDefault = "Group Call Destination";
            this.cntxtMnuPhoneNumbers.MenuItems.Add(this.mnuItmNumber1);
            this.cntxtMnuPhoneNumbers.MenuItems.Add(this.mnuItmNumber2);
            this.cntxtMnuPhoneNumbers.MenuItems.Add(this.mnuItmNumber3);
            this.mnuItmNumber1.Text = "PhoneNumber1";
            this.mnuItmNumber1.Click += new System.EventHandler(this.PhoneNumber_Click);
            this.mnuItmNumber2.Text = "PhoneNumber2";
            this.mnuItmNumber3.Text = "PhoneNumber3";
            this.bdrPanelBody.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.bdrPanelBody.BorderColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.bdrPanelBody.Controls.Add(this.bdrPanelAdvList);
            this.bdrPanelBody.Controls.Add(this.txtbxInputSearch);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnLDAP);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnOutlook);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnShared);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnSearch);
            this.bdrPanelBody.Location = new System.Drawing.Point(4, 71);
            this.bdrPanelBody.Name = "bdrPanelBody";
            this.bdrPanelBody.Size = new System.Drawing.Size(472, 624);
            this.bdrPanelAdvList.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.bdrPanelAdvList.BorderColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.bdrPanelAdvList.Controls.Add(this.rescoGridSearch);
            this.bdrPanelAdvList.Location = new System.Drawing.Point(0, 118);
            this.bdrPanelAdvList.Name = "bdrPanelAdvList";
            this.bdrPanelAdvList.Size = new System.Drawing.Size(472, 505);
            this.rescoGridSearch.AllowResize = false;
            this.rescoGridSearch.AlternatingBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoGridSearch.AlternatingForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoGridSearch.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoGridSearch.BackgroundColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoGridSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rescoGridSearch.ColumnHeaderHeight = 59;
            this.rescoGridSearch.ColumnResizeSensitivity = 4;
            this.rescoGridSearch.Columns.Add(this.columnMulti);
            this.rescoGridSearch.Columns.Add(this.columnIMStatus);
            this.rescoGridSearch.Columns.Add(this.columnPhoneStatus);
            this.rescoGridSearch.Columns.Add(this.columnName);
            this.rescoGridSearch.Columns.Add(this.columnPhoneNumber);
            this.rescoGridSearch.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoGridSearch.FullRowSelect = true;
            this.rescoGridSearch.HeaderBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.rescoGridSearch.HeaderForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.rescoGridSearch.Location = new System.Drawing.Point(1, 1);
            this.rescoGridSearch.Name = "rescoGridSearch";
            this.rescoGridSearch.RowHeaderWidth = 0;
            this.rescoGridSearch.RowHeight = 60;
            this.rescoGridSearch.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.rescoGridSearch.ScrollHeight = 24;
            this.rescoGridSearch.ScrollWidth = 24;
            this.rescoGridSearch.SelectionBackColor = Color.FromArgb(246, 246, 246);
            this.rescoGridSearch.SelectionForeColor = Color.FromArgb(41, 41, 41);
            this.rescoGridSearch.ShowToolTips = true;
            this.rescoGridSearch.Size = new System.Drawing.Size(470, 503);
            style1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            style1.ImageAlignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            style1.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.Right;
            style1.Name = "StatusIconCell";
            style1.TransparentColor = System.Drawing.Color.Fuchsia;
            DeskPhoneTextCell.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            DeskPhoneTextCell.Font = new System.Drawing.Font("Tahoma", 10f, FontStyle.Regular);
            DeskPhoneTextCell.ForeColor = Color.FromArgb(41, 41, 41);
            DeskPhoneTextCell.Name = "DeskPhoneTextCell";
            DeskPhoneTextCell.TextAlignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            NameTextCell.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            NameTextCell.Font = new System.Drawing.Font("Tahoma", 10f, FontStyle.Regular);
            NameTextCell.ForeColor = Color.FromArgb(41, 41, 41);
            NameTextCell.Name = "NameTextCell";
            NameTextCell.TextAlignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            CheckBoxCell.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            CheckBoxCell.Name = "CheckBoxCell";
            this.rescoGridSearch.Styles.Add(style1);
            this.rescoGridSearch.Styles.Add(DeskPhoneTextCell);
            this.rescoGridSearch.Styles.Add(NameTextCell);
            this.rescoGridSearch.Styles.Add(CheckBoxCell);
            this.rescoGridSearch.TabIndex = 0;
            this.rescoGridSearch.TouchScrolling = true;
            this.rescoGridSearch.SelectionChanged += new EventHandler(this.rescoGridSearch_SelectionChanged);
            this.rescoGridSearch.CheckBoxEdit += new Resco.Controls.SmartGrid.CheckBoxEditHandler(this.rescoGridSearch_CheckBoxEdit);
            this.rescoGridSearch.CellClick += new Resco.Controls.SmartGrid.CellClickHandler(this.rescoGridSearch_CellClick);

            this.columnMulti.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.columnMulti.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.DisplayedCells;
            this.columnMulti.CellEdit = Resco.Controls.SmartGrid.CellEditType.CheckBox;
            this.columnMulti.DataMember = "isselected";
            this.columnMulti.EditMode = Resco.Controls.SmartGrid.EditMode.Control;
            this.columnMulti.GridLine = false;
            this.columnMulti.Name = "columnMulti";
            this.columnMulti.SelectionStyle = "CheckBoxCell";
            this.columnMulti.Style = "CheckBoxCell";
            this.columnMulti.Width = 45;
            this.columnIMStatus.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.columnIMStatus.AlternatingStyle = "StatusIconCell";
            this.columnIMStatus.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.DisplayedCells;
            this.columnIMStatus.DataMember = "im_status";
            this.columnIMStatus.GridLine = false;
            this.columnIMStatus.Name = "columnIMStatus";
            this.columnIMStatus.SelectionStyle = "StatusIconCell";
            this.columnIMStatus.Style = "StatusIconCell";
            this.columnIMStatus.Width = 45;
            this.columnPhoneStatus.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.columnPhoneStatus.AlternatingStyle = "StatusIconCell";
            this.columnPhoneStatus.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.DisplayedCells;
            this.columnPhoneStatus.DataMember = "phone_status";
            this.columnPhoneStatus.Name = "columnPhoneStatus";
            this.columnPhoneStatus.SelectionStyle = "StatusIconCell";
            this.columnPhoneStatus.Style = "StatusIconCell";
            this.columnPhoneStatus.Width = 45;
            this.columnName.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.columnName.AlternatingStyle = "NameTextCell";
            this.columnName.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.DisplayedCells;
            this.columnName.CellEdit = Resco.Controls.SmartGrid.CellEditType.Text;
            this.columnName.DataMember = "first_name";
            this.columnName.HeaderText = "Name";
            this.columnName.Name = "columnName";
            this.columnName.SelectionStyle = "NameTextCell";
            this.columnName.Style = "NameTextCell";
            this.columnName.Width = 166;
            this.columnPhoneNumber.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.columnPhoneNumber.AlternatingStyle = "DeskPhoneTextCell";
            this.columnPhoneNumber.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.DisplayedCells;
            this.columnPhoneNumber.CellEdit = Resco.Controls.SmartGrid.CellEditType.Text;
            this.columnPhoneNumber.CustomizeCells = true;
            this.columnPhoneNumber.DataMember = "selectedphone";
            this.columnPhoneNumber.HeaderText = "Phone Number";
            this.columnPhoneNumber.Name = "columnPhoneNumber";
            this.columnPhoneNumber.SelectionStyle = "DeskPhoneTextCell";
            this.columnPhoneNumber.Style = "DeskPhoneTextCell";
            this.columnPhoneNumber.Width = 165;

            this.txtbxInputSearch.BackColor = System.Drawing.Color.White;
            this.txtbxInputSearch.Font = new System.Drawing.Font("Tahoma", 11f, FontStyle.Regular);
            this.txtbxInputSearch.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.txtbxInputSearch.Location = new System.Drawing.Point(7, 9);
            this.txtbxInputSearch.Name = "txtbxInputSearch";
            this.txtbxInputSearch.Size = new System.Drawing.Size(391, 48);
            this.txtbxInputSearch.TabIndex = 9;
            this.txtbxInputSearch.GotFocus += new System.EventHandler(this.txtbxInputSearch_GotFocus);
            this.txtbxInputSearch.LostFocus += new System.EventHandler(this.txtbxInputSearch_LostFocus);
            this.rescoImgBtnLDAP.BackColor = Color.FromArgb(246, 246, 246);
            this.rescoImgBtnLDAP.BorderEnabled = true;
            this.rescoImgBtnLDAP.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.REMP4RadioButton4;
            this.rescoImgBtnLDAP.ForeColor = Color.FromArgb(41, 41, 41);
            this.rescoImgBtnLDAP.ForeColorPressed = Color.FromArgb(41, 41, 41);
            this.rescoImgBtnLDAP.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.rescoImgBtnLDAP.Location = new System.Drawing.Point(330, 71);
            this.rescoImgBtnLDAP.Name = "rescoImgBtnLDAP";
            this.rescoImgBtnLDAP.Size = new System.Drawing.Size(140, 34);
            this.rescoImgBtnLDAP.TabIndex = 7;
            this.rescoImgBtnLDAP.TextDefault = "LDAP";
            this.rescoImgBtnLDAP.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnLDAP.MouseDown += new MouseEventHandler(rescoImgBtnLDAP_MouseDown);
            this.rescoImgBtnOutlook.BackColor = Color.FromArgb(246, 246, 246);
            this.rescoImgBtnOutlook.BorderEnabled = true;
            this.rescoImgBtnOutlook.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.REMP4RadioButton4;
            this.rescoImgBtnOutlook.ForeColor = Color.FromArgb(41, 41, 41);
            this.rescoImgBtnOutlook.ForeColorPressed = Color.FromArgb(41, 41, 41);
            this.rescoImgBtnOutlook.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.rescoImgBtnOutlook.Location = new System.Drawing.Point(178, 71);
            this.rescoImgBtnOutlook.Name = "rescoImgBtnOutlook";
            this.rescoImgBtnOutlook.Size = new System.Drawing.Size(140, 34);
            this.rescoImgBtnOutlook.TabIndex = 8;
            this.rescoImgBtnOutlook.TextDefault = "Outlook";
            this.rescoImgBtnOutlook.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnOutlook.MouseDown += new MouseEventHandler(rescoImgBtnOutlook_MouseDown);
            this.rescoImgBtnShared.BackColor = Color.FromArgb(246, 246, 246);
            this.rescoImgBtnShared.BorderEnabled = true;
            this.rescoImgBtnShared.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.REMP4RadioButton4;
            this.rescoImgBtnShared.ForeColor = Color.FromArgb(41, 41, 41);
            this.rescoImgBtnShared.ForeColorPressed = Color.FromArgb(41, 41, 41);
            this.rescoImgBtnShared.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.rescoImgBtnShared.Location = new System.Drawing.Point(14, 71);
            this.rescoImgBtnShared.Name = "rescoImgBtnShared";
            this.rescoImgBtnShared.Size = new System.Drawing.Size(140, 34);
            this.rescoImgBtnShared.TabIndex = 6;
            this.rescoImgBtnShared.TextDefault = "Shared";
            this.rescoImgBtnShared.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnShared.MouseDown += new MouseEventHandler(rescoImgBtnShared_MouseDown);
            this.rescoImgBtnSearch.AutoTransparent = false;
            this.rescoImgBtnSearch.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnSearch.BorderEnabled = true;
            this.rescoImgBtnSearch.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSearch.ForeColorPressed = System.Drawing.Color.Transparent;
            this.rescoImgBtnSearch.ImageLocation = new System.Drawing.Point(0, 0);
            this.rescoImgBtnSearch.Location = new System.Drawing.Point(402, 10);
            this.rescoImgBtnSearch.Name = "rescoImgBtnSearch";
            this.rescoImgBtnSearch.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSearch.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSearch.Size = new System.Drawing.Size(63, 44);
            this.rescoImgBtnSearch.TabIndex = 5;
            this.rescoImgBtnSearch.Click += new System.EventHandler(this.rescoImgBtnSearch_Click);
            this.tmrFunction.Interval = 0x1388;
            this.tmrFunction.Tick += new System.EventHandler(this.tmrFunction_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(192f, 192f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.bdrPanelBody);
            this.ForeColor = System.Drawing.Color.Black;
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormGroupCallDestination";
            this.Text = "UCS Mobile Client";
            this.Load += new System.EventHandler(this.FormGroupCallDestination_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormGroupCallDestination_Closing);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonTitleImage)).EndInit();
            this.bdrPanelBody.ResumeLayout(false);
            this.bdrPanelAdvList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnLDAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOutlook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnShared)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSearch)).EndInit();
            this.ResumeLayout(false);
        }

        public string Title
        {
            get { return strTitle; }
            set{ strTitle = value; this.imageButtonTitleImage.TextDefault = strTitle; }
        }

        public FORM_USE_CASE FormUseCase { set { this.enumFormUseType = value; } }
        public bool IsDesktopPhoneOnly { get { return bDesktopOnly; } set { bDesktopOnly = value; } }
        public string SearchInput { set { strSearchInput = value; this.txtbxInputSearch.Text = strSearchInput; } } 

        public int SelectedClientKey { get{ return iResultClientKey; } }
        public string SelectedClientName { get{ return strResultClientName; } }
        public string SelectedPhoneNumber { get{ return strResultPhoneNumber; } }
        public int SelectedIMStatus { get { return iResultIMStatus; } }
        public int SelectedPhoneStatus { get { return iResultPhoneStatus; } }
        #endregion

        #region Member Variable

        private const string strSELECT = "Select...";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;

        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnLDAP;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnOutlook;
        private Resco.Controls.SmartGrid.Column columnMulti;
        private Resco.Controls.SmartGrid.SmartGrid rescoGridSearch;
        private Resco.Controls.SmartGrid.Column columnIMStatus;
        private System.Windows.Forms.ImageList imgListIM;
        private Resco.Controls.SmartGrid.Column columnPhoneStatus;
        private System.Windows.Forms.ImageList imgListPhone;
        private Resco.Controls.SmartGrid.Column columnName;
        private Resco.Controls.SmartGrid.Column columnPhoneNumber;
        private System.Windows.Forms.TextBox txtbxInputSearch;
        private BorderPanel bdrPanelAdvList;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnSearch;
        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton imageButtonTitleImage;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnShared;
        private BorderPanel bdrPanelBody;

        private System.Windows.Forms.MenuItem menuItemCancel;
        private System.Windows.Forms.MenuItem menuItemOK;
        private System.Windows.Forms.ContextMenu cntxtMnuPhoneNumbers;
        private System.Windows.Forms.MenuItem mnuItmNumber1;
        private System.Windows.Forms.MenuItem mnuItmNumber3;
        private System.Windows.Forms.MenuItem mnuItmNumber2;

        private String strTitle = "";
        private Int32 iPreviousCheckIndex = -1;

        private System.Windows.Forms.Timer tmrFunction;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;

        private System.Data.DataSet dbSearchResult;
        private System.Data.DataTable dtLDAPSearchResult;
        private System.Data.DataTable dtOutlook;
        private System.Data.DataTable dtSearchOutlook;

        private string strSearchInput = string.Empty;

        private Int32 iResultClientKey = -1;
        private String strResultClientName = "";
        private String strResultPhoneNumber = "";
        private Int32 iResultIMStatus = 9;
        public Int32 iCategory;
        private Int32 iTotalCount;
        private Int32 iTotalPageNum;
        private Int32 iCurrentPageNum;
        private Int32 iResultPhoneStatus =0;
        private FormMain frmMainWnd;
        private UCClientHandler welroRioHandler;
        private OnGetAllUserSearchResult delegateUserSearch;
        private OnRcvLdapProxySearchInd delLdapSearchResult;

        private bool bDesktopOnly = false;

        private FORM_USE_CASE enumFormUseType = FORM_USE_CASE.USE_FOR_GROUP_CALL;

        public enum FORM_USE_CASE
        {
            USE_FOR_GROUP_CALL,
            USE_FOR_SMS_SEND
        }

        #endregion

        public FormGroupCallDestination(FormMain frmMain)
        {
            frmMainWnd = frmMain;
            welroRioHandler = frmMain.SIPHandler;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.imageButtonTitleImage.Enabled = true;
            this.imageButtonTitleImage.ImageVgaDefault = WelroRio.Properties.Resources.sub_bar_bg_1;
            this.imageButtonTitleImage.BorderEnabled = false;

            this.rescoImgBtnSearch.ImageVgaDefault = WelroRio.Properties.Resources.icon_search_normal;
            this.rescoImgBtnSearch.ImageVgaPressed = WelroRio.Properties.Resources.icon_search_touch;
            this.rescoImgBtnSearch.BorderEnabled = false;

            this.rescoImgBtnShared.ImageVgaDefault = WelroRio.Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnShared.ImageVgaPressed = WelroRio.Properties.Resources.bt_radio_select;
            this.rescoImgBtnShared.BorderEnabled = false;

            this.rescoImgBtnOutlook.ImageVgaDefault = WelroRio.Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnOutlook.ImageVgaPressed = WelroRio.Properties.Resources.bt_radio_select;
            this.rescoImgBtnOutlook.BorderEnabled = false;

            this.rescoImgBtnLDAP.ImageVgaDefault = WelroRio.Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnLDAP.ImageVgaPressed = WelroRio.Properties.Resources.bt_radio_select;
            this.rescoImgBtnLDAP.BorderEnabled = false;

            this.columnIMStatus.ImageList = FormMain.imgListIM;
            this.columnPhoneStatus.ImageList = FormMain.imgListPhone;

            SetCategory(0);

            MakeLDAPUserInfoTable("ldapsearchresult");
            MakeOutlookTable("OutlookTable");
            //부분 다국어 처리
            this.menuItemOK.Text = FormMain.multiLang.GetStringByID("common_ok");          //OK
            this.menuItemCancel.Text = FormMain.multiLang.GetStringByID("common_cancel");  //Cancel
            this.rescoImgBtnShared.TextDefault = FormMain.multiLang.GetStringByID("common_shared");
            this.rescoImgBtnOutlook.TextDefault = FormMain.multiLang.GetStringByID("common_outlook");
            this.rescoImgBtnLDAP.TextDefault = FormMain.multiLang.GetStringByID("common_ldap");
            this.columnName.HeaderText = FormMain.multiLang.GetStringByID("common_name");
            this.columnPhoneNumber.HeaderText = FormMain.multiLang.GetStringByID("common_phonenum");
        }

        private void MakeOutlookTable(string strTableName)
        {
            if (dtOutlook == null)
            {
                dtOutlook = new System.Data.DataTable(strTableName);
            }
            dtOutlook.Reset();

            System.Data.DataColumn vColumn = new System.Data.DataColumn("serialkey");
            vColumn.DataType = System.Type.GetType("System.Int32");
            vColumn.AllowDBNull = true;
            vColumn.AutoIncrementSeed = 0;
            vColumn.AutoIncrementStep = 1;
            vColumn.AutoIncrement = true;
            dtOutlook.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("isselected");
            vColumn.DataType = System.Type.GetType("System.Int32");
            vColumn.AllowDBNull = false;
            vColumn.DefaultValue = 0;
            dtOutlook.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("full_name");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtOutlook.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("first_name");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtOutlook.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("last_name");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtOutlook.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("nickname");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtOutlook.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("office_name");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtOutlook.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("office_department");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtOutlook.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("home_telephone");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtOutlook.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("office_telephone");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtOutlook.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("cellular_phone");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtOutlook.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("email_address1");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtOutlook.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("selectedphone");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            vColumn.DefaultValue = strSELECT;
            dtOutlook.Columns.Add(vColumn);
        }

        private void TransmitOutlookToTable()
        {
            Microsoft.WindowsMobile.PocketOutlook.OutlookSession outlookSession = null;

            try
            {
                outlookSession = new Microsoft.WindowsMobile.PocketOutlook.OutlookSession();
                if (outlookSession.Contacts.Items.Count > 0)
                {
                    System.Data.DataRow drOutlook = null;
                    string strfullName;

                    foreach (Microsoft.WindowsMobile.PocketOutlook.Contact contact in outlookSession.Contacts.Items)
                    {
                        drOutlook = dtOutlook.NewRow();
                        drOutlook["isselected"] = 0;

                        strfullName = contact.FirstName + " " + contact.LastName;
                        drOutlook["full_name"] = strfullName.Trim();
                        drOutlook["first_name"] = strfullName.Trim();
                        drOutlook["last_name"] = contact.LastName;
                        drOutlook["nickname"] = contact.Nickname;
                        drOutlook["office_name"] = contact.CompanyName;
                        drOutlook["office_department"] = contact.Department;
                        drOutlook["office_telephone"] = contact.BusinessTelephoneNumber;
                        drOutlook["home_telephone"] = contact.HomeTelephoneNumber;
                        drOutlook["cellular_phone"] = contact.MobileTelephoneNumber;
                        drOutlook["email_address1"] = contact.Email1Address;

                        dtOutlook.Rows.Add(drOutlook);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (outlookSession != null)
                    outlookSession.Dispose();
                outlookSession = null;
            }

        }

        public void MakeLDAPUserInfoTable(string strTableName)    //LDAP Search Result Table
        {
            if (dtLDAPSearchResult == null)
            {
                dtLDAPSearchResult = new System.Data.DataTable(strTableName);
            }
            dtLDAPSearchResult.Reset();

            System.Data.DataColumn vColumn = new System.Data.DataColumn("serialkey");
            vColumn.DataType = System.Type.GetType("System.Int32");
            vColumn.AllowDBNull = true;
            dtLDAPSearchResult.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("isselected");
            vColumn.DataType = System.Type.GetType("System.Int32");
            vColumn.AllowDBNull = false;
            vColumn.DefaultValue = 0;
            dtLDAPSearchResult.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("first_name");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtLDAPSearchResult.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("nickname");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtLDAPSearchResult.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("office_name");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtLDAPSearchResult.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("office_department");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtLDAPSearchResult.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("office_telephone");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtLDAPSearchResult.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("cellular_phone");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtLDAPSearchResult.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("email_address1");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            dtLDAPSearchResult.Columns.Add(vColumn);

            vColumn = new System.Data.DataColumn("selectedphone");
            vColumn.DataType = System.Type.GetType("System.String");
            vColumn.AllowDBNull = true;
            vColumn.DefaultValue = strSELECT;
            dtLDAPSearchResult.Columns.Add(vColumn);
        }

        #region EventHandler

        private void menuItemCancel_Click(object sender, System.EventArgs e)
        {
            inputPanel1.Enabled = false;
            this.DialogResult = DialogResult.Cancel;
        }

        private void menuItemOK_Click(object sender, System.EventArgs e)
        {
            if (iPreviousCheckIndex == -1)
            {//not searched result
                if (txtbxInputSearch.Text.Trim().Length <= 0)
                {
                    MessageBox.Show("Check one.");
                    return;
                }

                if (CCommonFunctionsLib.IsAllDigits(txtbxInputSearch.Text.Trim()) == true)
                {   //Input is Phone Number
                    iResultClientKey = -1;
                    
                    strResultClientName = "Unknown";
                    strResultPhoneNumber = txtbxInputSearch.Text.Trim();
                }
                else
                {
                    MessageBox.Show("Check one.");
                    return;
                }

                if (txtbxInputSearch.Text.Trim() == frmMainWnd.welroRioHandler.MyLoginInfo.strDeskPhone1.ToString())
                {
                    MessageBox.Show("Cannot select yourself.");
                    return;
                }
            }
            else
            {
                int iSendIndex = iPreviousCheckIndex;
                iResultClientKey = -1;
                if (iCategory == 0)
                {
                    iResultClientKey = (int)rescoGridSearch.Rows[iSendIndex]["user_key"];
                    iResultIMStatus = (int)rescoGridSearch.Rows[iSendIndex]["im_status"];
                    iResultPhoneStatus = (int)rescoGridSearch.Rows[iSendIndex]["phone_status"];
                }
                strResultClientName = (string)rescoGridSearch.Rows[iSendIndex]["first_name"];
                strResultPhoneNumber = (string)rescoGridSearch.Rows[iSendIndex]["selectedphone"];
                if (strResultPhoneNumber == strSELECT)
                {
                    MessageBox.Show(FormMain.multiLang.GetStringByID("frmgrpcall_msg_error_select_phonenum"));
                    return;
                }
                if (strResultPhoneNumber == frmMainWnd.welroRioHandler.MyLoginInfo.strDeskPhone1.ToString())
                {
                    MessageBox.Show(FormMain.multiLang.GetStringByID("frmgrpcall_msg_error_cannot_selectself"));
                    return;
                }
            }
            inputPanel1.Enabled = false;
            this.DialogResult = DialogResult.OK;
        }

        private void SetCategory(Int32 iSet)
        {
            rescoImgBtnShared.Checked = iSet == (int)0;
            rescoImgBtnOutlook.Checked = iSet == (int)1;
            rescoImgBtnLDAP.Checked = iSet == (int)2;
            iCategory = iSet;
        }


        public void MakeTable(string strTableName)
        {
            if (dbSearchResult == null)
            {
                dbSearchResult = new System.Data.DataSet();
            }

            dbSearchResult.Reset();

            try
            {
                System.Data.DataTable dtResult = new System.Data.DataTable(strTableName);
                dbSearchResult.Tables.Add(dtResult);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("eror " + ex.Message);
            }
        }

        private void FormGroupCallDestination_Load(object sender, System.EventArgs e)
        {
            iPreviousCheckIndex = -1;
            dbSearchResult = new System.Data.DataSet();
            TransmitOutlookToTable();

            if (bDesktopOnly == true)
            {
                this.rescoImgBtnShared.Enabled = false;
                this.rescoImgBtnShared.Checked = true;
                this.rescoImgBtnOutlook.Enabled = false;
                this.rescoImgBtnOutlook.Checked = false;
                this.rescoImgBtnLDAP.Enabled = false;
                this.rescoImgBtnLDAP.Checked = false;
            }


            if (strSearchInput.Length > 0)
            {
                #region
                if (dbSearchResult != null)
                {
                    dbSearchResult.Clear();
                }
                rescoGridSearch.Rows.Clear();

                if (strSearchInput.Length > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    tmrFunction.Enabled = true;
                    if (frmMainWnd.WebHandler.GetAllUserInfoCountFromSearchStr(strSearchInput,ref iTotalCount))
                    {
                        if (delegateUserSearch == null)
                        {
                            delegateUserSearch = OnReceiveUserSearchResult;
                        }

                        iTotalPageNum = (iTotalCount / 100);
                        if((iTotalCount % 100) > 0)
                            iTotalPageNum ++;
                        iCurrentPageNum = 0;

                        frmMainWnd.WebHandler.GetAllUserInfoFromSearchStrWithOffSet(strSearchInput,iCurrentPageNum, ref dbSearchResult,delegateUserSearch);
                    }
                }
                #endregion
            }
        }

        private void rescoGridSearch_CheckBoxEdit(object sender, Resco.Controls.SmartGrid.CheckBoxEditEventArgs e)
        {
            if (this.iPreviousCheckIndex != -1)
            {
                this.rescoGridSearch.Cells[this.iPreviousCheckIndex, 0].Data = false;
            }
            this.iPreviousCheckIndex = this.rescoGridSearch.SelectedCell.RowIndex;
        }

        private void rescoImgBtnShared_MouseDown(object sender, MouseEventArgs e)
        {
            rescoGridSearch.Rows.Clear();
            iPreviousCheckIndex = -1;
            if (iCategory != 0)
            {
                iTotalCount = 0;
                iTotalPageNum = 0;
                iCurrentPageNum = 0;
                strSearchInput = string.Empty;
            }
            SetCategory(0);
        }

        private void rescoImgBtnOutlook_MouseDown(object sender, MouseEventArgs e)
        {
            rescoGridSearch.Rows.Clear();
            iPreviousCheckIndex = -1;
            if (iCategory != 1)
            {
                iTotalCount = 0;
                iTotalPageNum = 0;
                iCurrentPageNum = 0;
                strSearchInput = string.Empty;
            }
            SetCategory(1);
        }

        private void rescoImgBtnLDAP_MouseDown(object sender, MouseEventArgs e)
        {
            rescoGridSearch.Rows.Clear();
            iPreviousCheckIndex = -1;
            if (iCategory != 2)
            {
                iTotalCount = 0;
                iTotalPageNum = 0;
                iCurrentPageNum = 0;
                strSearchInput = string.Empty;
            }
            SetCategory(2);
        }

        private void rescoGridSearch_CellClick(object sender, Resco.Controls.SmartGrid.CellEventArgs e)
        {
            if (e.Cell.RowIndex >= 0 && e.Cell.Column.Name == "columnPhoneNumber")
            {
                System.Data.DataRow drPhoneNumberSource = ((System.Data.DataTable)rescoGridSearch.DataSource).Rows[e.Cell.RowIndex];

                Point result = new Point(e.Cell.X + 30, e.Cell.Y + 30);

                cntxtMnuPhoneNumbers.MenuItems.Clear();


                if (enumFormUseType == FORM_USE_CASE.USE_FOR_GROUP_CALL)
                {
                    mnuItmNumber1 = new MenuItem();
                    mnuItmNumber2 = new MenuItem();
                    mnuItmNumber3 = new MenuItem();

                    mnuItmNumber1.Text = GetPhoneText(drPhoneNumberSource, "desktop_phone1");
                    mnuItmNumber2.Text = GetPhoneText(drPhoneNumberSource, "office_telephone");
                    mnuItmNumber3.Text = GetPhoneText(drPhoneNumberSource, "cellular_phone");

                    mnuItmNumber1.Click += new EventHandler(PhoneNumber_Click);
                    mnuItmNumber2.Click += new EventHandler(PhoneNumber_Click);
                    mnuItmNumber3.Click += new EventHandler(PhoneNumber_Click);

                    cntxtMnuPhoneNumbers.MenuItems.Add(mnuItmNumber1);
                    cntxtMnuPhoneNumbers.MenuItems.Add(mnuItmNumber2);
                    cntxtMnuPhoneNumbers.MenuItems.Add(mnuItmNumber3);
                }
                else
                {
                    if (this.bDesktopOnly == true)
                    {

                        mnuItmNumber1 = new MenuItem();
                        mnuItmNumber1.Text = (string)drPhoneNumberSource["desktop_phone1"];
                        mnuItmNumber1.Click += new EventHandler(PhoneNumber_Click);
                        cntxtMnuPhoneNumbers.MenuItems.Add(mnuItmNumber1);

                    }
                    else
                    {//two type
                        mnuItmNumber1 = new MenuItem();
                        mnuItmNumber2 = new MenuItem();
                        mnuItmNumber1.Text = GetPhoneText(drPhoneNumberSource, "office_telephone");
                        mnuItmNumber2.Text = GetPhoneText(drPhoneNumberSource, "cellular_phone");

                        mnuItmNumber1.Click += new EventHandler(PhoneNumber_Click);
                        mnuItmNumber2.Click += new EventHandler(PhoneNumber_Click);

                        cntxtMnuPhoneNumbers.MenuItems.Add(mnuItmNumber1);
                        cntxtMnuPhoneNumbers.MenuItems.Add(mnuItmNumber2);
                    }
                }

                cntxtMnuPhoneNumbers.Show(rescoGridSearch, result);
            }
        }

        private static string GetPhoneText(System.Data.DataRow drSource, string strColumn)
        {
            if (!drSource.Table.Columns.Contains(strColumn) || drSource[strColumn] == System.DBNull.Value)
                return string.Empty;
            return (string)drSource[strColumn];
        }

        private void PhoneNumber_Click(object sender, EventArgs e)
        {
            MenuItem mnuCurItem = (MenuItem)sender;

            this.rescoGridSearch.SelectedCell.Row["selectedphone"] = mnuCurItem.Text;

            this.rescoGridSearch.Refresh();

            
        }

        private void rescoGridSearch_SelectionChanged(object sender, System.EventArgs e)
        {
            if (iPreviousCheckIndex != -1)
            {
                this.rescoGridSearch.Cells[iPreviousCheckIndex, 0].Data = false;
            }

            iPreviousCheckIndex = this.rescoGridSearch.SelectedCell.RowIndex;

            this.rescoGridSearch.Cells[iPreviousCheckIndex, 0].Data = true;
        }

        private void FormGroupCallDestination_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            rescoGridSearch.Rows.Clear();
            rescoGridSearch.Dispose();
            imgListIM.Images.Clear();
            imgListPhone.Images.Clear();
        }

        public void UpdateGridWithSearchResult()
        {
            if (this.rescoGridSearch.InvokeRequired == true)
            {
                this.rescoGridSearch.Invoke(new OnUpdateGridWithSearchResult(UpdateGridWithSearchResult));
            }
            else
            {
                rescoGridSearch.Rows.Clear();
                rescoGridSearch.DataSource = dbSearchResult.Tables[0];
                rescoGridSearch.Update();
                Cursor.Current = Cursors.Default;
            }
        }

        public void OnReceiveUserSearchResult(DataSet dbSearchRes)
        {
            try
            {
                tmrFunction.Enabled = false;
                dbSearchResult = dbSearchRes;
                if (dbSearchResult.Tables.Count > 0 && dbSearchResult.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drRes in dbSearchResult.Tables[0].Rows)
                    {
                        if (drRes["im_status"] == System.DBNull.Value)
                        {
                            drRes["im_status"] = 0;
                        }
                        if (drRes["phone_status"] == System.DBNull.Value)
                        {
                            drRes["phone_status"] = 0;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("There is no matched data");
                }
                {
                    DataColumn newColumn = new DataColumn("isselected");
                    newColumn.DataType = System.Type.GetType("System.Int32");
                    newColumn.AllowDBNull = false;
                    newColumn.DefaultValue = 0;
                    dbSearchResult.Tables[0].Columns.Add(newColumn);

                    newColumn = new DataColumn("selectedphone");
                    newColumn.DataType = System.Type.GetType("System.String");
                    newColumn.AllowDBNull = true;
                    newColumn.DefaultValue = strSELECT;
                    dbSearchResult.Tables[0].Columns.Add(newColumn);
                    UpdateGridWithSearchResult();
                }
            }
            catch (Exception ex) { 
                MessageBox.Show(ex.Message);}
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        private static string EscapeFilterValue(string strValue)
        {
            System.Text.StringBuilder sbEscaped = new System.Text.StringBuilder();
            foreach (char ch in strValue)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                    sbEscaped.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sbEscaped.Append("''");
                else
                    sbEscaped.Append(ch);
            }
            return sbEscaped.ToString();
        }

        private void rescoImgBtnSearch_Click(object sender, EventArgs e)
        {
            inputPanel1.Enabled = false;
            iPreviousCheckIndex = -1;
            if (txtbxInputSearch.Text.Trim().Length <= 0)
            {
                MessageBox.Show(FormMain.multiLang.GetStringByID("frmgrpcall_msg_error_input_searchstr"));
                return;
            }
            switch (this.iCategory)
            {
                case 0:
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        rescoGridSearch.Rows.Clear();
                        dbSearchResult.Clear();

                        if (delegateUserSearch == null)
                        {
                            delegateUserSearch = OnReceiveUserSearchResult;
                        }
                        if (this.strSearchInput == txtbxInputSearch.Text.Trim())
                        {
                            if ((iCurrentPageNum + 1) < iTotalPageNum)
                            {
                                this.iCurrentPageNum++;
                                frmMainWnd.WebHandler.GetAllUserInfoFromSearchStrWithOffSet(strSearchInput, iCurrentPageNum, ref dbSearchResult, delegateUserSearch);
                                tmrFunction.Enabled = true;
                            }
                        }
                        else
                        {
                            strSearchInput = txtbxInputSearch.Text.Trim();
                            if (frmMainWnd.WebHandler.GetAllUserInfoCountFromSearchStr(strSearchInput, ref iTotalCount))
                            {
                                if (delegateUserSearch == null)
                                {
                                    delegateUserSearch = OnReceiveUserSearchResult;
                                }
                                this.iTotalPageNum = (iTotalCount / 100);
                                if (iTotalPageNum > 0)
                                {
                                    if ((iTotalCount % 100) > 0)
                                        iTotalPageNum++;
                                }
                                iCurrentPageNum = 0;
                                frmMainWnd.WebHandler.GetAllUserInfoFromSearchStrWithOffSet(strSearchInput, iCurrentPageNum,ref dbSearchResult, delegateUserSearch);
                                tmrFunction.Enabled = true;
                            }
                        }

                        break;
                    }
                case 1:
                    {
                        #region
                        try
                        {
                            System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();

                            if (dtSearchOutlook == null)
                            {
                                dtSearchOutlook = new System.Data.DataTable();
                                dtSearchOutlook = dtOutlook.Clone();
                            }
                            dtSearchOutlook.Rows.Clear();
                            rescoGridSearch.Rows.Clear();
                            Cursor.Current = Cursors.WaitCursor;

                            if (strSearchInput != txtbxInputSearch.Text.Trim())
                            {
                                strSearchInput = txtbxInputSearch.Text.Trim();

                                if (dtOutlook.Rows.Count > 0)
                                {
                                    string strFilterInput = EscapeFilterValue(strSearchInput);
                                    sbQuery.AppendFormat("full_name LIKE '%{0}%' OR ", strFilterInput);
                                    sbQuery.AppendFormat("first_name LIKE '%{0}%' OR ", strFilterInput);
                                    sbQuery.AppendFormat("last_name LIKE '%{0}%' OR ", strFilterInput);
                                    sbQuery.AppendFormat("nickname LIKE '%{0}%' OR ", strFilterInput);
                                    sbQuery.AppendFormat("office_name LIKE '%{0}%' OR ", strFilterInput);
                                    sbQuery.AppendFormat("office_department LIKE '%{0}%' OR ", strFilterInput);
                                    sbQuery.AppendFormat("office_telephone LIKE '%{0}%' OR ", strFilterInput);
                                    sbQuery.AppendFormat("cellular_phone LIKE '%{0}%'", strFilterInput);

                                    DataRow[] rows = dtOutlook.Select(sbQuery.ToString());

                                    if (rows.Length > 0)
                                    {
                                        for (int i = 0; i < rows.Length; i++)
                                        {
                                            dtSearchOutlook.ImportRow(rows[i]);
                                        }
                                        rescoGridSearch.DataSource = dtSearchOutlook;
                                        rescoGridSearch.Update();
                                    }
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                        #endregion
                        break;
                    }
                case 2:
                    {
                        LDAPInfo ldapInfo = frmMainWnd.SelectedLDAPInfo;
                        if (ldapInfo.strServerName != "")
                        {
                            #region
                            dtLDAPSearchResult.Rows.Clear();
                            rescoGridSearch.Rows.Clear();
                            if (delLdapSearchResult == null)
                            {
                                delLdapSearchResult = RcvLdapProxySearchResult;
                            }

                            bool bLDAPSSL;
                            if (ldapInfo.iLoginFlag == 1)
                            {
                                bLDAPSSL = true;
                            }
                            else
                            {
                                bLDAPSSL = false;
                            }

                            strSearchInput = string.Format("CN=*{0}*", txtbxInputSearch.Text.Trim());

                            welroRioHandler.SendCliLDAPProxySearchReq(delLdapSearchResult, ldapInfo.iSerialKey, bLDAPSSL, ldapInfo.strLoginID, ldapInfo.strLoginPswd, strSearchInput);
                            Cursor.Current = Cursors.WaitCursor;
                            #endregion
                        }
                        else
                        {
                            MessageBox.Show(FormMain.multiLang.GetStringByID("frmgrpcall_msg_error_not_exist_selected_ldap"));
                        }
                        break;
                    }
            }
        }

        private void OnUpdateLDAPSearchedResult()
        {
            if (this.rescoGridSearch.InvokeRequired == true)
            {
                this.rescoGridSearch.Invoke(new OnUpdateLDAPSearchedInfoResult(OnUpdateLDAPSearchedResult));
            }
            else
            {
                if (dtLDAPSearchResult.Rows.Count > 0)
                {
                    rescoGridSearch.Rows.Clear();
                    rescoGridSearch.DataSource = dtLDAPSearchResult;
                    rescoGridSearch.Update();
                }
                Cursor.Current = Cursors.Default;
            }
        }

        public void RcvLdapProxySearchResult(int iResult, LDAPSearchInfo stLdapResult)
        {
            if (dtLDAPSearchResult != null)
            {
                try
                {
                    if (iResult == 0)
                    {
                        DataRow drLDAP = dtLDAPSearchResult.NewRow();
                        drLDAP["isselected"] = 0;
                        drLDAP["serialkey"] = dtLDAPSearchResult.Rows.Count;
                        drLDAP["first_name"] = stLdapResult.strName;
                        drLDAP["office_name"] = stLdapResult.strOfficeName;
                        drLDAP["office_department"] = stLdapResult.strOfficeDepart;
                        drLDAP["office_telephone"] = stLdapResult.strOfficePhone;
                        drLDAP["cellular_phone"] = stLdapResult.strCellPhone;
                        drLDAP["email_address1"] = stLdapResult.strEmail;
                        dtLDAPSearchResult.Rows.Add(drLDAP);

                        if (stLdapResult.iTotalNum == stLdapResult.iCurOffset)
                        {
                            OnUpdateLDAPSearchedResult();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(ex.Message);
                }
            }
        }
        #endregion

        private void tmrFunction_Tick(object sender, EventArgs e)
        {
            tmrFunction.Enabled = false;
            Cursor.Current = Cursors.Default;
            if (dbSearchResult.Tables.Count <= 0)
            {
                MessageBox.Show(FormMain.multiLang.GetStringByID("frmgrpcall_msg_error_fail_to_search"));
            }
        }

        private void txtbxInputSearch_GotFocus(object sender, EventArgs e)
        {
            inputPanel1.Enabled = true;
        }

        private void txtbxInputSearch_LostFocus(object sender, EventArgs e)
        {
            inputPanel1.Enabled = false;
        }


    }
}

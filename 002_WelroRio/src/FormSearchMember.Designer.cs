namespace WelroRio
{
    partial class FormSearchMember
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSearchMember));
            Resco.Controls.SmartGrid.Style style1 = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style style2 = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style style3 = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style style4 = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style style5 = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style style6 = new Resco.Controls.SmartGrid.Style();
            this.mainMenuSearchM = new System.Windows.Forms.MainMenu();
            this.menuItemClose = new System.Windows.Forms.MenuItem();
            this.menuItemSelect = new System.Windows.Forms.MenuItem();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.imgListIM = new System.Windows.Forms.ImageList();
            this.imgListPhone = new System.Windows.Forms.ImageList();
            this.imgListDetail = new System.Windows.Forms.ImageList();
            this.mainMenuSearchMForIMandFS = new System.Windows.Forms.MainMenu();
            this.menuItemCancelIMandFS = new System.Windows.Forms.MenuItem();
            this.menuItemOKforIMandFS = new System.Windows.Forms.MenuItem();
            this.timerFunction = new System.Windows.Forms.Timer();
            this.panelSearchBack = new WelroRio.BorderPanel();
            this.txtbxInputSearch = new System.Windows.Forms.TextBox();
            this.borderPanel1 = new WelroRio.BorderPanel();
            this.rescoImgBtnListAllCheck = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoGridSearch = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnMulti = new Resco.Controls.SmartGrid.Column();
            this.columnIMStatus = new Resco.Controls.SmartGrid.Column();
            this.columnPhoneStatus = new Resco.Controls.SmartGrid.Column();
            this.columnName = new Resco.Controls.SmartGrid.Column();
            this.columnDetailInfo = new Resco.Controls.SmartGrid.Column();
            this.rescoImgBtnUserDetail = new Resco.Controls.OutlookControls.ImageButton();
            this.columnKey = new Resco.Controls.SmartGrid.Column();
            this.columnUserID = new Resco.Controls.SmartGrid.Column();
            this.rescoImgBtnLDAP = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnOutlook = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnShared = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnSearch = new Resco.Controls.OutlookControls.ImageButton();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.panelSearchBack.SuspendLayout();
            this.borderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnListAllCheck)).BeginInit();
            this.rescoGridSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnUserDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnLDAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOutlook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnShared)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenuSearchM
            // 
            this.mainMenuSearchM.MenuItems.Add(this.menuItemClose);
            this.mainMenuSearchM.MenuItems.Add(this.menuItemSelect);
            // 
            // menuItemClose
            // 
            this.menuItemClose.Text = "Close";
            this.menuItemClose.Click += new System.EventHandler(this.FormCloseMenu_Click);
            // 
            // menuItemSelect
            // 
            this.menuItemSelect.Text = "Select";
            // 
            // rescoImgBtnTitle
            // 
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            this.rescoImgBtnTitle.TextDefault = "Search";
            // 
            // imgListIM
            // 
            this.imgListIM.ImageSize = new System.Drawing.Size(38, 38);
            this.imgListIM.Images.Clear();
            this.imgListIM.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imgListIM.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.imgListIM.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.imgListIM.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            // 
            // imgListPhone
            // 
            this.imgListPhone.ImageSize = new System.Drawing.Size(38, 38);
            this.imgListPhone.Images.Clear();
            this.imgListPhone.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
            this.imgListPhone.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
            this.imgListPhone.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
            this.imgListPhone.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
            // 
            // imgListDetail
            // 
            this.imgListDetail.ImageSize = new System.Drawing.Size(73, 38);
            this.imgListDetail.Images.Clear();
            this.imgListDetail.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
            this.imgListDetail.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
            // 
            // mainMenuSearchMForIMandFS
            // 
            this.mainMenuSearchMForIMandFS.MenuItems.Add(this.menuItemCancelIMandFS);
            this.mainMenuSearchMForIMandFS.MenuItems.Add(this.menuItemOKforIMandFS);
            // 
            // menuItemCancelIMandFS
            // 
            this.menuItemCancelIMandFS.Text = "Cancel";
            this.menuItemCancelIMandFS.Click += new System.EventHandler(this.menuItemCancelIMandFS_Click);
            // 
            // menuItemOKforIMandFS
            // 
            this.menuItemOKforIMandFS.Text = "Select";
            this.menuItemOKforIMandFS.Click += new System.EventHandler(this.menuItemOKforIMandFS_Click);
            // 
            // timerFunction
            // 
            this.timerFunction.Interval = 5000;
            this.timerFunction.Tick += new System.EventHandler(this.timerFunction_Tick);
            // 
            // panelSearchBack
            // 
            this.panelSearchBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panelSearchBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.panelSearchBack.Controls.Add(this.txtbxInputSearch);
            this.panelSearchBack.Controls.Add(this.borderPanel1);
            this.panelSearchBack.Controls.Add(this.rescoImgBtnLDAP);
            this.panelSearchBack.Controls.Add(this.rescoImgBtnOutlook);
            this.panelSearchBack.Controls.Add(this.rescoImgBtnShared);
            this.panelSearchBack.Controls.Add(this.rescoImgBtnSearch);
            this.panelSearchBack.Location = new System.Drawing.Point(4, 69);
            this.panelSearchBack.Name = "panelSearchBack";
            this.panelSearchBack.Size = new System.Drawing.Size(472, 623);
            // 
            // txtbxInputSearch
            // 
            this.txtbxInputSearch.BackColor = System.Drawing.Color.White;
            this.txtbxInputSearch.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.txtbxInputSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtbxInputSearch.Location = new System.Drawing.Point(7, 9);
            this.txtbxInputSearch.Name = "txtbxInputSearch";
            this.txtbxInputSearch.Size = new System.Drawing.Size(390, 48);
            this.txtbxInputSearch.TabIndex = 3;
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.borderPanel1.Controls.Add(this.rescoImgBtnListAllCheck);
            this.borderPanel1.Controls.Add(this.rescoGridSearch);
            this.borderPanel1.Location = new System.Drawing.Point(0, 118);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Size = new System.Drawing.Size(472, 505);
            // 
            // rescoImgBtnListAllCheck
            // 
            this.rescoImgBtnListAllCheck.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Checkbox;
            this.rescoImgBtnListAllCheck.Location = new System.Drawing.Point(7, 3);
            this.rescoImgBtnListAllCheck.Name = "rescoImgBtnListAllCheck";
            this.rescoImgBtnListAllCheck.Size = new System.Drawing.Size(33, 33);
            this.rescoImgBtnListAllCheck.TabIndex = 1;
            this.rescoImgBtnListAllCheck.Click += new System.EventHandler(this.rescoImgBtnAllListCheckBox_Check);
            // 
            // rescoGridSearch
            // 
            this.rescoGridSearch.AllowResize = false;
            this.rescoGridSearch.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoGridSearch.AlternatingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoGridSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoGridSearch.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoGridSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rescoGridSearch.ColumnHeaderHeight = 40;
            this.rescoGridSearch.ColumnResizeSensitivity = 4;
            this.rescoGridSearch.Columns.Add(this.columnMulti);
            this.rescoGridSearch.Columns.Add(this.columnIMStatus);
            this.rescoGridSearch.Columns.Add(this.columnPhoneStatus);
            this.rescoGridSearch.Columns.Add(this.columnName);
            this.rescoGridSearch.Columns.Add(this.columnDetailInfo);
            this.rescoGridSearch.Columns.Add(this.columnKey);
            this.rescoGridSearch.Columns.Add(this.columnUserID);
            this.rescoGridSearch.Controls.Add(this.rescoImgBtnUserDetail);
            this.rescoGridSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoGridSearch.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.rescoGridSearch.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.rescoGridSearch.Location = new System.Drawing.Point(1, 1);
            this.rescoGridSearch.Name = "rescoGridSearch";
            this.rescoGridSearch.RowHeaderWidth = 0;
            this.rescoGridSearch.RowHeight = 60;
            this.rescoGridSearch.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.rescoGridSearch.ScrollHeight = 24;
            this.rescoGridSearch.ScrollWidth = 24;
            this.rescoGridSearch.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.rescoGridSearch.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoGridSearch.ShowToolTips = true;
            this.rescoGridSearch.Size = new System.Drawing.Size(470, 503);
            style1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            style1.ImageAlignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            style1.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.Center;
            style1.Name = "StatusIconCell";
            style1.TransparentColor = System.Drawing.Color.Fuchsia;
            style2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            style2.ImageAlignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            style2.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.Left;
            style2.Name = "DetailInfoCell";
            style2.TransparentColor = System.Drawing.Color.Fuchsia;
            style3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            style3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            style3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            style3.Name = "NameTextCell";
            style3.TextAlignment = Resco.Controls.SmartGrid.Alignment.TopRight;
            style4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            style4.Name = "CheckBoxCell";
            style5.BackColor = System.Drawing.Color.MistyRose;
            style5.ImageAlignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            style5.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.Center;
            style5.Name = "StatusIconCellSel";
            style5.TransparentColor = System.Drawing.Color.Fuchsia;
            style6.BackColor = System.Drawing.Color.MistyRose;
            style6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            style6.Name = "NameTextCellSel";
            style6.TextAlignment = Resco.Controls.SmartGrid.Alignment.TopRight;
            this.rescoGridSearch.Styles.Add(style1);
            this.rescoGridSearch.Styles.Add(style2);
            this.rescoGridSearch.Styles.Add(style3);
            this.rescoGridSearch.Styles.Add(style4);
            this.rescoGridSearch.Styles.Add(style5);
            this.rescoGridSearch.Styles.Add(style6);
            this.rescoGridSearch.TabIndex = 0;
            this.rescoGridSearch.TouchScrolling = true;
            this.rescoGridSearch.CellClick += new Resco.Controls.SmartGrid.CellClickHandler(this.rescoGridSearchCell_Click);
            // 
            // columnMulti
            // 
            this.columnMulti.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnMulti.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.FitToHeader;
            this.columnMulti.CellEdit = Resco.Controls.SmartGrid.CellEditType.SingleClickCheckBox;
            this.columnMulti.DataMember = "isselected";
            this.columnMulti.EditMode = Resco.Controls.SmartGrid.EditMode.OnEdit;
            this.columnMulti.GridLine = false;
            this.columnMulti.Name = "columnMulti";
            this.columnMulti.SelectionStyle = "CheckBoxCell";
            this.columnMulti.Style = "CheckBoxCell";
            this.columnMulti.Width = 45;
            // 
            // columnIMStatus
            // 
            this.columnIMStatus.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnIMStatus.AlternatingStyle = "StatusIconCell";
            this.columnIMStatus.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.FitToHeader;
            this.columnIMStatus.DataMember = "im_status";
            this.columnIMStatus.GridLine = false;
            this.columnIMStatus.Name = "columnIMStatus";
            this.columnIMStatus.SelectionStyle = "StatusIconCell";
            this.columnIMStatus.Style = "StatusIconCell";
            this.columnIMStatus.Width = 45;
            // 
            // columnPhoneStatus
            // 
            this.columnPhoneStatus.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnPhoneStatus.AlternatingStyle = "StatusIconCell";
            this.columnPhoneStatus.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.FitToHeader;
            this.columnPhoneStatus.DataMember = "phone_status";
            this.columnPhoneStatus.Name = "columnPhoneStatus";
            this.columnPhoneStatus.SelectionStyle = "StatusIconCell";
            this.columnPhoneStatus.Style = "StatusIconCell";
            this.columnPhoneStatus.Width = 45;
            // 
            // columnName
            // 
            this.columnName.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnName.AlternatingStyle = "NameTextCell";
            this.columnName.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
            this.columnName.CellEdit = Resco.Controls.SmartGrid.CellEditType.Display_NoEdit;
            this.columnName.DataMember = "first_name";
            this.columnName.HeaderText = "Name";
            this.columnName.Name = "columnName";
            this.columnName.SelectionStyle = "NameTextCell";
            this.columnName.Style = "NameTextCell";
            this.columnName.Width = 233;
            // 
            // columnDetailInfo
            // 
            this.columnDetailInfo.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnDetailInfo.AlternatingStyle = "DetailInfoCell";
            this.columnDetailInfo.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.FitToHeader;
            this.columnDetailInfo.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl_WithClickOnImage;
            this.columnDetailInfo.CellEditCustomControl = this.rescoImgBtnUserDetail;
            this.columnDetailInfo.CustomizeCells = true;
            this.columnDetailInfo.EditMode = Resco.Controls.SmartGrid.EditMode.OnEdit;
            this.columnDetailInfo.HeaderText = "Detail";
            this.columnDetailInfo.ImageList = this.imgListDetail;
            this.columnDetailInfo.MinimumWidth = 0;
            this.columnDetailInfo.Name = "columnDetailInfo";
            this.columnDetailInfo.Style = "DetailInfoCell";
            this.columnDetailInfo.Width = 100;
            // 
            // rescoImgBtnUserDetail
            // 
            this.rescoImgBtnUserDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoImgBtnUserDetail.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.rescoImgBtnUserDetail.FocusedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoImgBtnUserDetail.FocusedColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.rescoImgBtnUserDetail.ImageVgaDefault = ((System.Drawing.Image)(resources.GetObject("rescoImgBtnUserDetail.ImageVgaDefault")));
            this.rescoImgBtnUserDetail.ImageVgaPressed = ((System.Drawing.Image)(resources.GetObject("rescoImgBtnUserDetail.ImageVgaPressed")));
            this.rescoImgBtnUserDetail.Location = new System.Drawing.Point(138, 185);
            this.rescoImgBtnUserDetail.Name = "rescoImgBtnUserDetail";
            this.rescoImgBtnUserDetail.Size = new System.Drawing.Size(73, 38);
            this.rescoImgBtnUserDetail.TabIndex = 1;
            this.rescoImgBtnUserDetail.Click += new System.EventHandler(this.rescoImgBtnUserDetail_Click);
            // 
            // columnKey
            // 
            this.columnKey.Alignment = Resco.Controls.SmartGrid.Alignment.TopRight;
            this.columnKey.AlternatingStyle = "NameTextCell";
            this.columnKey.DataMember = "user_key";
            this.columnKey.GridLine = false;
            this.columnKey.MinimumWidth = 0;
            this.columnKey.Name = "columnKey";
            this.columnKey.SelectionStyle = "NameTextCell";
            this.columnKey.Style = "NameTextCell";
            this.columnKey.Width = 0;
            // 
            // columnUserID
            // 
            this.columnUserID.Alignment = Resco.Controls.SmartGrid.Alignment.TopRight;
            this.columnUserID.AlternatingStyle = "NameTextCell";
            this.columnUserID.DataMember = "user_id";
            this.columnUserID.GridLine = false;
            this.columnUserID.MinimumWidth = 0;
            this.columnUserID.Name = "columnUserID";
            this.columnUserID.SelectionStyle = "NameTextCell";
            this.columnUserID.Style = "NameTextCell";
            this.columnUserID.Width = 0;
            // 
            // rescoImgBtnLDAP
            // 
            this.rescoImgBtnLDAP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoImgBtnLDAP.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Checkbox;
            this.rescoImgBtnLDAP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoImgBtnLDAP.ForeColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoImgBtnLDAP.ImageAlignment = Resco.Controls.OutlookControls.Alignment.Left;
            this.rescoImgBtnLDAP.Location = new System.Drawing.Point(330, 71);
            this.rescoImgBtnLDAP.Name = "rescoImgBtnLDAP";
            this.rescoImgBtnLDAP.Size = new System.Drawing.Size(140, 34);
            this.rescoImgBtnLDAP.TabIndex = 2;
            this.rescoImgBtnLDAP.TextDefault = "LDAP";
            this.rescoImgBtnLDAP.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnLDAP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rescoImgBtnLDAP_MouseDown);
            // 
            // rescoImgBtnOutlook
            // 
            this.rescoImgBtnOutlook.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoImgBtnOutlook.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Checkbox;
            this.rescoImgBtnOutlook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoImgBtnOutlook.ForeColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoImgBtnOutlook.ImageAlignment = Resco.Controls.OutlookControls.Alignment.Left;
            this.rescoImgBtnOutlook.Location = new System.Drawing.Point(178, 71);
            this.rescoImgBtnOutlook.Name = "rescoImgBtnOutlook";
            this.rescoImgBtnOutlook.Size = new System.Drawing.Size(140, 34);
            this.rescoImgBtnOutlook.TabIndex = 2;
            this.rescoImgBtnOutlook.TextDefault = "Outlook";
            this.rescoImgBtnOutlook.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnOutlook.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rescoImgBtnOutlook_MouseDown);
            // 
            // rescoImgBtnShared
            // 
            this.rescoImgBtnShared.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoImgBtnShared.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Checkbox;
            this.rescoImgBtnShared.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoImgBtnShared.ForeColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoImgBtnShared.ImageAlignment = Resco.Controls.OutlookControls.Alignment.Left;
            this.rescoImgBtnShared.Location = new System.Drawing.Point(14, 71);
            this.rescoImgBtnShared.Name = "rescoImgBtnShared";
            this.rescoImgBtnShared.Size = new System.Drawing.Size(140, 34);
            this.rescoImgBtnShared.TabIndex = 2;
            this.rescoImgBtnShared.TextDefault = "Shared";
            this.rescoImgBtnShared.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnShared.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rescoImgBtnShared_MouseDown);
            // 
            // rescoImgBtnSearch
            // 
            this.rescoImgBtnSearch.AutoTransparent = false;
            this.rescoImgBtnSearch.BorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSearch.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSearch.Location = new System.Drawing.Point(402, 10);
            this.rescoImgBtnSearch.Name = "rescoImgBtnSearch";
            this.rescoImgBtnSearch.Size = new System.Drawing.Size(63, 44);
            this.rescoImgBtnSearch.TabIndex = 1;
            this.rescoImgBtnSearch.Click += new System.EventHandler(this.rescoImgBtnSearch_Click);
            // 
            // FormSearchMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelSearchBack);
            this.Controls.Add(this.rescoImgBtnTitle);
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenuSearchM;
            this.MinimizeBox = false;
            this.Name = "FormSearchMember";
            this.Text = "UCS Mobile Client";
            this.Load += new System.EventHandler(this.FormSearchMember_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSearchMember_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.panelSearchBack.ResumeLayout(false);
            this.borderPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnListAllCheck)).EndInit();
            this.rescoGridSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnUserDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnLDAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOutlook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnShared)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSearch)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.MainMenu mainMenuSearchM;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private System.Windows.Forms.ImageList imgListIM;
        private System.Windows.Forms.ImageList imgListPhone;
        private System.Windows.Forms.ImageList imgListDetail;
        private BorderPanel panelSearchBack;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnSearch;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnLDAP;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnOutlook;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnShared;
        private BorderPanel borderPanel1;
        private Resco.Controls.SmartGrid.SmartGrid rescoGridSearch;
        private Resco.Controls.SmartGrid.Column columnMulti;
        private Resco.Controls.SmartGrid.Column columnIMStatus;
        private Resco.Controls.SmartGrid.Column columnPhoneStatus;
        private Resco.Controls.SmartGrid.Column columnName;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnUserDetail;
        private Resco.Controls.SmartGrid.Column columnDetailInfo;
        private System.Windows.Forms.TextBox txtbxInputSearch;
        private System.Windows.Forms.MenuItem menuItemClose;
        private System.Windows.Forms.MenuItem menuItemSelect;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnListAllCheck;
        private Resco.Controls.SmartGrid.Column columnKey;
        private Resco.Controls.SmartGrid.Column columnUserID;
        private System.Windows.Forms.MainMenu mainMenuSearchMForIMandFS;
        private System.Windows.Forms.MenuItem menuItemCancelIMandFS;
        private System.Windows.Forms.MenuItem menuItemOKforIMandFS;
        private System.Windows.Forms.Timer timerFunction;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;

    }
}

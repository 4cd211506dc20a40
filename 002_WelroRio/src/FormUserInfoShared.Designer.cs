namespace WelroRio
{
    partial class FormUserInfoShared
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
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

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserInfoShared));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.panelUserInfoBody = new System.Windows.Forms.Panel();
            this.rescoAdvLstUserInfo = new Resco.Controls.AdvancedList.AdvancedList();
            this.rowTemplateMyInfo = new Resco.Controls.AdvancedList.RowTemplate();
            this.imgCellMyPic = new Resco.Controls.AdvancedList.ImageCell();
            this.txtCellLabelName = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellName = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellLabelNickname = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellNickname = new Resco.Controls.AdvancedList.TextCell();
            this.imgCellIM = new Resco.Controls.AdvancedList.ImageCell();
            this.imgCellPhone = new Resco.Controls.AdvancedList.ImageCell();
            this.txtCellTextTodayMessage = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellLabelDPhone1 = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellDPhone1 = new Resco.Controls.AdvancedList.TextCell();
            this.btnCellDPhone1 = new Resco.Controls.AdvancedList.ButtonCell();
            this.txtCellLabelCellularPhone = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellCellularPhone = new Resco.Controls.AdvancedList.TextCell();
            this.btnCellCellularPhone = new Resco.Controls.AdvancedList.ButtonCell();
            this.txtCellLabelOfficePhone = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellOfficePhone = new Resco.Controls.AdvancedList.TextCell();
            this.btnCellOfficePhone = new Resco.Controls.AdvancedList.ButtonCell();
            this.txtCellLabelEmail = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellEmail = new Resco.Controls.AdvancedList.TextCell();
            this.btnCellButtonEmail = new Resco.Controls.AdvancedList.ButtonCell();
            this.txtCellLabelDPhone2 = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellDPhone2 = new Resco.Controls.AdvancedList.TextCell();
            this.btnCellButtonDPhone2 = new Resco.Controls.AdvancedList.ButtonCell();
            this.txtCellLabelDPhone3 = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellDPhone3 = new Resco.Controls.AdvancedList.TextCell();
            this.btnCellButtonDPhone3 = new Resco.Controls.AdvancedList.ButtonCell();
            this.txtCellLabelOfficeName = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellOfficeName = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellLabelOfficeDepart = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellOfficeDepart = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellLabelOfficeFax = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellOfficeFax = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellLabelOfficeAddr = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellOfficeAddr = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellLabelHomePhone = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellHomePhone = new Resco.Controls.AdvancedList.TextCell();
            this.btnCellButtonHomePhone = new Resco.Controls.AdvancedList.ButtonCell();
            this.txtCellLabelHomeAddr = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellHomeAddr = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellLabelTimeZone = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellTimeZone = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellLabelTime = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellTime = new Resco.Controls.AdvancedList.TextCell();
            this.separatorCell7 = new Resco.Controls.AdvancedList.SeparatorCell();
            this.separatorCell8 = new Resco.Controls.AdvancedList.SeparatorCell();
            this.separatorCell9 = new Resco.Controls.AdvancedList.SeparatorCell();
            this.separatorCell10 = new Resco.Controls.AdvancedList.SeparatorCell();
            this.imgListIM = new System.Windows.Forms.ImageList();
            this.imgListPhone = new System.Windows.Forms.ImageList();
            this.rescoTbTools = new Resco.Controls.CommonControls.ToolbarControl();
            this.tbitmIMNote = new Resco.Controls.CommonControls.ToolbarItem();
            this.tbitmFileSend = new Resco.Controls.CommonControls.ToolbarItem();
            this.tbitmAddDel = new Resco.Controls.CommonControls.ToolbarItem();
            this.tbitmBlockUnblock = new Resco.Controls.CommonControls.ToolbarItem();
            this.tbitmSMS = new Resco.Controls.CommonControls.ToolbarItem();
            this.tbitmSchDial = new Resco.Controls.CommonControls.ToolbarItem();
            this.imgListToolNormal = new System.Windows.Forms.ImageList();
            this.imgListToolPress = new System.Windows.Forms.ImageList();
            this.imgListToolDisabled = new System.Windows.Forms.ImageList();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.panelUserInfoBody.SuspendLayout();
            this.SuspendLayout();
            //
            // mainMenu1
            //
            this.mainMenu1.MenuItems.Add(this.menuItemBack);
            //
            // menuItemBack
            //
            this.menuItemBack.Text = "Back";
            this.menuItemBack.Click += new System.EventHandler(this.menuItemBack_Click);
            //
            // panelTitle
            //
            this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTitle.BackColor = System.Drawing.Color.White;
            this.panelTitle.Controls.Add(this.rescoImgBtnTitle);
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(480, 70);
            //
            // rescoImgBtnTitle
            //
            this.rescoImgBtnTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rescoImgBtnTitle.AutoTransparent = false;
            this.rescoImgBtnTitle.BorderEnabled = true;
            this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.StartScreen;
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            //
            // panelUserInfoBody
            //
            this.panelUserInfoBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.panelUserInfoBody.Controls.Add(this.rescoAdvLstUserInfo);
            this.panelUserInfoBody.Location = new System.Drawing.Point(4, 70);
            this.panelUserInfoBody.Name = "panelUserInfoBody";
            this.panelUserInfoBody.Size = new System.Drawing.Size(472, 563);
            //
            // rescoAdvLstUserInfo
            //
            this.rescoAdvLstUserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rescoAdvLstUserInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoAdvLstUserInfo.DataRows.Clear();
            this.rescoAdvLstUserInfo.DataRows.Add(new Resco.Controls.AdvancedList.Row(0, 0, -1, -1, new string[0]));
            this.rescoAdvLstUserInfo.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.rescoAdvLstUserInfo.GridLines = false;
            this.rescoAdvLstUserInfo.Location = new System.Drawing.Point(1, 1);
            this.rescoAdvLstUserInfo.Name = "rescoAdvLstUserInfo";
            this.rescoAdvLstUserInfo.ShowScrollbar = false;
            this.rescoAdvLstUserInfo.Size = new System.Drawing.Size(470, 561);
            this.rescoAdvLstUserInfo.TabIndex = 0;
            this.rescoAdvLstUserInfo.Templates.Add(this.rowTemplateMyInfo);
            this.rescoAdvLstUserInfo.ToolTipType = Resco.Controls.AdvancedList.ToolTipType.OnMouseButton;
            this.rescoAdvLstUserInfo.TouchScrolling = true;
            this.rescoAdvLstUserInfo.ButtonClick += new Resco.Controls.AdvancedList.ButtonEventHandler(this.rescoAdvLstUserInfo_ButtonClick);
            //
            // rowTemplateMyInfo
            //
            this.rowTemplateMyInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rowTemplateMyInfo.CellTemplates.Add(this.imgCellMyPic);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelName);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellName);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelNickname);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellNickname);
            this.rowTemplateMyInfo.CellTemplates.Add(this.imgCellIM);
            this.rowTemplateMyInfo.CellTemplates.Add(this.imgCellPhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellTextTodayMessage);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelDPhone1);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellDPhone1);
            this.rowTemplateMyInfo.CellTemplates.Add(this.btnCellDPhone1);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelCellularPhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellCellularPhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.btnCellCellularPhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelOfficePhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellOfficePhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.btnCellOfficePhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelEmail);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellEmail);
            this.rowTemplateMyInfo.CellTemplates.Add(this.btnCellButtonEmail);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelDPhone2);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellDPhone2);
            this.rowTemplateMyInfo.CellTemplates.Add(this.btnCellButtonDPhone2);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelDPhone3);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellDPhone3);
            this.rowTemplateMyInfo.CellTemplates.Add(this.btnCellButtonDPhone3);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelOfficeName);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellOfficeName);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelOfficeDepart);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellOfficeDepart);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelOfficeFax);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellOfficeFax);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelOfficeAddr);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellOfficeAddr);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelHomePhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellHomePhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.btnCellButtonHomePhone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelHomeAddr);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellHomeAddr);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelTimeZone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellTimeZone);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellLabelTime);
            this.rowTemplateMyInfo.CellTemplates.Add(this.txtCellTime);
            this.rowTemplateMyInfo.CellTemplates.Add(this.separatorCell7);
            this.rowTemplateMyInfo.CellTemplates.Add(this.separatorCell8);
            this.rowTemplateMyInfo.CellTemplates.Add(this.separatorCell9);
            this.rowTemplateMyInfo.CellTemplates.Add(this.separatorCell10);
            this.rowTemplateMyInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.rowTemplateMyInfo.Height = 1198;
            this.rowTemplateMyInfo.Name = "rowTemplateMyInfo";
            //
            // imgCellMyPic
            //
            this.imgCellMyPic.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.imgCellMyPic.Location = new System.Drawing.Point(17, 16);
            this.imgCellMyPic.Name = "MyPic";
            this.imgCellMyPic.Size = new System.Drawing.Size(116, 116);
            //
            // txtCellLabelName
            //
            this.txtCellLabelName.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellLabelName.CellSource.ConstantData = "Name";
            this.txtCellLabelName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtCellLabelName.Location = new System.Drawing.Point(147, 18);
            this.txtCellLabelName.Name = "LabelName";
            this.txtCellLabelName.Size = new System.Drawing.Size(120, 54);
            this.txtCellLabelName.TextFont = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            //
            // txtCellName
            //
            this.txtCellName.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellName.BackColor = System.Drawing.Color.White;
            this.txtCellName.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellName.CellSource.ColumnName = "first_name";
            this.txtCellName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellName.Location = new System.Drawing.Point(267, 18);
            this.txtCellName.Name = "TextName";
            this.txtCellName.Size = new System.Drawing.Size(186, 54);
            this.txtCellName.TextFont = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            //
            // txtCellLabelNickname
            //
            this.txtCellLabelNickname.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellLabelNickname.CellSource.ConstantData = "Nick";
            this.txtCellLabelNickname.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtCellLabelNickname.Location = new System.Drawing.Point(147, 81);
            this.txtCellLabelNickname.Name = "LabelNickname";
            this.txtCellLabelNickname.Size = new System.Drawing.Size(120, 54);
            this.txtCellLabelNickname.TextFont = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            //
            // txtCellNickname
            //
            this.txtCellNickname.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellNickname.BackColor = System.Drawing.Color.White;
            this.txtCellNickname.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellNickname.CellSource.ColumnName = "nickname";
            this.txtCellNickname.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellNickname.Location = new System.Drawing.Point(267, 81);
            this.txtCellNickname.Name = "TextNickname";
            this.txtCellNickname.Size = new System.Drawing.Size(186, 54);
            this.txtCellNickname.TextFont = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            //
            // imgCellIM
            //
            this.imgCellIM.Alignment = Resco.Controls.AdvancedList.Alignment.TopLeft;
            this.imgCellIM.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.imgCellIM.CellSource.ColumnName = "im_status";
            this.imgCellIM.Location = new System.Drawing.Point(17, 153);
            this.imgCellIM.Name = "ImageIMStatus";
            this.imgCellIM.Size = new System.Drawing.Size(38, 38);
            this.imgCellIM.TransparentColor = System.Drawing.Color.Fuchsia;
            //
            // imgCellPhone
            //
            this.imgCellPhone.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.imgCellPhone.CellSource.ColumnName = "phone_status";
            this.imgCellPhone.Location = new System.Drawing.Point(58, 153);
            this.imgCellPhone.Name = "ImagePhoneStatus";
            this.imgCellPhone.Size = new System.Drawing.Size(38, 38);
            this.imgCellPhone.TransparentColor = System.Drawing.Color.Fuchsia;
            //
            // txtCellTextTodayMessage
            //
            this.txtCellTextTodayMessage.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellTextTodayMessage.BackColor = System.Drawing.Color.White;
            this.txtCellTextTodayMessage.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellTextTodayMessage.CellSource.ConstantData = "";
            this.txtCellTextTodayMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellTextTodayMessage.Location = new System.Drawing.Point(99, 144);
            this.txtCellTextTodayMessage.Name = "TextTodayMessage";
            this.txtCellTextTodayMessage.Size = new System.Drawing.Size(354, 54);
            this.txtCellTextTodayMessage.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellLabelDPhone1
            //
            this.txtCellLabelDPhone1.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellLabelDPhone1.CellSource.ConstantData = "Desktop Phone 1";
            this.txtCellLabelDPhone1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtCellLabelDPhone1.Location = new System.Drawing.Point(17, 225);
            this.txtCellLabelDPhone1.Name = "LabelDPhone1";
            this.txtCellLabelDPhone1.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelDPhone1.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellDPhone1
            //
            this.txtCellDPhone1.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellDPhone1.BackColor = System.Drawing.Color.White;
            this.txtCellDPhone1.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellDPhone1.CellSource.ColumnName = "desktop_phone1";
            this.txtCellDPhone1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellDPhone1.Location = new System.Drawing.Point(219, 225);
            this.txtCellDPhone1.Name = "TextDPhone1";
            this.txtCellDPhone1.Size = new System.Drawing.Size(166, 54);
            this.txtCellDPhone1.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // btnCellDPhone1
            //
            this.btnCellDPhone1.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.btnCellDPhone1.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellDPhone1.ImagePosition = new System.Drawing.Point(0, 0);
            this.btnCellDPhone1.Location = new System.Drawing.Point(389, 225);
            this.btnCellDPhone1.Name = "ButtonDPhone1";
            this.btnCellDPhone1.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellDPhone1.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellDPhone1.PressedForeColor = System.Drawing.Color.Transparent;
            this.btnCellDPhone1.Selectable = true;
            this.btnCellDPhone1.Size = new System.Drawing.Size(66, 56);
            this.btnCellDPhone1.TransparentColor = System.Drawing.Color.Fuchsia;
            //
            // txtCellLabelCellularPhone
            //
            this.txtCellLabelCellularPhone.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellLabelCellularPhone.CellSource.ConstantData = "Cellular Phone";
            this.txtCellLabelCellularPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtCellLabelCellularPhone.Location = new System.Drawing.Point(17, 287);
            this.txtCellLabelCellularPhone.Name = "LabelCellularPhone";
            this.txtCellLabelCellularPhone.Size = new System.Drawing.Size(234, 54);
            this.txtCellLabelCellularPhone.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellCellularPhone
            //
            this.txtCellCellularPhone.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellCellularPhone.BackColor = System.Drawing.Color.White;
            this.txtCellCellularPhone.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellCellularPhone.CellSource.ColumnName = "cellular_phone";
            this.txtCellCellularPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellCellularPhone.Location = new System.Drawing.Point(219, 287);
            this.txtCellCellularPhone.Name = "TextCellularPhone";
            this.txtCellCellularPhone.Size = new System.Drawing.Size(166, 54);
            this.txtCellCellularPhone.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // btnCellCellularPhone
            //
            this.btnCellCellularPhone.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.btnCellCellularPhone.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellCellularPhone.ImagePosition = new System.Drawing.Point(0, 0);
            this.btnCellCellularPhone.Location = new System.Drawing.Point(389, 288);
            this.btnCellCellularPhone.Name = "ButtonCellularPhone";
            this.btnCellCellularPhone.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellCellularPhone.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellCellularPhone.PressedForeColor = System.Drawing.Color.Transparent;
            this.btnCellCellularPhone.Selectable = true;
            this.btnCellCellularPhone.Size = new System.Drawing.Size(66, 56);
            this.btnCellCellularPhone.TransparentColor = System.Drawing.Color.Fuchsia;
            //
            // txtCellLabelOfficePhone
            //
            this.txtCellLabelOfficePhone.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellLabelOfficePhone.CellSource.ConstantData = "Office Phone";
            this.txtCellLabelOfficePhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtCellLabelOfficePhone.Location = new System.Drawing.Point(17, 349);
            this.txtCellLabelOfficePhone.Name = "LabelOfficePhone";
            this.txtCellLabelOfficePhone.Size = new System.Drawing.Size(234, 54);
            this.txtCellLabelOfficePhone.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellOfficePhone
            //
            this.txtCellOfficePhone.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellOfficePhone.BackColor = System.Drawing.Color.White;
            this.txtCellOfficePhone.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellOfficePhone.CellSource.ColumnName = "office_telephone";
            this.txtCellOfficePhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellOfficePhone.Location = new System.Drawing.Point(219, 349);
            this.txtCellOfficePhone.Name = "TextOfficePhone";
            this.txtCellOfficePhone.Size = new System.Drawing.Size(166, 54);
            this.txtCellOfficePhone.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // btnCellOfficePhone
            //
            this.btnCellOfficePhone.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.btnCellOfficePhone.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellOfficePhone.Location = new System.Drawing.Point(389, 349);
            this.btnCellOfficePhone.Name = "ButtonOfficePhone";
            this.btnCellOfficePhone.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellOfficePhone.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellOfficePhone.PressedForeColor = System.Drawing.Color.Transparent;
            this.btnCellOfficePhone.Selectable = true;
            this.btnCellOfficePhone.Size = new System.Drawing.Size(66, 56);
            this.btnCellOfficePhone.TransparentColor = System.Drawing.Color.Fuchsia;
            //
            // txtCellLabelEmail
            //
            this.txtCellLabelEmail.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellLabelEmail.CellSource.ConstantData = "Email";
            this.txtCellLabelEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtCellLabelEmail.Location = new System.Drawing.Point(17, 411);
            this.txtCellLabelEmail.Name = "LabelEmail";
            this.txtCellLabelEmail.Size = new System.Drawing.Size(100, 54);
            this.txtCellLabelEmail.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellEmail
            //
            this.txtCellEmail.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellEmail.BackColor = System.Drawing.Color.White;
            this.txtCellEmail.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellEmail.CellSource.ColumnName = "email_address1";
            this.txtCellEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellEmail.Location = new System.Drawing.Point(128, 411);
            this.txtCellEmail.Name = "TextEmail";
            this.txtCellEmail.Size = new System.Drawing.Size(257, 54);
            this.txtCellEmail.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // btnCellButtonEmail
            //
            this.btnCellButtonEmail.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.btnCellButtonEmail.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonEmail.Location = new System.Drawing.Point(389, 411);
            this.btnCellButtonEmail.Name = "ButtonEmail";
            this.btnCellButtonEmail.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellButtonEmail.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonEmail.PressedForeColor = System.Drawing.Color.Transparent;
            this.btnCellButtonEmail.Selectable = true;
            this.btnCellButtonEmail.Size = new System.Drawing.Size(66, 56);
            this.btnCellButtonEmail.TransparentColor = System.Drawing.Color.Fuchsia;
            //
            // txtCellLabelDPhone2
            //
            this.txtCellLabelDPhone2.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellLabelDPhone2.CellSource.ConstantData = "Desktop Phone 2";
            this.txtCellLabelDPhone2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtCellLabelDPhone2.Location = new System.Drawing.Point(17, 504);
            this.txtCellLabelDPhone2.Name = "LabelDPhone2";
            this.txtCellLabelDPhone2.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelDPhone2.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellDPhone2
            //
            this.txtCellDPhone2.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellDPhone2.BackColor = System.Drawing.Color.White;
            this.txtCellDPhone2.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellDPhone2.CellSource.ColumnName = "desktop_phone2";
            this.txtCellDPhone2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellDPhone2.Location = new System.Drawing.Point(219, 504);
            this.txtCellDPhone2.Name = "TextDPhone2";
            this.txtCellDPhone2.Size = new System.Drawing.Size(166, 54);
            this.txtCellDPhone2.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);

            //
            // btnCellButtonDPhone2
            //
            this.btnCellButtonDPhone2.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.btnCellButtonDPhone2.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonDPhone2.Location = new System.Drawing.Point(389, 504);
            this.btnCellButtonDPhone2.Name = "ButtonDPhone2";
            this.btnCellButtonDPhone2.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellButtonDPhone2.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonDPhone2.PressedForeColor = System.Drawing.Color.Transparent;
            this.btnCellButtonDPhone2.Selectable = true;
            this.btnCellButtonDPhone2.Size = new System.Drawing.Size(66, 56);
            this.btnCellButtonDPhone2.TransparentColor = System.Drawing.Color.Fuchsia;
            //
            // txtCellLabelDPhone3
            //
            this.txtCellLabelDPhone3.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellLabelDPhone3.CellSource.ConstantData = "Desktop Phone 3";
            this.txtCellLabelDPhone3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtCellLabelDPhone3.Location = new System.Drawing.Point(17, 566);
            this.txtCellLabelDPhone3.Name = "LabelDPhone3";
            this.txtCellLabelDPhone3.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelDPhone3.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellDPhone3
            //
            this.txtCellDPhone3.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellDPhone3.BackColor = System.Drawing.Color.White;
            this.txtCellDPhone3.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellDPhone3.CellSource.ColumnName = "desktop_phone3";
            this.txtCellDPhone3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellDPhone3.Location = new System.Drawing.Point(219, 566);
            this.txtCellDPhone3.Name = "TextDPhone3";
            this.txtCellDPhone3.Size = new System.Drawing.Size(166, 54);
            this.txtCellDPhone3.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // btnCellButtonDPhone3
            //
            this.btnCellButtonDPhone3.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.btnCellButtonDPhone3.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonDPhone3.Location = new System.Drawing.Point(389, 566);
            this.btnCellButtonDPhone3.Name = "ButtonDPhone3";
            this.btnCellButtonDPhone3.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellButtonDPhone3.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonDPhone3.PressedForeColor = System.Drawing.Color.Transparent;
            this.btnCellButtonDPhone3.Selectable = true;
            this.btnCellButtonDPhone3.Size = new System.Drawing.Size(66, 56);
            this.btnCellButtonDPhone3.TransparentColor = System.Drawing.Color.Fuchsia;
            //
            // txtCellLabelOfficeName
            //
            this.txtCellLabelOfficeName.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellLabelOfficeName.CellSource.ConstantData = "Office Name";
            this.txtCellLabelOfficeName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtCellLabelOfficeName.Location = new System.Drawing.Point(17, 628);
            this.txtCellLabelOfficeName.Name = "LabelOfficeName";
            this.txtCellLabelOfficeName.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelOfficeName.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellOfficeName
            //
            this.txtCellOfficeName.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellOfficeName.BackColor = System.Drawing.Color.White;
            this.txtCellOfficeName.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellOfficeName.CellSource.ColumnName = "office_name";
            this.txtCellOfficeName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellOfficeName.Location = new System.Drawing.Point(219, 628);
            this.txtCellOfficeName.Name = "TextOfficeName";
            this.txtCellOfficeName.Size = new System.Drawing.Size(234, 54);
            this.txtCellOfficeName.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellLabelOfficeDepart
            //
            this.txtCellLabelOfficeDepart.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellLabelOfficeDepart.CellSource.ConstantData = "Office Depart.";
            this.txtCellLabelOfficeDepart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtCellLabelOfficeDepart.Location = new System.Drawing.Point(17, 690);
            this.txtCellLabelOfficeDepart.Name = "LabelOfficeDepart";
            this.txtCellLabelOfficeDepart.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelOfficeDepart.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellOfficeDepart
            //
            this.txtCellOfficeDepart.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellOfficeDepart.BackColor = System.Drawing.Color.White;
            this.txtCellOfficeDepart.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellOfficeDepart.CellSource.ColumnName = "office_department";
            this.txtCellOfficeDepart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellOfficeDepart.Location = new System.Drawing.Point(219, 690);
            this.txtCellOfficeDepart.Name = "TextOfficeDepart";
            this.txtCellOfficeDepart.Size = new System.Drawing.Size(234, 54);
            this.txtCellOfficeDepart.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellLabelOfficeFax
            //
            this.txtCellLabelOfficeFax.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellLabelOfficeFax.CellSource.ConstantData = "Office Fax";
            this.txtCellLabelOfficeFax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtCellLabelOfficeFax.Location = new System.Drawing.Point(17, 752);
            this.txtCellLabelOfficeFax.Name = "LabelOfficeFax";
            this.txtCellLabelOfficeFax.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelOfficeFax.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellOfficeFax
            //
            this.txtCellOfficeFax.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellOfficeFax.BackColor = System.Drawing.Color.White;
            this.txtCellOfficeFax.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellOfficeFax.CellSource.ColumnName = "office_fax";
            this.txtCellOfficeFax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellOfficeFax.Location = new System.Drawing.Point(219, 752);
            this.txtCellOfficeFax.Name = "TextOfficeFax";
            this.txtCellOfficeFax.Size = new System.Drawing.Size(234, 54);
            this.txtCellOfficeFax.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellLabelOfficeAddr
            //
            this.txtCellLabelOfficeAddr.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellLabelOfficeAddr.CellSource.ConstantData = "Office Addr.";
            this.txtCellLabelOfficeAddr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtCellLabelOfficeAddr.Location = new System.Drawing.Point(17, 814);
            this.txtCellLabelOfficeAddr.Name = "LabelOfficeAddr";
            this.txtCellLabelOfficeAddr.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelOfficeAddr.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellOfficeAddr
            //
            this.txtCellOfficeAddr.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellOfficeAddr.BackColor = System.Drawing.Color.White;
            this.txtCellOfficeAddr.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellOfficeAddr.CellSource.ColumnName = "office_address";
            this.txtCellOfficeAddr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellOfficeAddr.Location = new System.Drawing.Point(219, 814);
            this.txtCellOfficeAddr.Name = "TextOfficeAddr";
            this.txtCellOfficeAddr.Size = new System.Drawing.Size(234, 54);
            this.txtCellOfficeAddr.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellLabelHomePhone
            //
            this.txtCellLabelHomePhone.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellLabelHomePhone.CellSource.ConstantData = "Home Phone";
            this.txtCellLabelHomePhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtCellLabelHomePhone.Location = new System.Drawing.Point(17, 907);
            this.txtCellLabelHomePhone.Name = "LabelHomePhone";
            this.txtCellLabelHomePhone.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelHomePhone.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellHomePhone
            //
            this.txtCellHomePhone.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellHomePhone.BackColor = System.Drawing.Color.White;
            this.txtCellHomePhone.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellHomePhone.CellSource.ColumnName = "home_telephone";
            this.txtCellHomePhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellHomePhone.Location = new System.Drawing.Point(219, 907);
            this.txtCellHomePhone.Name = "TextHomePhone";
            this.txtCellHomePhone.Size = new System.Drawing.Size(166, 54);
            this.txtCellHomePhone.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // btnCellButtonHomePhone
            //
            this.btnCellButtonHomePhone.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.btnCellButtonHomePhone.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonHomePhone.Location = new System.Drawing.Point(389, 907);
            this.btnCellButtonHomePhone.Name = "ButtonHomePhone";
            this.btnCellButtonHomePhone.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellButtonHomePhone.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonHomePhone.PressedForeColor = System.Drawing.Color.Transparent;
            this.btnCellButtonHomePhone.Selectable = true;
            this.btnCellButtonHomePhone.Size = new System.Drawing.Size(66, 56);
            this.btnCellButtonHomePhone.TransparentColor = System.Drawing.Color.Fuchsia;
            //
            // txtCellLabelHomeAddr
            //
            this.txtCellLabelHomeAddr.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellLabelHomeAddr.CellSource.ConstantData = "Home Addr.";
            this.txtCellLabelHomeAddr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtCellLabelHomeAddr.Location = new System.Drawing.Point(17, 969);
            this.txtCellLabelHomeAddr.Name = "LabelHomeAddr";
            this.txtCellLabelHomeAddr.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelHomeAddr.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellHomeAddr
            //
            this.txtCellHomeAddr.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellHomeAddr.BackColor = System.Drawing.Color.White;
            this.txtCellHomeAddr.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellHomeAddr.CellSource.ColumnName = "home_address";
            this.txtCellHomeAddr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellHomeAddr.Location = new System.Drawing.Point(219, 969);
            this.txtCellHomeAddr.Name = "TextHomeAddr";
            this.txtCellHomeAddr.Size = new System.Drawing.Size(234, 54);
            this.txtCellHomeAddr.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellLabelTimeZone
            //
            this.txtCellLabelTimeZone.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellLabelTimeZone.CellSource.ConstantData = "Time Zone";
            this.txtCellLabelTimeZone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtCellLabelTimeZone.Location = new System.Drawing.Point(17, 1062);
            this.txtCellLabelTimeZone.Name = "LabelTimeZone";
            this.txtCellLabelTimeZone.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelTimeZone.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellTimeZone
            //
            this.txtCellTimeZone.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellTimeZone.BackColor = System.Drawing.Color.White;
            this.txtCellTimeZone.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellTimeZone.CellSource.ConstantData = "";
            this.txtCellTimeZone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellTimeZone.Location = new System.Drawing.Point(219, 1062);
            this.txtCellTimeZone.Name = "TextTimeZone";
            this.txtCellTimeZone.Size = new System.Drawing.Size(234, 54);
            this.txtCellTimeZone.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellLabelTime
            //
            this.txtCellLabelTime.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellLabelTime.CellSource.ConstantData = "Time";
            this.txtCellLabelTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtCellLabelTime.Location = new System.Drawing.Point(17, 1124);
            this.txtCellLabelTime.Name = "LabelTime";
            this.txtCellLabelTime.Size = new System.Drawing.Size(200, 54);
            this.txtCellLabelTime.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // txtCellTime
            //
            this.txtCellTime.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.txtCellTime.BackColor = System.Drawing.Color.White;
            this.txtCellTime.Border = Resco.Controls.AdvancedList.BorderType.FixedSingle;
            this.txtCellTime.CellSource.ConstantData = "";
            this.txtCellTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.txtCellTime.Location = new System.Drawing.Point(219, 1124);
            this.txtCellTime.Name = "TextTime";
            this.txtCellTime.Size = new System.Drawing.Size(234, 54);
            this.txtCellTime.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            //
            // separatorCell7
            //
            this.separatorCell7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.separatorCell7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.separatorCell7.Location = new System.Drawing.Point(2, 206);
            this.separatorCell7.Name = "Separator2";
            this.separatorCell7.Size = new System.Drawing.Size(466, 1);
            //
            // separatorCell8
            //
            this.separatorCell8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.separatorCell8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.separatorCell8.Location = new System.Drawing.Point(2, 485);
            this.separatorCell8.Name = "Separator3";
            this.separatorCell8.Size = new System.Drawing.Size(466, 1);
            //
            // separatorCell9
            //
            this.separatorCell9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.separatorCell9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.separatorCell9.Location = new System.Drawing.Point(2, 888);
            this.separatorCell9.Name = "Separator4";
            this.separatorCell9.Size = new System.Drawing.Size(466, 1);
            //
            // separatorCell10
            //
            this.separatorCell10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.separatorCell10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.separatorCell10.Location = new System.Drawing.Point(2, 1043);
            this.separatorCell10.Name = "Separator5";
            this.separatorCell10.Size = new System.Drawing.Size(466, 1);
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
            // rescoTbTools
            //
            this.rescoTbTools.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoTbTools.EnableArrowsTransparency = false;
            this.rescoTbTools.EnableTouchScrolling = false;
            this.rescoTbTools.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoTbTools.Items.Add(this.tbitmIMNote);
            this.rescoTbTools.Items.Add(this.tbitmFileSend);
            this.rescoTbTools.Items.Add(this.tbitmAddDel);
            this.rescoTbTools.Items.Add(this.tbitmBlockUnblock);
            this.rescoTbTools.Items.Add(this.tbitmSMS);
            this.rescoTbTools.Items.Add(this.tbitmSchDial);
            this.rescoTbTools.Location = new System.Drawing.Point(6, 637);
            this.rescoTbTools.Name = "rescoTbTools";
            this.rescoTbTools.SelectBeforeScrolling = false;
            this.rescoTbTools.SelectedIndex = -1;
            this.rescoTbTools.Size = new System.Drawing.Size(468, 59);
            this.rescoTbTools.TabIndex = 9;
            this.rescoTbTools.TouchSensitivity = 1;
            this.rescoTbTools.SelectionChanged += new System.EventHandler(this.rescoTbTools_SelectionChanged);
            //
            // tbitmIMNote
            //
            this.tbitmIMNote.AutoTransparent = true;
            this.tbitmIMNote.CustomSize = new System.Drawing.Size(0, 0);
            this.tbitmIMNote.ImageDefaultVGA = ((System.Drawing.Bitmap)(resources.GetObject("tbitmIMNote.ImageDefaultVGA")));
            this.tbitmIMNote.ItemSizeType = Resco.Controls.CommonControls.ToolbarItemSizeType.Custom;
            this.tbitmIMNote.Name = "tbitmIMNote";
            this.tbitmIMNote.ToolbarItemBehavior = Resco.Controls.CommonControls.ToolbarItemBehaviorType.RadioLike;
            //
            // tbitmFileSend
            //
            this.tbitmFileSend.AutoTransparent = true;
            this.tbitmFileSend.CustomSize = new System.Drawing.Size(0, 0);
            this.tbitmFileSend.ImageDefaultVGA = ((System.Drawing.Bitmap)(resources.GetObject("tbitmFileSend.ImageDefaultVGA")));
            this.tbitmFileSend.ItemSizeType = Resco.Controls.CommonControls.ToolbarItemSizeType.Custom;
            this.tbitmFileSend.Name = "tbitmFileSend";
            this.tbitmFileSend.ToolbarItemBehavior = Resco.Controls.CommonControls.ToolbarItemBehaviorType.RadioLike;
            //
            // tbitmAddDel
            //
            this.tbitmAddDel.AutoTransparent = true;
            this.tbitmAddDel.CustomSize = new System.Drawing.Size(0, 0);
            this.tbitmAddDel.ImageDefaultVGA = ((System.Drawing.Bitmap)(resources.GetObject("tbitmAddDel.ImageDefaultVGA")));
            this.tbitmAddDel.ItemSizeType = Resco.Controls.CommonControls.ToolbarItemSizeType.Custom;
            this.tbitmAddDel.Name = "tbitmAddDel";
            this.tbitmAddDel.ToolbarItemBehavior = Resco.Controls.CommonControls.ToolbarItemBehaviorType.RadioLike;
            //
            // tbitmBlockUnblock
            //
            this.tbitmBlockUnblock.AutoTransparent = true;
            this.tbitmBlockUnblock.CustomSize = new System.Drawing.Size(0, 0);
            this.tbitmBlockUnblock.ImageDefaultVGA = ((System.Drawing.Bitmap)(resources.GetObject("tbitmBlockUnblock.ImageDefaultVGA")));
            this.tbitmBlockUnblock.ItemSizeType = Resco.Controls.CommonControls.ToolbarItemSizeType.Custom;
            this.tbitmBlockUnblock.Name = "tbitmBlockUnblock";
            this.tbitmBlockUnblock.ToolbarItemBehavior = Resco.Controls.CommonControls.ToolbarItemBehaviorType.RadioLike;
            //
            // tbitmSMS
            //
            this.tbitmSMS.AutoTransparent = true;
            this.tbitmSMS.CustomSize = new System.Drawing.Size(0, 0);
            this.tbitmSMS.ImageDefaultVGA = ((System.Drawing.Bitmap)(resources.GetObject("tbitmSMS.ImageDefaultVGA")));
            this.tbitmSMS.ItemSizeType = Resco.Controls.CommonControls.ToolbarItemSizeType.Custom;
            this.tbitmSMS.Name = "tbitmSMS";
            this.tbitmSMS.ToolbarItemBehavior = Resco.Controls.CommonControls.ToolbarItemBehaviorType.RadioLike;
            //
            // tbitmSchDial
            //
            this.tbitmSchDial.AutoTransparent = true;
            this.tbitmSchDial.CustomSize = new System.Drawing.Size(0, 0);
            this.tbitmSchDial.ImageDefaultVGA = ((System.Drawing.Bitmap)(resources.GetObject("tbitmSchDial.ImageDefaultVGA")));
            this.tbitmSchDial.ItemSizeType = Resco.Controls.CommonControls.ToolbarItemSizeType.Custom;
            this.tbitmSchDial.Name = "tbitmSchDial";
            this.tbitmSchDial.ToolbarItemBehavior = Resco.Controls.CommonControls.ToolbarItemBehaviorType.RadioLike;
            //
            // imgListToolNormal
            //
            this.imgListToolNormal.ImageSize = new System.Drawing.Size(78, 59);
            this.imgListToolNormal.Images.Clear();
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource10"))));
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource11"))));
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource12"))));
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource13"))));
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource14"))));
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource15"))));
            this.imgListToolNormal.Images.Add(((System.Drawing.Image)(resources.GetObject("resource16"))));
            //
            // imgListToolPress
            //
            this.imgListToolPress.ImageSize = new System.Drawing.Size(78, 59);
            this.imgListToolPress.Images.Clear();
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource17"))));
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource18"))));
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource19"))));
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource20"))));
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource21"))));
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource22"))));
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource23"))));
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource24"))));
            this.imgListToolPress.Images.Add(((System.Drawing.Image)(resources.GetObject("resource25"))));
            //
            // imgListToolDisabled
            //
            this.imgListToolDisabled.ImageSize = new System.Drawing.Size(78, 59);
            //
            // FormUserInfoShared
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.rescoTbTools);
            this.Controls.Add(this.panelUserInfoBody);
            this.ForeColor = System.Drawing.Color.Black;
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormUserInfoShared";
            this.Text = "UCS - User Info";
            this.Load += new System.EventHandler(this.FormUserInfoShared_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormUserInfoShared_Closing);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.panelUserInfoBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItemBack;
        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private System.Windows.Forms.Panel panelUserInfoBody;
        private Resco.Controls.AdvancedList.AdvancedList rescoAdvLstUserInfo;
        private Resco.Controls.AdvancedList.RowTemplate rowTemplateMyInfo;
        private Resco.Controls.AdvancedList.ImageCell imgCellMyPic;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelName;
        private Resco.Controls.AdvancedList.TextCell txtCellName;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelNickname;
        private Resco.Controls.AdvancedList.TextCell txtCellNickname;
        private Resco.Controls.AdvancedList.ImageCell imgCellIM;
        private Resco.Controls.AdvancedList.ImageCell imgCellPhone;
        private Resco.Controls.AdvancedList.TextCell txtCellTextTodayMessage;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelDPhone1;
        private Resco.Controls.AdvancedList.TextCell txtCellDPhone1;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelCellularPhone;
        private Resco.Controls.AdvancedList.TextCell txtCellCellularPhone;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelOfficePhone;
        private Resco.Controls.AdvancedList.TextCell txtCellOfficePhone;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelEmail;
        private Resco.Controls.AdvancedList.TextCell txtCellEmail;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelDPhone2;
        private Resco.Controls.AdvancedList.TextCell txtCellDPhone2;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelDPhone3;
        private Resco.Controls.AdvancedList.TextCell txtCellDPhone3;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelOfficeName;
        private Resco.Controls.AdvancedList.TextCell txtCellOfficeName;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelOfficeDepart;
        private Resco.Controls.AdvancedList.TextCell txtCellOfficeDepart;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelOfficeFax;
        private Resco.Controls.AdvancedList.TextCell txtCellOfficeFax;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelOfficeAddr;
        private Resco.Controls.AdvancedList.TextCell txtCellOfficeAddr;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelHomePhone;
        private Resco.Controls.AdvancedList.TextCell txtCellHomePhone;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelHomeAddr;
        private Resco.Controls.AdvancedList.TextCell txtCellHomeAddr;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelTimeZone;
        private Resco.Controls.AdvancedList.TextCell txtCellTimeZone;
        private Resco.Controls.AdvancedList.TextCell txtCellLabelTime;
        private Resco.Controls.AdvancedList.TextCell txtCellTime;
        private Resco.Controls.AdvancedList.SeparatorCell separatorCell7;
        private Resco.Controls.AdvancedList.SeparatorCell separatorCell8;
        private Resco.Controls.AdvancedList.SeparatorCell separatorCell9;
        private Resco.Controls.AdvancedList.SeparatorCell separatorCell10;
        private Resco.Controls.CommonControls.ToolbarControl rescoTbTools;
        private Resco.Controls.CommonControls.ToolbarItem tbitmIMNote;
        private Resco.Controls.CommonControls.ToolbarItem tbitmFileSend;
        private Resco.Controls.CommonControls.ToolbarItem tbitmAddDel;
        private Resco.Controls.CommonControls.ToolbarItem tbitmBlockUnblock;
        private Resco.Controls.CommonControls.ToolbarItem tbitmSMS;
        private Resco.Controls.CommonControls.ToolbarItem tbitmSchDial;
        public System.Windows.Forms.ImageList imgListIM;
        public System.Windows.Forms.ImageList imgListPhone;
        private System.Windows.Forms.ImageList imgListToolNormal;
        private System.Windows.Forms.ImageList imgListToolPress;
        private Resco.Controls.AdvancedList.ButtonCell btnCellDPhone1;
        private Resco.Controls.AdvancedList.ButtonCell btnCellCellularPhone;
        private Resco.Controls.AdvancedList.ButtonCell btnCellOfficePhone;
        private Resco.Controls.AdvancedList.ButtonCell btnCellButtonEmail;
        private Resco.Controls.AdvancedList.ButtonCell btnCellButtonDPhone2;
        private Resco.Controls.AdvancedList.ButtonCell btnCellButtonDPhone3;
        private Resco.Controls.AdvancedList.ButtonCell btnCellButtonHomePhone;
        private System.Windows.Forms.ImageList imgListToolDisabled;
    }
}

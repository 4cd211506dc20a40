namespace WelroRio
{
    partial class FormScheduledDial
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.menuItemMenu = new System.Windows.Forms.MenuItem();
            this.menuItemAddSchedDial = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.imageButtonTitleImage = new Resco.Controls.OutlookControls.ImageButton();
            this.panelList = new System.Windows.Forms.Panel();
            this.rescoAdvLstSchedDial = new Resco.Controls.AdvancedList.AdvancedList();
            this.rowTemplateSchedDialNormal = new Resco.Controls.AdvancedList.RowTemplate();
            this.imgCellSchedStatus = new Resco.Controls.AdvancedList.ImageCell();
            this.txtCellTextSchedDateTime = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellTextSchedName = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellTextSchedPhone = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellTextSchedMemo = new Resco.Controls.AdvancedList.TextCell();
            this.TextSchedSerialKey = new Resco.Controls.AdvancedList.TextCell();
            this.rowTemplateSchedDialSelected = new Resco.Controls.AdvancedList.RowTemplate();
            this.imgCellSchedStatusSelected = new Resco.Controls.AdvancedList.ImageCell();
            this.txtCellTextSchedDateTimeSelected = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellTextSchedNameSelected = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellTextSchedPhoneSelected = new Resco.Controls.AdvancedList.TextCell();
            this.txtCellTextSchedMemoSelected = new Resco.Controls.AdvancedList.TextCell();
            this.btnCellButtonSchedCall = new Resco.Controls.AdvancedList.ButtonCell();
            this.btnCellButtonSchedEdit = new Resco.Controls.AdvancedList.ButtonCell();
            this.btnCellButtonSchedDel = new Resco.Controls.AdvancedList.ButtonCell();
            this.TextSchedSerialKeySelected = new Resco.Controls.AdvancedList.TextCell();
            this.panelEmptyList = new System.Windows.Forms.Panel();
            this.lblAddNew = new System.Windows.Forms.Label();
            this.imgBtnAddNew = new Resco.Controls.OutlookControls.ImageButton();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonTitleImage)).BeginInit();
            this.panelList.SuspendLayout();
            this.panelEmptyList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnAddNew)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemBack);
            this.mainMenu1.MenuItems.Add(this.menuItemMenu);
            // 
            // menuItemBack
            // 
            this.menuItemBack.Text = "Back";
            this.menuItemBack.Click += new System.EventHandler(this.menuItemBack_Click);
            // 
            // menuItemMenu
            // 
            this.menuItemMenu.MenuItems.Add(this.menuItemAddSchedDial);
            this.menuItemMenu.Text = "Menu";
            // 
            // menuItemAddSchedDial
            // 
            this.menuItemAddSchedDial.Text = "Add Scheduled Dial";
            this.menuItemAddSchedDial.Click += new System.EventHandler(this.menuItemAddSchedDial_Click);
            // 
            // panelTitle
            // 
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
            this.imageButtonTitleImage.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(3));
            this.imageButtonTitleImage.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.imageButtonTitleImage.ForeColor = System.Drawing.Color.White;
            this.imageButtonTitleImage.Location = new System.Drawing.Point(4, 4);
            this.imageButtonTitleImage.Name = "imageButtonTitleImage";
            this.imageButtonTitleImage.Size = new System.Drawing.Size(472, 61);
            this.imageButtonTitleImage.TabIndex = 0;
            // 
            // panelList
            // 
            this.panelList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelList.BackColor = System.Drawing.Color.FromArgb(93, 93, 93);
            this.panelList.Controls.Add(this.rescoAdvLstSchedDial);
            this.panelList.Location = new System.Drawing.Point(4, 70);
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(472, 624);
            // 
            // rescoAdvLstSchedDial
            // 
            this.rescoAdvLstSchedDial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rescoAdvLstSchedDial.BackColor = System.Drawing.Color.White;
            this.rescoAdvLstSchedDial.DataRows.Clear();
            this.rescoAdvLstSchedDial.GridColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.rescoAdvLstSchedDial.Location = new System.Drawing.Point(1, 1);
            this.rescoAdvLstSchedDial.Name = "rescoAdvLstSchedDial";
            this.rescoAdvLstSchedDial.SelectedTemplateIndex = 1;
            this.rescoAdvLstSchedDial.ShowScrollbar = false;
            this.rescoAdvLstSchedDial.Size = new System.Drawing.Size(470, 622);
            this.rescoAdvLstSchedDial.TabIndex = 0;
            this.rescoAdvLstSchedDial.Templates.Add(this.rowTemplateSchedDialNormal);
            this.rescoAdvLstSchedDial.Templates.Add(this.rowTemplateSchedDialSelected);
            this.rescoAdvLstSchedDial.ToolTipType = ((Resco.Controls.AdvancedList.ToolTipType)(1));
            this.rescoAdvLstSchedDial.TouchScrolling = true;
            this.rescoAdvLstSchedDial.ButtonClick += new Resco.Controls.AdvancedList.ButtonEventHandler(this.rescoAdvLstSchedDial_ButtonClick);
            // 
            // rowTemplateSchedDialNormal
            // 
            this.rowTemplateSchedDialNormal.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rowTemplateSchedDialNormal.CellTemplates.Add(this.imgCellSchedStatus);
            this.rowTemplateSchedDialNormal.CellTemplates.Add(this.txtCellTextSchedDateTime);
            this.rowTemplateSchedDialNormal.CellTemplates.Add(this.txtCellTextSchedName);
            this.rowTemplateSchedDialNormal.CellTemplates.Add(this.txtCellTextSchedPhone);
            this.rowTemplateSchedDialNormal.CellTemplates.Add(this.txtCellTextSchedMemo);
            this.rowTemplateSchedDialNormal.CellTemplates.Add(this.TextSchedSerialKey);
            this.rowTemplateSchedDialNormal.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rowTemplateSchedDialNormal.Height = 158;
            this.rowTemplateSchedDialNormal.Name = "rowTemplateSchedDialNormal";
            // 
            // imgCellSchedStatus
            // 
            this.imgCellSchedStatus.Alignment = ((Resco.Controls.AdvancedList.Alignment)(0));
            this.imgCellSchedStatus.CellSource.ColumnName = "schedule_status";
            this.imgCellSchedStatus.Location = new System.Drawing.Point(14, 23);
            this.imgCellSchedStatus.Name = "ImgSchedStatus";
            this.imgCellSchedStatus.Size = new System.Drawing.Size(61, 46);
            this.imgCellSchedStatus.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // txtCellTextSchedDateTime
            // 
            this.txtCellTextSchedDateTime.CellSource.ColumnName = "schedule_datetime";
            this.txtCellTextSchedDateTime.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.txtCellTextSchedDateTime.Location = new System.Drawing.Point(90, 23);
            this.txtCellTextSchedDateTime.Name = "TextSchedDateTime";
            this.txtCellTextSchedDateTime.SelectedBackColor = System.Drawing.Color.Transparent;
            this.txtCellTextSchedDateTime.SelectedForeColor = System.Drawing.Color.White;
            this.txtCellTextSchedDateTime.Size = new System.Drawing.Size(360, 45);
            this.txtCellTextSchedDateTime.TextFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellTextSchedName
            // 
            this.txtCellTextSchedName.CellSource.ColumnName = "schedule_name";
            this.txtCellTextSchedName.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.txtCellTextSchedName.Location = new System.Drawing.Point(90, 68);
            this.txtCellTextSchedName.Name = "TextSchedName";
            this.txtCellTextSchedName.SelectedBackColor = System.Drawing.Color.Transparent;
            this.txtCellTextSchedName.SelectedForeColor = System.Drawing.Color.White;
            this.txtCellTextSchedName.Size = new System.Drawing.Size(180, 45);
            this.txtCellTextSchedName.TextFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellTextSchedPhone
            // 
            this.txtCellTextSchedPhone.Alignment = ((Resco.Controls.AdvancedList.Alignment)(9));
            this.txtCellTextSchedPhone.CellSource.ColumnName = "dialnumber";
            this.txtCellTextSchedPhone.Location = new System.Drawing.Point(270, 68);
            this.txtCellTextSchedPhone.Name = "TextSchedPhone";
            this.txtCellTextSchedPhone.Size = new System.Drawing.Size(180, 45);
            this.txtCellTextSchedPhone.TextFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellTextSchedMemo
            // 
            this.txtCellTextSchedMemo.CellSource.ColumnName = "memo";
            this.txtCellTextSchedMemo.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.txtCellTextSchedMemo.Location = new System.Drawing.Point(90, 113);
            this.txtCellTextSchedMemo.Name = "TextSchedMemo";
            this.txtCellTextSchedMemo.SelectedBackColor = System.Drawing.Color.Transparent;
            this.txtCellTextSchedMemo.SelectedForeColor = System.Drawing.Color.White;
            this.txtCellTextSchedMemo.Size = new System.Drawing.Size(360, 45);
            this.txtCellTextSchedMemo.TextFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            // 
            // TextSchedSerialKey
            // 
            this.TextSchedSerialKey.CellSource.ColumnName = "serial_key";
            this.TextSchedSerialKey.Location = new System.Drawing.Point(0, 0);
            this.TextSchedSerialKey.Size = new System.Drawing.Size(0, 0);
            // 
            // rowTemplateSchedDialSelected
            // 
            this.rowTemplateSchedDialSelected.BackColor = System.Drawing.Color.Transparent;
            this.rowTemplateSchedDialSelected.CellTemplates.Add(this.imgCellSchedStatusSelected);
            this.rowTemplateSchedDialSelected.CellTemplates.Add(this.txtCellTextSchedDateTimeSelected);
            this.rowTemplateSchedDialSelected.CellTemplates.Add(this.txtCellTextSchedNameSelected);
            this.rowTemplateSchedDialSelected.CellTemplates.Add(this.txtCellTextSchedPhoneSelected);
            this.rowTemplateSchedDialSelected.CellTemplates.Add(this.txtCellTextSchedMemoSelected);
            this.rowTemplateSchedDialSelected.CellTemplates.Add(this.btnCellButtonSchedCall);
            this.rowTemplateSchedDialSelected.CellTemplates.Add(this.btnCellButtonSchedEdit);
            this.rowTemplateSchedDialSelected.CellTemplates.Add(this.btnCellButtonSchedDel);
            this.rowTemplateSchedDialSelected.CellTemplates.Add(this.TextSchedSerialKeySelected);
            this.rowTemplateSchedDialSelected.ForeColor = System.Drawing.Color.White;
            this.rowTemplateSchedDialSelected.GradientBackColor = new Resco.Controls.AdvancedList.GradientColor(System.Drawing.Color.FromArgb(5, 6, 6), System.Drawing.Color.FromArgb(51, 109, 169), System.Drawing.Color.Transparent, System.Drawing.Color.FromArgb(146, 181, 215), ((Resco.Controls.AdvancedList.FillDirection)(1)));
            this.rowTemplateSchedDialSelected.Height = 244;
            this.rowTemplateSchedDialSelected.Name = "rowTemplateSchedDialSelected";
            // 
            // imgCellSchedStatusSelected
            // 
            this.imgCellSchedStatusSelected.CellSource.ColumnName = "schedule_status";
            this.imgCellSchedStatusSelected.Location = new System.Drawing.Point(14, 23);
            this.imgCellSchedStatusSelected.Name = "ImgSchedStatusSelected";
            this.imgCellSchedStatusSelected.Size = new System.Drawing.Size(61, 46);
            this.imgCellSchedStatusSelected.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // txtCellTextSchedDateTimeSelected
            // 
            this.txtCellTextSchedDateTimeSelected.CellSource.ColumnName = "schedule_datetime";
            this.txtCellTextSchedDateTimeSelected.ForeColor = System.Drawing.Color.White;
            this.txtCellTextSchedDateTimeSelected.Location = new System.Drawing.Point(90, 23);
            this.txtCellTextSchedDateTimeSelected.Name = "TextSchedDateTimeSelected";
            this.txtCellTextSchedDateTimeSelected.SelectedBackColor = System.Drawing.Color.Transparent;
            this.txtCellTextSchedDateTimeSelected.SelectedForeColor = System.Drawing.Color.White;
            this.txtCellTextSchedDateTimeSelected.Size = new System.Drawing.Size(360, 45);
            this.txtCellTextSchedDateTimeSelected.TextFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellTextSchedNameSelected
            // 
            this.txtCellTextSchedNameSelected.CellSource.ColumnName = "schedule_name";
            this.txtCellTextSchedNameSelected.ForeColor = System.Drawing.Color.White;
            this.txtCellTextSchedNameSelected.Location = new System.Drawing.Point(90, 68);
            this.txtCellTextSchedNameSelected.Name = "TextSchedNameSelected";
            this.txtCellTextSchedNameSelected.SelectedBackColor = System.Drawing.Color.Transparent;
            this.txtCellTextSchedNameSelected.SelectedForeColor = System.Drawing.Color.White;
            this.txtCellTextSchedNameSelected.Size = new System.Drawing.Size(180, 45);
            this.txtCellTextSchedNameSelected.TextFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellTextSchedPhoneSelected
            // 
            this.txtCellTextSchedPhoneSelected.Alignment = ((Resco.Controls.AdvancedList.Alignment)(9));
            this.txtCellTextSchedPhoneSelected.CellSource.ColumnName = "dialnumber";
            this.txtCellTextSchedPhoneSelected.ForeColor = System.Drawing.Color.White;
            this.txtCellTextSchedPhoneSelected.Location = new System.Drawing.Point(270, 68);
            this.txtCellTextSchedPhoneSelected.Name = "TextSchedPhoneSelected";
            this.txtCellTextSchedPhoneSelected.SelectedBackColor = System.Drawing.Color.Transparent;
            this.txtCellTextSchedPhoneSelected.SelectedForeColor = System.Drawing.Color.White;
            this.txtCellTextSchedPhoneSelected.Size = new System.Drawing.Size(180, 45);
            this.txtCellTextSchedPhoneSelected.TextFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            // 
            // txtCellTextSchedMemoSelected
            // 
            this.txtCellTextSchedMemoSelected.CellSource.ColumnName = "memo";
            this.txtCellTextSchedMemoSelected.ForeColor = System.Drawing.Color.White;
            this.txtCellTextSchedMemoSelected.Location = new System.Drawing.Point(90, 113);
            this.txtCellTextSchedMemoSelected.Name = "TextSchedMemoSelected";
            this.txtCellTextSchedMemoSelected.SelectedBackColor = System.Drawing.Color.Transparent;
            this.txtCellTextSchedMemoSelected.SelectedForeColor = System.Drawing.Color.White;
            this.txtCellTextSchedMemoSelected.Size = new System.Drawing.Size(360, 45);
            this.txtCellTextSchedMemoSelected.TextFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            // 
            // btnCellButtonSchedCall
            // 
            this.btnCellButtonSchedCall.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonSchedCall.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.btnCellButtonSchedCall.ImagePosition = new System.Drawing.Point(0, 0);
            this.btnCellButtonSchedCall.Location = new System.Drawing.Point(31, 159);
            this.btnCellButtonSchedCall.Name = "ButtonSchedCall";
            this.btnCellButtonSchedCall.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellButtonSchedCall.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonSchedCall.PressedForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.btnCellButtonSchedCall.Selectable = true;
            this.btnCellButtonSchedCall.Size = new System.Drawing.Size(125, 64);
            this.btnCellButtonSchedCall.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnCellButtonSchedCall.TextPosition = new System.Drawing.Point(59, 10);
            this.btnCellButtonSchedCall.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // btnCellButtonSchedEdit
            // 
            this.btnCellButtonSchedEdit.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonSchedEdit.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.btnCellButtonSchedEdit.ImagePosition = new System.Drawing.Point(0, 0);
            this.btnCellButtonSchedEdit.Location = new System.Drawing.Point(173, 159);
            this.btnCellButtonSchedEdit.Name = "ButtonSchedEdit";
            this.btnCellButtonSchedEdit.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellButtonSchedEdit.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonSchedEdit.PressedForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.btnCellButtonSchedEdit.Selectable = true;
            this.btnCellButtonSchedEdit.Size = new System.Drawing.Size(125, 64);
            this.btnCellButtonSchedEdit.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnCellButtonSchedEdit.TextPosition = new System.Drawing.Point(59, 10);
            this.btnCellButtonSchedEdit.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // btnCellButtonSchedDel
            // 
            this.btnCellButtonSchedDel.BorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonSchedDel.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.btnCellButtonSchedDel.ImagePosition = new System.Drawing.Point(0, 0);
            this.btnCellButtonSchedDel.Location = new System.Drawing.Point(315, 159);
            this.btnCellButtonSchedDel.Name = "ButtonSchedDel";
            this.btnCellButtonSchedDel.PressedBackColor = System.Drawing.Color.Transparent;
            this.btnCellButtonSchedDel.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btnCellButtonSchedDel.PressedForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.btnCellButtonSchedDel.Selectable = true;
            this.btnCellButtonSchedDel.Size = new System.Drawing.Size(125, 64);
            this.btnCellButtonSchedDel.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnCellButtonSchedDel.TextPosition = new System.Drawing.Point(59, 10);
            this.btnCellButtonSchedDel.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // TextSchedSerialKeySelected
            // 
            this.TextSchedSerialKeySelected.CellSource.ColumnName = "serial_key";
            this.TextSchedSerialKeySelected.Location = new System.Drawing.Point(0, 0);
            this.TextSchedSerialKeySelected.Size = new System.Drawing.Size(0, 0);
            // 
            // panelEmptyList
            // 
            this.panelEmptyList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEmptyList.BackColor = System.Drawing.Color.White;
            this.panelEmptyList.Controls.Add(this.lblAddNew);
            this.panelEmptyList.Controls.Add(this.imgBtnAddNew);
            this.panelEmptyList.Location = new System.Drawing.Point(4, 70);
            this.panelEmptyList.Name = "panelEmptyList";
            this.panelEmptyList.Size = new System.Drawing.Size(472, 624);
            // 
            // lblAddNew
            // 
            this.lblAddNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAddNew.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblAddNew.ForeColor = System.Drawing.Color.Black;
            this.lblAddNew.Location = new System.Drawing.Point(46, 136);
            this.lblAddNew.Name = "lblAddNew";
            this.lblAddNew.Size = new System.Drawing.Size(380, 36);
            this.lblAddNew.Text = "Please add a new dial";
            this.lblAddNew.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // imgBtnAddNew
            // 
            this.imgBtnAddNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgBtnAddNew.BorderColor = System.Drawing.Color.Gray;
            this.imgBtnAddNew.BorderEnabled = true;
            this.imgBtnAddNew.FocusedColor = System.Drawing.Color.Transparent;
            this.imgBtnAddNew.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.imgBtnAddNew.ForeColor = System.Drawing.Color.White;
            this.imgBtnAddNew.ForeColorPressed = System.Drawing.Color.FromArgb(64, 64, 64);
            this.imgBtnAddNew.ImageLocation = new System.Drawing.Point(0, 0);
            this.imgBtnAddNew.Location = new System.Drawing.Point(116, 203);
            this.imgBtnAddNew.Name = "imgBtnAddNew";
            this.imgBtnAddNew.PressedBackColor = System.Drawing.Color.Transparent;
            this.imgBtnAddNew.PressedBorderColor = System.Drawing.Color.Transparent;
            this.imgBtnAddNew.Size = new System.Drawing.Size(241, 70);
            this.imgBtnAddNew.TabIndex = 2;
            this.imgBtnAddNew.TextDefault = "Add";
            this.imgBtnAddNew.Click += new System.EventHandler(this.imgBtnAddNew_Click);
            // 
            // FormScheduledDial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.panelList);
            this.Controls.Add(this.panelEmptyList);
            this.ForeColor = System.Drawing.Color.Black;
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.Name = "FormScheduledDial";
            this.Text = "JALREREN Mobile Client";
            this.Load += new System.EventHandler(this.FormScheduledDial_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormScheduledDial_Closing);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonTitleImage)).EndInit();
            this.panelList.ResumeLayout(false);
            this.panelEmptyList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgBtnAddNew)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MenuItem menuItemBack;
        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton imageButtonTitleImage;
        private System.Windows.Forms.Panel panelList;
        private Resco.Controls.AdvancedList.AdvancedList rescoAdvLstSchedDial;
        private Resco.Controls.AdvancedList.RowTemplate rowTemplateSchedDialNormal;
        private Resco.Controls.AdvancedList.RowTemplate rowTemplateSchedDialSelected;
        private Resco.Controls.AdvancedList.ImageCell imgCellSchedStatus;
        private Resco.Controls.AdvancedList.TextCell txtCellTextSchedDateTime;
        private Resco.Controls.AdvancedList.TextCell txtCellTextSchedName;
        private Resco.Controls.AdvancedList.TextCell txtCellTextSchedPhone;
        private Resco.Controls.AdvancedList.TextCell txtCellTextSchedMemo;
        private Resco.Controls.AdvancedList.ImageCell imgCellSchedStatusSelected;
        private Resco.Controls.AdvancedList.TextCell txtCellTextSchedDateTimeSelected;
        private Resco.Controls.AdvancedList.TextCell txtCellTextSchedNameSelected;
        private Resco.Controls.AdvancedList.TextCell txtCellTextSchedPhoneSelected;
        private Resco.Controls.AdvancedList.TextCell txtCellTextSchedMemoSelected;
        private Resco.Controls.AdvancedList.ButtonCell btnCellButtonSchedCall;
        private Resco.Controls.AdvancedList.ButtonCell btnCellButtonSchedEdit;
        private Resco.Controls.AdvancedList.ButtonCell btnCellButtonSchedDel;
        private System.Windows.Forms.MenuItem menuItemMenu;
        private System.Windows.Forms.MenuItem menuItemAddSchedDial;
        private System.Windows.Forms.Panel panelEmptyList;
        private System.Windows.Forms.Label lblAddNew;
        private Resco.Controls.OutlookControls.ImageButton imgBtnAddNew;
        private Resco.Controls.AdvancedList.TextCell TextSchedSerialKey;
        private Resco.Controls.AdvancedList.TextCell TextSchedSerialKeySelected;
    }
}

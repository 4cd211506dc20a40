namespace WelroRio
{
    partial class FormFileSend
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private System.Windows.Forms.Label lblSelectMember;
        private BorderPanel bdrPanelBody;
        private System.Windows.Forms.Label lblSelectFile;
        public Resco.Controls.OutlookControls.ImageButton rescoImgBtnFSChange;
        private Resco.Controls.SmartGrid.SmartGrid rescoSmtGrdFSSelectMember;
        private Resco.Controls.SmartGrid.Column columnFSUserName;
        private Resco.Controls.SmartGrid.Column columnFSStatus;
        public Resco.Controls.OutlookControls.ImageButton rescoImgBtnFSSelect;
        private Resco.Controls.SmartGrid.SmartGrid rescoSmtGrdFSSelectFile;
        private Resco.Controls.SmartGrid.Column columnFSFileName;
        private Resco.Controls.SmartGrid.Column columnFSSize;
        private System.Windows.Forms.MenuItem menuItemBack;
        private System.Windows.Forms.Label lblLine1;
        public Resco.Controls.OutlookControls.ImageButton rescoImgBtnCancel;
        public Resco.Controls.OutlookControls.ImageButton rescoImgBtnSend;
        private Resco.Controls.ProgressBar.ProgressBar prgbProcess;
        private System.Windows.Forms.PictureBox picbProgressBg;
        private System.Windows.Forms.Label lblNumberOfStatus;
        private System.Windows.Forms.Label lblPercentOfStatus;
        private System.Windows.Forms.Timer TimerIndWait;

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
            Resco.Controls.ProgressBar.MarginPadding marginPadding1 = new Resco.Controls.ProgressBar.MarginPadding(0, 0, 0, 0);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFileSend));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.bdrPanelBody = new BorderPanel();
            this.rescoImgBtnCancel = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnSend = new Resco.Controls.OutlookControls.ImageButton();
            this.prgbProcess = new Resco.Controls.ProgressBar.ProgressBar();
            this.lblPercentOfStatus = new System.Windows.Forms.Label();
            this.lblNumberOfStatus = new System.Windows.Forms.Label();
            this.picbProgressBg = new System.Windows.Forms.PictureBox();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.rescoSmtGrdFSSelectFile = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnFSFileName = new Resco.Controls.SmartGrid.Column();
            this.columnFSSize = new Resco.Controls.SmartGrid.Column();
            this.rescoSmtGrdFSSelectMember = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnFSUserName = new Resco.Controls.SmartGrid.Column();
            this.columnFSStatus = new Resco.Controls.SmartGrid.Column();
            this.rescoImgBtnFSSelect = new Resco.Controls.OutlookControls.ImageButton();
            this.lblSelectFile = new System.Windows.Forms.Label();
            this.rescoImgBtnFSChange = new Resco.Controls.OutlookControls.ImageButton();
            this.lblSelectMember = new System.Windows.Forms.Label();
            this.TimerIndWait = new System.Windows.Forms.Timer();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.bdrPanelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnFSSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnFSChange)).BeginInit();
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
            this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Image;
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 2;
            this.rescoImgBtnTitle.TextDefault = "File Send";
            // 
            // bdrPanelBody
            // 
            this.bdrPanelBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.bdrPanelBody.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnCancel);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnSend);
            this.bdrPanelBody.Controls.Add(this.prgbProcess);
            this.bdrPanelBody.Controls.Add(this.lblPercentOfStatus);
            this.bdrPanelBody.Controls.Add(this.lblNumberOfStatus);
            this.bdrPanelBody.Controls.Add(this.picbProgressBg);
            this.bdrPanelBody.Controls.Add(this.lblLine1);
            this.bdrPanelBody.Controls.Add(this.rescoSmtGrdFSSelectFile);
            this.bdrPanelBody.Controls.Add(this.rescoSmtGrdFSSelectMember);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnFSSelect);
            this.bdrPanelBody.Controls.Add(this.lblSelectFile);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnFSChange);
            this.bdrPanelBody.Controls.Add(this.lblSelectMember);
            this.bdrPanelBody.Location = new System.Drawing.Point(4, 71);
            this.bdrPanelBody.Name = "bdrPanelBody";
            this.bdrPanelBody.Size = new System.Drawing.Size(472, 622);
            // 
            // rescoImgBtnCancel
            // 
            this.rescoImgBtnCancel.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnCancel.BorderEnabled = true;
            this.rescoImgBtnCancel.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnCancel.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnCancel.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnCancel.ForeColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rescoImgBtnCancel.ImageLocation = new System.Drawing.Point(0, 0);
            this.rescoImgBtnCancel.Location = new System.Drawing.Point(241, 516);
            this.rescoImgBtnCancel.Name = "rescoImgBtnCancel";
            this.rescoImgBtnCancel.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnCancel.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnCancel.Size = new System.Drawing.Size(163, 70);
            this.rescoImgBtnCancel.TabIndex = 58;
            this.rescoImgBtnCancel.Tag = "103";
            this.rescoImgBtnCancel.TextDefault = "Cancel";
            this.rescoImgBtnCancel.Click += new System.EventHandler(this.rescoImgBtnCancel_Click);
            // 
            // rescoImgBtnSend
            // 
            this.rescoImgBtnSend.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnSend.BorderEnabled = true;
            this.rescoImgBtnSend.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSend.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnSend.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnSend.ForeColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rescoImgBtnSend.ImageLocation = new System.Drawing.Point(0, 0);
            this.rescoImgBtnSend.Location = new System.Drawing.Point(68, 516);
            this.rescoImgBtnSend.Name = "rescoImgBtnSend";
            this.rescoImgBtnSend.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSend.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSend.Size = new System.Drawing.Size(163, 70);
            this.rescoImgBtnSend.TabIndex = 57;
            this.rescoImgBtnSend.Tag = "102";
            this.rescoImgBtnSend.TextDefault = "Send";
            this.rescoImgBtnSend.Click += new System.EventHandler(this.rescoImgBtnSend_Click);
            // 
            // prgbProcess
            // 
            this.prgbProcess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.prgbProcess.BackgroundColor = System.Drawing.Color.Transparent;
            this.prgbProcess.BarBorderColor = System.Drawing.Color.Transparent;
            this.prgbProcess.BarColor = System.Drawing.Color.Transparent;
            this.prgbProcess.BarFillStyle = Resco.Controls.ProgressBar.ProgressBarBarFillStyle.FullButtonWidth;
            this.prgbProcess.BarGradientColor = new Resco.Controls.ProgressBar.GradientColor(System.Drawing.Color.Thistle, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Orchid, 50, 50, Resco.Controls.ProgressBar.FillDirection.Vertical);
            this.prgbProcess.BarMargins = marginPadding1;
            this.prgbProcess.BorderColor = System.Drawing.Color.Transparent;
            this.prgbProcess.BorderStyle = Resco.Controls.ProgressBar.ProgressBarBorderStyle.None;
            this.prgbProcess.Enabled = false;
            this.prgbProcess.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.prgbProcess.Location = new System.Drawing.Point(56, 408);
            this.prgbProcess.Name = "prgbProcess";
            this.prgbProcess.Size = new System.Drawing.Size(374, 35);
            this.prgbProcess.TabIndex = 50;
            this.prgbProcess.Text = "50 %";
            this.prgbProcess.Value = 50;
            // 
            // lblPercentOfStatus
            // 
            this.lblPercentOfStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.lblPercentOfStatus.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPercentOfStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblPercentOfStatus.Location = new System.Drawing.Point(344, 446);
            this.lblPercentOfStatus.Name = "lblPercentOfStatus";
            this.lblPercentOfStatus.Size = new System.Drawing.Size(91, 25);
            this.lblPercentOfStatus.Text = "(100%)";
            this.lblPercentOfStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNumberOfStatus
            // 
            this.lblNumberOfStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.lblNumberOfStatus.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblNumberOfStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblNumberOfStatus.Location = new System.Drawing.Point(50, 446);
            this.lblNumberOfStatus.Name = "lblNumberOfStatus";
            this.lblNumberOfStatus.Size = new System.Drawing.Size(221, 25);
            this.lblNumberOfStatus.Text = "12345678/12345678";
            // 
            // picbProgressBg
            // 
            this.picbProgressBg.Image = ((System.Drawing.Image)(resources.GetObject("picbProgressBg.Image")));
            this.picbProgressBg.Location = new System.Drawing.Point(24, 387);
            this.picbProgressBg.Name = "picbProgressBg";
            this.picbProgressBg.Size = new System.Drawing.Size(438, 101);
            this.picbProgressBg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.lblLine1.Location = new System.Drawing.Point(0, 194);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(472, 1);
            // 
            // rescoSmtGrdFSSelectFile
            // 
            this.rescoSmtGrdFSSelectFile.AllowResize = false;
            this.rescoSmtGrdFSSelectFile.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoSmtGrdFSSelectFile.AlternatingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoSmtGrdFSSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rescoSmtGrdFSSelectFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoSmtGrdFSSelectFile.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoSmtGrdFSSelectFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rescoSmtGrdFSSelectFile.ColumnHeaderHeight = 43;
            this.rescoSmtGrdFSSelectFile.ColumnResizeSensitivity = 4;
            this.rescoSmtGrdFSSelectFile.Columns.Add(this.columnFSFileName);
            this.rescoSmtGrdFSSelectFile.Columns.Add(this.columnFSSize);
            this.rescoSmtGrdFSSelectFile.Enabled = false;
            this.rescoSmtGrdFSSelectFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoSmtGrdFSSelectFile.FullRowSelect = true;
            this.rescoSmtGrdFSSelectFile.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.rescoSmtGrdFSSelectFile.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.rescoSmtGrdFSSelectFile.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.rescoSmtGrdFSSelectFile.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.rescoSmtGrdFSSelectFile.Location = new System.Drawing.Point(25, 279);
            this.rescoSmtGrdFSSelectFile.Name = "rescoSmtGrdFSSelectFile";
            this.rescoSmtGrdFSSelectFile.RowHeaderWidth = 24;
            this.rescoSmtGrdFSSelectFile.RowHeight = 43;
            this.rescoSmtGrdFSSelectFile.Rows.Add(new Resco.Controls.SmartGrid.Row(43, new string[] {
            "FileName 1.exe",
            "12345678"}));
            this.rescoSmtGrdFSSelectFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.rescoSmtGrdFSSelectFile.ScrollWidth = 0;
            this.rescoSmtGrdFSSelectFile.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.rescoSmtGrdFSSelectFile.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoSmtGrdFSSelectFile.ShowToolTips = true;
            this.rescoSmtGrdFSSelectFile.Size = new System.Drawing.Size(437, 87);
            this.rescoSmtGrdFSSelectFile.TabIndex = 41;
            this.rescoSmtGrdFSSelectFile.TabStop = false;
            // 
            // columnFSFileName
            // 
            this.columnFSFileName.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnFSFileName.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
            this.columnFSFileName.HeaderText = "File Name";
            this.columnFSFileName.Name = "columnFSFileName";
            this.columnFSFileName.Width = 315;
            // 
            // columnFSSize
            // 
            this.columnFSSize.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnFSSize.HeaderText = "Size";
            this.columnFSSize.Name = "columnFSSize";
            this.columnFSSize.Width = 120;
            // 
            // rescoSmtGrdFSSelectMember
            // 
            this.rescoSmtGrdFSSelectMember.AllowResize = false;
            this.rescoSmtGrdFSSelectMember.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoSmtGrdFSSelectMember.AlternatingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoSmtGrdFSSelectMember.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rescoSmtGrdFSSelectMember.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoSmtGrdFSSelectMember.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoSmtGrdFSSelectMember.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rescoSmtGrdFSSelectMember.ColumnHeaderHeight = 43;
            this.rescoSmtGrdFSSelectMember.ColumnResizeSensitivity = 4;
            this.rescoSmtGrdFSSelectMember.Columns.Add(this.columnFSUserName);
            this.rescoSmtGrdFSSelectMember.Columns.Add(this.columnFSStatus);
            this.rescoSmtGrdFSSelectMember.Enabled = false;
            this.rescoSmtGrdFSSelectMember.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoSmtGrdFSSelectMember.FullRowSelect = true;
            this.rescoSmtGrdFSSelectMember.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.rescoSmtGrdFSSelectMember.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.rescoSmtGrdFSSelectMember.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.rescoSmtGrdFSSelectMember.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.rescoSmtGrdFSSelectMember.Location = new System.Drawing.Point(25, 82);
            this.rescoSmtGrdFSSelectMember.Name = "rescoSmtGrdFSSelectMember";
            this.rescoSmtGrdFSSelectMember.RowHeaderWidth = 24;
            this.rescoSmtGrdFSSelectMember.RowHeight = 43;
            this.rescoSmtGrdFSSelectMember.Rows.Add(new Resco.Controls.SmartGrid.Row(43, new string[] {
            "홍길동(Hong Gil Dong) 122 111 222 333 444",
            "Sending"}));
            this.rescoSmtGrdFSSelectMember.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.rescoSmtGrdFSSelectMember.ScrollWidth = 0;
            this.rescoSmtGrdFSSelectMember.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.rescoSmtGrdFSSelectMember.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoSmtGrdFSSelectMember.ShowToolTips = true;
            this.rescoSmtGrdFSSelectMember.Size = new System.Drawing.Size(437, 87);
            this.rescoSmtGrdFSSelectMember.TabIndex = 38;
            this.rescoSmtGrdFSSelectMember.TabStop = false;
            // 
            // columnFSUserName
            // 
            this.columnFSUserName.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnFSUserName.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
            this.columnFSUserName.HeaderText = "User Name";
            this.columnFSUserName.Name = "columnFSUserName";
            this.columnFSUserName.Width = 315;
            // 
            // columnFSStatus
            // 
            this.columnFSStatus.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnFSStatus.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Uniform;
            this.columnFSStatus.HeaderText = "Status";
            this.columnFSStatus.Name = "columnFSStatus";
            this.columnFSStatus.Width = 120;
            // 
            // rescoImgBtnFSSelect
            // 
            this.rescoImgBtnFSSelect.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnFSSelect.BorderEnabled = true;
            this.rescoImgBtnFSSelect.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnFSSelect.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnFSSelect.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnFSSelect.ForeColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rescoImgBtnFSSelect.Location = new System.Drawing.Point(281, 212);
            this.rescoImgBtnFSSelect.Name = "rescoImgBtnFSSelect";
            this.rescoImgBtnFSSelect.Size = new System.Drawing.Size(181, 51);
            this.rescoImgBtnFSSelect.TabIndex = 36;
            this.rescoImgBtnFSSelect.Tag = "101";
            this.rescoImgBtnFSSelect.TextDefault = "Select";
            this.rescoImgBtnFSSelect.Click += new System.EventHandler(this.rescoImgBtnFSSelect_Click);
            // 
            // lblSelectFile
            // 
            this.lblSelectFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblSelectFile.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblSelectFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblSelectFile.Location = new System.Drawing.Point(29, 220);
            this.lblSelectFile.Name = "lblSelectFile";
            this.lblSelectFile.Size = new System.Drawing.Size(239, 35);
            this.lblSelectFile.Text = "Select File";
            // 
            // rescoImgBtnFSChange
            // 
            this.rescoImgBtnFSChange.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnFSChange.BorderEnabled = true;
            this.rescoImgBtnFSChange.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnFSChange.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnFSChange.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnFSChange.ForeColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rescoImgBtnFSChange.Location = new System.Drawing.Point(281, 15);
            this.rescoImgBtnFSChange.Name = "rescoImgBtnFSChange";
            this.rescoImgBtnFSChange.Size = new System.Drawing.Size(181, 51);
            this.rescoImgBtnFSChange.TabIndex = 34;
            this.rescoImgBtnFSChange.Tag = "100";
            this.rescoImgBtnFSChange.TextDefault = "Change";
            this.rescoImgBtnFSChange.Click += new System.EventHandler(this.rescoImgBtnFSChange_Click);
            // 
            // lblSelectMember
            // 
            this.lblSelectMember.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblSelectMember.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblSelectMember.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblSelectMember.Location = new System.Drawing.Point(29, 22);
            this.lblSelectMember.Name = "lblSelectMember";
            this.lblSelectMember.Size = new System.Drawing.Size(239, 35);
            this.lblSelectMember.Text = "Select Member";
            // 
            // TimerIndWait
            // 
            this.TimerIndWait.Interval = 30000;
            this.TimerIndWait.Tick += new System.EventHandler(this.TimerIndWait_Tick);
            // 
            // FormFileSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.bdrPanelBody);
            this.ForeColor = System.Drawing.Color.Black;
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.Name = "FormFileSend";
            this.Text = "JALREREN Mobile Client";
            this.Load += new System.EventHandler(this.FormFileSend_Load);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.bdrPanelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnFSSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnFSChange)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

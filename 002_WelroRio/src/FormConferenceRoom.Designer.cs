namespace WelroRio
{
    partial class FormConferenceRoom
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private System.Windows.Forms.Panel panelBody1;
        private System.Windows.Forms.MenuItem menuItemCancel;
        private System.Windows.Forms.MenuItem menuItemOK;
        private Resco.Controls.SmartGrid.SmartGrid rescoSmtGrdConfRoom;
        private Resco.Controls.SmartGrid.Column columnConfRoomNumber;
        private Resco.Controls.SmartGrid.Column columnConfRoomStatus;
        private Resco.Controls.SmartGrid.Column columnConfRoomMemberCount;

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
            Resco.Controls.SmartGrid.Style styleConfRoomNumber = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style styleConfRoomStatus = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style styleConfRoomMemberCount = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style styleConfRoomHeaderCommon = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style styleConfRoomHeaderStatus = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style styleConfRoomNumSelected = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style styleConfRoomStatusSelected = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style styleConfRoomMemberCountSelected = new Resco.Controls.SmartGrid.Style();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.menuItemOK = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.panelBody1 = new System.Windows.Forms.Panel();
            this.rescoSmtGrdConfRoom = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnConfRoomNumber = new Resco.Controls.SmartGrid.Column();
            this.columnConfRoomStatus = new Resco.Controls.SmartGrid.Column();
            this.columnConfRoomMemberCount = new Resco.Controls.SmartGrid.Column();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.panelBody1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemCancel);
            this.mainMenu1.MenuItems.Add(this.menuItemOK);
            // 
            // menuItemCancel
            // 
            this.menuItemCancel.Text = "Cancel";
            this.menuItemCancel.Click += new System.EventHandler(this.menuItemCancel_Click);
            // 
            // menuItemOK
            // 
            this.menuItemOK.Text = "Enter";
            this.menuItemOK.Click += new System.EventHandler(this.menuItemOK_Click);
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
            this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.TextOnImage;
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            // 
            // panelBody1
            // 
            this.panelBody1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody1.AutoScroll = true;
            this.panelBody1.BackColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.panelBody1.Controls.Add(this.rescoSmtGrdConfRoom);
            this.panelBody1.Location = new System.Drawing.Point(4, 71);
            this.panelBody1.Name = "panelBody1";
            this.panelBody1.Size = new System.Drawing.Size(472, 622);
            // 
            // rescoSmtGrdConfRoom
            // 
            this.rescoSmtGrdConfRoom.AlternatingBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoSmtGrdConfRoom.AlternatingForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoSmtGrdConfRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rescoSmtGrdConfRoom.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoSmtGrdConfRoom.BackgroundColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoSmtGrdConfRoom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rescoSmtGrdConfRoom.ColumnHeaderHeight = 60;
            this.rescoSmtGrdConfRoom.ColumnResizeSensitivity = 4;
            this.rescoSmtGrdConfRoom.Columns.Add(this.columnConfRoomNumber);
            this.rescoSmtGrdConfRoom.Columns.Add(this.columnConfRoomStatus);
            this.rescoSmtGrdConfRoom.Columns.Add(this.columnConfRoomMemberCount);
            this.rescoSmtGrdConfRoom.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoSmtGrdConfRoom.FullRowSelect = true;
            this.rescoSmtGrdConfRoom.HeaderBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.rescoSmtGrdConfRoom.HeaderForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.rescoSmtGrdConfRoom.Location = new System.Drawing.Point(1, 1);
            this.rescoSmtGrdConfRoom.Name = "rescoSmtGrdConfRoom";
            this.rescoSmtGrdConfRoom.RowHeaderWidth = 24;
            this.rescoSmtGrdConfRoom.RowHeight = 64;
            this.rescoSmtGrdConfRoom.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.rescoSmtGrdConfRoom.SelectionBackColor = System.Drawing.Color.Yellow;
            this.rescoSmtGrdConfRoom.SelectionForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoSmtGrdConfRoom.Size = new System.Drawing.Size(469, 620);
            styleConfRoomNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            styleConfRoomNumber.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            styleConfRoomNumber.Name = "styleConfRoomNumber";
            styleConfRoomNumber.TextAlignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            styleConfRoomStatus.ImageAlignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            styleConfRoomStatus.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.Center;
            styleConfRoomStatus.Name = "styleConfRoomStatus";
            styleConfRoomStatus.TransparentColor = System.Drawing.Color.Fuchsia;
            styleConfRoomMemberCount.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            styleConfRoomMemberCount.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            styleConfRoomMemberCount.Name = "styleConfRoomMemberCount";
            styleConfRoomMemberCount.TextAlignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            styleConfRoomHeaderCommon.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            styleConfRoomHeaderCommon.Name = "styleConfRoomHeaderCommon";
            styleConfRoomHeaderCommon.TextAlignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            styleConfRoomHeaderStatus.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            styleConfRoomHeaderStatus.Name = "styleConfRoomHeaderStatus";
            styleConfRoomHeaderStatus.TextAlignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            styleConfRoomNumSelected.BackColor = System.Drawing.Color.Yellow;
            styleConfRoomNumSelected.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            styleConfRoomNumSelected.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            styleConfRoomNumSelected.Name = "styleConfRoomNumSelected";
            styleConfRoomNumSelected.TextAlignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            styleConfRoomStatusSelected.BackColor = System.Drawing.Color.Yellow;
            styleConfRoomStatusSelected.ImageAlignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            styleConfRoomStatusSelected.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.Center;
            styleConfRoomStatusSelected.Name = "styleConfRoomStatusSelected";
            styleConfRoomStatusSelected.TransparentColor = System.Drawing.Color.Fuchsia;
            styleConfRoomMemberCountSelected.BackColor = System.Drawing.Color.Yellow;
            styleConfRoomMemberCountSelected.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            styleConfRoomMemberCountSelected.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            styleConfRoomMemberCountSelected.Name = "styleConfRoomMemberCountSelected";
            styleConfRoomMemberCountSelected.TextAlignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.rescoSmtGrdConfRoom.Styles.Add(styleConfRoomNumber);
            this.rescoSmtGrdConfRoom.Styles.Add(styleConfRoomStatus);
            this.rescoSmtGrdConfRoom.Styles.Add(styleConfRoomMemberCount);
            this.rescoSmtGrdConfRoom.Styles.Add(styleConfRoomHeaderCommon);
            this.rescoSmtGrdConfRoom.Styles.Add(styleConfRoomHeaderStatus);
            this.rescoSmtGrdConfRoom.Styles.Add(styleConfRoomNumSelected);
            this.rescoSmtGrdConfRoom.Styles.Add(styleConfRoomStatusSelected);
            this.rescoSmtGrdConfRoom.Styles.Add(styleConfRoomMemberCountSelected);
            this.rescoSmtGrdConfRoom.TabIndex = 0;
            this.rescoSmtGrdConfRoom.TouchScrolling = true;
            // 
            // columnConfRoomNumber
            // 
            this.columnConfRoomNumber.AlternatingStyle = "styleConfRoomNumber";
            this.columnConfRoomNumber.DataMember = "confroomnumber";
            this.columnConfRoomNumber.HeaderStyle = "styleConfRoomHeaderCommon";
            this.columnConfRoomNumber.HeaderText = "Conf Room";
            this.columnConfRoomNumber.Name = "columnConfRoomNumber";
            this.columnConfRoomNumber.SelectionStyle = "styleConfRoomNumSelected";
            this.columnConfRoomNumber.Style = "styleConfRoomNumber";
            this.columnConfRoomNumber.Width = 159;
            // 
            // columnConfRoomStatus
            // 
            this.columnConfRoomStatus.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.columnConfRoomStatus.AlternatingStyle = "styleConfRoomStatus";
            this.columnConfRoomStatus.HeaderStyle = "styleConfRoomHeaderStatus";
            this.columnConfRoomStatus.HeaderText = "Status";
            this.columnConfRoomStatus.ImageMember = "confroomstatus";
            this.columnConfRoomStatus.Name = "columnConfRoomStatus";
            this.columnConfRoomStatus.SelectionStyle = "styleConfRoomStatusSelected";
            this.columnConfRoomStatus.Style = "styleConfRoomStatus";
            this.columnConfRoomStatus.Width = 163;
            // 
            // columnConfRoomMemberCount
            // 
            this.columnConfRoomMemberCount.AlternatingStyle = "styleConfRoomMemberCount";
            this.columnConfRoomMemberCount.DataMember = "confroommembercount";
            this.columnConfRoomMemberCount.HeaderStyle = "styleConfRoomHeaderCommon";
            this.columnConfRoomMemberCount.HeaderText = "Member Count";
            this.columnConfRoomMemberCount.Name = "columnConfRoomMemberCount";
            this.columnConfRoomMemberCount.SelectionStyle = "styleConfRoomMemberCountSelected";
            this.columnConfRoomMemberCount.Style = "styleConfRoomMemberCount";
            this.columnConfRoomMemberCount.Width = 143;
            // 
            // FormConferenceRoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.panelBody1);
            this.ForeColor = System.Drawing.Color.Black;
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormConferenceRoom";
            this.Text = "UCS Mobile Client";
            this.Load += new System.EventHandler(this.FormConferenceRoom_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormConferenceRoom_Closing);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.panelBody1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

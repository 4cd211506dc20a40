using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Resco.Controls.OutlookControls;


namespace WelroRio
{
    partial class FormLogDetailInfo
    {
        private System.ComponentModel.IContainer components;

        private MainMenu mainMenu1;
        private Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private Panel panelBody1;
        private Panel panelBody2;
        private Label lblContents;
        private TextBox txtbContents;
        private Label lblDateTime;
        private Label lblDestName;
        private Label lblServiceType;
        private TextBox txtbDateTime;
        private TextBox txtbDestName;
        private TextBox txtbServiceType;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnUserInfo;
        private MenuItem menuItemClose;

        string strTitle = "";
        int iDestUserKey = -1;
        public string Title
        {
            get { return this.strTitle; }
            set
            {
                this.strTitle = value;
                this.rescoImgBtnTitle.TextDefault = this.strTitle;
            }
        }

        public string ServiceType
        {
            set { this.txtbServiceType.Text = value; }
        }
        public string DestName
        {
            set { this.txtbDestName.Text = value; }
        }
        public string DateTime
        {
            set { this.txtbDateTime.Text = value; }
        }
        public string Contents
        {
            set { this.txtbContents.Text = value; }
        }
        public int DestUserKey
        {
            set { this.iDestUserKey = value; }
        }

        FormMain frmMainWnd;
        public FormLogDetailInfo(FormMain frmMain)
        {
            this.frmMainWnd = frmMain;

            InitializeComponent();

            this.rescoImgBtnTitle.Enabled = true;
            this.rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.sub_bar_bg_1;
            this.rescoImgBtnTitle.BorderEnabled = false;

            this.rescoImgBtnUserInfo.ImageVgaDefault = Properties.Resources.icon_goto_info_normal;
            this.rescoImgBtnUserInfo.ImageVgaPressed = Properties.Resources.icon_goto_info_touch;
            this.rescoImgBtnUserInfo.BorderEnabled = false;

            this.rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmlog_detail_title");
            this.lblServiceType.Text = FormMain.multiLang.GetStringByID("frmlog_detail_field_svctype");
            this.lblDateTime.Text = FormMain.multiLang.GetStringByID("frmlog_detail_field_datetime");
            this.lblDestName.Text = FormMain.multiLang.GetStringByID("frmlog_detail_field_name");
            this.lblContents.Text = FormMain.multiLang.GetStringByID("frmlog_detail_field_content");
            this.menuItemClose.Text = FormMain.multiLang.GetStringByID("common_close");
        }

        #region Windows Form Designer generated code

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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemClose = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.panelBody1 = new System.Windows.Forms.Panel();
            this.panelBody2 = new System.Windows.Forms.Panel();
            this.rescoImgBtnUserInfo = new Resco.Controls.OutlookControls.ImageButton();
            this.txtbServiceType = new System.Windows.Forms.TextBox();
            this.lblContents = new System.Windows.Forms.Label();
            this.txtbContents = new System.Windows.Forms.TextBox();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.lblDestName = new System.Windows.Forms.Label();
            this.lblServiceType = new System.Windows.Forms.Label();
            this.txtbDateTime = new System.Windows.Forms.TextBox();
            this.txtbDestName = new System.Windows.Forms.TextBox();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.panelBody1.SuspendLayout();
            this.panelBody2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnUserInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemClose);
            // 
            // menuItemClose
            // 
            this.menuItemClose.Text = "Close";
            this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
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
            this.rescoImgBtnTitle.ButtonStyle = (Resco.Controls.OutlookControls.ImageButton.ButtonType)3;
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            // 
            // panelbody1
            // 
            this.panelBody1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody1.AutoScroll = true;
            this.panelBody1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.panelBody1.Controls.Add(this.panelBody2);
            this.panelBody1.Location = new System.Drawing.Point(4, 71);
            this.panelBody1.Name = "panelBody1";
            this.panelBody1.Size = new System.Drawing.Size(472, 622);
            // 
            // panelbody2
            // 
            this.panelBody2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody2.AutoScroll = true;
            this.panelBody2.BackColor = System.Drawing.Color.White;
            this.panelBody2.Controls.Add(this.rescoImgBtnUserInfo);
            this.panelBody2.Controls.Add(this.txtbServiceType);
            this.panelBody2.Controls.Add(this.lblContents);
            this.panelBody2.Controls.Add(this.txtbContents);
            this.panelBody2.Controls.Add(this.lblDateTime);
            this.panelBody2.Controls.Add(this.lblDestName);
            this.panelBody2.Controls.Add(this.lblServiceType);
            this.panelBody2.Controls.Add(this.txtbDateTime);
            this.panelBody2.Controls.Add(this.txtbDestName);
            this.panelBody2.Location = new System.Drawing.Point(1, 1);
            this.panelBody2.Name = "panelBody2";
            this.panelBody2.Size = new System.Drawing.Size(470, 620);
            // 
            // rescoImgBtnUserInfo
            // 
            this.rescoImgBtnUserInfo.BorderEnabled = true;
            this.rescoImgBtnUserInfo.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnUserInfo.ForeColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnUserInfo.ForeColorPressed = System.Drawing.Color.Transparent;
            this.rescoImgBtnUserInfo.Location = new System.Drawing.Point(348, 198);
            this.rescoImgBtnUserInfo.Name = "rescoImgBtnUserInfo";
            this.rescoImgBtnUserInfo.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnUserInfo.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnUserInfo.Size = new System.Drawing.Size(73, 38);
            this.rescoImgBtnUserInfo.TabIndex = 14;
            this.rescoImgBtnUserInfo.Click += new System.EventHandler(this.rescoImgBtnUserInfo_Click);
            // 
            // txtbServiceType
            // 
            this.txtbServiceType.BackColor = System.Drawing.Color.White;
            this.txtbServiceType.Enabled = false;
            this.txtbServiceType.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.txtbServiceType.ForeColor = System.Drawing.Color.Black;
            this.txtbServiceType.Location = new System.Drawing.Point(50, 76);
            this.txtbServiceType.Name = "txtbServiceType";
            this.txtbServiceType.ReadOnly = true;
            this.txtbServiceType.Size = new System.Drawing.Size(370, 54);
            this.txtbServiceType.TabIndex = 13;
            // 
            // lblContents
            // 
            this.lblContents.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            this.lblContents.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblContents.Location = new System.Drawing.Point(50, 375);
            this.lblContents.Name = "lblContents";
            this.lblContents.Size = new System.Drawing.Size(200, 40);
            this.lblContents.Text = "Contents";
            // 
            // txtbContents
            // 
            this.txtbContents.BackColor = System.Drawing.Color.White;
            this.txtbContents.Enabled = false;
            this.txtbContents.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.txtbContents.ForeColor = System.Drawing.Color.Black;
            this.txtbContents.Location = new System.Drawing.Point(50, 418);
            this.txtbContents.Multiline = true;
            this.txtbContents.Name = "txtbContents";
            this.txtbContents.ReadOnly = true;
            this.txtbContents.Size = new System.Drawing.Size(370, 140);
            this.txtbContents.TabIndex = 9;
            // 
            // lblDateTime
            // 
            this.lblDateTime.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            this.lblDateTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblDateTime.Location = new System.Drawing.Point(50, 261);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new System.Drawing.Size(200, 40);
            this.lblDateTime.Text = "Date && Time";
            // 
            // lblDestName
            // 
            this.lblDestName.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            this.lblDestName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblDestName.Location = new System.Drawing.Point(50, 147);
            this.lblDestName.Name = "lblDestName";
            this.lblDestName.Size = new System.Drawing.Size(200, 40);
            this.lblDestName.Text = "Name";
            // 
            // lblServiceType
            // 
            this.lblServiceType.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            this.lblServiceType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblServiceType.Location = new System.Drawing.Point(50, 33);
            this.lblServiceType.Name = "lblServiceType";
            this.lblServiceType.Size = new System.Drawing.Size(200, 40);
            this.lblServiceType.Text = "Service Type";
            // 
            // txtbDateTime
            // 
            this.txtbDateTime.BackColor = System.Drawing.Color.White;
            this.txtbDateTime.Enabled = false;
            this.txtbDateTime.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.txtbDateTime.ForeColor = System.Drawing.Color.Black;
            this.txtbDateTime.Location = new System.Drawing.Point(50, 304);
            this.txtbDateTime.Name = "txtbDateTime";
            this.txtbDateTime.ReadOnly = true;
            this.txtbDateTime.Size = new System.Drawing.Size(370, 54);
            this.txtbDateTime.TabIndex = 3;
            // 
            // txtbDestName
            // 
            this.txtbDestName.BackColor = System.Drawing.Color.White;
            this.txtbDestName.Enabled = false;
            this.txtbDestName.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.txtbDestName.ForeColor = System.Drawing.Color.Black;
            this.txtbDestName.Location = new System.Drawing.Point(50, 190);
            this.txtbDestName.Name = "txtbDestName";
            this.txtbDestName.ReadOnly = true;
            this.txtbDestName.Size = new System.Drawing.Size(292, 54);
            this.txtbDestName.TabIndex = 2;
            // 
            // FormLogDetailInfo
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
            this.Name = "FormLogDetailInfo";
            this.Text = "Log Detail Info";
            this.Closing += new System.ComponentModel.CancelEventHandler(FormLogDetailInfo_Closing);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.panelBody1.ResumeLayout(false);
            this.panelBody2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnUserInfo)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

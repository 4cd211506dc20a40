namespace WelroRio
{
    partial class FormIM
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;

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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemShowTemplate = new System.Windows.Forms.MenuItem();
            this.menuItemAtdList = new System.Windows.Forms.MenuItem();
            this.menuItemAddMembers = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.bdrPanelBody = new BorderPanel();
            this.txtbHiddenForOutMsg = new System.Windows.Forms.TextBox();
            this.rescoAdvListIMOutMsg = new Resco.Controls.AdvancedList.AdvancedList();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panelInputBox = new System.Windows.Forms.Panel();
            this.rescoImgBtnSend = new Resco.Controls.OutlookControls.ImageButton();
            this.txtbChatBox = new System.Windows.Forms.TextBox();
            this.rescoImgBtnChatBoxBottom = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnChatBoxMiddle = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnChatBoxTop = new Resco.Controls.OutlookControls.ImageButton();
            this.TimerResponceWait = new System.Windows.Forms.Timer();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.bdrPanelBody.SuspendLayout();
            this.panelInputBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxMiddle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxTop)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemBack);
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItemBack
            // 
            this.menuItemBack.Text = "Close";
            this.menuItemBack.Click += new System.EventHandler(this.menuItemBack_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.MenuItems.Add(this.menuItemShowTemplate);
            this.menuItem1.MenuItems.Add(this.menuItemAtdList);
            this.menuItem1.MenuItems.Add(this.menuItemAddMembers);
            this.menuItem1.Text = "Menu";
            // 
            // menuItemShowTemplate
            // 
            this.menuItemShowTemplate.Text = "Template";
            this.menuItemShowTemplate.Click += new System.EventHandler(this.menuItemShowTemplate_Click);
            // 
            // menuItemAtdList
            // 
            this.menuItemAtdList.Text = "Show Attendee List";
            this.menuItemAtdList.Click += new System.EventHandler(this.menuItemAtdList_Click);
            // 
            // menuItemAddMembers
            // 
            this.menuItemAddMembers.Text = "Add A Member";
            this.menuItemAddMembers.Click += new System.EventHandler(this.menuItemAddMembers_Click);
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
            this.rescoImgBtnTitle.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(3));
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            // 
            // bdrPanelBody
            // 
            this.bdrPanelBody.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.bdrPanelBody.BorderColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.bdrPanelBody.Controls.Add(this.txtbHiddenForOutMsg);
            this.bdrPanelBody.Controls.Add(this.rescoAdvListIMOutMsg);
            this.bdrPanelBody.Location = new System.Drawing.Point(4, 71);
            this.bdrPanelBody.Name = "bdrPanelBody";
            this.bdrPanelBody.Size = new System.Drawing.Size(472, 522);
            // 
            // txtbHiddenForOutMsg
            // 
            this.txtbHiddenForOutMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbHiddenForOutMsg.BackColor = System.Drawing.Color.White;
            this.txtbHiddenForOutMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtbHiddenForOutMsg.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtbHiddenForOutMsg.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.txtbHiddenForOutMsg.Location = new System.Drawing.Point(36, 61);
            this.txtbHiddenForOutMsg.Multiline = true;
            this.txtbHiddenForOutMsg.Name = "txtbHiddenForOutMsg";
            this.txtbHiddenForOutMsg.Size = new System.Drawing.Size(392, 114);
            this.txtbHiddenForOutMsg.TabIndex = 4;
            this.txtbHiddenForOutMsg.Text = "1234567890123456789012345678901234567890";
            this.txtbHiddenForOutMsg.Visible = false;
            // 
            // rescoAdvListIMOutMsg
            // 
            this.rescoAdvListIMOutMsg.DataRows.Clear();
            this.rescoAdvListIMOutMsg.GridLines = false;
            this.rescoAdvListIMOutMsg.Location = new System.Drawing.Point(6, 7);
            this.rescoAdvListIMOutMsg.Name = "rescoAdvListIMOutMsg";
            this.rescoAdvListIMOutMsg.ScrollbarSmallChange = 32;
            this.rescoAdvListIMOutMsg.ScrollbarWidth = 26;
            this.rescoAdvListIMOutMsg.SelectionMode = ((Resco.Controls.AdvancedList.SelectionMode)(2));
            this.rescoAdvListIMOutMsg.ShowScrollbar = false;
            this.rescoAdvListIMOutMsg.Size = new System.Drawing.Size(459, 510);
            this.rescoAdvListIMOutMsg.TabIndex = 0;
            this.rescoAdvListIMOutMsg.TouchScrolling = true;
            // 
            // inputPanel1
            // 
            this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
            // 
            // panelInputBox
            // 
            this.panelInputBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelInputBox.BackColor = System.Drawing.Color.White;
            this.panelInputBox.Controls.Add(this.rescoImgBtnSend);
            this.panelInputBox.Controls.Add(this.txtbChatBox);
            this.panelInputBox.Controls.Add(this.rescoImgBtnChatBoxBottom);
            this.panelInputBox.Controls.Add(this.rescoImgBtnChatBoxMiddle);
            this.panelInputBox.Controls.Add(this.rescoImgBtnChatBoxTop);
            this.panelInputBox.Location = new System.Drawing.Point(4, 594);
            this.panelInputBox.Name = "panelInputBox";
            this.panelInputBox.Size = new System.Drawing.Size(472, 102);
            // 
            // rescoImgBtnSend
            // 
            this.rescoImgBtnSend.AutoTransparent = false;
            this.rescoImgBtnSend.BorderEnabled = true;
            this.rescoImgBtnSend.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnSend.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnSend.ImageLocation = new System.Drawing.Point(0, 0);
            this.rescoImgBtnSend.Location = new System.Drawing.Point(377, 8);
            this.rescoImgBtnSend.Name = "rescoImgBtnSend";
            this.rescoImgBtnSend.Size = new System.Drawing.Size(86, 86);
            this.rescoImgBtnSend.TabIndex = 1;
            this.rescoImgBtnSend.Click += new System.EventHandler(this.rescoImgBtnSend_Click);
            // 
            // txtbChatBox
            // 
            this.txtbChatBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbChatBox.BackColor = System.Drawing.Color.White;
            this.txtbChatBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtbChatBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtbChatBox.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.txtbChatBox.Location = new System.Drawing.Point(16, 17);
            this.txtbChatBox.Multiline = true;
            this.txtbChatBox.Name = "txtbChatBox";
            this.txtbChatBox.Size = new System.Drawing.Size(349, 68);
            this.txtbChatBox.TabIndex = 2;
            this.txtbChatBox.GotFocus += new System.EventHandler(this.txtbChatBox_GotFocus);
            this.txtbChatBox.LostFocus += new System.EventHandler(this.txtbChatBox_LostFocus);
            // 
            // rescoImgBtnChatBoxBottom
            // 
            this.rescoImgBtnChatBoxBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rescoImgBtnChatBoxBottom.AutoTransparent = false;
            this.rescoImgBtnChatBoxBottom.BackColor = System.Drawing.Color.White;
            this.rescoImgBtnChatBoxBottom.BorderEnabled = true;
            this.rescoImgBtnChatBoxBottom.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(3));
            this.rescoImgBtnChatBoxBottom.ImageLocation = new System.Drawing.Point(0, 0);
            this.rescoImgBtnChatBoxBottom.Location = new System.Drawing.Point(0, 86);
            this.rescoImgBtnChatBoxBottom.Name = "rescoImgBtnChatBoxBottom";
            this.rescoImgBtnChatBoxBottom.Size = new System.Drawing.Size(472, 16);
            this.rescoImgBtnChatBoxBottom.TabIndex = 2;
            // 
            // rescoImgBtnChatBoxMiddle
            // 
            this.rescoImgBtnChatBoxMiddle.AutoTransparent = false;
            this.rescoImgBtnChatBoxMiddle.BackColor = System.Drawing.Color.White;
            this.rescoImgBtnChatBoxMiddle.BorderEnabled = true;
            this.rescoImgBtnChatBoxMiddle.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(3));
            this.rescoImgBtnChatBoxMiddle.ImageLocation = new System.Drawing.Point(0, 0);
            this.rescoImgBtnChatBoxMiddle.Location = new System.Drawing.Point(0, 50);
            this.rescoImgBtnChatBoxMiddle.Name = "rescoImgBtnChatBoxMiddle";
            this.rescoImgBtnChatBoxMiddle.Size = new System.Drawing.Size(472, 36);
            this.rescoImgBtnChatBoxMiddle.TabIndex = 1;
            // 
            // rescoImgBtnChatBoxTop
            // 
            this.rescoImgBtnChatBoxTop.AutoTransparent = false;
            this.rescoImgBtnChatBoxTop.BackColor = System.Drawing.Color.White;
            this.rescoImgBtnChatBoxTop.BorderEnabled = true;
            this.rescoImgBtnChatBoxTop.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(3));
            this.rescoImgBtnChatBoxTop.ImageLocation = new System.Drawing.Point(0, 0);
            this.rescoImgBtnChatBoxTop.Location = new System.Drawing.Point(0, 0);
            this.rescoImgBtnChatBoxTop.Name = "rescoImgBtnChatBoxTop";
            this.rescoImgBtnChatBoxTop.Size = new System.Drawing.Size(472, 50);
            this.rescoImgBtnChatBoxTop.TabIndex = 0;
            // 
            // TimerResponceWait
            // 
            this.TimerResponceWait.Interval = 5000;
            this.TimerResponceWait.Tick += new System.EventHandler(this.TimerResponceWait_Tick);
            // 
            // FormIM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelInputBox);
            this.Controls.Add(this.bdrPanelBody);
            this.Controls.Add(this.panelTitle);
            this.ForeColor = System.Drawing.Color.Black;
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.Name = "FormIM";
            this.Text = "UCS Mobile Client";
            this.Deactivate += new System.EventHandler(this.FormIM_Deactivate);
            this.Load += new System.EventHandler(this.FormIM_Load);
            this.Activated += new System.EventHandler(this.FormIM_Activated);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.bdrPanelBody.ResumeLayout(false);
            this.panelInputBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxMiddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxTop)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private BorderPanel bdrPanelBody;
        private System.Windows.Forms.MenuItem menuItemBack;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.Panel panelInputBox;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnSend;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnChatBoxBottom;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnChatBoxMiddle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnChatBoxTop;
        private Resco.Controls.AdvancedList.AdvancedList rescoAdvListIMOutMsg;
        private System.Windows.Forms.TextBox txtbHiddenForOutMsg;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItemShowTemplate;
        public System.Windows.Forms.TextBox txtbChatBox;
        private System.Windows.Forms.MenuItem menuItemAtdList;
        private System.Windows.Forms.MenuItem menuItemAddMembers;
        public System.Windows.Forms.Timer TimerResponceWait;
    }
}

namespace WelroRio
{
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class FormLeaveNote
    {
        private IContainer components;
        private MainMenu mainMenu1;
        private Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton imageButtonTitleImage;
        private BorderPanel bdrPanelBody;
        private Panel panelInputBox;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnSend;
        private TextBox txtbChatBox;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnChatBoxBottom;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnChatBoxMiddle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnChatBoxTop;
        private Label lblTargetUser;
        private Label lblLabelTargetUser;
        private MenuItem menuItemClose;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private UCClientHandler ucsClientHandler;

        /// <summary> 
        /// 使用中的資源清除。
        /// </summary>
        /// <param name="disposing">如果應該處置,則為 true,否則為 false。</param>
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
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemClose = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.imageButtonTitleImage = new Resco.Controls.OutlookControls.ImageButton();
            this.panelInputBox = new System.Windows.Forms.Panel();
            this.rescoImgBtnSend = new Resco.Controls.OutlookControls.ImageButton();
            this.txtbChatBox = new System.Windows.Forms.TextBox();
            this.rescoImgBtnChatBoxBottom = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnChatBoxMiddle = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnChatBoxTop = new Resco.Controls.OutlookControls.ImageButton();
            this.bdrPanelBody = new BorderPanel();
            this.lblTargetUser = new System.Windows.Forms.Label();
            this.lblLabelTargetUser = new System.Windows.Forms.Label();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonTitleImage)).BeginInit();
            this.panelInputBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxMiddle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxTop)).BeginInit();
            this.bdrPanelBody.SuspendLayout();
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
            this.imageButtonTitleImage.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.UseImages;
            this.imageButtonTitleImage.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.imageButtonTitleImage.ForeColor = System.Drawing.Color.White;
            this.imageButtonTitleImage.Location = new System.Drawing.Point(4, 4);
            this.imageButtonTitleImage.Name = "imageButtonTitleImage";
            this.imageButtonTitleImage.Size = new System.Drawing.Size(472, 61);
            this.imageButtonTitleImage.TabIndex = 0;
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
            this.panelInputBox.Location = new System.Drawing.Point(4, 135);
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
            this.rescoImgBtnSend.TabIndex = 4;
            this.rescoImgBtnSend.Click += new System.EventHandler(this.rescoImgBtnSend_Click);
            // 
            // txtbChatBox
            // 
            this.txtbChatBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbChatBox.BackColor = System.Drawing.Color.White;
            this.txtbChatBox.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtbChatBox.ForeColor = System.Drawing.Color.FromArgb(((int)(41)), ((int)(41)), ((int)(41)));
            this.txtbChatBox.Location = new System.Drawing.Point(16, 17);
            this.txtbChatBox.Multiline = true;
            this.txtbChatBox.Name = "txtbChatBox";
            this.txtbChatBox.Size = new System.Drawing.Size(349, 68);
            this.txtbChatBox.TabIndex = 3;
            this.txtbChatBox.GotFocus += new System.EventHandler(this.txtbChatBox_GotFocus);
            this.txtbChatBox.LostFocus += new System.EventHandler(this.txtbChatBox_LostFocus);
            // 
            // rescoImgBtnChatBoxBottom
            // 
            this.rescoImgBtnChatBoxBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rescoImgBtnChatBoxBottom.AutoTransparent = false;
            this.rescoImgBtnChatBoxBottom.BackColor = System.Drawing.Color.White;
            this.rescoImgBtnChatBoxBottom.BorderEnabled = true;
            this.rescoImgBtnChatBoxBottom.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.UseImages;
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
            this.rescoImgBtnChatBoxMiddle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.UseImages;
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
            this.rescoImgBtnChatBoxTop.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.UseImages;
            this.rescoImgBtnChatBoxTop.ImageLocation = new System.Drawing.Point(0, 0);
            this.rescoImgBtnChatBoxTop.Location = new System.Drawing.Point(0, 0);
            this.rescoImgBtnChatBoxTop.Name = "rescoImgBtnChatBoxTop";
            this.rescoImgBtnChatBoxTop.Size = new System.Drawing.Size(472, 50);
            this.rescoImgBtnChatBoxTop.TabIndex = 0;
            // 
            // bdrPanelBody
            // 
            this.bdrPanelBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bdrPanelBody.BackColor = System.Drawing.Color.FromArgb(((int)(246)), ((int)(246)), ((int)(246)));
            this.bdrPanelBody.BorderColor = System.Drawing.Color.FromArgb(((int)(147)), ((int)(147)), ((int)(147)));
            this.bdrPanelBody.Controls.Add(this.lblTargetUser);
            this.bdrPanelBody.Controls.Add(this.lblLabelTargetUser);
            this.bdrPanelBody.Location = new System.Drawing.Point(4, 71);
            this.bdrPanelBody.Name = "bdrPanelBody";
            this.bdrPanelBody.Size = new System.Drawing.Size(472, 624);
            // 
            // lblTargetUser
            // 
            this.lblTargetUser.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblTargetUser.ForeColor = System.Drawing.Color.FromArgb(((int)(41)), ((int)(41)), ((int)(41)));
            this.lblTargetUser.Location = new System.Drawing.Point(200, 23);
            this.lblTargetUser.Name = "lblTargetUser";
            this.lblTargetUser.Size = new System.Drawing.Size(176, 40);
            this.lblTargetUser.Text = "User1";
            // 
            // lblLabelTargetUser
            // 
            this.lblLabelTargetUser.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblLabelTargetUser.ForeColor = System.Drawing.Color.FromArgb(((int)(41)), ((int)(41)), ((int)(41)));
            this.lblLabelTargetUser.Location = new System.Drawing.Point(18, 23);
            this.lblLabelTargetUser.Name = "lblLabelTargetUser";
            this.lblLabelTargetUser.Size = new System.Drawing.Size(176, 40);
            this.lblLabelTargetUser.Text = "Target User :";
            // 
            // FormLeaveNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.panelInputBox);
            this.Controls.Add(this.bdrPanelBody);
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.Name = "FormLeaveNote";
            this.Text = "FormLeaveNote";
            this.Load += new System.EventHandler(this.FormLeaveNote_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormLeaveNote_Closing);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonTitleImage)).EndInit();
            this.panelInputBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxMiddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnChatBoxTop)).EndInit();
            this.bdrPanelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace WelroRio
{
    partial class FormPopupBig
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.panelMain = new System.Windows.Forms.Panel();
            this.rescoImgBtnOK = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnIcon = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnBody = new Resco.Controls.OutlookControls.ImageButton();
            this.timerClosing = new System.Windows.Forms.Timer();
            this.rescoImgBtnCancel = new Resco.Controls.OutlookControls.ImageButton();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnBody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panelMain.Controls.Add(this.rescoImgBtnCancel);
            this.panelMain.Controls.Add(this.rescoImgBtnOK);
            this.panelMain.Controls.Add(this.rescoImgBtnIcon);
            this.panelMain.Controls.Add(this.rescoImgBtnBody);
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(420, 528);
            // 
            // rescoImgBtnOK
            // 
            this.rescoImgBtnOK.BorderEnabled = true;
            this.rescoImgBtnOK.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnOK.ForeColor = System.Drawing.Color.LightGray;
            this.rescoImgBtnOK.ForeColorPressed = System.Drawing.Color.Transparent;
            this.rescoImgBtnOK.Location = new System.Drawing.Point(129, 436);
            this.rescoImgBtnOK.Name = "rescoImgBtnOK";
            this.rescoImgBtnOK.Size = new System.Drawing.Size(163, 70);
            this.rescoImgBtnOK.TabIndex = 2;
            this.rescoImgBtnOK.TextDefault = "OK";
            this.rescoImgBtnOK.Click += new System.EventHandler(this.rescoImgBtnOK_Click);
            // 
            // rescoImgBtnIcon
            // 
            this.rescoImgBtnIcon.AutoTransparent = false;
            this.rescoImgBtnIcon.BorderEnabled = true;
            this.rescoImgBtnIcon.ButtonStyle = (Resco.Controls.OutlookControls.ImageButton.ButtonType)3;
            this.rescoImgBtnIcon.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnIcon.Location = new System.Drawing.Point(9, 6);
            this.rescoImgBtnIcon.Name = "rescoImgBtnIcon";
            this.rescoImgBtnIcon.Size = new System.Drawing.Size(57, 57);
            this.rescoImgBtnIcon.TabIndex = 1;
            // 
            // rescoImgBtnBody
            // 
            this.rescoImgBtnBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rescoImgBtnBody.AutoTransparent = false;
            this.rescoImgBtnBody.BorderEnabled = true;
            this.rescoImgBtnBody.ButtonStyle = (Resco.Controls.OutlookControls.ImageButton.ButtonType)3;
            this.rescoImgBtnBody.ForeColor = System.Drawing.Color.Black;
            this.rescoImgBtnBody.Location = new System.Drawing.Point(0, 0);
            this.rescoImgBtnBody.Name = "rescoImgBtnBody";
            this.rescoImgBtnBody.Size = new System.Drawing.Size(420, 528);
            this.rescoImgBtnBody.TabIndex = 0;
            this.rescoImgBtnBody.Paint += new System.Windows.Forms.PaintEventHandler(this.rescoImgBtnBody_Paint);
            // 
            // timerClosing
            // 
            this.timerClosing.Interval = 1000;
            this.timerClosing.Tick += new System.EventHandler(this.timerClosing_Tick);
            // 
            // rescoImgBtnCancel
            // 
            this.rescoImgBtnCancel.BorderEnabled = true;
            this.rescoImgBtnCancel.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnCancel.ForeColor = System.Drawing.Color.LightGray;
            this.rescoImgBtnCancel.ForeColorPressed = System.Drawing.Color.Transparent;
            this.rescoImgBtnCancel.Location = new System.Drawing.Point(254, 436);
            this.rescoImgBtnCancel.Name = "rescoImgBtnCancel";
            this.rescoImgBtnCancel.Size = new System.Drawing.Size(163, 70);
            this.rescoImgBtnCancel.TabIndex = 3;
            this.rescoImgBtnCancel.TextDefault = "Cancel";
            this.rescoImgBtnCancel.Click += new System.EventHandler(this.rescoImgBtnCancel_Click);
            // 
            // FormPopupBig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(420, 528);
            this.ControlBox = false;
            this.Controls.Add(this.panelMain);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormPopupBig";
            this.Text = "JALREREN Client";
            this.Load += new System.EventHandler(this.FormPopupBig_Load);
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnBody)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnCancel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnBody;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnIcon;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnOK;
        private System.Windows.Forms.Timer timerClosing;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnCancel;
    }
}

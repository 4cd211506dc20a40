using System;
using System.Windows.Forms;
using Resco.Controls.OutlookControls;
using Resco.Controls.CommonControls;

namespace WelroRio
{
    partial class FormPopupSmall
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.panelBody = new System.Windows.Forms.Panel();
            this.rescoImgBtnOK = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnIcon = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnBody = new Resco.Controls.OutlookControls.ImageButton();
            this.timerClosing = new System.Windows.Forms.Timer();
            this.rescoImgBtnCancel = new Resco.Controls.OutlookControls.ImageButton();
            this.panelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnBody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBody
            // 
            this.panelBody.BackColor = System.Drawing.Color.White;
            this.panelBody.Controls.Add(this.rescoImgBtnCancel);
            this.panelBody.Controls.Add(this.rescoImgBtnOK);
            this.panelBody.Controls.Add(this.rescoImgBtnIcon);
            this.panelBody.Controls.Add(this.rescoImgBtnBody);
            this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBody.Location = new System.Drawing.Point(0, 0);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(420, 350);
            // 
            // rescoImgBtnOK
            // 
            this.rescoImgBtnOK.BorderEnabled = true;
            this.rescoImgBtnOK.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnOK.ForeColor = System.Drawing.Color.Gainsboro;
            this.rescoImgBtnOK.Location = new System.Drawing.Point(129, 249);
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
            this.rescoImgBtnIcon.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnIcon.ForeColor = System.Drawing.Color.Black;
            this.rescoImgBtnIcon.Location = new System.Drawing.Point(9, 6);
            this.rescoImgBtnIcon.Name = "rescoImgBtnIcon";
            this.rescoImgBtnIcon.Size = new System.Drawing.Size(57, 57);
            this.rescoImgBtnIcon.TabIndex = 1;
            // 
            // rescoImgBtnBody
            // 
            this.rescoImgBtnBody.AutoTransparent = false;
            this.rescoImgBtnBody.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Stretching;
            this.rescoImgBtnBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rescoImgBtnBody.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnBody.ForeColor = System.Drawing.Color.Black;
            this.rescoImgBtnBody.Location = new System.Drawing.Point(0, 0);
            this.rescoImgBtnBody.Name = "rescoImgBtnBody";
            this.rescoImgBtnBody.Size = new System.Drawing.Size(420, 350);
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
            this.rescoImgBtnCancel.ForeColor = System.Drawing.Color.Gainsboro;
            this.rescoImgBtnCancel.Location = new System.Drawing.Point(254, 249);
            this.rescoImgBtnCancel.Name = "rescoImgBtnCancel";
            this.rescoImgBtnCancel.Size = new System.Drawing.Size(163, 70);
            this.rescoImgBtnCancel.TabIndex = 3;
            this.rescoImgBtnCancel.TextDefault = "Cancel";
            this.rescoImgBtnCancel.Click += new System.EventHandler(this.rescoImgBtnCancel_Click);
            // 
            // FormPopupSmall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 350);
            this.ControlBox = false;
            this.Controls.Add(this.panelBody);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormPopupSmall";
            this.Text = "JALREREN Client";
            this.Load += new System.EventHandler(this.FormPopupSmall_Load);
            this.panelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnBody)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnCancel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MainMenu mainMenu1;
        private Panel panelBody;
        /// <summary>
        /// Added to panelBody last, so it sits behind the icon and buttons. Its Paint handler draws
        /// the title and body text.
        /// </summary>
        private ImageButton rescoImgBtnBody;
        private ImageButton rescoImgBtnOK;
        private ImageButton rescoImgBtnIcon;
        /// <summary>
        /// The designer interval of 1000 is replaced in Load, either by ClosingTimerInterval or by
        /// the 30000 ms maximum.
        /// </summary>
        private Timer timerClosing;
        private ImageButton rescoImgBtnCancel;
    }
}

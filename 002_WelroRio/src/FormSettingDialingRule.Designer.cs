namespace WelroRio
{
    partial class FormSettingDialingRule
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.bdrPanelBody = new WelroRio.BorderPanel();
            this.rescoImgBtnAdvanced = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnEnblockDialingOff = new Resco.Controls.OutlookControls.ImageButton();
            this.lblEnblockDialing = new System.Windows.Forms.Label();
            this.txtbLongDistanceCall = new System.Windows.Forms.TextBox();
            this.lblLongDistanceCall = new System.Windows.Forms.Label();
            this.txtbInternationalCall = new System.Windows.Forms.TextBox();
            this.lblInternationalCall = new System.Windows.Forms.Label();
            this.txtbAreaCode = new System.Windows.Forms.TextBox();
            this.lblAreaCode = new System.Windows.Forms.Label();
            this.txtbCountryCode = new System.Windows.Forms.TextBox();
            this.lblCountryCode = new System.Windows.Forms.Label();
            this.txtbPBXAccess = new System.Windows.Forms.TextBox();
            this.lblPBXAccess = new System.Windows.Forms.Label();
            this.txtbCOAccess = new System.Windows.Forms.TextBox();
            this.rescoImgBtnEnblockDialingOn = new Resco.Controls.OutlookControls.ImageButton();
            this.lblCOAccess = new System.Windows.Forms.Label();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.bdrPanelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnAdvanced)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnEnblockDialingOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnEnblockDialingOn)).BeginInit();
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
            this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelTitle.BackColor = System.Drawing.Color.White;
            this.panelTitle.Controls.Add(this.rescoImgBtnTitle);
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(480, 70);
            // 
            // rescoImgBtnTitle
            // 
            this.rescoImgBtnTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.rescoImgBtnTitle.AutoTransparent = false;
            this.rescoImgBtnTitle.BorderEnabled = true;
            this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Text;
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            // 
            // bdrPanelBody
            // 
            this.bdrPanelBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.bdrPanelBody.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnAdvanced);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnEnblockDialingOff);
            this.bdrPanelBody.Controls.Add(this.lblEnblockDialing);
            this.bdrPanelBody.Controls.Add(this.txtbLongDistanceCall);
            this.bdrPanelBody.Controls.Add(this.lblLongDistanceCall);
            this.bdrPanelBody.Controls.Add(this.txtbInternationalCall);
            this.bdrPanelBody.Controls.Add(this.lblInternationalCall);
            this.bdrPanelBody.Controls.Add(this.txtbAreaCode);
            this.bdrPanelBody.Controls.Add(this.lblAreaCode);
            this.bdrPanelBody.Controls.Add(this.txtbCountryCode);
            this.bdrPanelBody.Controls.Add(this.lblCountryCode);
            this.bdrPanelBody.Controls.Add(this.txtbPBXAccess);
            this.bdrPanelBody.Controls.Add(this.lblPBXAccess);
            this.bdrPanelBody.Controls.Add(this.txtbCOAccess);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnEnblockDialingOn);
            this.bdrPanelBody.Controls.Add(this.lblCOAccess);
            this.bdrPanelBody.Location = new System.Drawing.Point(4, 71);
            this.bdrPanelBody.Name = "bdrPanelBody";
            this.bdrPanelBody.Size = new System.Drawing.Size(472, 622);
            // 
            // rescoImgBtnAdvanced
            //
            this.rescoImgBtnAdvanced.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnAdvanced.BorderEnabled = true;
            this.rescoImgBtnAdvanced.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnAdvanced.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnAdvanced.ForeColorPressed = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rescoImgBtnAdvanced.ImageLocation = new System.Drawing.Point(0, 0);
            this.rescoImgBtnAdvanced.Location = new System.Drawing.Point(277, 463);
            this.rescoImgBtnAdvanced.Name = "rescoImgBtnAdvanced";
            this.rescoImgBtnAdvanced.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnAdvanced.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnAdvanced.Size = new System.Drawing.Size(180, 51);
            this.rescoImgBtnAdvanced.TabIndex = 30;
            this.rescoImgBtnAdvanced.TextDefault = "Advanced";
            this.rescoImgBtnAdvanced.Click += new System.EventHandler(this.rescoImgBtnAdvanced_Click);
            // 
            // rescoImgBtnEnblockDialingOff
            // 
            this.rescoImgBtnEnblockDialingOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoImgBtnEnblockDialingOff.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnEnblockDialingOff.BorderEnabled = true;
            this.rescoImgBtnEnblockDialingOff.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CheckBox;
            this.rescoImgBtnEnblockDialingOff.FocusedColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoImgBtnEnblockDialingOff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoImgBtnEnblockDialingOff.ForeColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoImgBtnEnblockDialingOff.ImageAlignment = Resco.Controls.OutlookControls.Alignment.Right;
            this.rescoImgBtnEnblockDialingOff.Location = new System.Drawing.Point(39, 480);
            this.rescoImgBtnEnblockDialingOff.Name = "rescoImgBtnEnblockDialingOff";
            this.rescoImgBtnEnblockDialingOff.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnEnblockDialingOff.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnEnblockDialingOff.Size = new System.Drawing.Size(133, 34);
            this.rescoImgBtnEnblockDialingOff.TabIndex = 29;
            this.rescoImgBtnEnblockDialingOff.TextDefault = "Off";
            this.rescoImgBtnEnblockDialingOff.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnEnblockDialingOff.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rescoImgBtnEnblockDialingOff_MouseDown);
            // 
            // lblEnblockDialing
            // 
            this.lblEnblockDialing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblEnblockDialing.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblEnblockDialing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblEnblockDialing.Location = new System.Drawing.Point(24, 377);
            this.lblEnblockDialing.Name = "lblEnblockDialing";
            this.lblEnblockDialing.Size = new System.Drawing.Size(250, 35);
            this.lblEnblockDialing.Text = "Enblock Dialing";
            // 
            // txtbLongDistanceCall
            // 
            this.txtbLongDistanceCall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtbLongDistanceCall.BackColor = System.Drawing.Color.White;
            this.txtbLongDistanceCall.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtbLongDistanceCall.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtbLongDistanceCall.Location = new System.Drawing.Point(277, 319);
            this.txtbLongDistanceCall.Name = "txtbLongDistanceCall";
            this.txtbLongDistanceCall.Size = new System.Drawing.Size(180, 45);
            this.txtbLongDistanceCall.TabIndex = 25;
            this.txtbLongDistanceCall.Text = "9";
            this.txtbLongDistanceCall.GotFocus += new System.EventHandler(this.txtbLongDistanceCall_GotFocus);
            this.txtbLongDistanceCall.LostFocus += new System.EventHandler(this.txtbLongDistanceCall_LostFocus);
            // 
            // lblLongDistanceCall
            // 
            this.lblLongDistanceCall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblLongDistanceCall.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblLongDistanceCall.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblLongDistanceCall.Location = new System.Drawing.Point(24, 319);
            this.lblLongDistanceCall.Name = "lblLongDistanceCall";
            this.lblLongDistanceCall.Size = new System.Drawing.Size(250, 35);
            this.lblLongDistanceCall.Text = "Long Distance Call";
            // 
            // txtbInternationalCall
            // 
            this.txtbInternationalCall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtbInternationalCall.BackColor = System.Drawing.Color.White;
            this.txtbInternationalCall.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtbInternationalCall.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtbInternationalCall.Location = new System.Drawing.Point(277, 261);
            this.txtbInternationalCall.Name = "txtbInternationalCall";
            this.txtbInternationalCall.Size = new System.Drawing.Size(180, 45);
            this.txtbInternationalCall.TabIndex = 22;
            this.txtbInternationalCall.Text = "001";
            this.txtbInternationalCall.GotFocus += new System.EventHandler(this.txtbInternationalCall_GotFocus);
            this.txtbInternationalCall.LostFocus += new System.EventHandler(this.txtbInternationalCall_LostFocus);
            // 
            // lblInternationalCall
            // 
            this.lblInternationalCall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblInternationalCall.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblInternationalCall.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblInternationalCall.Location = new System.Drawing.Point(24, 261);
            this.lblInternationalCall.Name = "lblInternationalCall";
            this.lblInternationalCall.Size = new System.Drawing.Size(250, 35);
            this.lblInternationalCall.Text = "International Call";
            // 
            // txtbAreaCode
            // 
            this.txtbAreaCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtbAreaCode.BackColor = System.Drawing.Color.White;
            this.txtbAreaCode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtbAreaCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtbAreaCode.Location = new System.Drawing.Point(277, 203);
            this.txtbAreaCode.Name = "txtbAreaCode";
            this.txtbAreaCode.Size = new System.Drawing.Size(180, 45);
            this.txtbAreaCode.TabIndex = 19;
            this.txtbAreaCode.Text = "031";
            this.txtbAreaCode.GotFocus += new System.EventHandler(this.txtbAreaCode_GotFocus);
            this.txtbAreaCode.LostFocus += new System.EventHandler(this.txtbAreaCode_LostFocus);
            // 
            // lblAreaCode
            // 
            this.lblAreaCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblAreaCode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblAreaCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblAreaCode.Location = new System.Drawing.Point(24, 203);
            this.lblAreaCode.Name = "lblAreaCode";
            this.lblAreaCode.Size = new System.Drawing.Size(250, 35);
            this.lblAreaCode.Text = "Area Code";
            // 
            // txtbCountryCode
            // 
            this.txtbCountryCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtbCountryCode.BackColor = System.Drawing.Color.White;
            this.txtbCountryCode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtbCountryCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtbCountryCode.Location = new System.Drawing.Point(277, 145);
            this.txtbCountryCode.Name = "txtbCountryCode";
            this.txtbCountryCode.Size = new System.Drawing.Size(180, 45);
            this.txtbCountryCode.TabIndex = 16;
            this.txtbCountryCode.Text = "82";
            this.txtbCountryCode.GotFocus += new System.EventHandler(this.txtbCountryCode_GotFocus);
            this.txtbCountryCode.LostFocus += new System.EventHandler(this.txtbCountryCode_LostFocus);
            // 
            // lblCountryCode
            // 
            this.lblCountryCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblCountryCode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCountryCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblCountryCode.Location = new System.Drawing.Point(24, 145);
            this.lblCountryCode.Name = "lblCountryCode";
            this.lblCountryCode.Size = new System.Drawing.Size(250, 35);
            this.lblCountryCode.Text = "Country Code";
            // 
            // txtbPBXAccess
            // 
            this.txtbPBXAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtbPBXAccess.BackColor = System.Drawing.Color.White;
            this.txtbPBXAccess.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtbPBXAccess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtbPBXAccess.Location = new System.Drawing.Point(277, 87);
            this.txtbPBXAccess.Name = "txtbPBXAccess";
            this.txtbPBXAccess.Size = new System.Drawing.Size(180, 45);
            this.txtbPBXAccess.TabIndex = 13;
            this.txtbPBXAccess.Text = "0";
            this.txtbPBXAccess.GotFocus += new System.EventHandler(this.txtbPBXAccess_GotFocus);
            this.txtbPBXAccess.LostFocus += new System.EventHandler(this.txtbPBXAccess_LostFocus);
            // 
            // lblPBXAccess
            // 
            this.lblPBXAccess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblPBXAccess.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblPBXAccess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblPBXAccess.Location = new System.Drawing.Point(24, 87);
            this.lblPBXAccess.Name = "lblPBXAccess";
            this.lblPBXAccess.Size = new System.Drawing.Size(250, 35);
            this.lblPBXAccess.Text = "PBX Access";
            // 
            // txtbCOAccess
            // 
            this.txtbCOAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtbCOAccess.BackColor = System.Drawing.Color.White;
            this.txtbCOAccess.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtbCOAccess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtbCOAccess.Location = new System.Drawing.Point(277, 29);
            this.txtbCOAccess.Name = "txtbCOAccess";
            this.txtbCOAccess.Size = new System.Drawing.Size(180, 45);
            this.txtbCOAccess.TabIndex = 9;
            this.txtbCOAccess.Text = "9";
            this.txtbCOAccess.GotFocus += new System.EventHandler(this.txtbCOAccess_GotFocus);
            this.txtbCOAccess.LostFocus += new System.EventHandler(this.txtbCOAccess_LostFocus);
            // 
            // rescoImgBtnEnblockDialingOn
            // 
            this.rescoImgBtnEnblockDialingOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoImgBtnEnblockDialingOn.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnEnblockDialingOn.BorderEnabled = true;
            this.rescoImgBtnEnblockDialingOn.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CheckBox;
            this.rescoImgBtnEnblockDialingOn.FocusedColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoImgBtnEnblockDialingOn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoImgBtnEnblockDialingOn.ForeColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoImgBtnEnblockDialingOn.ImageAlignment = Resco.Controls.OutlookControls.Alignment.Right;
            this.rescoImgBtnEnblockDialingOn.Location = new System.Drawing.Point(39, 430);
            this.rescoImgBtnEnblockDialingOn.Name = "rescoImgBtnEnblockDialingOn";
            this.rescoImgBtnEnblockDialingOn.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnEnblockDialingOn.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnEnblockDialingOn.Size = new System.Drawing.Size(133, 34);
            this.rescoImgBtnEnblockDialingOn.TabIndex = 10;
            this.rescoImgBtnEnblockDialingOn.TextDefault = "On";
            this.rescoImgBtnEnblockDialingOn.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnEnblockDialingOn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rescoImgBtnEnblockDialingOn_MouseDown);
            // 
            // lblCOAccess
            // 
            this.lblCOAccess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblCOAccess.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCOAccess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblCOAccess.Location = new System.Drawing.Point(24, 29);
            this.lblCOAccess.Name = "lblCOAccess";
            this.lblCOAccess.Size = new System.Drawing.Size(250, 35);
            this.lblCOAccess.Text = "CO Access";
            // 
            // inputPanel1
            //             
            this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
            // 
            // FormSettingDialingRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.bdrPanelBody);
            this.ForeColor = System.Drawing.Color.Black;
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.Name = "FormSettingDialingRule";
            this.Text = "UCS - Setting";
            this.Load += new System.EventHandler(this.FormDialingRule_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSettingDialingRule_Closing);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.bdrPanelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnAdvanced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnEnblockDialingOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnEnblockDialingOn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private BorderPanel bdrPanelBody;
        private System.Windows.Forms.MenuItem menuItemBack;
        private System.Windows.Forms.TextBox txtbCOAccess;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnEnblockDialingOn;
        private System.Windows.Forms.Label lblCOAccess;
        private System.Windows.Forms.TextBox txtbPBXAccess;
        private System.Windows.Forms.Label lblPBXAccess;
        private System.Windows.Forms.TextBox txtbCountryCode;
        private System.Windows.Forms.Label lblCountryCode;
        private System.Windows.Forms.TextBox txtbLongDistanceCall;
        private System.Windows.Forms.Label lblLongDistanceCall;
        private System.Windows.Forms.TextBox txtbInternationalCall;
        private System.Windows.Forms.Label lblInternationalCall;
        private System.Windows.Forms.TextBox txtbAreaCode;
        private System.Windows.Forms.Label lblAreaCode;
        private System.Windows.Forms.Label lblEnblockDialing;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnEnblockDialingOff;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnAdvanced;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
    }
}

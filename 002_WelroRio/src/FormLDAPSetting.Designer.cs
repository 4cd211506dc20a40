namespace WelroRio
{
    partial class FormLDAPSetting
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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.itemTemplateLDAPSrvDrop = new Resco.Controls.AdvancedComboBox.ItemTemplate();
            this.textCellTextLDAPSrvDropped = new Resco.Controls.AdvancedComboBox.TextCell();
            this.itemTemplateLDAPSrvSelected = new Resco.Controls.AdvancedComboBox.ItemTemplate();
            this.textCellTextLDAPSrvSelected = new Resco.Controls.AdvancedComboBox.TextCell();
            this.panelLDAPServerBack = new WelroRio.BorderPanel();
            this.rescoImgBtnLDAPAdvanced = new Resco.Controls.OutlookControls.ImageButton();
            this.panelCmbBoxBack = new WelroRio.BorderPanel();
            this.rescoadvcmbLDAPSrvSel = new Resco.Controls.AdvancedComboBox.AdvancedComboBox();
            this.lblLDAPServer = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.panelLDAPServerBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnLDAPAdvanced)).BeginInit();
            this.panelCmbBoxBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Back";
            this.menuItem1.Click += new System.EventHandler(this.FormLDAPSettingBackMenu_Click);
            // 
            // rescoImgBtnTitle
            // 
            this.rescoImgBtnTitle.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnTitle.BorderEnabled = true;
            this.rescoImgBtnTitle.FocusedColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.ForeColorPressed = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            this.rescoImgBtnTitle.TextDefault = "LDAP Server";
            // 
            // itemTemplateLDAPSrvDrop
            // 
            this.itemTemplateLDAPSrvDrop.BackColor = System.Drawing.Color.White;
            this.itemTemplateLDAPSrvDrop.CellTemplates.Add(this.textCellTextLDAPSrvDropped);
            this.itemTemplateLDAPSrvDrop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.itemTemplateLDAPSrvDrop.Height = 54;
            this.itemTemplateLDAPSrvDrop.Name = "TemplateLDAPSrvDrop";
            // 
            // textCellTextLDAPSrvDropped
            // 
            this.textCellTextLDAPSrvDropped.Alignment = Resco.Controls.AdvancedComboBox.Alignment.Center;
            this.textCellTextLDAPSrvDropped.BackColor = System.Drawing.Color.White;
            this.textCellTextLDAPSrvDropped.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.textCellTextLDAPSrvDropped.Location = new System.Drawing.Point(0, 0);
            this.textCellTextLDAPSrvDropped.Name = "TextLDAPSrvDropped";
            this.textCellTextLDAPSrvDropped.SelectedBackColor = System.Drawing.Color.White;
            this.textCellTextLDAPSrvDropped.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.textCellTextLDAPSrvDropped.Size = new System.Drawing.Size(-1, 54);
            this.textCellTextLDAPSrvDropped.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // itemTemplateLDAPSrvSelected
            // 
            this.itemTemplateLDAPSrvSelected.BackColor = System.Drawing.Color.White;
            this.itemTemplateLDAPSrvSelected.CellTemplates.Add(this.textCellTextLDAPSrvSelected);
            this.itemTemplateLDAPSrvSelected.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.itemTemplateLDAPSrvSelected.Height = 54;
            this.itemTemplateLDAPSrvSelected.Name = "TemplateLDAPSrvSelected";
            // 
            // textCellTextLDAPSrvSelected
            // 
            this.textCellTextLDAPSrvSelected.Alignment = Resco.Controls.AdvancedComboBox.Alignment.Center;
            this.textCellTextLDAPSrvSelected.BackColor = System.Drawing.Color.White;
            this.textCellTextLDAPSrvSelected.ForeColor = System.Drawing.Color.Black;
            this.textCellTextLDAPSrvSelected.Location = new System.Drawing.Point(0, 0);
            this.textCellTextLDAPSrvSelected.Name = "CellTextLDAPSrvSelected";
            this.textCellTextLDAPSrvSelected.Size = new System.Drawing.Size(-1, 54);
            this.textCellTextLDAPSrvSelected.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // panelLDAPServerBack
            // 
            this.panelLDAPServerBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panelLDAPServerBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.panelLDAPServerBack.Controls.Add(this.rescoImgBtnLDAPAdvanced);
            this.panelLDAPServerBack.Controls.Add(this.panelCmbBoxBack);
            this.panelLDAPServerBack.Controls.Add(this.lblLDAPServer);
            this.panelLDAPServerBack.Location = new System.Drawing.Point(4, 69);
            this.panelLDAPServerBack.Name = "panelLDAPServerBack";
            this.panelLDAPServerBack.Size = new System.Drawing.Size(472, 623);
            // 
            // rescoImgBtnLDAPAdvanced
            // 
            this.rescoImgBtnLDAPAdvanced.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnLDAPAdvanced.BorderEnabled = true;
            this.rescoImgBtnLDAPAdvanced.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnLDAPAdvanced.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnLDAPAdvanced.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnLDAPAdvanced.ForeColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rescoImgBtnLDAPAdvanced.Location = new System.Drawing.Point(146, 149);
            this.rescoImgBtnLDAPAdvanced.Name = "rescoImgBtnLDAPAdvanced";
            this.rescoImgBtnLDAPAdvanced.Size = new System.Drawing.Size(180, 51);
            this.rescoImgBtnLDAPAdvanced.TabIndex = 2;
            this.rescoImgBtnLDAPAdvanced.TextDefault = "Advanced";
            this.rescoImgBtnLDAPAdvanced.Click += new System.EventHandler(this.rescoImgBtnLDAPAdvanced_Click);
            // 
            // panelCmbBoxBack
            // 
            this.panelCmbBoxBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panelCmbBoxBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.panelCmbBoxBack.Controls.Add(this.rescoadvcmbLDAPSrvSel);
            this.panelCmbBoxBack.Location = new System.Drawing.Point(19, 62);
            this.panelCmbBoxBack.Name = "panelCmbBoxBack";
            this.panelCmbBoxBack.Size = new System.Drawing.Size(426, 54);
            // 
            // rescoadvcmbLDAPSrvSel
            // 
            this.rescoadvcmbLDAPSrvSel.ArrowBoxWidth = 30;
            this.rescoadvcmbLDAPSrvSel.BackColor = System.Drawing.Color.White;
            this.rescoadvcmbLDAPSrvSel.ListGridLines = true;
            this.rescoadvcmbLDAPSrvSel.Location = new System.Drawing.Point(1, 1);
            this.rescoadvcmbLDAPSrvSel.Name = "rescoadvcmbLDAPSrvSel";
            this.rescoadvcmbLDAPSrvSel.SelectedTemplateIndex = 1;
            this.rescoadvcmbLDAPSrvSel.ShowScrollbar = false;
            this.rescoadvcmbLDAPSrvSel.Size = new System.Drawing.Size(424, 52);
            this.rescoadvcmbLDAPSrvSel.TabIndex = 10;
            this.rescoadvcmbLDAPSrvSel.Templates.Add(this.itemTemplateLDAPSrvDrop);
            this.rescoadvcmbLDAPSrvSel.Templates.Add(this.itemTemplateLDAPSrvSelected);
            this.rescoadvcmbLDAPSrvSel.TextBoxTemplateIndex = 1;
            this.rescoadvcmbLDAPSrvSel.TouchScrolling = true;
            this.rescoadvcmbLDAPSrvSel.SelectedIndexChanged += new System.EventHandler(this.rescoadvcmbLDAPSrvSel_SelectedIndexChanged);
            // 
            // lblLDAPServer
            // 
            this.lblLDAPServer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblLDAPServer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblLDAPServer.Location = new System.Drawing.Point(23, 24);
            this.lblLDAPServer.Name = "lblLDAPServer";
            this.lblLDAPServer.Size = new System.Drawing.Size(400, 40);
            this.lblLDAPServer.Text = "LDAP Server Selection";
            // 
            // FormLDAPSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelLDAPServerBack);
            this.Controls.Add(this.rescoImgBtnTitle);
            this.ForeColor = System.Drawing.Color.Black;
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormLDAPSetting";
            this.Text = "UCS Mobile Client";
            this.Load += new System.EventHandler(this.FormLDAPSetting_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormLDAPSetting_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.panelLDAPServerBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnLDAPAdvanced)).EndInit();
            this.panelCmbBoxBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private BorderPanel panelLDAPServerBack;
        private System.Windows.Forms.Label lblLDAPServer;
        private BorderPanel panelCmbBoxBack;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnLDAPAdvanced;
        private Resco.Controls.AdvancedComboBox.AdvancedComboBox rescoadvcmbLDAPSrvSel;
        private Resco.Controls.AdvancedComboBox.ItemTemplate itemTemplateLDAPSrvDrop;
        private Resco.Controls.AdvancedComboBox.TextCell textCellTextLDAPSrvDropped;
        private Resco.Controls.AdvancedComboBox.ItemTemplate itemTemplateLDAPSrvSelected;
        private Resco.Controls.AdvancedComboBox.TextCell textCellTextLDAPSrvSelected;
        private System.Windows.Forms.MenuItem menuItem1;
    }
}

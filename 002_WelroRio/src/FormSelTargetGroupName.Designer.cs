namespace WelroRio
{
    partial class FormSelTargetGroupName
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private BorderPanel panelMemberBack;
        private BorderPanel panelCurMemberInfo;
        private System.Windows.Forms.Label lblSelUserGrpName;
        private System.Windows.Forms.Label lblSelUserName;
        private BorderPanel panelSelTargetGroup;
        private System.Windows.Forms.Label lblTargetGroupName;
        private System.Windows.Forms.Label lblCurrentStatus;
        private System.Windows.Forms.TextBox textGroupName;
        private System.Windows.Forms.TextBox textUserName;
        private BorderPanel borderPanel1;
        private Resco.Controls.AdvancedComboBox.AdvancedComboBox rescoAdvcGroupNameSel;
        private Resco.Controls.AdvancedComboBox.ItemTemplate itemTemplateLDAPSrvDrop;
        private Resco.Controls.AdvancedComboBox.ItemTemplate itemTemplateLDAPSrvSelected;
        private System.Windows.Forms.MenuItem menuItemCancel;
        private System.Windows.Forms.MenuItem menuItemOK;
        private Resco.Controls.AdvancedComboBox.TextCell textCellTemplateGrpNameDrop;
        private Resco.Controls.AdvancedComboBox.TextCell textCellTemplateGrpNameSelect;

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
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.menuItemOK = new System.Windows.Forms.MenuItem();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.itemTemplateLDAPSrvDrop = new Resco.Controls.AdvancedComboBox.ItemTemplate();
            this.itemTemplateLDAPSrvSelected = new Resco.Controls.AdvancedComboBox.ItemTemplate();
            this.panelMemberBack = new BorderPanel();
            this.panelSelTargetGroup = new BorderPanel();
            this.borderPanel1 = new BorderPanel();
            this.rescoAdvcGroupNameSel = new Resco.Controls.AdvancedComboBox.AdvancedComboBox();
            this.lblTargetGroupName = new System.Windows.Forms.Label();
            this.lblCurrentStatus = new System.Windows.Forms.Label();
            this.panelCurMemberInfo = new BorderPanel();
            this.textGroupName = new System.Windows.Forms.TextBox();
            this.textUserName = new System.Windows.Forms.TextBox();
            this.lblSelUserGrpName = new System.Windows.Forms.Label();
            this.lblSelUserName = new System.Windows.Forms.Label();
            this.textCellTemplateGrpNameDrop = new Resco.Controls.AdvancedComboBox.TextCell();
            this.textCellTemplateGrpNameSelect = new Resco.Controls.AdvancedComboBox.TextCell();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.panelMemberBack.SuspendLayout();
            this.panelSelTargetGroup.SuspendLayout();
            this.borderPanel1.SuspendLayout();
            this.panelCurMemberInfo.SuspendLayout();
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
            this.menuItemOK.Text = "OK";
            this.menuItemOK.Click += new System.EventHandler(this.menuItemOK_Click);
            // 
            // rescoImgBtnTitle
            // 
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.ForeColorPressed = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            this.rescoImgBtnTitle.TextDefault = "Select Target Group Name";
            // 
            // itemTemplateLDAPSrvDrop
            // 
            this.itemTemplateLDAPSrvDrop.BackColor = System.Drawing.Color.White;
            this.itemTemplateLDAPSrvDrop.CellTemplates.Add(this.textCellTemplateGrpNameDrop);
            this.itemTemplateLDAPSrvDrop.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.itemTemplateLDAPSrvDrop.Height = 54;
            this.itemTemplateLDAPSrvDrop.Name = "TemplateLDAPSrvDrop";
            // 
            // itemTemplateLDAPSrvSelected
            // 
            this.itemTemplateLDAPSrvSelected.BackColor = System.Drawing.Color.White;
            this.itemTemplateLDAPSrvSelected.CellTemplates.Add(this.textCellTemplateGrpNameSelect);
            this.itemTemplateLDAPSrvSelected.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.itemTemplateLDAPSrvSelected.Height = 54;
            this.itemTemplateLDAPSrvSelected.Name = "TemplateLDAPSrvSelected";
            // 
            // panelMemberBack
            // 
            this.panelMemberBack.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panelMemberBack.BorderColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.panelMemberBack.Controls.Add(this.panelSelTargetGroup);
            this.panelMemberBack.Controls.Add(this.lblTargetGroupName);
            this.panelMemberBack.Controls.Add(this.lblCurrentStatus);
            this.panelMemberBack.Controls.Add(this.panelCurMemberInfo);
            this.panelMemberBack.Location = new System.Drawing.Point(4, 69);
            this.panelMemberBack.Name = "panelMemberBack";
            this.panelMemberBack.Size = new System.Drawing.Size(472, 625);
            // 
            // panelSelTargetGroup
            // 
            this.panelSelTargetGroup.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panelSelTargetGroup.BorderColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.panelSelTargetGroup.Controls.Add(this.borderPanel1);
            this.panelSelTargetGroup.Location = new System.Drawing.Point(15, 326);
            this.panelSelTargetGroup.Name = "panelSelTargetGroup";
            this.panelSelTargetGroup.Size = new System.Drawing.Size(443, 97);
            // 
            // borderPanel1
            // 
            this.borderPanel1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.borderPanel1.BorderColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.borderPanel1.Controls.Add(this.rescoAdvcGroupNameSel);
            this.borderPanel1.Location = new System.Drawing.Point(16, 25);
            this.borderPanel1.Name = "borderPanel1";
            this.borderPanel1.Size = new System.Drawing.Size(409, 54);
            // 
            // rescoAdvcGroupNameSel
            // 
            this.rescoAdvcGroupNameSel.ArrowBoxWidth = 30;
            this.rescoAdvcGroupNameSel.BackColor = System.Drawing.Color.White;
            this.rescoAdvcGroupNameSel.ListGridLines = true;
            this.rescoAdvcGroupNameSel.Location = new System.Drawing.Point(1, 1);
            this.rescoAdvcGroupNameSel.Name = "rescoAdvcGroupNameSel";
            this.rescoAdvcGroupNameSel.ShowScrollbar = false;
            this.rescoAdvcGroupNameSel.Size = new System.Drawing.Size(407, 52);
            this.rescoAdvcGroupNameSel.TabIndex = 0;
            this.rescoAdvcGroupNameSel.Templates.Add(this.itemTemplateLDAPSrvDrop);
            this.rescoAdvcGroupNameSel.Templates.Add(this.itemTemplateLDAPSrvSelected);
            this.rescoAdvcGroupNameSel.TouchScrolling = true;
            this.rescoAdvcGroupNameSel.SelectedIndexChanged += new System.EventHandler(this.advancedComboBox1_SelectedIndexChanged);
            // 
            // lblTargetGroupName
            // 
            this.lblTargetGroupName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblTargetGroupName.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.lblTargetGroupName.Location = new System.Drawing.Point(15, 283);
            this.lblTargetGroupName.Name = "lblTargetGroupName";
            this.lblTargetGroupName.Size = new System.Drawing.Size(366, 40);
            this.lblTargetGroupName.Text = "Select Target Group Name";
            // 
            // lblCurrentStatus
            // 
            this.lblCurrentStatus.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblCurrentStatus.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.lblCurrentStatus.Location = new System.Drawing.Point(15, 7);
            this.lblCurrentStatus.Name = "lblCurrentStatus";
            this.lblCurrentStatus.Size = new System.Drawing.Size(443, 40);
            this.lblCurrentStatus.Text = "Current User Status";
            // 
            // panelCurMemberInfo
            // 
            this.panelCurMemberInfo.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panelCurMemberInfo.BorderColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.panelCurMemberInfo.Controls.Add(this.textGroupName);
            this.panelCurMemberInfo.Controls.Add(this.textUserName);
            this.panelCurMemberInfo.Controls.Add(this.lblSelUserGrpName);
            this.panelCurMemberInfo.Controls.Add(this.lblSelUserName);
            this.panelCurMemberInfo.Location = new System.Drawing.Point(15, 50);
            this.panelCurMemberInfo.Name = "panelCurMemberInfo";
            this.panelCurMemberInfo.Size = new System.Drawing.Size(443, 209);
            // 
            // textGroupName
            // 
            this.textGroupName.BackColor = System.Drawing.Color.White;
            this.textGroupName.Enabled = false;
            this.textGroupName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textGroupName.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.textGroupName.Location = new System.Drawing.Point(37, 149);
            this.textGroupName.Name = "textGroupName";
            this.textGroupName.Size = new System.Drawing.Size(388, 48);
            this.textGroupName.TabIndex = 2;
            // 
            // textUserName
            // 
            this.textUserName.BackColor = System.Drawing.Color.White;
            this.textUserName.Enabled = false;
            this.textUserName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.textUserName.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.textUserName.Location = new System.Drawing.Point(37, 55);
            this.textUserName.Name = "textUserName";
            this.textUserName.Size = new System.Drawing.Size(388, 48);
            this.textUserName.TabIndex = 2;
            // 
            // lblSelUserGrpName
            // 
            this.lblSelUserGrpName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblSelUserGrpName.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.lblSelUserGrpName.Location = new System.Drawing.Point(16, 106);
            this.lblSelUserGrpName.Name = "lblSelUserGrpName";
            this.lblSelUserGrpName.Size = new System.Drawing.Size(320, 40);
            this.lblSelUserGrpName.Text = "Group Name";
            // 
            // lblSelUserName
            // 
            this.lblSelUserName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblSelUserName.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.lblSelUserName.Location = new System.Drawing.Point(16, 12);
            this.lblSelUserName.Name = "lblSelUserName";
            this.lblSelUserName.Size = new System.Drawing.Size(305, 40);
            this.lblSelUserName.Text = "User Name";
            // 
            // textCellTemplateGrpNameDrop
            // 
            this.textCellTemplateGrpNameDrop.Alignment = (Resco.Controls.AdvancedComboBox.Alignment)2;
            this.textCellTemplateGrpNameDrop.BackColor = System.Drawing.Color.White;
            this.textCellTemplateGrpNameDrop.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.textCellTemplateGrpNameDrop.Location = new System.Drawing.Point(0, 0);
            this.textCellTemplateGrpNameDrop.Name = "TextTemplateGrpNameDrop";
            this.textCellTemplateGrpNameDrop.SelectedBackColor = System.Drawing.Color.White;
            this.textCellTemplateGrpNameDrop.SelectedForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.textCellTemplateGrpNameDrop.Size = new System.Drawing.Size(-1, 54);
            this.textCellTemplateGrpNameDrop.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // textCellTemplateGrpNameSelect
            // 
            this.textCellTemplateGrpNameSelect.Alignment = (Resco.Controls.AdvancedComboBox.Alignment)2;
            this.textCellTemplateGrpNameSelect.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.textCellTemplateGrpNameSelect.Location = new System.Drawing.Point(0, 0);
            this.textCellTemplateGrpNameSelect.Name = "TextTemplateGrpNameSelect";
            this.textCellTemplateGrpNameSelect.Size = new System.Drawing.Size(-1, 54);
            this.textCellTemplateGrpNameSelect.TextFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            // 
            // FormSelTargetGroupName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.Controls.Add(this.panelMemberBack);
            this.Controls.Add(this.rescoImgBtnTitle);
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.Name = "FormSelTargetGroupName";
            this.Text = "UCS Mobile Client";
            this.Load += new System.EventHandler(this.FormSelTargetGroupName_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSelTargetGroupName_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.panelMemberBack.ResumeLayout(false);
            this.panelSelTargetGroup.ResumeLayout(false);
            this.borderPanel1.ResumeLayout(false);
            this.panelCurMemberInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

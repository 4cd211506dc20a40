namespace WelroRio
{
    partial class FormGroupSetting
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private BorderPanel panelMemberBack;
        private Resco.Controls.SmartGrid.SmartGrid rescoGridMember;
        private Resco.Controls.SmartGrid.Column columnMulti;
        private Resco.Controls.SmartGrid.Column columnName;
        private Resco.Controls.SmartGrid.Column columnGrpName;
        private Resco.Controls.OutlookControls.ImageButton rescoChkBoxAllMember;
        private System.Windows.Forms.MenuItem FormGroupSetting_CancelMenu;
        private System.Windows.Forms.MenuItem FrmGrpSetting_MoveToMenu;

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
            Resco.Controls.SmartGrid.Style styleCheckBox = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style styleName = new Resco.Controls.SmartGrid.Style();
            Resco.Controls.SmartGrid.Style styleGroupName = new Resco.Controls.SmartGrid.Style();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.FormGroupSetting_CancelMenu = new System.Windows.Forms.MenuItem();
            this.FrmGrpSetting_MoveToMenu = new System.Windows.Forms.MenuItem();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.panelMemberBack = new BorderPanel();
            this.rescoChkBoxAllMember = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoGridMember = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnMulti = new Resco.Controls.SmartGrid.Column();
            this.columnName = new Resco.Controls.SmartGrid.Column();
            this.columnGrpName = new Resco.Controls.SmartGrid.Column();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.panelMemberBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoChkBoxAllMember)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.FormGroupSetting_CancelMenu);
            this.mainMenu1.MenuItems.Add(this.FrmGrpSetting_MoveToMenu);
            // 
            // FormGroupSetting_CancelMenu
            // 
            this.FormGroupSetting_CancelMenu.Text = "Cancel";
            this.FormGroupSetting_CancelMenu.Click += new System.EventHandler(this.FormGroupSetting_CancelMenu_Click);
            // 
            // FrmGrpSetting_MoveToMenu
            // 
            this.FrmGrpSetting_MoveToMenu.Text = "Move To";
            this.FrmGrpSetting_MoveToMenu.Click += new System.EventHandler(this.FrmGrpSetting_MoveToMenu_Click);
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
            this.rescoImgBtnTitle.TextDefault = "Group Setting";
            // 
            // panelMemberBack
            // 
            this.panelMemberBack.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panelMemberBack.BorderColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.panelMemberBack.Controls.Add(this.rescoChkBoxAllMember);
            this.panelMemberBack.Controls.Add(this.rescoGridMember);
            this.panelMemberBack.Location = new System.Drawing.Point(4, 69);
            this.panelMemberBack.Name = "panelMemberBack";
            this.panelMemberBack.Size = new System.Drawing.Size(472, 625);
            // 
            // rescoChkBoxAllMember
            // 
            this.rescoChkBoxAllMember.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoChkBoxAllMember.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CheckBox;
            this.rescoChkBoxAllMember.FocusedBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoChkBoxAllMember.Location = new System.Drawing.Point(7, 4);
            this.rescoChkBoxAllMember.Name = "rescoChkBoxAllMember";
            this.rescoChkBoxAllMember.Size = new System.Drawing.Size(33, 33);
            this.rescoChkBoxAllMember.TabIndex = 1;
            this.rescoChkBoxAllMember.Click += new System.EventHandler(this.rescoChkBoxAllMember_Click);
            // 
            // rescoGridMember
            // 
            this.rescoGridMember.AlternatingBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoGridMember.AlternatingForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoGridMember.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoGridMember.BackgroundColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoGridMember.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rescoGridMember.ColumnHeaderHeight = 40;
            this.rescoGridMember.ColumnResizeSensitivity = 4;
            this.rescoGridMember.Columns.Add(this.columnMulti);
            this.rescoGridMember.Columns.Add(this.columnName);
            this.rescoGridMember.Columns.Add(this.columnGrpName);
            this.rescoGridMember.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.rescoGridMember.ForeColor = System.Drawing.Color.Black;
            this.rescoGridMember.HeaderBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.rescoGridMember.HeaderForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.rescoGridMember.Location = new System.Drawing.Point(1, 1);
            this.rescoGridMember.Name = "rescoGridMember";
            this.rescoGridMember.RowHeaderWidth = 0;
            this.rescoGridMember.RowHeight = 60;
            this.rescoGridMember.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.rescoGridMember.Size = new System.Drawing.Size(470, 623);
            styleCheckBox.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            styleCheckBox.Name = "CheckBoxCell";
            styleName.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            styleName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            styleName.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            styleName.Name = "NameTextCell";
            styleName.TextAlignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            styleGroupName.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            styleGroupName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            styleGroupName.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            styleGroupName.Name = "GroupNameCell";
            styleGroupName.TextAlignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.rescoGridMember.Styles.Add(styleCheckBox);
            this.rescoGridMember.Styles.Add(styleName);
            this.rescoGridMember.Styles.Add(styleGroupName);
            this.rescoGridMember.TabIndex = 0;
            this.rescoGridMember.TouchScrolling = true;
            this.rescoGridMember.CheckBoxEdit += new Resco.Controls.SmartGrid.CheckBoxEditHandler(this.rescoGridMember_CheckBoxEdit);
            // 
            // columnMulti
            // 
            this.columnMulti.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.columnMulti.CellEdit = Resco.Controls.SmartGrid.CellEditType.CheckBox;
            this.columnMulti.DataMember = "isselected";
            this.columnMulti.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnMulti.GridLine = false;
            this.columnMulti.Name = "columnMulti";
            this.columnMulti.SelectionStyle = "CheckBoxCell";
            this.columnMulti.Style = "CheckBoxCell";
            this.columnMulti.Width = 45;
            // 
            // columnName
            // 
            this.columnName.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnName.DataMember = "name";
            this.columnName.HeaderText = "Name";
            this.columnName.Name = "columnName";
            this.columnName.SelectionStyle = "NameTextCell";
            this.columnName.Style = "NameTextCell";
            this.columnName.Width = 200;
            // 
            // columnGrpName
            // 
            this.columnGrpName.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnGrpName.DataMember = "department";
            this.columnGrpName.HeaderText = "Current Group";
            this.columnGrpName.Name = "columnGrpName";
            this.columnGrpName.SelectionStyle = "GroupNameCell";
            this.columnGrpName.Style = "GroupNameCell";
            this.columnGrpName.Width = 223;
            // 
            // FormGroupSetting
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
            this.Name = "FormGroupSetting";
            this.Text = "UCS Mobile Client";
            this.Load += new System.EventHandler(this.FormGroupSetting_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormGroupSetting_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.panelMemberBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoChkBoxAllMember)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

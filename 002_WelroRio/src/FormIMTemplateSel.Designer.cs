namespace WelroRio
{
    partial class FormIMTemplateSel
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenuIMSel = new System.Windows.Forms.MainMenu();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.menuItemSelect = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.mainMenuIMEdit = new System.Windows.Forms.MainMenu();
            this.menuItemCancelEdit = new System.Windows.Forms.MenuItem();
            this.menuItemEditEditMain = new System.Windows.Forms.MenuItem();
            this.menuItemAddEdit = new System.Windows.Forms.MenuItem();
            this.menuItemEditEdit = new System.Windows.Forms.MenuItem();
            this.menuItemDeleteEdit = new System.Windows.Forms.MenuItem();
            this.bdrPanelBody = new BorderPanel();
            this.rescoSmtGrdIMTemplateSel = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnIMTempSelName = new Resco.Controls.SmartGrid.Column();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.bdrPanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuIMSel
            // 
            this.mainMenuIMSel.MenuItems.Add(this.menuItemCancel);
            this.mainMenuIMSel.MenuItems.Add(this.menuItemSelect);
            // 
            // menuItemCancel
            // 
            this.menuItemCancel.Text = "Cancel";
            this.menuItemCancel.Click += new System.EventHandler(this.menuItemCancel_Click);
            // 
            // menuItemSelect
            // 
            this.menuItemSelect.Text = "Select";
            this.menuItemSelect.Click += new System.EventHandler(this.menuItemSelect_Click);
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
            this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Picture;
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 2;
            this.rescoImgBtnTitle.TextDefault = "File Receive";
            // 
            // mainMenuIMEdit
            // 
            this.mainMenuIMEdit.MenuItems.Add(this.menuItemCancelEdit);
            this.mainMenuIMEdit.MenuItems.Add(this.menuItemEditEditMain);
            // 
            // menuItemCancelEdit
            // 
            this.menuItemCancelEdit.Text = "Close";
            this.menuItemCancelEdit.Click += new System.EventHandler(this.menuItemCancelEdit_Click);
            // 
            // menuItemEditEditMain
            // 
            this.menuItemEditEditMain.MenuItems.Add(this.menuItemAddEdit);
            this.menuItemEditEditMain.MenuItems.Add(this.menuItemEditEdit);
            this.menuItemEditEditMain.MenuItems.Add(this.menuItemDeleteEdit);
            this.menuItemEditEditMain.Text = "Edit";
            // 
            // menuItemAddEdit
            // 
            this.menuItemAddEdit.Text = "Add";
            this.menuItemAddEdit.Click += new System.EventHandler(this.menuItemAddEdit_Click);
            // 
            // menuItemEditEdit
            // 
            this.menuItemEditEdit.Text = "Edit";
            this.menuItemEditEdit.Click += new System.EventHandler(this.menuItemEditEdit_Click);
            // 
            // menuItemDeleteEdit
            // 
            this.menuItemDeleteEdit.Text = "Delete";
            this.menuItemDeleteEdit.Click += new System.EventHandler(this.menuItemDeleteEdit_Click);
            // 
            // bdrPanelBody
            // 
            this.bdrPanelBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.bdrPanelBody.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.bdrPanelBody.Controls.Add(this.rescoSmtGrdIMTemplateSel);
            this.bdrPanelBody.Location = new System.Drawing.Point(4, 71);
            this.bdrPanelBody.Name = "bdrPanelBody";
            this.bdrPanelBody.Size = new System.Drawing.Size(472, 622);
            // 
            // rescoSmtGrdIMTemplateSel
            // 
            this.rescoSmtGrdIMTemplateSel.AllowResize = false;
            this.rescoSmtGrdIMTemplateSel.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoSmtGrdIMTemplateSel.AlternatingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoSmtGrdIMTemplateSel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rescoSmtGrdIMTemplateSel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoSmtGrdIMTemplateSel.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.rescoSmtGrdIMTemplateSel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rescoSmtGrdIMTemplateSel.ColumnHeaderHeight = 43;
            this.rescoSmtGrdIMTemplateSel.ColumnHeadersVisible = false;
            this.rescoSmtGrdIMTemplateSel.ColumnResizeSensitivity = 4;
            this.rescoSmtGrdIMTemplateSel.Columns.Add(this.columnIMTempSelName);
            this.rescoSmtGrdIMTemplateSel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoSmtGrdIMTemplateSel.FullRowSelect = true;
            this.rescoSmtGrdIMTemplateSel.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.rescoSmtGrdIMTemplateSel.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.rescoSmtGrdIMTemplateSel.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.rescoSmtGrdIMTemplateSel.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.rescoSmtGrdIMTemplateSel.Location = new System.Drawing.Point(3, 5);
            this.rescoSmtGrdIMTemplateSel.Name = "rescoSmtGrdIMTemplateSel";
            this.rescoSmtGrdIMTemplateSel.RowHeaderWidth = 24;
            this.rescoSmtGrdIMTemplateSel.RowHeight = 70;
            this.rescoSmtGrdIMTemplateSel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.rescoSmtGrdIMTemplateSel.ScrollWidth = 0;
            this.rescoSmtGrdIMTemplateSel.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.rescoSmtGrdIMTemplateSel.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoSmtGrdIMTemplateSel.ShowToolTips = true;
            this.rescoSmtGrdIMTemplateSel.Size = new System.Drawing.Size(466, 614);
            this.rescoSmtGrdIMTemplateSel.TabIndex = 41;
            this.rescoSmtGrdIMTemplateSel.TabStop = false;
            this.rescoSmtGrdIMTemplateSel.DoubleClick += new System.EventHandler(this.rescoSmtGrdIMTemplateSel_DoubleClick);
            // 
            // columnIMTempSelName
            // 
            this.columnIMTempSelName.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnIMTempSelName.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
            this.columnIMTempSelName.DataMember = "message";
            this.columnIMTempSelName.HeaderText = "File Name";
            this.columnIMTempSelName.Name = "columnIMTempSelName";
            this.columnIMTempSelName.Width = 464;
            // 
            // FormIMTemplateSel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.bdrPanelBody);
            this.ForeColor = System.Drawing.Color.Black;
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenuIMSel;
            this.Name = "FormIMTemplateSel";
            this.Text = "UCS Mobile Client";
            this.Load += new System.EventHandler(this.FormFileReceive_Load);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.bdrPanelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenuIMSel;
        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private BorderPanel bdrPanelBody;
        private Resco.Controls.SmartGrid.SmartGrid rescoSmtGrdIMTemplateSel;
        private Resco.Controls.SmartGrid.Column columnIMTempSelName;
        private System.Windows.Forms.MenuItem menuItemCancel;
        private System.Windows.Forms.MenuItem menuItemSelect;
        private System.Windows.Forms.MainMenu mainMenuIMEdit;
        private System.Windows.Forms.MenuItem menuItemCancelEdit;
        private System.Windows.Forms.MenuItem menuItemEditEditMain;
        private System.Windows.Forms.MenuItem menuItemAddEdit;
        private System.Windows.Forms.MenuItem menuItemEditEdit;
        private System.Windows.Forms.MenuItem menuItemDeleteEdit;
        private System.Data.DataSet dsImTemplate;
    }
}

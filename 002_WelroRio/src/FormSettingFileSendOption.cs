/*
 * Lets the user view and change the folder that FormMain keeps for received files. On Load the
 * stored path is fetched from FormMain into a reusable StringBuilder and shown in a text box. The
 * folder button opens a FormFileBrowse dialog whose chosen directory replaces that text. The Back
 * menu item trims the text, hands it to FormMain and returns DialogResult.OK. Nothing reaches
 * FormMain until Back is chosen, so a browse result alone changes only the text box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;
using zLib;

namespace WelroRio
{
    /// <summary>
    /// File receiving folder setting.
    /// </summary>
    public class FormSettingFileSendOption : System.Windows.Forms.Form
    {
        /// <summary>
        /// Held between clicks so the previous browse dialog can be disposed before a new one is
        /// made, and again when this form closes.
        /// </summary>
        private FormFileBrowse frmFileBrowse;
        /// <summary>
        /// Source of the stored folder on Load and receiver of the edited folder on Back.
        /// </summary>
        private FormMain frmMainWnd;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private System.Windows.Forms.MenuItem menuItemBack;
   
        public String strTitle = "";
        public String Title
        {
            get
            {
                return strTitle;
            }

            set
            {
                strTitle = value;
                // Also pushes the text to the title button, so setting Title after construction
                // replaces the localized title set in the constructor.
                rescoImgBtnTitle.TextDefault = strTitle;
            }
        }
        private System.Windows.Forms.Label lblFileReceive;
        private System.Windows.Forms.TextBox txtbFileReceivingFolder;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnOpenFolder;
        
        /// <summary>
        /// Shared buffer for the folder path: filled by GetRcvFileFolderInfo on Load and
        /// overwritten with the trimmed text on Back; 500 is only its starting capacity, not a
        /// length limit.
        /// </summary>
        private System.Text.StringBuilder strRcvFileFolder = new System.Text.StringBuilder(500);
        private BorderPanel bdrPanelBody;

        public FormSettingFileSendOption(FormMain frmMain)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.sub_bar_bg_1;
            rescoImgBtnTitle.BorderEnabled = false;
            rescoImgBtnOpenFolder.ImageVgaDefault = Properties.Resources.icon_file_open_normal;
            rescoImgBtnOpenFolder.ImageVgaPressed = Properties.Resources.icon_file_open_touch;
            rescoImgBtnOpenFolder.BorderEnabled = false;
            rescoImgBtnTitle.Enabled = true;

            frmMainWnd = frmMain;

            // These localized strings replace the designer defaults such as "Back" and "File
            // Receiving Folder".
            rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmfilercvfolder_setting_title");
            lblFileReceive.Text = FormMain.multiLang.GetStringByID("frmfilercvfolder_field_rcvfolder");
            menuItemBack.Text = FormMain.multiLang.GetStringByID("common_back");
        }

        private void FormSettingFileSendOption_Load(object sender, System.EventArgs e)
        {
            // Cleared first so the ref call below starts from an empty buffer rather than
            // appending to an earlier value.
            strRcvFileFolder.Remove(0, strRcvFileFolder.Length);    //--- Clear
            frmMainWnd.GetRcvFileFolderInfo(ref strRcvFileFolder);

            // An empty result leaves the text box as the designer created it, empty.
            if (strRcvFileFolder.Length > 0)
            {
                txtbFileReceivingFolder.Text = strRcvFileFolder.ToString();
            }
        }

        private void menuItemBack_Click(object sender, System.EventArgs e)
        {
            strRcvFileFolder.Remove(0, strRcvFileFolder.Length);
            // Leading and trailing spaces are dropped, so "  \My Documents  " is stored as "\My
            // Documents"; an empty box stores an empty string.
            strRcvFileFolder.Append(txtbFileReceivingFolder.Text.Trim());

            frmMainWnd.SetRcvFileFolderInfo(strRcvFileFolder.ToString());

            // Setting DialogResult ends the ShowDialog call made by FormSettings and closes this
            // form.
            DialogResult = DialogResult.OK;
        }

        private void rescoImgBtnOpenFolder_Click(object sender, System.EventArgs e)
        {
            if (frmFileBrowse  != null)
            {
                frmFileBrowse.Dispose();
                frmFileBrowse = null;
            }

            // Seeded with the path held in strRcvFileFolder, which is the value read on Load, not
            // any edit typed into the box since then.
            frmFileBrowse = new FormFileBrowse(FormFileBrowse.FormType.FORM_OPEN_FOLDER, strRcvFileFolder.ToString());

            if (frmFileBrowse.ShowDialog() == DialogResult.OK)
            {
                // Only the text box changes here; the choice is saved when Back is pressed.
                txtbFileReceivingFolder.Text = frmFileBrowse.CurrentDirectory;
            }
        }

        private void FormSettingFileSendOption_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Releases the image buttons and the last browse dialog as the form closes rather than
            // waiting for Dispose.
            rescoImgBtnTitle.Dispose();
            rescoImgBtnOpenFolder.Dispose();

            if (frmFileBrowse != null)
            {
                frmFileBrowse.Dispose();
            }
            frmFileBrowse = null;
        }

        /// <summary>
        /// Dispose 
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is not assigned in InitializeComponent, so the null check skips it and
            // only base.Dispose does work.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.bdrPanelBody = new BorderPanel();
            this.rescoImgBtnOpenFolder = new Resco.Controls.OutlookControls.ImageButton();
            this.txtbFileReceivingFolder = new System.Windows.Forms.TextBox();
            this.lblFileReceive = new System.Windows.Forms.Label();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.bdrPanelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOpenFolder)).BeginInit();
            this.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.menuItemBack);
            this.menuItemBack.Text = "Back";
            this.menuItemBack.Click += new System.EventHandler(this.menuItemBack_Click);
            this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTitle.BackColor = System.Drawing.Color.White;
            this.panelTitle.Controls.Add(this.rescoImgBtnTitle);
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(480, 70);
            this.rescoImgBtnTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rescoImgBtnTitle.AutoTransparent = false;
            this.rescoImgBtnTitle.BorderEnabled = true;
            this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.NoImage;
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            this.bdrPanelBody.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
            this.bdrPanelBody.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(147)), ((System.Byte)(147)));
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnOpenFolder);
            this.bdrPanelBody.Controls.Add(this.txtbFileReceivingFolder);
            this.bdrPanelBody.Controls.Add(this.lblFileReceive);
            this.bdrPanelBody.Location = new System.Drawing.Point(4, 71);
            this.bdrPanelBody.Name = "bdrPanelBody";
            this.bdrPanelBody.Size = new System.Drawing.Size(472, 622);
            this.rescoImgBtnOpenFolder.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnOpenFolder.BorderEnabled = true;
            this.rescoImgBtnOpenFolder.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnOpenFolder.ForeColorPressed = System.Drawing.Color.Transparent;
            this.rescoImgBtnOpenFolder.Location = new System.Drawing.Point(392, 70);
            this.rescoImgBtnOpenFolder.Name = "rescoImgBtnOpenFolder";
            this.rescoImgBtnOpenFolder.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnOpenFolder.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnOpenFolder.Size = new System.Drawing.Size(64, 54);
            this.rescoImgBtnOpenFolder.TabIndex = 32;
            this.rescoImgBtnOpenFolder.Click += new System.EventHandler(this.rescoImgBtnOpenFolder_Click);
            this.txtbFileReceivingFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbFileReceivingFolder.BackColor = System.Drawing.Color.White;
            this.txtbFileReceivingFolder.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtbFileReceivingFolder.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.txtbFileReceivingFolder.Location = new System.Drawing.Point(24, 70);
            this.txtbFileReceivingFolder.Name = "txtbFileReceivingFolder";
            this.txtbFileReceivingFolder.Size = new System.Drawing.Size(361, 51);
            this.txtbFileReceivingFolder.TabIndex = 31;
            this.lblFileReceive.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
            this.lblFileReceive.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblFileReceive.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.lblFileReceive.Location = new System.Drawing.Point(24, 23);
            this.lblFileReceive.Name = "lblFileReceive";
            this.lblFileReceive.Size = new System.Drawing.Size(316, 35);
            this.lblFileReceive.Text = "File Receiving Folder";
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
            this.MinimizeBox = false;
            this.Name = "FormSettingFileSendOption";
            this.Text = "UCS Mobile Client";
            this.Load += new System.EventHandler(this.FormSettingFileSendOption_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSettingFileSendOption_Closing);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.bdrPanelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOpenFolder)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

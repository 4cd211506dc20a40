/*
 * Shows a touch-scrolling list of seven settings categories and opens the matching settings dialog
 * when a row is picked. Row text comes from FormMain.multiLang in ChangeDisplayLang, which runs on
 * Load and again after the display dialog changes the language type. The row order there must
 * match the case numbers in DetailOption. Each child dialog is kept in its own field, disposed and
 * recreated on every open, and shown modally so this form waits until it closes. Closing empties
 * and disposes the list and disposes every child dialog still held.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Resco.Controls.AdvancedList;
using zLib;

namespace WelroRio
{
    /// <summary>
    /// Settings category list.
    /// </summary>
    public class FormSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passed to each category dialog and read for the SIP login state and the general language
        /// option.
        /// </summary>
        private FormMain frmMainWnd;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private System.Windows.Forms.Panel panelBody1;

        /// <summary>
        /// One field per category dialog; each keeps only the most recent instance so it can be
        /// disposed before the next open and again on Closing.
        /// </summary>
        private FormSettingDialingRule frmSetDialRule;
        private FormCallOption frmCallOption;
        private FormLDAPSetting frmLDAPSetting;
        private FormSettingDisplayOption frmSetDisplayOpt;
        private FormSettingFileSendOption frmSetFileSendOpt;
        private FormSettingRingSound frmSetRingSound;
        private FormSettingWifiOption frmSetWifiOpt;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private Resco.Controls.AdvancedList.AdvancedList rescoAdvLstSettings;
        private Resco.Controls.AdvancedList.RowTemplate NormalTemplate;
        private Resco.Controls.AdvancedList.TextCell textCellCategory;
        private System.Windows.Forms.ImageList imageList1;
        private Resco.Controls.AdvancedList.RowTemplate SelectedTemplate;
        private Resco.Controls.AdvancedList.TextCell textCellSelCategory;
        private System.Windows.Forms.MenuItem menuItemBack;   

        private String strTitle;
        public String Title
        {
            get
            {
                return strTitle;
            }

            set
            {
                strTitle = value;
                // Also updates the title button, so a Title set after Load replaces the localized
                // title written by ChangeDisplayLang.
                rescoImgBtnTitle.TextDefault = strTitle;
            }
        }

        /// <summary>
        /// frmMainWnd is stored before InitializeComponent; the localized title and row text are
        /// set on Load, not here, so the designer resource strings are what the list holds until
        /// then.
        /// </summary>
        public FormSettings(FormMain frmMain)
        {
            frmMainWnd = frmMain;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.sub_bar_bg_1;
            rescoImgBtnTitle.BorderEnabled = false;
            rescoImgBtnTitle.Enabled = true;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // components holds the InputPanel created in InitializeComponent, so disposing it
            // releases that panel along with the form.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.panelBody1 = new System.Windows.Forms.Panel();
            this.rescoAdvLstSettings = new Resco.Controls.AdvancedList.AdvancedList();
            this.NormalTemplate = new Resco.Controls.AdvancedList.RowTemplate();
            this.textCellCategory = new Resco.Controls.AdvancedList.TextCell();
            this.SelectedTemplate = new Resco.Controls.AdvancedList.RowTemplate();
            this.textCellSelCategory = new Resco.Controls.AdvancedList.TextCell();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.panelBody1.SuspendLayout();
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
            this.panelBody1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody1.AutoScroll = true;
            this.panelBody1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(147)), ((System.Byte)(147)));
            this.panelBody1.Controls.Add(this.rescoAdvLstSettings);
            this.panelBody1.Location = new System.Drawing.Point(4, 71);
            this.panelBody1.Name = "panelBody1";
            this.panelBody1.Size = new System.Drawing.Size(472, 622);
            this.rescoAdvLstSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rescoAdvLstSettings.BackColor = System.Drawing.Color.White;
            this.rescoAdvLstSettings.DataRows.Clear();
            this.rescoAdvLstSettings.DataRows.Add(new Resco.Controls.AdvancedList.Row(0, 1, -1, -1, ((System.Collections.ICollection)(new string[] {
                        resources.GetString("rescoAdvLstSettings.DataRows")}))));
            this.rescoAdvLstSettings.DataRows.Add(new Resco.Controls.AdvancedList.Row(0, 1, -1, -1, ((System.Collections.ICollection)(new string[] {
                        resources.GetString("rescoAdvLstSettings.DataRows1")}))));
            this.rescoAdvLstSettings.DataRows.Add(new Resco.Controls.AdvancedList.Row(0, 1, -1, -1, ((System.Collections.ICollection)(new string[] {
                        resources.GetString("rescoAdvLstSettings.DataRows2")}))));
            this.rescoAdvLstSettings.DataRows.Add(new Resco.Controls.AdvancedList.Row(0, 1, -1, -1, ((System.Collections.ICollection)(new string[] {
                        resources.GetString("rescoAdvLstSettings.DataRows3")}))));
            this.rescoAdvLstSettings.DataRows.Add(new Resco.Controls.AdvancedList.Row(0, 1, -1, -1, ((System.Collections.ICollection)(new string[] {
                        resources.GetString("rescoAdvLstSettings.DataRows4")}))));
            this.rescoAdvLstSettings.DataRows.Add(new Resco.Controls.AdvancedList.Row(0, 1, -1, -1, ((System.Collections.ICollection)(new string[] {
                        resources.GetString("rescoAdvLstSettings.DataRows5")}))));
            this.rescoAdvLstSettings.DataRows.Add(new Resco.Controls.AdvancedList.Row(0, 1, -1, -1, ((System.Collections.ICollection)(new string[] {
                        resources.GetString("rescoAdvLstSettings.DataRows6")}))));
            this.rescoAdvLstSettings.FocusOnClick = true;
            this.rescoAdvLstSettings.GridColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
            this.rescoAdvLstSettings.Location = new System.Drawing.Point(1, 1);
            this.rescoAdvLstSettings.Name = "rescoAdvLstSettings";
            this.rescoAdvLstSettings.SelectedTemplateIndex = 1;
            this.rescoAdvLstSettings.ShowScrollbar = false;
            this.rescoAdvLstSettings.Size = new System.Drawing.Size(470, 620);
            this.rescoAdvLstSettings.TabIndex = 1;
            this.rescoAdvLstSettings.Templates.Add(this.NormalTemplate);
            this.rescoAdvLstSettings.Templates.Add(this.SelectedTemplate);
            this.rescoAdvLstSettings.TouchScrolling = true;
            this.rescoAdvLstSettings.RowSelect += new Resco.Controls.AdvancedList.RowEventHandler(this.rescoAdvLstSettings_RowSelect);
            this.rescoAdvLstSettings.CellClick += new Resco.Controls.AdvancedList.CellEventHandler(this.rescoAdvLstSettings_CellClick);
            this.NormalTemplate.BackColor = System.Drawing.Color.White;
            this.NormalTemplate.CellTemplates.Add(this.textCellCategory);
            this.NormalTemplate.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.NormalTemplate.Height = 80;
            this.NormalTemplate.Name = "NormalTemplate";
            this.textCellCategory.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.textCellCategory.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.textCellCategory.Location = new System.Drawing.Point(30, 0);
            this.textCellCategory.Name = "Category";
            this.textCellCategory.Size = new System.Drawing.Size(-1, 80);
            this.textCellCategory.TextFont = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.SelectedTemplate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.SelectedTemplate.CellTemplates.Add(this.textCellSelCategory);
            this.SelectedTemplate.ForeColor = System.Drawing.Color.Black;
            this.SelectedTemplate.Height = 80;
            this.SelectedTemplate.Name = "SelectedTemplate";
            this.textCellSelCategory.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleLeft;
            this.textCellSelCategory.ForeColor = System.Drawing.Color.Black;
            this.textCellSelCategory.Location = new System.Drawing.Point(30, 0);
            this.textCellSelCategory.Name = "SelCategory";
            this.textCellSelCategory.Size = new System.Drawing.Size(-1, 80);
            this.textCellSelCategory.TextFont = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.imageList1.ImageSize = new System.Drawing.Size(55, 54);
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.panelBody1);
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.Text = "UCS Mobile Client";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSettings_Closing);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.panelBody1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void FormSettings_Load(object sender, System.EventArgs e)
        {
            // Replaces the designer resource strings with localized ones before the form is first
            // shown.
            ChangeDisplayLang();
        }

        /// <summary>
        /// Rewrites the title, the Back item and all seven row labels from the current language of
        /// FormMain.multiLang. Indexes 0 to 6 assume the seven rows added in InitializeComponent
        /// are still present, and each index must name the dialog opened by the case of the same
        /// number in DetailOption.
        /// </summary>
        public void ChangeDisplayLang()
        {
            rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmsetting_title");
            rescoAdvLstSettings.DataRows[0].StringData = new string[] { FormMain.multiLang.GetStringByID("frmsetting_field_dialrule") };
            rescoAdvLstSettings.DataRows[1].StringData = new string[] { FormMain.multiLang.GetStringByID("frmsetting_field_callopt") };
            rescoAdvLstSettings.DataRows[2].StringData = new string[] { FormMain.multiLang.GetStringByID("frmsetting_field_ldapserver") };
            rescoAdvLstSettings.DataRows[3].StringData = new string[] { FormMain.multiLang.GetStringByID("frmsetting_field_dispoption") };
            rescoAdvLstSettings.DataRows[4].StringData = new string[] { FormMain.multiLang.GetStringByID("frmsetting_field_fsoption") };
            rescoAdvLstSettings.DataRows[5].StringData = new string[] { FormMain.multiLang.GetStringByID("frmsetting_field_ringsnd") };
            rescoAdvLstSettings.DataRows[6].StringData = new string[] { FormMain.multiLang.GetStringByID("frmsetting_field_wifiopt") };
            menuItemBack.Text = FormMain.multiLang.GetStringByID("common_back");
        }

        private void menuItemBack_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult ends the modal ShowDialog of this form and closes it.
            DialogResult = DialogResult.OK;
        }

        private void rescoAdvLstSettings_RowSelect(object sender, RowEventArgs e)
        {
            // Uses the row index supplied by the list event itself.
            DetailOption(e.RowIndex);
        }

        private void rescoAdvLstSettings_CellClick(object sender, CellEventArgs e)
        {
            // Reads the index from the list's current selection rather than from the cell event,
            // so a selected row must exist when a cell is clicked.
            int iNowSeletedRowIdx = rescoAdvLstSettings.SelectedRow.Index;
            DetailOption(iNowSeletedRowIdx);
        }

        /// <summary>
        /// Maps a row index to its settings dialog: each case disposes any previous instance,
        /// builds a new one and blocks in ShowDialog until it closes. Indexes outside 0 to 6 fall
        /// to default and do nothing.
        /// </summary>
        private void DetailOption(int iOptionIndex)
        {
            // -1 is only a starting value; case 3 is the one branch that assigns and reads it.
            int iChkLanguageType = -1;
            switch (iOptionIndex)
            {
                case 0: //--- Dialing Rule
                    if (frmSetDialRule != null)
                    {
                        frmSetDialRule.Dispose();
                    }
                    frmSetDialRule = null;

                    frmSetDialRule = new FormSettingDialingRule(frmMainWnd);
                    frmSetDialRule.ShowDialog();
                    break;

                case 1: //--- Call
                    if (frmCallOption != null)
                    {
                        frmCallOption.Dispose();
                    }
                    frmCallOption = null;

                    frmCallOption = new FormCallOption(frmMainWnd);
                    frmCallOption.ShowDialog();
                    break;

                case 2: //--- LDAP Server
                    // While FormMain reports no SIP login, picking the LDAP row returns at once
                    // and no dialog opens.
                    if (frmMainWnd.SIPLoginState == false)
                        return;

                    if (frmLDAPSetting != null)
                    {
                        frmLDAPSetting.Dispose();
                        frmLDAPSetting = null;
                    }
                    frmLDAPSetting = new FormLDAPSetting(frmMainWnd);
                    frmLDAPSetting.ShowDialog();
                    break;

                case 3: //--- Display
                    if (frmSetDisplayOpt != null)
                    {
                        frmSetDisplayOpt.Dispose();
                    }
                    frmSetDisplayOpt = null;

                    // The language type is read before the dialog opens so a change made inside it
                    // can be detected afterwards.
                    iChkLanguageType = frmMainWnd.stGenOption.iLanguageType;

                    frmSetDisplayOpt = new FormSettingDisplayOption(frmMainWnd);
                    frmSetDisplayOpt.ShowDialog();

                    // For example, if the value was 0 before and the dialog leaves 1, the shared
                    // multiLang switches to 1 and this list is relabelled at once; if it is
                    // unchanged, nothing is rewritten.
                    if (iChkLanguageType != frmMainWnd.stGenOption.iLanguageType)
                    {
                        FormMain.multiLang.CurrentLangType = frmMainWnd.stGenOption.iLanguageType;
                        ChangeDisplayLang();
                    }
                    break;

                case 4: //--- File Sending
                    if (frmSetFileSendOpt != null)
                    {
                        frmSetFileSendOpt.Dispose();
                    }
                    frmSetFileSendOpt = null;

                    frmSetFileSendOpt = new FormSettingFileSendOption(frmMainWnd);
                    frmSetFileSendOpt.ShowDialog();
                    break;

                case 5: // Sound
                    if (frmSetRingSound != null)
                    {
                        frmSetRingSound.Dispose();
                    }
                    frmSetRingSound = null;

                    frmSetRingSound = new FormSettingRingSound(frmMainWnd);
                    frmSetRingSound.ShowDialog();
                    break;

                case 6:
                    if (frmSetWifiOpt != null)
                    {
                        frmSetWifiOpt.Dispose();
                    }
                    frmSetWifiOpt = null;

                    // Built without the main form, unlike the other category dialogs.
                    frmSetWifiOpt = new FormSettingWifiOption();
                    frmSetWifiOpt.ShowDialog();
                    break;

                default:
                    break;
            }
        }

        private void FormSettings_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (rescoAdvLstSettings.DataRows.Count > 0)
            {

                // Rows are removed from the last index down so each RemoveAt targets an index that
                // still exists; with seven rows it removes 6, then 5, down to 0.
                for (int i = rescoAdvLstSettings.DataRows.Count - 1; i >= 0; i--)
                {
                    rescoAdvLstSettings.DataRows.RemoveAt(i);
                }
            }
            // The list and the image list are released here as the form closes, before Dispose
            // runs.
            rescoAdvLstSettings.Dispose();
            imageList1.Images.Clear();

            // Each child dialog still held is disposed and its field cleared, the same pattern
            // DetailOption uses before opening a new one.
            if (frmSetDialRule != null)
            {
                frmSetDialRule.Dispose();
            }
            frmSetDialRule = null;

            if (frmCallOption != null)
            {
                frmCallOption.Dispose();
            }
            frmCallOption = null;

            if (frmLDAPSetting != null)
            {
                frmLDAPSetting.Dispose();
            }
            frmLDAPSetting = null;

            if (frmSetDisplayOpt != null)
            {
                frmSetDisplayOpt.Dispose();
            }
            frmSetDisplayOpt = null;

            if (frmSetFileSendOpt != null)
            {
                frmSetFileSendOpt.Dispose();
            }
            frmSetFileSendOpt = null;

            if (frmSetRingSound != null)
            {
                frmSetRingSound.Dispose();
            }
            frmSetRingSound = null;


            if (frmSetWifiOpt != null)
            {
                frmSetWifiOpt.Dispose();
            }
            frmSetWifiOpt = null;
        }
    }
}

/*
 * Shows a two-choice language picker in which two ImageButtons act as radio buttons. Load seeds
 * the pending choice from the main window. Each MouseDown handler sets the shared field and
 * redraws both buttons through SetLanguageType. Back writes the field to the main window and
 * closes the dialog with OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Resco.Controls.OutlookControls;

namespace WelroRio
{
    /// <summary>
    /// Display language setting: English (0) or the local language (1). FormSettings compares the
    /// main window's language before and after this dialog and reloads its texts on a change.
    /// </summary>
    public class FormSettingDisplayOption : System.Windows.Forms.Form
    {
        private FormMain frmMainWnd;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItemBack;
        private System.Windows.Forms.Panel panelTitle;
        private ImageButton rescoImgBtnTitle;
        private BorderPanel bdrPanelBody;
        private System.Windows.Forms.Label lblLanguage;
        private ImageButton rescoImgBtnLangEnglish;
        private ImageButton rescoImgBtnLangLocal;

        /// <summary>
        /// Pending choice, 0 or 1, shared by Load, both MouseDown handlers and Back; nothing
        /// reaches the main window until Back runs.
        /// </summary>
        private int iLanguageType;

        public FormSettingDisplayOption(FormMain frmMain)
        {
            InitializeComponent();

            // Both language buttons get the unselected radio image as default and the selected one
            // as pressed image, and SetLanguageType switches between them through Checked.
            rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.sub_bar_bg_1;
            rescoImgBtnTitle.BorderEnabled = false;
            rescoImgBtnLangEnglish.ImageVgaDefault = Properties.Resources.bt_radio_unselect;
            rescoImgBtnLangEnglish.ImageVgaPressed = Properties.Resources.bt_radio_select;
            rescoImgBtnLangEnglish.BorderEnabled = false;
            rescoImgBtnLangLocal.ImageVgaDefault = Properties.Resources.bt_radio_unselect;
            rescoImgBtnLangLocal.ImageVgaPressed = Properties.Resources.bt_radio_select;
            rescoImgBtnLangLocal.BorderEnabled = false;
            rescoImgBtnTitle.Enabled = true;

            frmMainWnd = frmMain;

            // These runtime texts from FormMain.multiLang replace the designer's placeholder
            // texts, so InitializeComponent has to run first.
            rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmsetting_field_dispoption");
            lblLanguage.Text = FormMain.multiLang.GetStringByID("frmdispopt_field_language");
            rescoImgBtnLangEnglish.TextDefault = FormMain.multiLang.GetStringByID("frmdispopt_field_lang_eng");
            rescoImgBtnLangLocal.TextDefault = FormMain.multiLang.GetStringByID("frmdispopt_field_lang_local");
            menuItemBack.Text = FormMain.multiLang.GetStringByID("common_back");
        }

        private void FormSettingDisplayOption_Load(object sender, System.EventArgs e)
        {
            // Without this seed the field would start at 0, so the dialog would show English even
            // when the local language is set.
            iLanguageType = frmMainWnd.GetDisplayLanguageType();
            SetLanguageType();
        }

        private void rescoImgBtnLangEnglish_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseDown fires on press, so the choice updates before release; calling
            // SetLanguageType keeps exactly one button checked.
            iLanguageType = 0;
            SetLanguageType();
        }

        private void rescoImgBtnLangLocal_MouseDown(object sender, MouseEventArgs e)
        {
            iLanguageType = 1;
            SetLanguageType();
        }

        /// <summary>
        /// Only 1 selects the local language, as in MultiLangClass; every other value is English.
        /// </summary>
        private void SetLanguageType()
        {
            // Both flags come from the same comparison, so exactly one button is checked; for
            // example a stored 2 checks English.
            rescoImgBtnLangEnglish.Checked = (iLanguageType != 1);
            rescoImgBtnLangLocal.Checked = (iLanguageType == 1);
        }

        private void menuItemBack_Click(object sender, System.EventArgs e)
        {
            // Back always saves, as in the other settings editors.
            frmMainWnd.SetDisplayLanguageType(iLanguageType);

            // Setting DialogResult closes the modal form, and the caller sees OK even when the
            // value did not change.
            DialogResult = DialogResult.OK;
        }

        private void FormSettingDisplayOption_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only the three image buttons are disposed here on Closing; the label, panels and
            // menu are left to the base form.
            rescoImgBtnTitle.Dispose();
            rescoImgBtnLangEnglish.Dispose();
            rescoImgBtnLangLocal.Dispose();
        }

        protected override void Dispose( bool disposing )
        {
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
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemBack = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new ImageButton();
            this.bdrPanelBody = new BorderPanel();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.rescoImgBtnLangEnglish = new ImageButton();
            this.rescoImgBtnLangLocal = new ImageButton();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.bdrPanelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnLangEnglish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnLangLocal)).BeginInit();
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
            this.rescoImgBtnTitle.ButtonStyle = ImageButton.ButtonType.NoImage;
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            this.bdrPanelBody.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
            this.bdrPanelBody.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(147)), ((System.Byte)(147)));
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnLangLocal);
            this.bdrPanelBody.Controls.Add(this.rescoImgBtnLangEnglish);
            this.bdrPanelBody.Controls.Add(this.lblLanguage);
            this.bdrPanelBody.Location = new System.Drawing.Point(4, 71);
            this.bdrPanelBody.Name = "bdrPanelBody";
            this.bdrPanelBody.Size = new System.Drawing.Size(472, 622);
            this.lblLanguage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(246)), ((System.Byte)(246)), ((System.Byte)(246)));
            this.lblLanguage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblLanguage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.lblLanguage.Location = new System.Drawing.Point(24, 23);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(316, 35);
            this.lblLanguage.Text = "Language";
            this.rescoImgBtnLangEnglish.ButtonStyle = ImageButton.ButtonType.Button;
            this.rescoImgBtnLangEnglish.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnLangEnglish.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnLangEnglish.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.rescoImgBtnLangEnglish.ForeColorPressed = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.rescoImgBtnLangEnglish.ImageAlignment = Alignment.MiddleLeft;
            this.rescoImgBtnLangEnglish.Location = new System.Drawing.Point(24, 70);
            this.rescoImgBtnLangEnglish.Name = "rescoImgBtnLangEnglish";
            this.rescoImgBtnLangEnglish.Size = new System.Drawing.Size(300, 36);
            this.rescoImgBtnLangEnglish.TabIndex = 1;
            this.rescoImgBtnLangEnglish.TextAlignment = Alignment.MiddleLeft;
            this.rescoImgBtnLangEnglish.TextDefault = "English";
            this.rescoImgBtnLangEnglish.TextLocation = new System.Drawing.Point(40, -1);
            this.rescoImgBtnLangEnglish.MouseDown += new MouseEventHandler(this.rescoImgBtnLangEnglish_MouseDown);
            this.rescoImgBtnLangLocal.ButtonStyle = ImageButton.ButtonType.Button;
            this.rescoImgBtnLangLocal.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnLangLocal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnLangLocal.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.rescoImgBtnLangLocal.ForeColorPressed = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
            this.rescoImgBtnLangLocal.ImageAlignment = Alignment.MiddleLeft;
            this.rescoImgBtnLangLocal.Location = new System.Drawing.Point(24, 116);
            this.rescoImgBtnLangLocal.Name = "rescoImgBtnLangLocal";
            this.rescoImgBtnLangLocal.Size = new System.Drawing.Size(300, 36);
            this.rescoImgBtnLangLocal.TabIndex = 2;
            this.rescoImgBtnLangLocal.TextAlignment = Alignment.MiddleLeft;
            this.rescoImgBtnLangLocal.TextDefault = "Local";
            this.rescoImgBtnLangLocal.TextLocation = new System.Drawing.Point(40, -1);
            this.rescoImgBtnLangLocal.MouseDown += new MouseEventHandler(this.rescoImgBtnLangLocal_MouseDown);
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
            this.Name = "FormSettingDisplayOption";
            this.Text = "UCS Mobile Client";
            this.Load += new System.EventHandler(this.FormSettingDisplayOption_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSettingDisplayOption_Closing);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.bdrPanelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnLangEnglish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnLangLocal)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

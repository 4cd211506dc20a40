/*
 * Shows the dialing-rule settings screen: the constructor takes the main form's current rule and
 * localizes the labels, Load copies the rule into the text boxes and radio-style buttons, and Back
 * writes the edited values into the main form and saves them through its database handler before
 * returning OK. The Advanced button edits the same rule in a child dialog and, on OK, replaces
 * this form's copy so Back saves both sets of edits together. Focus handlers on the six text boxes
 * turn the soft input panel on and off, and its EnabledChanged handler shifts the body panel so
 * the focused box sits near the top.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace WelroRio
{
    public partial class FormSettingDialingRule : Form
    {
        /// <summary>
        /// Stored in the rule as an int: 0 means enblock dialing is on, 1 means off.
        /// </summary>
        public enum EnblockDialing
        {
            ENBDIAL_ON = 0,
            ENBDIAL_OFF,    
        }

        /// <summary>
        /// Source of the initial rule and target of the saved one.
        /// </summary>
        FormMain frmMainWnd;
        /// <summary>
        /// Working copy of the rule; filled in the constructor, replaced after Advanced returns OK,
        /// and written back on Back.
        /// </summary>
        DialRuleInfo stDialRuleInfo;        
        public string strTitle = "";
        /// <summary>
        /// Mirrors the last value given to SetEnbDial; Back reads the On button's Checked state
        /// instead of this field.
        /// </summary>
        public int iEnbDial = 0;
        FormSettingAdvancedDialingRule frmSetAdvDialRule;
        /// <summary>
        /// Top of the focused text box inside the body panel, used as the upward shift while the
        /// input panel is shown; zero when no box has focus.
        /// </summary>
        int iTop = 0;
        /// <summary>
        /// Designed Top of the body panel, captured once so the panel can be put back exactly.
        /// </summary>
        int iPanelBody1Top = 0;

        /// <summary>
        /// Setting the title also updates the title button text right away.
        /// </summary>
        public string Title
        {
            set
            {
                strTitle = value;
                this.rescoImgBtnTitle.TextDefault = strTitle;
            }
            get
            {
                return strTitle;
            }
        }

        public DialRuleInfo DialInfo
        {
            get
            {
                return stDialRuleInfo;
            }
        }

        public FormSettingDialingRule(FormMain frmMain)
        {
            // Must run first, because every line below uses controls it creates.
            InitializeComponent();

            this.rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.sub_bar_bg_1;            
            this.rescoImgBtnTitle.BorderEnabled = false;
            this.rescoImgBtnEnblockDialingOn.ImageVgaDefault = Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnEnblockDialingOn.ImageVgaPressed = Properties.Resources.bt_radio_select;
            this.rescoImgBtnEnblockDialingOn.BorderEnabled = false;
            this.rescoImgBtnEnblockDialingOff.ImageVgaDefault = Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnEnblockDialingOff.ImageVgaPressed = Properties.Resources.bt_radio_select;
            this.rescoImgBtnEnblockDialingOff.BorderEnabled = false;
            this.rescoImgBtnAdvanced.ImageVgaDefault = Properties.Resources.bt_advanced_normal;
            this.rescoImgBtnAdvanced.ImageVgaPressed = Properties.Resources.bt_advanced_touch;
            this.rescoImgBtnAdvanced.BorderEnabled = false;
            frmMainWnd = frmMain;            
            stDialRuleInfo = frmMainWnd.stDialRule;
            rescoImgBtnTitle.Enabled = true;
            iPanelBody1Top = bdrPanelBody.Top;

            // Localized strings replace the English text set by the designer.
            rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmdialrule_title");
            rescoImgBtnAdvanced.TextDefault = FormMain.multiLang.GetStringByID("frmdialrule_field_advance");
            rescoImgBtnEnblockDialingOn.TextDefault = FormMain.multiLang.GetStringByID("frmdialrule_field_on");
            rescoImgBtnEnblockDialingOff.TextDefault = FormMain.multiLang.GetStringByID("frmdialrule_field_off");
            lblAreaCode.Text = FormMain.multiLang.GetStringByID("frmdialrule_field_area");
            lblCOAccess.Text = FormMain.multiLang.GetStringByID("frmdialrule_field_coaccess");
            lblCountryCode.Text = FormMain.multiLang.GetStringByID("frmdialrule_field_country");
            lblEnblockDialing.Text = FormMain.multiLang.GetStringByID("frmdialrule_field_enblock");
            lblInternationalCall.Text = FormMain.multiLang.GetStringByID("frmdialrule_field_intcode");
            lblLongDistanceCall.Text = FormMain.multiLang.GetStringByID("frmdialrule_field_longdistcall");
            lblPBXAccess.Text = FormMain.multiLang.GetStringByID("frmdialrule_field_pbxcode");
            menuItemBack.Text = FormMain.multiLang.GetStringByID("common_back");
        }

        private void FormDialingRule_Load(object sender, EventArgs e)
        {
            // Overwrites the designer's sample values such as "9" and "031" with the stored rule.
            this.txtbCOAccess.Text = stDialRuleInfo.strCOAcsCode;
            this.txtbPBXAccess.Text = stDialRuleInfo.strPBXCode;
            this.txtbCountryCode.Text = stDialRuleInfo.strCountryCode;
            this.txtbAreaCode.Text = stDialRuleInfo.strAreaCode;
            this.txtbInternationalCall.Text = stDialRuleInfo.strIntnlCode;
            this.txtbLongDistanceCall.Text = stDialRuleInfo.strLongDistCode;
            iEnbDial = stDialRuleInfo.iEnbEnblockDial;
            SetEnbDial(iEnbDial);

        }

        private void menuItemBack_Click(object sender, EventArgs e)
        {
            stDialRuleInfo.strCOAcsCode = this.txtbCOAccess.Text;
            stDialRuleInfo.strPBXCode = this.txtbPBXAccess.Text;
            stDialRuleInfo.strCountryCode = this.txtbCountryCode.Text;
            stDialRuleInfo.strAreaCode = this.txtbAreaCode.Text;
            stDialRuleInfo.strIntnlCode = this.txtbInternationalCall.Text;
            stDialRuleInfo.strLongDistCode = this.txtbLongDistanceCall.Text;
            // Only the On button decides: if neither button is checked, the rule is saved as off.
            stDialRuleInfo.iEnbEnblockDial = rescoImgBtnEnblockDialingOn.Checked ? (int)EnblockDialing.ENBDIAL_ON : (int)EnblockDialing.ENBDIAL_OFF;


            frmMainWnd.stDialRule = stDialRuleInfo;
            frmMainWnd.DataBaseHandler.SaveDialRulesToDB(ref stDialRuleInfo);
            // Setting DialogResult closes the modal dialog and tells the caller the rule changed.
            this.DialogResult = DialogResult.OK;
        }

        private void inputPanel1_EnabledChanged(object sender, EventArgs e)
        {
            if (this.inputPanel1.Enabled == true)
            {
                // Moves the body up by the focused box's offset, e.g. body at 71 and the
                // long-distance box at 319 gives 71 - 319 = -248, putting that box near the top of
                // the screen above the keyboard.
                this.bdrPanelBody.Top = iPanelBody1Top - iTop;
            }
            else
            {
                // Restores the designed position whichever box had focus.
                this.bdrPanelBody.Top = iPanelBody1Top;
            }
        }

        #region handler textbox change event

        private void txtbCOAccess_GotFocus(object sender, EventArgs e)
        {
            // iTop is set before enabling the panel so EnabledChanged already sees the new offset.
            iTop = txtbCOAccess.Top;
            inputPanel1.Enabled = true;
        }

        private void txtbCOAccess_LostFocus(object sender, EventArgs e)
        {
            // Disabling first lets EnabledChanged restore the body before iTop is cleared; moving
            // from one box to another runs this, then the next box's GotFocus.
            inputPanel1.Enabled = false;
            iTop = 0;
        }

        private void txtbPBXAccess_GotFocus(object sender, EventArgs e)
        {
            iTop = txtbPBXAccess.Top;
            inputPanel1.Enabled = true;
        }

        private void txtbPBXAccess_LostFocus(object sender, EventArgs e)
        {
            inputPanel1.Enabled = false;
            iTop = 0;
        }

        private void txtbCountryCode_GotFocus(object sender, EventArgs e)
        {
            iTop = txtbCountryCode.Top;
            inputPanel1.Enabled = true;
        }

        private void txtbCountryCode_LostFocus(object sender, EventArgs e)
        {
            inputPanel1.Enabled = false;
            iTop = 0;
        }

        private void txtbAreaCode_GotFocus(object sender, EventArgs e)
        {
            iTop = txtbAreaCode.Top;
            inputPanel1.Enabled = true;
        }

        private void txtbAreaCode_LostFocus(object sender, EventArgs e)
        {
            inputPanel1.Enabled = false;
            iTop = 0;
        }

        private void txtbInternationalCall_GotFocus(object sender, EventArgs e)
        {
            iTop = txtbInternationalCall.Top;
            inputPanel1.Enabled = true;
        }

        private void txtbInternationalCall_LostFocus(object sender, EventArgs e)
        {
            inputPanel1.Enabled = false;
            iTop = 0;
        }
        private void txtbLongDistanceCall_GotFocus(object sender, EventArgs e)
        {
            iTop = txtbLongDistanceCall.Top;
            inputPanel1.Enabled = true;
            
        }

        private void txtbLongDistanceCall_LostFocus(object sender, EventArgs e)
        {
            inputPanel1.Enabled = false;
            iTop = 0;
        }
        #endregion   
    
        /// <summary>
        /// Keeps the two radio-style buttons mutually exclusive; a value other than 0 or 1 leaves
        /// both unchecked.
        /// </summary>
        private void SetEnbDial(int iSet)
        {
            rescoImgBtnEnblockDialingOn.Checked = (iSet == (int)EnblockDialing.ENBDIAL_ON) ? true : false;
            rescoImgBtnEnblockDialingOff.Checked = (iSet == (int)EnblockDialing.ENBDIAL_OFF) ? true : false;
            iEnbDial = iSet;
        }
        /// <summary>
        /// MouseDown sets the selection directly, so the On button is checked even if it was
        /// already checked.
        /// </summary>
        private void rescoImgBtnEnblockDialingOn_MouseDown(object sender, MouseEventArgs e)
        {
            SetEnbDial((int)EnblockDialing.ENBDIAL_ON);
        }

        private void rescoImgBtnEnblockDialingOff_MouseDown(object sender, MouseEventArgs e)
        {
            SetEnbDial((int)EnblockDialing.ENBDIAL_OFF);
        }

        private void rescoImgBtnAdvanced_Click(object sender, EventArgs e)
        {
            // Any earlier advanced dialog is disposed before a new one is built from the current
            // rule.
            if (frmSetAdvDialRule != null)
            {
                frmSetAdvDialRule.Dispose();
                frmSetAdvDialRule = null;
            }
            frmSetAdvDialRule = new FormSettingAdvancedDialingRule(stDialRuleInfo);

            // On cancel the working rule is left as it was; on OK, advanced edits are kept only in
            // memory until Back saves them.
            if (frmSetAdvDialRule.ShowDialog() == DialogResult.OK)
            {
                stDialRuleInfo = frmSetAdvDialRule.DialInfo;
            }
        }

        /// <summary>
        /// Disposes the four image buttons when the form closes; the text boxes and labels are left
        /// to the form's own disposal.
        /// </summary>
        private void FormSettingDialingRule_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.rescoImgBtnTitle.Dispose();
            this.rescoImgBtnAdvanced.Dispose();
            this.rescoImgBtnEnblockDialingOff.Dispose();
            this.rescoImgBtnEnblockDialingOn.Dispose();
        }

      
    }
}

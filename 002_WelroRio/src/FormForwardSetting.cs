/*
 * Presents a modal screen for one call-forward setting: a first radio group picks between setting
 * a forward, ICR, or clearing, and a second group picks the destination type. The caller fills the
 * public properties and the iFwdSetLv1 and iFwdSetLv2 fields before showing the form. The Load
 * handler then pushes those two integers into the radio buttons through SetCallFwdLevel1 and
 * SetCallFwdLevel2, which every radio handler also uses. On OK the stored levels and the matching
 * destination text or member key go out through the client handler given to the constructor, while
 * the focus handlers share iTop to slide the body panel above the on-screen keyboard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace WelroRio
{
    /// <summary>
    /// 개별 착신전환 설정 화면
    /// </summary>
    public class FormForwardSetting : Form
    {
        private string strTitle = string.Empty;
        public string Title
        {
            get { return strTitle; }
            // Updates the title button at once as well as storing the text; Load writes strTitle
            // again, so a title left unset shows as an empty string.
            set { strTitle = value; rescoImgBtnTitle.TextDefault = strTitle; }
        }
        /// <summary>
        /// These pass-throughs read and write the text boxes directly, so they work only after
        /// InitializeComponent has run, which the constructor guarantees.
        /// </summary>
        public string CellPhone { get { return txtbCellPhone.Text; } set { txtbCellPhone.Text = value; } }
        public string HomePhone { get { return txtbHomePhone.Text; } set { txtbHomePhone.Text = value; } }
        public string Station { get { return txtbStation.Text; } set { txtbStation.Text = value; } }
        public string Offnet { get { return txtbOffnet.Text; } set { txtbOffnet.Text = value; } }
        public string HuntGroup { get { return txtbHuntGroup.Text; } set { txtbHuntGroup.Text = value; } }
        public string MemberName { get { return txtbMemberList.Text; } set { txtbMemberList.Text = value; } }

        /// <summary>
        /// For an int-backed enum GetHashCode returns the underlying value, so this starts at 2
        /// (clear) unless the caller overwrites it before Load.
        /// </summary>
        public int iFwdSetLv1 = FormForwardSetting.FwdSetLv1.FWDSETLV1_CLEAR.GetHashCode();
        /// <summary>
        /// Stays -1 until a member is picked in the destination dialog; OK sends it as the
        /// destination key only for the member-list type.
        /// </summary>
        private int iPeerKey = -1;
        public int PeerKey { get { return iPeerKey; } set { iPeerKey = value; } }
        private string strPeerDPhone1 = string.Empty;

        private FormForwardDestination frmFwdDest = null; //착신 대상 선택 폼
        /// <summary>
        /// Left at the int default of 0, which matches FWDSETLV2_MYCELLPHONE when the caller does
        /// not set it.
        /// </summary>
        public int iFwdSetLv2;

        /// <summary>
        /// Top of the text box that currently has focus, or 0; inputPanel1_EnabledChanged subtracts
        /// it from the body panel's resting position.
        /// </summary>
        private int iTop = 0;
        private int iPanelBody1Top;

        private FormMain frmMainWnd;
        private UCClientHandler welroRioHandler;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Panel panelBody1;
        private System.Windows.Forms.Panel panelBody2;
        private System.Windows.Forms.MenuItem menuItemCancel;
        private System.Windows.Forms.MenuItem menuItemOK;
        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnActivateICR;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnSetCallFwd;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnClear;
        private BorderPanel bdrPanelDestination;
        private System.Windows.Forms.Label lblDestination;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnMember;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnHuntGroup;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnOffnet;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnStation;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnHomePhone;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnCellPhone;
        private System.Windows.Forms.TextBox txtbCellPhone;
        private System.Windows.Forms.TextBox txtbHomePhone;
        private System.Windows.Forms.TextBox txtbOffnet;
        private System.Windows.Forms.TextBox txtbStation;
        private System.Windows.Forms.TextBox txtbHuntGroup;
        private System.Windows.Forms.TextBox txtbMemberList;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnSelMember;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;

        /// <summary>
        /// The main form is kept only to pass to the member picker, and the handler is used on OK.
        /// InitializeComponent must run before the skin and text assignments below, because they
        /// dereference the controls it creates.
        /// </summary>
        public FormForwardSetting(FormMain frmMain, UCClientHandler handlerClient)
        {
            frmMainWnd = frmMain;
            welroRioHandler = handlerClient;

            InitializeComponent();

            //스킨 적용
            this.rescoImgBtnTitle.ImageVgaDefault = WelroRio.Properties.Resources.sub_bar_bg_1;
            rescoImgBtnTitle.BorderEnabled = false;
            this.rescoImgBtnSetCallFwd.ImageVgaDefault = WelroRio.Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnSetCallFwd.ImageVgaPressed = WelroRio.Properties.Resources.bt_radio_select;
            this.rescoImgBtnCellPhone.ImageVgaDefault = WelroRio.Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnCellPhone.ImageVgaPressed = WelroRio.Properties.Resources.bt_radio_select;
            this.rescoImgBtnHomePhone.ImageVgaDefault = WelroRio.Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnHomePhone.ImageVgaPressed = WelroRio.Properties.Resources.bt_radio_select;
            this.rescoImgBtnStation.ImageVgaDefault = WelroRio.Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnStation.ImageVgaPressed = WelroRio.Properties.Resources.bt_radio_select;
            this.rescoImgBtnOffnet.ImageVgaDefault = WelroRio.Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnOffnet.ImageVgaPressed = WelroRio.Properties.Resources.bt_radio_select;
            this.rescoImgBtnHuntGroup.ImageVgaDefault = WelroRio.Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnHuntGroup.ImageVgaPressed = WelroRio.Properties.Resources.bt_radio_select;
            this.rescoImgBtnMember.ImageVgaDefault = WelroRio.Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnMember.ImageVgaPressed = WelroRio.Properties.Resources.bt_radio_select;
            this.rescoImgBtnSelMember.ImageVgaDefault = WelroRio.Properties.Resources.bt_select_number_normal;
            this.rescoImgBtnSelMember.ImageVgaPressed = WelroRio.Properties.Resources.bt_select_number_touch;
            this.rescoImgBtnActivateICR.ImageVgaDefault = WelroRio.Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnActivateICR.ImageVgaPressed = WelroRio.Properties.Resources.bt_radio_select;
            this.rescoImgBtnActivateICR.Visible = false; //현재는 가진 않지만 나올수도 있음
            this.rescoImgBtnClear.ImageVgaDefault = WelroRio.Properties.Resources.bt_radio_unselect;
            this.rescoImgBtnClear.ImageVgaPressed = WelroRio.Properties.Resources.bt_radio_select;

            //객체
            this.rescoImgBtnTitle.Enabled = true;
            // Captured after layout so the keyboard handler can always return the panel to this
            // resting position.
            this.iPanelBody1Top = this.panelBody1.Top;

            //다국어 처리
            this.rescoImgBtnSetCallFwd.TextDefault = FormMain.multiLang.GetStringByID("frmforward_set_callfwd");
            this.rescoImgBtnActivateICR.TextDefault = FormMain.multiLang.GetStringByID("frmforward_field_activeicr");
            this.rescoImgBtnCellPhone.TextDefault = FormMain.multiLang.GetStringByID("frmforward_field_celphone");
            this.rescoImgBtnClear.TextDefault = FormMain.multiLang.GetStringByID("frmforward_field_clearfwd");
            this.rescoImgBtnHomePhone.TextDefault = FormMain.multiLang.GetStringByID("frmforward_field_homephone");
            this.rescoImgBtnHuntGroup.TextDefault = FormMain.multiLang.GetStringByID("frmforward_field_hunt");
            this.rescoImgBtnMember.TextDefault = FormMain.multiLang.GetStringByID("frmforward_field_memlist");
            this.rescoImgBtnOffnet.TextDefault = FormMain.multiLang.GetStringByID("frmforward_field_offnet");

            this.menuItemOK.Text = FormMain.multiLang.GetStringByID("common_ok");
            this.menuItemCancel.Text = FormMain.multiLang.GetStringByID("common_cancel");
        }
        /// <summary>
        /// 폼 초기화
        /// </summary>
        private void FormForwardSetting_Load(object sender, EventArgs e)
        {
            // Load runs after the caller has set Title and both level fields, so the radio state
            // reflects those values rather than the designer defaults.
            this.rescoImgBtnTitle.TextDefault = this.strTitle;
            //모드 적용
            SetCallFwdLevel1(iFwdSetLv1); //수신전환1
            SetCallFwdLevel2(iFwdSetLv2); //수신전환2
        }
        /// <summary>
        /// 취소
        /// </summary>
        private void menuItemCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// OK 버튼 수행 작업
        /// </summary>
        private void menuItemOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it once this handler returns, so the
            // request below is still sent before ShowDialog gives control back.
            this.DialogResult = DialogResult.OK;

            int iCkSimpleFwdRegReq;
            // Only FWDSETLV1_CALLFORWARD (0) gives 1; both ICR (1) and clear (2) send 0.
            if (iFwdSetLv1 != FormForwardSetting.FwdSetLv1.FWDSETLV1_CALLFORWARD.GetHashCode()) //해제
                iCkSimpleFwdRegReq = 0;
            else  //설정
                iCkSimpleFwdRegReq = 1;

            // The raw level-2 number is sent as the type even when the switch below falls to its
            // default branch, so a value of 7 would send type 7 with the cell-phone text.
            int iDestinationType = this.iFwdSetLv2;
            int iDestKey = 0;

            // Stays empty for the member-list case, where the destination is identified by key
            // instead of text.
            string strDestination = string.Empty; //default
            switch (iFwdSetLv2)
            {
                case 0: //My Cell phone
                default:
                    strDestination = this.txtbCellPhone.Text;
                    break;
                case 1: //Home phone
                    strDestination = this.txtbHomePhone.Text;
                    break;
                case 2: //Station
                    strDestination = this.txtbStation.Text;
                    break;
                case 3: //Offnet
                    strDestination = this.txtbOffnet.Text;
                    break;
                case 4: //Hunt Group
                    strDestination = this.txtbHuntGroup.Text;
                    break;
                case 5: //Member List
                    // Every other branch leaves the key at 0, so a key reaches the request only
                    // for member list; with no member picked it is the initial -1.
                    iDestKey = this.iPeerKey;
                    break;
            }
            string strDest_hex = CCommonFunctionsLib.IntToHex(iDestKey, 8);
            //숫자만 보내도록 변경
            string strRequest_filtered = CCommonFunctionsLib.FilterDigits(strDestination);
            this.welroRioHandler.SendICRSimpleFwdRegReq(iCkSimpleFwdRegReq, iDestinationType, strDest_hex, strRequest_filtered);
        }

        /// <summary>
        /// 입력 패널 표시 시 본문 위치 조정
        /// </summary>
        private void inputPanel1_EnabledChanged(object sender, EventArgs e)
        {
            // Worked through the designed layout: focusing txtbOffnet sets iTop to 217, so the
            // body panel moves from 71 to 71 - 217 = -146 and the box rises into view; when the
            // panel closes it returns to 71.
            if ((this.inputPanel1.Enabled == true))
            {
                this.panelBody1.Top = this.iPanelBody1Top - this.iTop;
            }
            else
            {
                this.panelBody1.Top = this.iPanelBody1Top;
            }
        }
        /// <summary>
        /// Checks exactly the button whose value equals iSet, and enables the destination group
        /// only for set-forward, so choosing ICR or clear greys out every destination control. A
        /// value outside 0–2 unchecks all three but is still stored.
        /// </summary>
        private void SetCallFwdLevel1(int iSet)
        {
            this.rescoImgBtnSetCallFwd.Checked = (iSet == FwdSetLv1.FWDSETLV1_CALLFORWARD.GetHashCode());
            this.bdrPanelDestination.Enabled = this.rescoImgBtnSetCallFwd.Checked;
            this.rescoImgBtnActivateICR.Checked = (iSet == FwdSetLv1.FWDSETLV1_ICR.GetHashCode());
            this.rescoImgBtnClear.Checked = (iSet == FwdSetLv1.FWDSETLV1_CLEAR.GetHashCode());
            this.iFwdSetLv1 = iSet;

        }
        /// <summary>
        /// Works like SetCallFwdLevel1 for the six destination buttons; the stored value is what OK
        /// later switches on.
        /// </summary>
        private void SetCallFwdLevel2(int iSet)
        {
            this.rescoImgBtnCellPhone.Checked = (iSet == FwdSetLv2.FWDSETLV2_MYCELLPHONE.GetHashCode());
            this.rescoImgBtnHomePhone.Checked = (iSet == FwdSetLv2.FWDSETLV2_HOMEPHONE.GetHashCode());
            this.rescoImgBtnStation.Checked = (iSet == FwdSetLv2.FWDSETLV2_STATION.GetHashCode());
            this.rescoImgBtnOffnet.Checked = (iSet == FwdSetLv2.FWDSETLV2_OFFNET.GetHashCode());
            this.rescoImgBtnHuntGroup.Checked = (iSet == FwdSetLv2.FWDSETLV2_HUNTGROUP.GetHashCode());
            this.rescoImgBtnMember.Checked = (iSet == FwdSetLv2.FWDSETLV2_MEMBERLIST.GetHashCode());
            this.iFwdSetLv2 = iSet;
        }
        /// <summary>
        /// These radio handlers react on MouseDown and route through the setter, so button state
        /// and the stored field never diverge.
        /// </summary>
        private void rescoImgBtnSetCallFwd_MouseDown(object sender, MouseEventArgs e)
        {
            SetCallFwdLevel1(FormForwardSetting.FwdSetLv1.FWDSETLV1_CALLFORWARD.GetHashCode());
        }
        private void rescoImgBtnActivateICR_MouseDown(object sender, MouseEventArgs e)
        {
            SetCallFwdLevel1(FormForwardSetting.FwdSetLv1.FWDSETLV1_ICR.GetHashCode());
        }
        private void rescoImgBtnClear_MouseDown(object sender, MouseEventArgs e)
        {
            SetCallFwdLevel1(FormForwardSetting.FwdSetLv1.FWDSETLV1_CLEAR.GetHashCode());
        }
        private void rescoImgBtnCellPhone_MouseDown(object sender, MouseEventArgs e)
        {
            SetCallFwdLevel2(FormForwardSetting.FwdSetLv2.FWDSETLV2_MYCELLPHONE.GetHashCode());
        }
        private void rescoImgBtnHomePhone_MouseDown(object sender, MouseEventArgs e)
        {
            SetCallFwdLevel2(FormForwardSetting.FwdSetLv2.FWDSETLV2_HOMEPHONE.GetHashCode());
        }
        private void rescoImgBtnStation_MouseDown(object sender, MouseEventArgs e)
        {
            SetCallFwdLevel2(FormForwardSetting.FwdSetLv2.FWDSETLV2_STATION.GetHashCode());
        }
        private void rescoImgBtnOffnet_MouseDown(object sender, MouseEventArgs e)
        {
            SetCallFwdLevel2(FormForwardSetting.FwdSetLv2.FWDSETLV2_OFFNET.GetHashCode());
        }
        private void rescoImgBtnHuntGroup_MouseDown(object sender, MouseEventArgs e)
        {
            SetCallFwdLevel2(FormForwardSetting.FwdSetLv2.FWDSETLV2_HUNTGROUP.GetHashCode());
        }
        private void rescoImgBtnMember_MouseDown(object sender, MouseEventArgs e)
        {
            SetCallFwdLevel2(FormForwardSetting.FwdSetLv2.FWDSETLV2_MEMBERLIST.GetHashCode());
        }

        /// <summary>
        /// A new picker is built on every press. Cancelling it keeps the earlier name and key, and
        /// OK replaces both together so the shown name always matches PeerKey.
        /// </summary>
        private void rescoImgBtnSelMember_Click(object sender, EventArgs e)
        {
            if (frmFwdDest != null)
                frmFwdDest = null;

            frmFwdDest = new FormForwardDestination(frmMainWnd);
            frmFwdDest.Title = FormMain.multiLang.GetStringByID("frmfwd_destination_title");

            if (frmFwdDest.ShowDialog() == DialogResult.OK)
            {
                this.txtbMemberList.Text = frmFwdDest.SelectedClientName;
                this.iPeerKey = frmFwdDest.SelectedClientKey;
            }
        }

        /// <summary>
        /// iTop must be set before enabling the input panel, because enabling raises
        /// EnabledChanged, which reads iTop immediately. The station, offnet and hunt-group boxes
        /// have these handlers; the cell, home and member boxes are disabled in the designer.
        /// </summary>
        private void txtbStation_GotFocus(object sender, EventArgs e)
        {
            this.iTop = this.txtbStation.Top;
            this.inputPanel1.Enabled = true;
        }
        /// <summary>
        /// Disabling the panel makes the body panel snap back whatever iTop is, and iTop is then
        /// zeroed for the next box.
        /// </summary>
        private void txtbStation_LostFocus(object sender, EventArgs e)
        {
            this.inputPanel1.Enabled = false;
            this.iTop = 0;
        }
        private void txtbOffnet_GotFocus(object sender, EventArgs e)
        {
            this.iTop = this.txtbOffnet.Top;
            this.inputPanel1.Enabled = true;
        }
        private void txtbOffnet_LostFocus(object sender, EventArgs e)
        {
            this.inputPanel1.Enabled = false;
            this.iTop = 0;
        }
        private void txtbHuntGroup_GotFocus(object sender, EventArgs e)
        {
            this.iTop = this.txtbHuntGroup.Top;
            this.inputPanel1.Enabled = true;
        }
        private void txtbHuntGroup_LostFocus(object sender, EventArgs e)
        {
            this.inputPanel1.Enabled = false;
            this.iTop = 0;
        }

        private void FormForwardSetting_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// inputPanel1 is created inside components, so disposing the container also releases it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tree: panelBody1 holds panelBody2, which holds the three level-1 buttons and
        /// the bordered destination group with its six buttons, text boxes and picker button. The
        /// designer texts here are replaced by the constructor's localized strings wherever the
        /// constructor assigns them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.menuItemOK = new System.Windows.Forms.MenuItem();
            this.panelBody1 = new System.Windows.Forms.Panel();
            this.panelBody2 = new System.Windows.Forms.Panel();
            this.bdrPanelDestination = new BorderPanel();
            this.rescoImgBtnSelMember = new Resco.Controls.OutlookControls.ImageButton();
            this.txtbMemberList = new System.Windows.Forms.TextBox();
            this.txtbHuntGroup = new System.Windows.Forms.TextBox();
            this.txtbOffnet = new System.Windows.Forms.TextBox();
            this.txtbStation = new System.Windows.Forms.TextBox();
            this.txtbHomePhone = new System.Windows.Forms.TextBox();
            this.txtbCellPhone = new System.Windows.Forms.TextBox();
            this.rescoImgBtnMember = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnHuntGroup = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnOffnet = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnStation = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnHomePhone = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnCellPhone = new Resco.Controls.OutlookControls.ImageButton();
            this.lblDestination = new System.Windows.Forms.Label();
            this.rescoImgBtnClear = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnActivateICR = new Resco.Controls.OutlookControls.ImageButton();
            this.rescoImgBtnSetCallFwd = new Resco.Controls.OutlookControls.ImageButton();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panelBody1.SuspendLayout();
            this.panelBody2.SuspendLayout();
            this.bdrPanelDestination.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSelMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnHuntGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOffnet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnHomePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnCellPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnActivateICR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSetCallFwd)).BeginInit();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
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
            // panelBody1
            // 
            this.panelBody1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody1.AutoScroll = true;
            this.panelBody1.BackColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.panelBody1.Controls.Add(this.panelBody2);
            this.panelBody1.Location = new System.Drawing.Point(4, 71);
            this.panelBody1.Name = "panelBody1";
            this.panelBody1.Size = new System.Drawing.Size(472, 622);
            // 
            // panelBody2
            // 
            this.panelBody2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody2.AutoScroll = true;
            this.panelBody2.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panelBody2.Controls.Add(this.bdrPanelDestination);
            this.panelBody2.Controls.Add(this.rescoImgBtnClear);
            this.panelBody2.Controls.Add(this.rescoImgBtnActivateICR);
            this.panelBody2.Controls.Add(this.rescoImgBtnSetCallFwd);
            this.panelBody2.Location = new System.Drawing.Point(1, 1);
            this.panelBody2.Name = "panelBody2";
            this.panelBody2.Size = new System.Drawing.Size(470, 620);
            // 
            // bdrPanelDestination
            // 
            this.bdrPanelDestination.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.bdrPanelDestination.BorderColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.bdrPanelDestination.Controls.Add(this.rescoImgBtnSelMember);
            this.bdrPanelDestination.Controls.Add(this.txtbMemberList);
            this.bdrPanelDestination.Controls.Add(this.txtbHuntGroup);
            this.bdrPanelDestination.Controls.Add(this.txtbOffnet);
            this.bdrPanelDestination.Controls.Add(this.txtbStation);
            this.bdrPanelDestination.Controls.Add(this.txtbHomePhone);
            this.bdrPanelDestination.Controls.Add(this.txtbCellPhone);
            this.bdrPanelDestination.Controls.Add(this.rescoImgBtnMember);
            this.bdrPanelDestination.Controls.Add(this.rescoImgBtnHuntGroup);
            this.bdrPanelDestination.Controls.Add(this.rescoImgBtnOffnet);
            this.bdrPanelDestination.Controls.Add(this.rescoImgBtnStation);
            this.bdrPanelDestination.Controls.Add(this.rescoImgBtnHomePhone);
            this.bdrPanelDestination.Controls.Add(this.rescoImgBtnCellPhone);
            this.bdrPanelDestination.Controls.Add(this.lblDestination);
            this.bdrPanelDestination.Location = new System.Drawing.Point(0, 58);
            this.bdrPanelDestination.Name = "bdrPanelDestination";
            this.bdrPanelDestination.Size = new System.Drawing.Size(470, 444);
            // 
            // rescoImgBtnSelMember
            // 
            this.rescoImgBtnSelMember.BorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSelMember.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSelMember.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnSelMember.ForeColorPressed = System.Drawing.Color.FromArgb(64, 64, 64);
            this.rescoImgBtnSelMember.ImageLocation = new System.Drawing.Point(0, 0);
            this.rescoImgBtnSelMember.Location = new System.Drawing.Point(259, 325);
            this.rescoImgBtnSelMember.Name = "rescoImgBtnSelMember";
            this.rescoImgBtnSelMember.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSelMember.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSelMember.Size = new System.Drawing.Size(202, 51);
            this.rescoImgBtnSelMember.TabIndex = 5;
            this.rescoImgBtnSelMember.TextDefault = "Select Member";
            this.rescoImgBtnSelMember.Click += new System.EventHandler(this.rescoImgBtnSelMember_Click);
            // 
            // txtbMemberList
            // 
            this.txtbMemberList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbMemberList.BackColor = System.Drawing.Color.White;
            this.txtbMemberList.Enabled = false;
            this.txtbMemberList.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtbMemberList.ForeColor = System.Drawing.Color.Black;
            this.txtbMemberList.Location = new System.Drawing.Point(259, 382);
            this.txtbMemberList.Name = "txtbMemberList";
            this.txtbMemberList.Size = new System.Drawing.Size(202, 45);
            this.txtbMemberList.TabIndex = 6;
            // 
            // txtbHuntGroup
            // 
            this.txtbHuntGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbHuntGroup.BackColor = System.Drawing.Color.White;
            this.txtbHuntGroup.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtbHuntGroup.ForeColor = System.Drawing.Color.Black;
            this.txtbHuntGroup.Location = new System.Drawing.Point(259, 272);
            this.txtbHuntGroup.Name = "txtbHuntGroup";
            this.txtbHuntGroup.Size = new System.Drawing.Size(202, 45);
            this.txtbHuntGroup.TabIndex = 4;
            this.txtbHuntGroup.GotFocus += new System.EventHandler(this.txtbHuntGroup_GotFocus);
            this.txtbHuntGroup.LostFocus += new System.EventHandler(this.txtbHuntGroup_LostFocus);
            // 
            // txtbOffnet
            // 
            this.txtbOffnet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbOffnet.BackColor = System.Drawing.Color.White;
            this.txtbOffnet.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtbOffnet.ForeColor = System.Drawing.Color.Black;
            this.txtbOffnet.Location = new System.Drawing.Point(259, 217);
            this.txtbOffnet.Name = "txtbOffnet";
            this.txtbOffnet.Size = new System.Drawing.Size(202, 45);
            this.txtbOffnet.TabIndex = 3;
            this.txtbOffnet.GotFocus += new System.EventHandler(this.txtbOffnet_GotFocus);
            this.txtbOffnet.LostFocus += new System.EventHandler(this.txtbOffnet_LostFocus);
            // 
            // txtbStation
            // 
            this.txtbStation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbStation.BackColor = System.Drawing.Color.White;
            this.txtbStation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtbStation.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.txtbStation.Location = new System.Drawing.Point(259, 162);
            this.txtbStation.Name = "txtbStation";
            this.txtbStation.Size = new System.Drawing.Size(202, 45);
            this.txtbStation.TabIndex = 2;
            this.txtbStation.Text = "9876";
            this.txtbStation.GotFocus += new System.EventHandler(this.txtbStation_GotFocus);
            this.txtbStation.LostFocus += new System.EventHandler(this.txtbStation_LostFocus);
            // 
            // txtbHomePhone
            // 
            this.txtbHomePhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbHomePhone.BackColor = System.Drawing.Color.White;
            this.txtbHomePhone.Enabled = false;
            this.txtbHomePhone.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtbHomePhone.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.txtbHomePhone.Location = new System.Drawing.Point(259, 107);
            this.txtbHomePhone.Name = "txtbHomePhone";
            this.txtbHomePhone.Size = new System.Drawing.Size(202, 45);
            this.txtbHomePhone.TabIndex = 1;
            this.txtbHomePhone.Text = "000-555-0100";
            // 
            // txtbCellPhone
            // 
            this.txtbCellPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbCellPhone.BackColor = System.Drawing.Color.White;
            this.txtbCellPhone.Enabled = false;
            this.txtbCellPhone.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtbCellPhone.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.txtbCellPhone.Location = new System.Drawing.Point(259, 52);
            this.txtbCellPhone.Name = "txtbCellPhone";
            this.txtbCellPhone.Size = new System.Drawing.Size(202, 45);
            this.txtbCellPhone.TabIndex = 0;
            this.txtbCellPhone.Text = "000-5550-0199";
            // 
            // rescoImgBtnMember
            // 
            this.rescoImgBtnMember.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoImgBtnMember.BorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnMember.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(4));
            this.rescoImgBtnMember.FocusedColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnMember.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnMember.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnMember.ImageAlignment = ((Resco.Controls.OutlookControls.Alignment)(3));
            this.rescoImgBtnMember.Location = new System.Drawing.Point(53, 332);
            this.rescoImgBtnMember.Name = "rescoImgBtnMember";
            this.rescoImgBtnMember.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnMember.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnMember.Size = new System.Drawing.Size(200, 34);
            this.rescoImgBtnMember.TabIndex = 12;
            this.rescoImgBtnMember.TextDefault = "Member List";
            this.rescoImgBtnMember.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnMember.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rescoImgBtnMember_MouseDown);
            // 
            // rescoImgBtnHuntGroup
            // 
            this.rescoImgBtnHuntGroup.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoImgBtnHuntGroup.BorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnHuntGroup.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(4));
            this.rescoImgBtnHuntGroup.FocusedColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnHuntGroup.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnHuntGroup.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnHuntGroup.ImageAlignment = ((Resco.Controls.OutlookControls.Alignment)(3));
            this.rescoImgBtnHuntGroup.Location = new System.Drawing.Point(53, 277);
            this.rescoImgBtnHuntGroup.Name = "rescoImgBtnHuntGroup";
            this.rescoImgBtnHuntGroup.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnHuntGroup.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnHuntGroup.Size = new System.Drawing.Size(200, 34);
            this.rescoImgBtnHuntGroup.TabIndex = 11;
            this.rescoImgBtnHuntGroup.TextDefault = "Hunt Group";
            this.rescoImgBtnHuntGroup.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnHuntGroup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rescoImgBtnHuntGroup_MouseDown);
            // 
            // rescoImgBtnOffnet
            // 
            this.rescoImgBtnOffnet.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoImgBtnOffnet.BorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnOffnet.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(4));
            this.rescoImgBtnOffnet.FocusedColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnOffnet.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnOffnet.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnOffnet.ImageAlignment = ((Resco.Controls.OutlookControls.Alignment)(3));
            this.rescoImgBtnOffnet.Location = new System.Drawing.Point(53, 222);
            this.rescoImgBtnOffnet.Name = "rescoImgBtnOffnet";
            this.rescoImgBtnOffnet.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnOffnet.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnOffnet.Size = new System.Drawing.Size(200, 34);
            this.rescoImgBtnOffnet.TabIndex = 10;
            this.rescoImgBtnOffnet.TextDefault = "Offnet";
            this.rescoImgBtnOffnet.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnOffnet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rescoImgBtnOffnet_MouseDown);
            // 
            // rescoImgBtnStation
            // 
            this.rescoImgBtnStation.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoImgBtnStation.BorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnStation.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(4));
            this.rescoImgBtnStation.FocusedColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnStation.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnStation.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnStation.ImageAlignment = ((Resco.Controls.OutlookControls.Alignment)(3));
            this.rescoImgBtnStation.Location = new System.Drawing.Point(53, 167);
            this.rescoImgBtnStation.Name = "rescoImgBtnStation";
            this.rescoImgBtnStation.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnStation.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnStation.Size = new System.Drawing.Size(200, 34);
            this.rescoImgBtnStation.TabIndex = 9;
            this.rescoImgBtnStation.TextDefault = "Station";
            this.rescoImgBtnStation.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnStation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rescoImgBtnStation_MouseDown);
            // 
            // rescoImgBtnHomePhone
            // 
            this.rescoImgBtnHomePhone.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoImgBtnHomePhone.BorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnHomePhone.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(4));
            this.rescoImgBtnHomePhone.FocusedColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnHomePhone.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnHomePhone.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnHomePhone.ImageAlignment = ((Resco.Controls.OutlookControls.Alignment)(3));
            this.rescoImgBtnHomePhone.Location = new System.Drawing.Point(53, 112);
            this.rescoImgBtnHomePhone.Name = "rescoImgBtnHomePhone";
            this.rescoImgBtnHomePhone.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnHomePhone.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnHomePhone.Size = new System.Drawing.Size(200, 34);
            this.rescoImgBtnHomePhone.TabIndex = 8;
            this.rescoImgBtnHomePhone.TextDefault = "Home Phone";
            this.rescoImgBtnHomePhone.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnHomePhone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rescoImgBtnHomePhone_MouseDown);
            // 
            // rescoImgBtnCellPhone
            // 
            this.rescoImgBtnCellPhone.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rescoImgBtnCellPhone.BorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnCellPhone.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(4));
            this.rescoImgBtnCellPhone.FocusedColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnCellPhone.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnCellPhone.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnCellPhone.ImageAlignment = ((Resco.Controls.OutlookControls.Alignment)(3));
            this.rescoImgBtnCellPhone.Location = new System.Drawing.Point(53, 57);
            this.rescoImgBtnCellPhone.Name = "rescoImgBtnCellPhone";
            this.rescoImgBtnCellPhone.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnCellPhone.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnCellPhone.Size = new System.Drawing.Size(200, 34);
            this.rescoImgBtnCellPhone.TabIndex = 7;
            this.rescoImgBtnCellPhone.TextDefault = "My Cell Phone";
            this.rescoImgBtnCellPhone.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnCellPhone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rescoImgBtnCellPhone_MouseDown);
            // 
            // lblDestination
            // 
            this.lblDestination.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblDestination.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblDestination.ForeColor = System.Drawing.Color.Black;
            this.lblDestination.Location = new System.Drawing.Point(59, 10);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(200, 40);
            this.lblDestination.Text = "Destination";
            // 
            // rescoImgBtnClear
            // 
            this.rescoImgBtnClear.BorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnClear.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(4));
            this.rescoImgBtnClear.FocusedColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnClear.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnClear.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnClear.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnClear.ImageAlignment = ((Resco.Controls.OutlookControls.Alignment)(3));
            this.rescoImgBtnClear.Location = new System.Drawing.Point(16, 577);
            this.rescoImgBtnClear.Name = "rescoImgBtnClear";
            this.rescoImgBtnClear.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnClear.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnClear.Size = new System.Drawing.Size(436, 34);
            this.rescoImgBtnClear.TabIndex = 2;
            this.rescoImgBtnClear.TextDefault = "Clear Forward";
            this.rescoImgBtnClear.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnClear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rescoImgBtnClear_MouseDown);
            // 
            // rescoImgBtnActivateICR
            // 
            this.rescoImgBtnActivateICR.BorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnActivateICR.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(4));
            this.rescoImgBtnActivateICR.FocusedColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnActivateICR.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnActivateICR.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnActivateICR.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnActivateICR.ImageAlignment = ((Resco.Controls.OutlookControls.Alignment)(3));
            this.rescoImgBtnActivateICR.Location = new System.Drawing.Point(16, 518);
            this.rescoImgBtnActivateICR.Name = "rescoImgBtnActivateICR";
            this.rescoImgBtnActivateICR.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnActivateICR.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnActivateICR.Size = new System.Drawing.Size(436, 34);
            this.rescoImgBtnActivateICR.TabIndex = 1;
            this.rescoImgBtnActivateICR.TextDefault = "Activate ICR";
            this.rescoImgBtnActivateICR.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnActivateICR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rescoImgBtnActivateICR_MouseDown);
            // 
            // rescoImgBtnSetCallFwd
            // 
            this.rescoImgBtnSetCallFwd.BorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSetCallFwd.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(4));
            this.rescoImgBtnSetCallFwd.FocusedColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnSetCallFwd.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnSetCallFwd.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnSetCallFwd.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnSetCallFwd.ImageAlignment = ((Resco.Controls.OutlookControls.Alignment)(3));
            this.rescoImgBtnSetCallFwd.Location = new System.Drawing.Point(16, 16);
            this.rescoImgBtnSetCallFwd.Name = "rescoImgBtnSetCallFwd";
            this.rescoImgBtnSetCallFwd.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSetCallFwd.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSetCallFwd.Size = new System.Drawing.Size(436, 34);
            this.rescoImgBtnSetCallFwd.TabIndex = 0;
            this.rescoImgBtnSetCallFwd.TextDefault = "Set Call Forward";
            this.rescoImgBtnSetCallFwd.TextLocation = new System.Drawing.Point(35, -1);
            this.rescoImgBtnSetCallFwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rescoImgBtnSetCallFwd_MouseDown);
            // 
            // panelTitle
            // 
            this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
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
            this.rescoImgBtnTitle.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(3));
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            // 
            // inputPanel1
            // 
            this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
            // 
            // FormForwardSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.panelBody1);
            this.ForeColor = System.Drawing.Color.Black;
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormForwardSetting";
            this.Text = "UCS Mobile Client";
            this.Load += new System.EventHandler(this.FormForwardSetting_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormForwardSetting_Closing);
            this.panelBody1.ResumeLayout(false);
            this.panelBody2.ResumeLayout(false);
            this.bdrPanelDestination.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSelMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnHuntGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOffnet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnHomePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnCellPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnActivateICR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSetCallFwd)).EndInit();
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The values 0–2 must stay as they are, because menuItemOK compares against the
        /// set-forward value and callers store these numbers in iFwdSetLv1.
        /// </summary>
        public enum FwdSetLv1 : int
        {
            FWDSETLV1_CALLFORWARD = 0,
            FWDSETLV1_ICR = 1,
            FWDSETLV1_CLEAR = 2,
        }

        /// <summary>
        /// These values double as the destination type sent on OK and must match the literal cases
        /// 0–5 in menuItemOK's switch.
        /// </summary>
        public enum FwdSetLv2 : int
        {
            FWDSETLV2_MYCELLPHONE = 0,
            FWDSETLV2_HOMEPHONE = 1,
            FWDSETLV2_STATION = 2,
            FWDSETLV2_OFFNET = 3,
            FWDSETLV2_HUNTGROUP = 4,
            FWDSETLV2_MEMBERLIST = 5,
        }
    }
}

/*
 * Windows Mobile dialog that edits a DialRuleInfo record: Load copies its filter codes, insert
 * digits, pause time and same-area flag into the controls, and Back writes them back and returns
 * OK so the caller can read DialInfo. Each text box's focus handlers store its label's Top in iTop
 * and then show or hide the soft input panel. The panel's EnabledChanged handler lifts the body
 * panel by iTop while the keyboard is up and restores it afterwards. The Special button opens a
 * nested form on the same record and adopts its result only when that form returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

using Resco.Controls.OutlookControls;

namespace WelroRio
{
	public class FormSettingAdvancedDialingRule : System.Windows.Forms.Form
	{
		// data
		private			DialRuleInfo	stDialRuleInfo;
		public string					strTitle = "";
		/// <summary>
		/// Distance the body panel is raised while the input panel is shown; set by each GotFocus
		/// before the panel is enabled and reset to 0 after it is disabled.
		/// </summary>
		private int						iTop;
		/// <summary>
		/// Designed Top of the body panel, read after InitializeComponent so that hiding the input
		/// panel can restore it.
		/// </summary>
		private int						iPanelBody1Top;
		private FormSettingSpecialDialingRule frmSpecialDialRule;

		// controls
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Panel panelTitle;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
		private BorderPanel bdrPanelBody;
		private System.Windows.Forms.TextBox txtbPauseTime;
		private System.Windows.Forms.Label lblPauseTime;
		private System.Windows.Forms.TextBox txtbInsertNumber;
		private System.Windows.Forms.Label lblInsertNumber;
		private System.Windows.Forms.TextBox txtbFilteringCode3;
		private System.Windows.Forms.TextBox txtbFilteringCode2;
		private System.Windows.Forms.TextBox txtbFilteringCode1;
		private System.Windows.Forms.Label lblFilteringCode;
		private System.Windows.Forms.MenuItem menuItemBack;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnAdvanced;
		private System.Windows.Forms.LinkLabel lnkLblDialAreaCode;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnDialAreaCode;

		// property

		public string Title
		{
			// Updates the title button at once; Load also re-applies strTitle, so a value set
			// before the form is shown still appears.
			set
			{
				strTitle = (string)value;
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

		/// <summary>
		/// InitializeComponent must run first because every following line sets properties on
		/// controls it creates.
		/// </summary>
		public FormSettingAdvancedDialingRule(DialRuleInfo stDialInfo)
		{
			InitializeComponent();
			stDialRuleInfo = stDialInfo;
			this.rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.sub_bar_bg_1;
			this.rescoImgBtnTitle.BorderEnabled = false;
			this.rescoImgBtnDialAreaCode.ImageVgaDefault = Properties.Resources.check_box_empty;
			this.rescoImgBtnDialAreaCode.ImageVgaPressed = Properties.Resources.check_box;
			this.rescoImgBtnDialAreaCode.BorderEnabled = false;
			this.rescoImgBtnAdvanced.ImageVgaDefault = Properties.Resources.bt_advanced_normal;
			this.rescoImgBtnAdvanced.ImageVgaPressed = Properties.Resources.bt_advanced_touch;

			this.rescoImgBtnAdvanced.BorderEnabled = false;
			this.rescoImgBtnTitle.Enabled = true;
			this.iPanelBody1Top			= this.bdrPanelBody.Top;
			// Assigned to the field rather than Title, so the button text appears only when Load
			// runs; a Title set by the caller after construction replaces this localized default.
			strTitle					= FormMain.multiLang.GetStringByID("frmavcdial_rule_title");
			rescoImgBtnAdvanced.TextDefault		= FormMain.multiLang.GetStringByID("frmavcdial_rule_field_special");	
			this.lblFilteringCode.Text			= FormMain.multiLang.GetStringByID("frmavcdial_rule_field_filtercode");	
			this.lblInsertNumber.Text			= FormMain.multiLang.GetStringByID("frmavcdial_rule_field_insertnum");	
			this.lblPauseTime.Text				= FormMain.multiLang.GetStringByID("frmavcdial_rule_field_pause");		
			this.lnkLblDialAreaCode.Text		= FormMain.multiLang.GetStringByID("frmavcdial_rule_field_dialsamearea");
			menuItemBack.Text					= FormMain.multiLang.GetStringByID("common_back");		
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemBack = new System.Windows.Forms.MenuItem();
			this.panelTitle = new System.Windows.Forms.Panel();
			this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
			this.bdrPanelBody = new BorderPanel();
			this.lnkLblDialAreaCode = new System.Windows.Forms.LinkLabel();
			this.rescoImgBtnDialAreaCode = new Resco.Controls.OutlookControls.ImageButton();
			this.rescoImgBtnAdvanced = new Resco.Controls.OutlookControls.ImageButton();
			this.txtbPauseTime = new System.Windows.Forms.TextBox();
			this.lblPauseTime = new System.Windows.Forms.Label();
			this.txtbInsertNumber = new System.Windows.Forms.TextBox();
			this.lblInsertNumber = new System.Windows.Forms.Label();
			this.txtbFilteringCode3 = new System.Windows.Forms.TextBox();
			this.txtbFilteringCode2 = new System.Windows.Forms.TextBox();
			this.txtbFilteringCode1 = new System.Windows.Forms.TextBox();
			this.lblFilteringCode = new System.Windows.Forms.Label();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
			this.panelTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
			this.bdrPanelBody.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnDialAreaCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnAdvanced)).BeginInit();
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
			this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.TextOnImage;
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
			this.bdrPanelBody.Controls.Add(this.lnkLblDialAreaCode);
			this.bdrPanelBody.Controls.Add(this.rescoImgBtnDialAreaCode);
			this.bdrPanelBody.Controls.Add(this.rescoImgBtnAdvanced);
			this.bdrPanelBody.Controls.Add(this.txtbPauseTime);
			this.bdrPanelBody.Controls.Add(this.lblPauseTime);
			this.bdrPanelBody.Controls.Add(this.txtbInsertNumber);
			this.bdrPanelBody.Controls.Add(this.lblInsertNumber);
			this.bdrPanelBody.Controls.Add(this.txtbFilteringCode3);
			this.bdrPanelBody.Controls.Add(this.txtbFilteringCode2);
			this.bdrPanelBody.Controls.Add(this.txtbFilteringCode1);
			this.bdrPanelBody.Controls.Add(this.lblFilteringCode);
			this.bdrPanelBody.Location = new System.Drawing.Point(4, 71);
			this.bdrPanelBody.Name = "bdrPanelBody";
			this.bdrPanelBody.Size = new System.Drawing.Size(472, 622);
			// 
			// lnkLblDialAreaCode
			// 
			this.lnkLblDialAreaCode.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular);
			this.lnkLblDialAreaCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
			this.lnkLblDialAreaCode.Location = new System.Drawing.Point(74, 427);
			this.lnkLblDialAreaCode.Name = "lnkLblDialAreaCode";
			this.lnkLblDialAreaCode.Size = new System.Drawing.Size(367, 68);
			this.lnkLblDialAreaCode.TabIndex = 60;
			this.lnkLblDialAreaCode.Text = "Dial Area Code In Same Area";
			this.lnkLblDialAreaCode.Click += new System.EventHandler(this.lnkLblDialAreaCode_Click);
			// 
			// rescoImgBtnDialAreaCode
			// 
			this.rescoImgBtnDialAreaCode.BorderColor = System.Drawing.Color.Gray;
			this.rescoImgBtnDialAreaCode.BorderEnabled = true;
			this.rescoImgBtnDialAreaCode.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.StateButton;
			this.rescoImgBtnDialAreaCode.FocusedColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnDialAreaCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
			this.rescoImgBtnDialAreaCode.ForeColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
			this.rescoImgBtnDialAreaCode.Location = new System.Drawing.Point(33, 427);
			this.rescoImgBtnDialAreaCode.Name = "rescoImgBtnDialAreaCode";
			this.rescoImgBtnDialAreaCode.PressedBackColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnDialAreaCode.PressedBorderColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnDialAreaCode.Size = new System.Drawing.Size(33, 33);
			this.rescoImgBtnDialAreaCode.TabIndex = 59;
			// 
			// rescoImgBtnAdvanced
			// 
			this.rescoImgBtnAdvanced.BorderColor = System.Drawing.Color.Gray;
			this.rescoImgBtnAdvanced.BorderEnabled = true;
			this.rescoImgBtnAdvanced.FocusedColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnAdvanced.ForeColor = System.Drawing.Color.White;
			this.rescoImgBtnAdvanced.ForeColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.rescoImgBtnAdvanced.ImageLocation = new System.Drawing.Point(0, 0);
			this.rescoImgBtnAdvanced.Location = new System.Drawing.Point(145, 505);
			this.rescoImgBtnAdvanced.Name = "rescoImgBtnAdvanced";
			this.rescoImgBtnAdvanced.PressedBackColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnAdvanced.PressedBorderColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnAdvanced.Size = new System.Drawing.Size(180, 51);
			this.rescoImgBtnAdvanced.TabIndex = 30;
			this.rescoImgBtnAdvanced.TextDefault = "Special";
			this.rescoImgBtnAdvanced.Click += new System.EventHandler(this.rescoImgBtnAdvanced_Click);
			// 
			// txtbPauseTime
			// 
			this.txtbPauseTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtbPauseTime.BackColor = System.Drawing.Color.White;
			this.txtbPauseTime.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtbPauseTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
			this.txtbPauseTime.Location = new System.Drawing.Point(33, 345);
			this.txtbPauseTime.MaxLength = 4;
			this.txtbPauseTime.Name = "txtbPauseTime";
			this.txtbPauseTime.Size = new System.Drawing.Size(409, 51);
			this.txtbPauseTime.TabIndex = 22;
			this.txtbPauseTime.GotFocus += new System.EventHandler(this.txtbPauseTime_GotFocus);
			this.txtbPauseTime.LostFocus += new System.EventHandler(this.txtbPauseTime_LostFocus);
			// 
			// lblPauseTime
			// 
			this.lblPauseTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.lblPauseTime.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblPauseTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
			this.lblPauseTime.Location = new System.Drawing.Point(33, 309);
			this.lblPauseTime.Name = "lblPauseTime";
			this.lblPauseTime.Size = new System.Drawing.Size(436, 35);
			this.lblPauseTime.Text = "Pause Time(ms) if 'P' or ',' is found";
			// 
			// txtbInsertNumber
			// 
			this.txtbInsertNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtbInsertNumber.BackColor = System.Drawing.Color.White;
			this.txtbInsertNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtbInsertNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
			this.txtbInsertNumber.Location = new System.Drawing.Point(33, 222);
			this.txtbInsertNumber.MaxLength = 24;
			this.txtbInsertNumber.Name = "txtbInsertNumber";
			this.txtbInsertNumber.Size = new System.Drawing.Size(409, 51);
			this.txtbInsertNumber.TabIndex = 19;
			this.txtbInsertNumber.GotFocus += new System.EventHandler(this.txtbInsertNumber_GotFocus);
			this.txtbInsertNumber.LostFocus += new System.EventHandler(this.txtbInsertNumber_LostFocus);
			// 
			// lblInsertNumber
			// 
			this.lblInsertNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.lblInsertNumber.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular);
			this.lblInsertNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
			this.lblInsertNumber.Location = new System.Drawing.Point(33, 189);
			this.lblInsertNumber.Name = "lblInsertNumber";
			this.lblInsertNumber.Size = new System.Drawing.Size(420, 35);
			this.lblInsertNumber.Text = "Insert Number if '=' found";
			// 
			// txtbFilteringCode3
			// 
			this.txtbFilteringCode3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtbFilteringCode3.BackColor = System.Drawing.Color.White;
			this.txtbFilteringCode3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtbFilteringCode3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
			this.txtbFilteringCode3.Location = new System.Drawing.Point(306, 102);
			this.txtbFilteringCode3.MaxLength = 6;
			this.txtbFilteringCode3.Name = "txtbFilteringCode3";
			this.txtbFilteringCode3.Size = new System.Drawing.Size(135, 51);
			this.txtbFilteringCode3.TabIndex = 16;
			this.txtbFilteringCode3.GotFocus += new System.EventHandler(this.txtbFilteringCode3_GotFocus);
			this.txtbFilteringCode3.LostFocus += new System.EventHandler(this.txtbFilteringCode3_LostFocus);
			// 
			// txtbFilteringCode2
			// 
			this.txtbFilteringCode2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtbFilteringCode2.BackColor = System.Drawing.Color.White;
			this.txtbFilteringCode2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtbFilteringCode2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
			this.txtbFilteringCode2.Location = new System.Drawing.Point(169, 102);
			this.txtbFilteringCode2.MaxLength = 6;
			this.txtbFilteringCode2.Name = "txtbFilteringCode2";
			this.txtbFilteringCode2.Size = new System.Drawing.Size(135, 51);
			this.txtbFilteringCode2.TabIndex = 13;
			this.txtbFilteringCode2.GotFocus += new System.EventHandler(this.txtbFilteringCode2_GotFocus);
			this.txtbFilteringCode2.LostFocus += new System.EventHandler(this.txtbFilteringCode2_LostFocus);
			// 
			// txtbFilteringCode1
			// 
			this.txtbFilteringCode1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtbFilteringCode1.BackColor = System.Drawing.Color.White;
			this.txtbFilteringCode1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtbFilteringCode1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
			this.txtbFilteringCode1.Location = new System.Drawing.Point(33, 102);
			this.txtbFilteringCode1.MaxLength = 6;
			this.txtbFilteringCode1.Name = "txtbFilteringCode1";
			this.txtbFilteringCode1.Size = new System.Drawing.Size(135, 51);
			this.txtbFilteringCode1.TabIndex = 9;
			this.txtbFilteringCode1.GotFocus += new System.EventHandler(this.txtbFilteringCode1_GotFocus);
			this.txtbFilteringCode1.LostFocus += new System.EventHandler(this.txtbFilteringCode1_LostFocus);
			// 
			// lblFilteringCode
			// 
			this.lblFilteringCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.lblFilteringCode.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular);
			this.lblFilteringCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
			this.lblFilteringCode.Location = new System.Drawing.Point(33, 69);
			this.lblFilteringCode.Name = "lblFilteringCode";
			this.lblFilteringCode.Size = new System.Drawing.Size(424, 35);
			this.lblFilteringCode.Text = "Filtering Code";
			// 
			// inputPanel1
			// 
			this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
			// 
			// FormSettingAdvancedDialingRule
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
			this.Name = "FormSettingAdvancedDialingRule";
			this.Text = "JALREREN - Setting";
			this.Load += new System.EventHandler(this.FormSettingAdvancedDialingRule_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSettingAdvancedDialingRule_Closing);
			this.panelTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
			this.bdrPanelBody.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnDialAreaCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnAdvanced)).EndInit();
			this.ResumeLayout(false);
		}

		private void FormSettingAdvancedDialingRule_Load(object sender, System.EventArgs e)
		{
			this.rescoImgBtnTitle.TextDefault = strTitle;

			this.txtbFilteringCode1.Text	= stDialRuleInfo.strFilter1;
			this.txtbFilteringCode2.Text	= stDialRuleInfo.strFilter2;
			this.txtbFilteringCode3.Text	= stDialRuleInfo.strFilter3;
			this.txtbInsertNumber.Text		= stDialRuleInfo.strEqualDgts;
			this.txtbPauseTime.Text			= stDialRuleInfo.iPauseTime.ToString();
			// Any stored value other than 1 shows the box unchecked.
			if(this.stDialRuleInfo.iEnbDialSameArea == 1)
			{
				rescoImgBtnDialAreaCode.Checked = true;
			}
			else
			{
				rescoImgBtnDialAreaCode.Checked = false;
			}
		}

		/// <summary>
		/// Copies every edited field into the record before setting DialogResult, which closes the
		/// modal form with OK.
		/// </summary>
		private void menuItemBack_Click(object sender, System.EventArgs e)
		{
			stDialRuleInfo.strFilter1 = this.txtbFilteringCode1.Text;
			stDialRuleInfo.strFilter2 = this.txtbFilteringCode2.Text;
			stDialRuleInfo.strFilter3 = this.txtbFilteringCode3.Text;
			stDialRuleInfo.strEqualDgts= this.txtbInsertNumber.Text;
			try
			{
				// Empty, non-numeric or out-of-range text throws; the message is shown, 0 is
				// stored, and the form still closes with OK.
				stDialRuleInfo.iPauseTime = Int32.Parse(this.txtbPauseTime.Text);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				stDialRuleInfo.iPauseTime = 0;
			}
			// Stored as 1 or 0 to match the test in Load.
			stDialRuleInfo.iEnbDialSameArea = (rescoImgBtnDialAreaCode.Checked == true) ? 1 : 0;
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Example: focusing txtbInsertNumber sets iTop to 189, so the body panel moves from 71 to
		/// 71 - 189 = -118, keeping that label and its box above the keyboard.
		/// </summary>
		private void inputPanel1_EnabledChanged(object sender, System.EventArgs e)
		{
			if(inputPanel1.Enabled == true)
			{
				this.bdrPanelBody.Top	= this.iPanelBody1Top - iTop;
			}
			else
			{
				this.bdrPanelBody.Top	= this.iPanelBody1Top;
			}
		}

		/// <summary>
		/// Setting iTop before enabling the panel matters, because the EnabledChanged handler reads
		/// it during that assignment.
		/// </summary>
		private void txtbFilteringCode1_GotFocus(object sender, System.EventArgs e)
		{
			this.iTop = this.lblFilteringCode.Top;
			inputPanel1.Enabled = true;
		}

		private void txtbFilteringCode1_LostFocus(object sender, System.EventArgs e)
		{
			inputPanel1.Enabled = false;
			this.iTop = 0;
		}

		/// <summary>
		/// All three filter boxes share lblFilteringCode's Top, since they sit on one row.
		/// </summary>
		private void txtbFilteringCode2_GotFocus(object sender, System.EventArgs e)
		{
			this.iTop = this.lblFilteringCode.Top;
			inputPanel1.Enabled = true;
		}

		private void txtbFilteringCode2_LostFocus(object sender, System.EventArgs e)
		{
			inputPanel1.Enabled = false;
			this.iTop = 0;
		}

		private void txtbFilteringCode3_GotFocus(object sender, System.EventArgs e)
		{
			this.iTop = this.lblFilteringCode.Top;
			inputPanel1.Enabled = true;
		}

		private void txtbFilteringCode3_LostFocus(object sender, System.EventArgs e)
		{
			inputPanel1.Enabled = false;
			this.iTop = 0;
		}

		private void txtbInsertNumber_GotFocus(object sender, System.EventArgs e)
		{
			this.iTop = this.lblInsertNumber.Top;
			inputPanel1.Enabled = true;
		}

		private void txtbInsertNumber_LostFocus(object sender, System.EventArgs e)
		{
			inputPanel1.Enabled = false;
			this.iTop = 0;
		}

		private void txtbPauseTime_GotFocus(object sender, System.EventArgs e)
		{
			this.iTop = this.lblPauseTime.Top;
			inputPanel1.Enabled = true;
		}

		private void txtbPauseTime_LostFocus(object sender, System.EventArgs e)
		{
			inputPanel1.Enabled = false;
			this.iTop = 0;
		}

		/// <summary>
		/// Lets a tap on the label text toggle the check button as well.
		/// </summary>
		private void lnkLblDialAreaCode_Click(object sender, System.EventArgs e)
		{
			this.rescoImgBtnDialAreaCode.Checked = !this.rescoImgBtnDialAreaCode.Checked;
		}

		/// <summary>
		/// Only the record as Load left it, or as an earlier Special visit returned it, is passed;
		/// edits still sitting in this form's text boxes are not written back until Back.
		/// </summary>
		private void rescoImgBtnAdvanced_Click(object sender, System.EventArgs e)
		{
			if(frmSpecialDialRule != null)
			{
				frmSpecialDialRule = null;
			}
			frmSpecialDialRule = new FormSettingSpecialDialingRule(this.stDialRuleInfo);
			if(frmSpecialDialRule.ShowDialog() == DialogResult.OK)
			{
				// Back later overwrites only the six fields shown here, so other fields changed by
				// the Special form survive.
				this.stDialRuleInfo = frmSpecialDialRule.DialInfo;				
			}
		}

		private void FormSettingAdvancedDialingRule_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
	}
}

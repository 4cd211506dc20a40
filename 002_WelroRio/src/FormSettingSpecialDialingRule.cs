/*
 * A Windows CE settings dialog for editing a DialRuleInfo: three on/off rules, three prefix
 * strings and a digit count. The constructor keeps the passed DialRuleInfo, skins the title and
 * the three checkbox buttons, and loads localized texts. Load then copies the stored values into
 * the controls. OK copies the controls back into the stored value, readable through DialInfo,
 * before closing, while Cancel only closes. Focus handlers on the text boxes set iTop and toggle
 * the input panel, whose EnabledChanged handler shifts the body panel up by iTop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Resco.Controls.OutlookControls;

namespace WelroRio
{
	public class FormSettingSpecialDialingRule : System.Windows.Forms.Form
	{
		// ------ Class member -------
		String strTitle = "";
		/// <summary>
		/// Upward shift to apply to the body panel while the input panel is shown; 0 when no text
		/// box has focus.
		/// </summary>
		int iTop = 0;
		// dimenision and margins
		int iPanelBody1Top = 0;

		/// <summary>
		/// Working copy of the rule being edited; Load reads it and OK writes it.
		/// </summary>
		DialRuleInfo			stDialRuleInfo;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItemCancel;
		private System.Windows.Forms.MenuItem menuItemOK;
		private System.Windows.Forms.Panel panelTitle;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
		private BorderPanel bdrPanelBody;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnEnableCONonStd;
		private System.Windows.Forms.LinkLabel lnkLblEnableCONonStd;
		private System.Windows.Forms.LinkLabel lnkLblEnableCOPrefix;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnEnableCOPrefix;
		private System.Windows.Forms.TextBox txtbPrefix1;
		private System.Windows.Forms.TextBox txtbPrefix3;
		private System.Windows.Forms.TextBox txtbPrefix2;
		private System.Windows.Forms.TextBox txtbEnableCOLength;
		private System.Windows.Forms.LinkLabel lnkLblEnableCOLength;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnEnableCOLength;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;

		public string Title
		{
			set
			{
				strTitle = value;		
				this.rescoImgBtnTitle.TextDefault = strTitle;
			}
			get
			{
				return this.strTitle;
			}
		}

		/// <summary>
		/// Meant to be read by the caller after the dialog returns OK.
		/// </summary>
		public DialRuleInfo DialInfo
		{
			get
			{
				return this.stDialRuleInfo;
			}
		}


		/// <summary>
		/// InitializeComponent must run first so the controls exist; the passed values are not
		/// shown until Load.
		/// </summary>
		public FormSettingSpecialDialingRule(DialRuleInfo stDialInfo)
		{
			InitializeComponent();
			stDialRuleInfo = stDialInfo;

			// Set UIs
			rescoImgBtnTitle.ImageVgaDefault	= WelroRio.Properties.Resources.sub_bar_bg_1;
			this.rescoImgBtnTitle.BorderEnabled = false;

			// Enable call length
			this.rescoImgBtnEnableCOLength.ImageVgaDefault		= WelroRio.Properties.Resources.check_box_empty;
			// The pressed image serves as the checked image, so Checked drives the tick shown by
			// these state buttons.
			this.rescoImgBtnEnableCOLength.ImageVgaPressed		= WelroRio.Properties.Resources.check_box;
			this.rescoImgBtnEnableCOLength.BorderEnabled = false;

			// Enable Non-std phone call
			this.rescoImgBtnEnableCONonStd.ImageVgaDefault		= WelroRio.Properties.Resources.check_box_empty;
			this.rescoImgBtnEnableCONonStd.ImageVgaPressed		= WelroRio.Properties.Resources.check_box;
			this.rescoImgBtnEnableCONonStd.BorderEnabled = false;
		
			// Enable Call with prefix
			this.rescoImgBtnEnableCOPrefix.ImageVgaDefault		= WelroRio.Properties.Resources.check_box_empty;
			this.rescoImgBtnEnableCOPrefix.ImageVgaPressed		= WelroRio.Properties.Resources.check_box;
			this.rescoImgBtnEnableCOPrefix.BorderEnabled = false;
			
			rescoImgBtnTitle.Enabled	= true;

			// Read after layout, so it is the designer position (70 at design size), not a shifted
			// one.
			iPanelBody1Top			= this.bdrPanelBody.Top;
		
			// apply language pack
			this.rescoImgBtnTitle.TextDefault			= FormMain.multiLang.GetStringByID("frmspecial_dialrule_title");
			this.lnkLblEnableCONonStd.Text			= FormMain.multiLang.GetStringByID("frmspecial_field_enablecall_withnonstd");
			this.lnkLblEnableCOPrefix.Text			= FormMain.multiLang.GetStringByID("frmspecial_field_enablecall_withprefix");
			this.lnkLblEnableCOLength.Text			= FormMain.multiLang.GetStringByID("frmspecial_field_enablecall_withnumlength");
			
			this.menuItemOK.Text				= FormMain.multiLang.GetStringByID("common_ok");
			this.menuItemCancel.Text		= FormMain.multiLang.GetStringByID("common_cancel");


		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemCancel = new System.Windows.Forms.MenuItem();
			this.menuItemOK = new System.Windows.Forms.MenuItem();
			this.panelTitle = new System.Windows.Forms.Panel();
			this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
			this.bdrPanelBody = new BorderPanel();
			this.txtbEnableCOLength = new System.Windows.Forms.TextBox();
			this.lnkLblEnableCOLength = new System.Windows.Forms.LinkLabel();
			this.rescoImgBtnEnableCOLength = new Resco.Controls.OutlookControls.ImageButton();
			this.txtbPrefix3 = new System.Windows.Forms.TextBox();
			this.txtbPrefix2 = new System.Windows.Forms.TextBox();
			this.txtbPrefix1 = new System.Windows.Forms.TextBox();
			this.lnkLblEnableCOPrefix = new System.Windows.Forms.LinkLabel();
			this.rescoImgBtnEnableCOPrefix = new Resco.Controls.OutlookControls.ImageButton();
			this.lnkLblEnableCONonStd = new System.Windows.Forms.LinkLabel();
			this.rescoImgBtnEnableCONonStd = new Resco.Controls.OutlookControls.ImageButton();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
			this.panelTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
			this.bdrPanelBody.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnEnableCOLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnEnableCOPrefix)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnEnableCONonStd)).BeginInit();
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
			// panelTitle
			// 
			this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelTitle.BackColor = System.Drawing.Color.White;
			this.panelTitle.Controls.Add(this.rescoImgBtnTitle);
			this.panelTitle.Location = new System.Drawing.Point(0, 0);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(480, 70);
			// 
			// rescoImgBtnTitle
			// 
			this.rescoImgBtnTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
			this.bdrPanelBody.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
			this.bdrPanelBody.BorderColor = System.Drawing.Color.FromArgb(147, 147, 147);
			this.bdrPanelBody.Controls.Add(this.txtbEnableCOLength);
			this.bdrPanelBody.Controls.Add(this.lnkLblEnableCOLength);
			this.bdrPanelBody.Controls.Add(this.rescoImgBtnEnableCOLength);
			this.bdrPanelBody.Controls.Add(this.txtbPrefix3);
			this.bdrPanelBody.Controls.Add(this.txtbPrefix2);
			this.bdrPanelBody.Controls.Add(this.txtbPrefix1);
			this.bdrPanelBody.Controls.Add(this.lnkLblEnableCOPrefix);
			this.bdrPanelBody.Controls.Add(this.rescoImgBtnEnableCOPrefix);
			this.bdrPanelBody.Controls.Add(this.lnkLblEnableCONonStd);
			this.bdrPanelBody.Controls.Add(this.rescoImgBtnEnableCONonStd);
			this.bdrPanelBody.Location = new System.Drawing.Point(4, 70);
			this.bdrPanelBody.Name = "bdrPanelBody";
			this.bdrPanelBody.Size = new System.Drawing.Size(472, 622);
			// 
			// txtbEnableCOLength
			// 
			this.txtbEnableCOLength.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtbEnableCOLength.BackColor = System.Drawing.Color.White;
			this.txtbEnableCOLength.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtbEnableCOLength.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
			this.txtbEnableCOLength.Location = new System.Drawing.Point(64, 447);
			this.txtbEnableCOLength.MaxLength = 2;
			this.txtbEnableCOLength.Name = "txtbEnableCOLength";
			this.txtbEnableCOLength.Size = new System.Drawing.Size(377, 51);
			this.txtbEnableCOLength.TabIndex = 59;
			this.txtbEnableCOLength.GotFocus += new System.EventHandler(this.txtbEnableCOLength_GotFocus);
			this.txtbEnableCOLength.LostFocus += new System.EventHandler(this.txtbEnableCOLength_LostFocus);
			// 
			// lnkLblEnableCOLength
			// 
			this.lnkLblEnableCOLength.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular);
			this.lnkLblEnableCOLength.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
			this.lnkLblEnableCOLength.Location = new System.Drawing.Point(103, 364);
			this.lnkLblEnableCOLength.Name = "lnkLblEnableCOLength";
			this.lnkLblEnableCOLength.Size = new System.Drawing.Size(338, 68);
			this.lnkLblEnableCOLength.TabIndex = 58;
			this.lnkLblEnableCOLength.Text = "Enable CO Call with following number length";
			this.lnkLblEnableCOLength.Click += new System.EventHandler(this.lnkLblEnableCOLength_Click);
			// 
			// rescoImgBtnEnableCOLength
			// 
			this.rescoImgBtnEnableCOLength.BorderColor = System.Drawing.Color.Gray;
			this.rescoImgBtnEnableCOLength.BorderEnabled = true;
			this.rescoImgBtnEnableCOLength.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.StateButton;
			this.rescoImgBtnEnableCOLength.FocusedColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnEnableCOLength.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
			this.rescoImgBtnEnableCOLength.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
			this.rescoImgBtnEnableCOLength.Location = new System.Drawing.Point(64, 364);
			this.rescoImgBtnEnableCOLength.Name = "rescoImgBtnEnableCOLength";
			this.rescoImgBtnEnableCOLength.PressedBackColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnEnableCOLength.PressedBorderColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnEnableCOLength.Size = new System.Drawing.Size(33, 33);
			this.rescoImgBtnEnableCOLength.TabIndex = 57;
			// 
			// txtbPrefix3
			// 
			this.txtbPrefix3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtbPrefix3.BackColor = System.Drawing.Color.White;
			this.txtbPrefix3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtbPrefix3.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
			this.txtbPrefix3.Location = new System.Drawing.Point(319, 250);
			this.txtbPrefix3.MaxLength = 10;
			this.txtbPrefix3.Name = "txtbPrefix3";
			this.txtbPrefix3.Size = new System.Drawing.Size(122, 51);
			this.txtbPrefix3.TabIndex = 56;
			this.txtbPrefix3.GotFocus += new System.EventHandler(this.txtbPrefix3_GotFocus);
			this.txtbPrefix3.LostFocus += new System.EventHandler(this.txtbPrefix3_LostFocus);
			// 
			// txtbPrefix2
			// 
			this.txtbPrefix2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtbPrefix2.BackColor = System.Drawing.Color.White;
			this.txtbPrefix2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtbPrefix2.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
			this.txtbPrefix2.Location = new System.Drawing.Point(192, 250);
			this.txtbPrefix2.MaxLength = 10;
			this.txtbPrefix2.Name = "txtbPrefix2";
			this.txtbPrefix2.Size = new System.Drawing.Size(122, 51);
			this.txtbPrefix2.TabIndex = 55;
			this.txtbPrefix2.GotFocus += new System.EventHandler(this.txtbPrefix2_GotFocus);
			this.txtbPrefix2.LostFocus += new System.EventHandler(this.txtbPrefix2_LostFocus);
			// 
			// txtbPrefix1
			// 
			this.txtbPrefix1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtbPrefix1.BackColor = System.Drawing.Color.White;
			this.txtbPrefix1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtbPrefix1.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
			this.txtbPrefix1.Location = new System.Drawing.Point(64, 250);
			this.txtbPrefix1.MaxLength = 10;
			this.txtbPrefix1.Name = "txtbPrefix1";
			this.txtbPrefix1.Size = new System.Drawing.Size(122, 51);
			this.txtbPrefix1.TabIndex = 52;
			this.txtbPrefix1.GotFocus += new System.EventHandler(this.txtbPrefix1_GotFocus);
			this.txtbPrefix1.LostFocus += new System.EventHandler(this.txtbPrefix1_LostFocus);
			// 
			// lnkLblEnableCOPrefix
			// 
			this.lnkLblEnableCOPrefix.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular);
			this.lnkLblEnableCOPrefix.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
			this.lnkLblEnableCOPrefix.Location = new System.Drawing.Point(103, 170);
			this.lnkLblEnableCOPrefix.Name = "lnkLblEnableCOPrefix";
			this.lnkLblEnableCOPrefix.Size = new System.Drawing.Size(338, 68);
			this.lnkLblEnableCOPrefix.TabIndex = 48;
			this.lnkLblEnableCOPrefix.Text = "Enable CO Call with following prefix digits";
			this.lnkLblEnableCOPrefix.Click += new System.EventHandler(this.lnkLblEnableCOPrefix_Click);
			// 
			// rescoImgBtnEnableCOPrefix
			// 
			this.rescoImgBtnEnableCOPrefix.BorderColor = System.Drawing.Color.Gray;
			this.rescoImgBtnEnableCOPrefix.BorderEnabled = true;
			this.rescoImgBtnEnableCOPrefix.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.StateButton;
			this.rescoImgBtnEnableCOPrefix.FocusedColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnEnableCOPrefix.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
			this.rescoImgBtnEnableCOPrefix.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
			this.rescoImgBtnEnableCOPrefix.Location = new System.Drawing.Point(64, 170);
			this.rescoImgBtnEnableCOPrefix.Name = "rescoImgBtnEnableCOPrefix";
			this.rescoImgBtnEnableCOPrefix.PressedBackColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnEnableCOPrefix.PressedBorderColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnEnableCOPrefix.Size = new System.Drawing.Size(33, 33);
			this.rescoImgBtnEnableCOPrefix.TabIndex = 47;
			// 
			// lnkLblEnableCONonStd
			// 
			this.lnkLblEnableCONonStd.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular);
			this.lnkLblEnableCONonStd.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
			this.lnkLblEnableCONonStd.Location = new System.Drawing.Point(70, 47);
			this.lnkLblEnableCONonStd.Name = "lnkLblEnableCONonStd";
			this.lnkLblEnableCONonStd.Size = new System.Drawing.Size(371, 68);
			this.lnkLblEnableCONonStd.TabIndex = 46;
			this.lnkLblEnableCONonStd.Text = "Enable CO Call for non-standard phone number";
			this.lnkLblEnableCONonStd.Click += new System.EventHandler(this.lnkLblEnableCONonStd_Click);
			// 
			// rescoImgBtnEnableCONonStd
			// 
			this.rescoImgBtnEnableCONonStd.BorderColor = System.Drawing.Color.Gray;
			this.rescoImgBtnEnableCONonStd.BorderEnabled = true;
			this.rescoImgBtnEnableCONonStd.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.StateButton;
			this.rescoImgBtnEnableCONonStd.FocusedColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnEnableCONonStd.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
			this.rescoImgBtnEnableCONonStd.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
			this.rescoImgBtnEnableCONonStd.Location = new System.Drawing.Point(30, 47);
			this.rescoImgBtnEnableCONonStd.Name = "rescoImgBtnEnableCONonStd";
			this.rescoImgBtnEnableCONonStd.PressedBackColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnEnableCONonStd.PressedBorderColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnEnableCONonStd.Size = new System.Drawing.Size(33, 33);
			this.rescoImgBtnEnableCONonStd.TabIndex = 45;
			// 
			// inputPanel1
			// 
			this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
			// 
			// FormSettingSpecialDialingRule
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
			this.MinimizeBox = false;
			this.Name = "FormSettingSpecialDialingRule";
			this.Text = "UCS Mobile Client";
			this.Load += new System.EventHandler(this.FormSettingSpecialDialingRule_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSettingSpecialDialingRule_Closing);
			this.panelTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
			this.bdrPanelBody.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnEnableCOLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnEnableCOPrefix)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnEnableCONonStd)).EndInit();
			this.ResumeLayout(false);
		}

		private void menuItemCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void menuItemOK_Click(object sender, System.EventArgs e)
		{
			// Flags are stored as 1 or 0, which Load tests with == 1.
			stDialRuleInfo.iEnbNonstdCoCall = this.rescoImgBtnEnableCONonStd.Checked ? 1 : 0;
			stDialRuleInfo.iEnbCoCallWithPrfxDgt = this.rescoImgBtnEnableCOPrefix.Checked ? 1 : 0;
			stDialRuleInfo.iEnbFollowNumOfDgt = this.rescoImgBtnEnableCOLength.Checked ? 1 : 0;
			 
			stDialRuleInfo.strPrefix1 = this.txtbPrefix1.Text;
			stDialRuleInfo.strPrefix2 = this.txtbPrefix2.Text;
			stDialRuleInfo.strPrefix3 = this.txtbPrefix3.Text;
			
			try 
			{
				// Empty or non-numeric text, e.g. "" or "ab", throws and falls back to 0.
				stDialRuleInfo.iNumOfDgts = int.Parse(this.txtbEnableCOLength.Text);
			}
			catch(Exception)
			{
				stDialRuleInfo.iNumOfDgts = 0;
			}
			
			// Setting DialogResult closes the modal dialog.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}


		/// <summary>
		/// Tapping the label toggles the same checkbox as tapping the box itself.
		/// </summary>
		private void lnkLblEnableCONonStd_Click(object sender, System.EventArgs e)
		{
			this.rescoImgBtnEnableCONonStd.Checked = !this.rescoImgBtnEnableCONonStd.Checked;
		}

		private void lnkLblEnableCOPrefix_Click(object sender, System.EventArgs e)
		{
			this.rescoImgBtnEnableCOPrefix.Checked = !this.rescoImgBtnEnableCOPrefix.Checked;		
		}

		private void lnkLblEnableCOLength_Click(object sender, System.EventArgs e)
		{
			this.rescoImgBtnEnableCOLength.Checked = !this.rescoImgBtnEnableCOLength.Checked;		
		}

		/// <summary>
		/// With base top 70 and a prefix box focused (label top 170), the panel moves to 70 - 170 =
		/// -100, bringing that row to the top of the form.
		/// </summary>
		private void inputPanel1_EnabledChanged(object sender, System.EventArgs e)
		{
            if( this.inputPanel1.Enabled )
            {
                this.bdrPanelBody.Top               = iPanelBody1Top - iTop;
            }
            else
            {
                this.bdrPanelBody.Top               = iPanelBody1Top;
            }	
		}

		// -----------------------------------------------------
		private void txtbPrefix1_GotFocus(object sender, System.EventArgs e)
		{
			// iTop must be set before enabling, because enabling raises EnabledChanged, which
			// reads iTop.
			iTop = this.lnkLblEnableCOPrefix.Top;
			this.inputPanel1.Enabled = true;		
		}

		private void txtbPrefix1_LostFocus(object sender, System.EventArgs e)
		{
			// Disabling first is enough to restore the panel, since the disabled branch ignores
			// iTop. When focus moves between boxes, this reset runs before the next box's shift.
			this.inputPanel1.Enabled = false;		
			iTop = 0;		
		}

		private void txtbPrefix2_GotFocus(object sender, System.EventArgs e)
		{
			iTop = this.lnkLblEnableCOPrefix.Top;
			this.inputPanel1.Enabled = true;		
		}

		private void txtbPrefix2_LostFocus(object sender, System.EventArgs e)
		{
			this.inputPanel1.Enabled = false;		
			iTop = 0;		
		}

		private void txtbPrefix3_GotFocus(object sender, System.EventArgs e)
		{
			iTop = this.lnkLblEnableCOPrefix.Top;
			this.inputPanel1.Enabled = true;		
		}

		private void txtbPrefix3_LostFocus(object sender, System.EventArgs e)
		{
			this.inputPanel1.Enabled = false;		
			iTop = 0;		
		}


		private void txtbEnableCOLength_GotFocus(object sender, System.EventArgs e)
		{
			// Uses the length label's top, so at design size the panel moves to 70 - 364 = -294.
			iTop = this.lnkLblEnableCOLength.Top;
			this.inputPanel1.Enabled = true;		
		}

		private void txtbEnableCOLength_LostFocus(object sender, System.EventArgs e)
		{
			this.inputPanel1.Enabled = false;		
			iTop = 0;		
		}

		/// <summary>
		/// Any stored flag other than 1 leaves its box unchecked. The next OK then writes it back
		/// as 0.
		/// </summary>
		private void FormSettingSpecialDialingRule_Load(object sender, System.EventArgs e)
		{
			if( stDialRuleInfo.iEnbNonstdCoCall == 1 )
			{
				this.rescoImgBtnEnableCONonStd.Checked = true;
				
			}
			else
			{
				this.rescoImgBtnEnableCONonStd.Checked = false;
			}

			if( stDialRuleInfo.iEnbCoCallWithPrfxDgt == 1 )
			{
				this.rescoImgBtnEnableCOPrefix.Checked = true;
				
			}
			else
			{
				this.rescoImgBtnEnableCOPrefix.Checked = false;
			}

			if( stDialRuleInfo.iEnbFollowNumOfDgt == 1 )
			{
				this.rescoImgBtnEnableCOLength.Checked = true;
				
			}
			else
			{
				this.rescoImgBtnEnableCOLength.Checked = false;
			}
		
			this.txtbPrefix1.Text = stDialRuleInfo.strPrefix1;
			this.txtbPrefix2.Text = stDialRuleInfo.strPrefix2;
			this.txtbPrefix3.Text = stDialRuleInfo.strPrefix3;
			// A stored count of 0 shows as "0" rather than an empty box.
			this.txtbEnableCOLength.Text = stDialRuleInfo.iNumOfDgts.ToString();

		
		}

		private void FormSettingSpecialDialingRule_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		
		}
	}
}

/*
 * A Windows CE dialog where the user changes their password. The constructor applies button skin
 * images and records the body panel's starting top, and Load fills in localized captions and
 * clears the three password boxes. OK checks the typed current password against the one held by
 * the main form, checks that the new and confirm entries match, stores the new value in the main
 * form's temp field, then asks the client handler to send the change request. Each text box's
 * focus handlers set an offset and switch the soft input panel on or off, and the input panel's
 * change handler moves the body panel up by that offset or puts it back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelroRio.Properties;

namespace WelroRio
{
	public class FormChangePw : Form
	{
		/// <summary>
		/// Upward shift for panelBody1 while the input panel is shown: the top of the focused box's
		/// label, or 0 when no box has focus.
		/// </summary>
		private int iTop = 0;
		private int iPanelBody1Top;
		public string strTitle = "";
		/// <summary>
		/// Main form that supplies the current password and receives the pending new one.
		/// </summary>
		private FormMain frmMainWnd;
		private UCClientHandler welroRioHandler;

		// UI objects
		private Panel panelBody1;
		private Panel panelBody2;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnCancel;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnOK;	
		private System.Windows.Forms.Label lblCurrentPw;
		private System.Windows.Forms.TextBox txtbCurrentPassword;
		private System.Windows.Forms.Label lblNewPw;
		private System.Windows.Forms.TextBox txtbNewPw;
		private System.Windows.Forms.MainMenu mainMenu1;

		//InputPanel
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;

		private System.Windows.Forms.Label lblConfirmPw;
		private System.Windows.Forms.TextBox txtbConfirmPw;
		private System.Windows.Forms.Panel panelTitle;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
		private System.ComponentModel.IContainer components;

		public FormChangePw(FormMain frmPara, UCClientHandler handlerClient)		
		{
			InitializeComponent();

			frmMainWnd = frmPara;
			welroRioHandler = handlerClient;		

			//Button Default 이미지 설정
			this.rescoImgBtnTitle.ImageVgaDefault = Resources.sub_bar_bg_1;
			this.rescoImgBtnTitle.BorderEnabled = false;
			this.rescoImgBtnOK.ImageVgaDefault = Resources.bt_ok_cancle_normal;
			this.rescoImgBtnOK.ImageVgaPressed = Resources.bt_ok_cancle_touch;
			this.rescoImgBtnOK.BorderEnabled = false;
			this.rescoImgBtnCancel.ImageVgaDefault = Resources.bt_ok_cancle_normal;
			this.rescoImgBtnCancel.ImageVgaPressed = Resources.bt_ok_cancle_touch;
			this.rescoImgBtnCancel.BorderEnabled = false;
			this.rescoImgBtnTitle.Enabled = true;
			// Related to AT-3088: InputPanel Show 시 Control 이 화면 밖으로 나가는 문제 수정
			// panelBody1 초기 Location 이 변형될 수 있으므로 초기 Location 을 별도 변수에 담아둔다.
			iPanelBody1Top = panelBody1.Top;
		}

		private void FormChangePw_Load(object sender, System.EventArgs e)
		{		
			this.rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmchgpswd_title");
			this.lblCurrentPw.Text           = FormMain.multiLang.GetStringByID("frmchgpswd_current_pswd");
			this.lblNewPw.Text               = FormMain.multiLang.GetStringByID("frmchgpswd_new_pswd");
			this.lblConfirmPw.Text           = FormMain.multiLang.GetStringByID("frmchgpswd_confrm_pswd");

			this.rescoImgBtnOK.TextDefault   = FormMain.multiLang.GetStringByID("common_ok");
			this.rescoImgBtnCancel.TextDefault = FormMain.multiLang.GetStringByID("common_cancel");			
			
			this.txtbCurrentPassword.Text     = "";
			this.txtbNewPw.Text               = "";
			this.txtbConfirmPw.Text           = "";
				
			// With Cancel holding focus at open, no text box has fired GotFocus, so the input
			// panel stays off.
			this.rescoImgBtnCancel.Focus();
		}
			
		private void imageButtonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void imageButtonOK_Click(object sender, System.EventArgs e)
		{

			// An empty entry is rejected even if the stored password is also empty.
			if( this.txtbCurrentPassword.Text == "" || this.txtbCurrentPassword.Text != frmMainWnd.strMyCurrentPassword)
			{				
				MessageBox.Show("Current password error");
				return;
			}

			if( this.txtbNewPw.Text == "" || this.txtbConfirmPw.Text == "" || this.txtbNewPw.Text != this.txtbConfirmPw.Text)
			{				
				MessageBox.Show("New password error");
				return;
			}

			// The new value is parked on the main form before sending. The dialog stays open
			// whether sending succeeds or fails.
			frmMainWnd.strMyCurrentPasswordTemp = this.txtbNewPw.Text;
			if (!welroRioHandler.SendCliMyPswdChangeReq(this.txtbNewPw.Text))            
			{
				MessageBox.Show("Sending error");
			}
		}

		/// <summary>
		/// Worked example at design values: with New Password focused, iTop is 205 and panelBody1's
		/// starting top is 71, so the panel moves to -134.
		/// </summary>
		private void inputPanel1_EnabledChanged(object sender, System.EventArgs e)
		{
			if (inputPanel1.Enabled)  // Related to AT-3088: InputPanel Show 시 Control 이 화면 밖으로 나가는 문제 수정
				panelBody1.Top = iPanelBody1Top - iTop;
			else
				panelBody1.Top = iPanelBody1Top;
		}

		/// <summary>
		/// iTop must be set before enabling, because enabling raises EnabledChanged, which reads
		/// iTop at once.
		/// </summary>
		private void txtbCurrentPassword_GotFocus(object sender, System.EventArgs e)
		{
			iTop = this.lblCurrentPw.Top;
			this.inputPanel1.Enabled = true;
		}

		/// <summary>
		/// Disabling restores the starting top whatever iTop holds, so resetting iTop afterwards is
		/// only for the next focus.
		/// </summary>
		private void txtbCurrentPassword_LostFocus(object sender, System.EventArgs e)
		{
			this.inputPanel1.Enabled = false;
			iTop = 0;
		}

		private void txtbNewPw_GotFocus(object sender, System.EventArgs e)
		{
			iTop = this.lblNewPw.Top;
			this.inputPanel1.Enabled = true;
		}

		private void txtbNewPw_LostFocus(object sender, System.EventArgs e)
		{
			this.inputPanel1.Enabled = false;
			iTop = 0;
		}

		private void txtbConfirmPw_GotFocus(object sender, System.EventArgs e)
		{
			iTop = this.lblConfirmPw.Top;
			this.inputPanel1.Enabled = true;
		}

		private void txtbConfirmPw_LostFocus(object sender, System.EventArgs e)
		{
			this.inputPanel1.Enabled = false;
			iTop = 0;
		}		

		/// <summary>
		/// The three image buttons are released here, when the form closes.
		/// </summary>
		private void FormChangePw_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{			
			this.rescoImgBtnTitle.Dispose();
			this.rescoImgBtnOK.Dispose();
			this.rescoImgBtnCancel.Dispose();
		}

		/// <summary>
		/// The components container also owns inputPanel1, so it is released with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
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
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.panelBody1 = new System.Windows.Forms.Panel();
			this.panelBody2 = new System.Windows.Forms.Panel();
			this.lblConfirmPw = new System.Windows.Forms.Label();
			this.txtbConfirmPw = new System.Windows.Forms.TextBox();
			this.lblNewPw = new System.Windows.Forms.Label();
			this.txtbNewPw = new System.Windows.Forms.TextBox();
			this.rescoImgBtnCancel = new Resco.Controls.OutlookControls.ImageButton();
			this.rescoImgBtnOK = new Resco.Controls.OutlookControls.ImageButton();
			this.lblCurrentPw = new System.Windows.Forms.Label();
			this.txtbCurrentPassword = new System.Windows.Forms.TextBox();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
			this.panelTitle = new System.Windows.Forms.Panel();
			this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
			this.panelBody1.SuspendLayout();
			this.panelBody2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOK)).BeginInit();
			this.panelTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
			this.SuspendLayout();
			// 
			// panelBody1
			// 
			this.panelBody1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelBody1.AutoScroll = true;
			this.panelBody1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(147)), ((System.Byte)(147)));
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
			this.panelBody2.BackColor = System.Drawing.Color.White;
			this.panelBody2.Controls.Add(this.lblConfirmPw);
			this.panelBody2.Controls.Add(this.txtbConfirmPw);
			this.panelBody2.Controls.Add(this.lblNewPw);
			this.panelBody2.Controls.Add(this.txtbNewPw);
			this.panelBody2.Controls.Add(this.rescoImgBtnCancel);
			this.panelBody2.Controls.Add(this.rescoImgBtnOK);
			this.panelBody2.Controls.Add(this.lblCurrentPw);
			this.panelBody2.Controls.Add(this.txtbCurrentPassword);
			this.panelBody2.Location = new System.Drawing.Point(1, 1);
			this.panelBody2.Name = "panelBody2";
			this.panelBody2.Size = new System.Drawing.Size(470, 620);
			// 
			// lblConfirmPw
			// 
			this.lblConfirmPw.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblConfirmPw.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.lblConfirmPw.Location = new System.Drawing.Point(90, 324);
			this.lblConfirmPw.Name = "lblConfirmPw";
			this.lblConfirmPw.Size = new System.Drawing.Size(298, 35);
			this.lblConfirmPw.Text = "Confirm Password";
			// 
			// txtbConfirmPw
			// 
			this.txtbConfirmPw.BackColor = System.Drawing.Color.White;
			this.txtbConfirmPw.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.txtbConfirmPw.ForeColor = System.Drawing.Color.Black;
			this.txtbConfirmPw.Location = new System.Drawing.Point(86, 360);
			this.txtbConfirmPw.Name = "txtbConfirmPw";
			this.txtbConfirmPw.PasswordChar = '*';
			this.txtbConfirmPw.Size = new System.Drawing.Size(298, 54);
			this.txtbConfirmPw.TabIndex = 10;
			this.txtbConfirmPw.GotFocus += new System.EventHandler(this.txtbConfirmPw_GotFocus);
			this.txtbConfirmPw.LostFocus += new System.EventHandler(this.txtbConfirmPw_LostFocus);
			// 
			// lblNewPw
			// 
			this.lblNewPw.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblNewPw.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.lblNewPw.Location = new System.Drawing.Point(90, 205);
			this.lblNewPw.Name = "lblNewPw";
			this.lblNewPw.Size = new System.Drawing.Size(298, 35);
			this.lblNewPw.Text = "New Password";
			// 
			// txtbNewPw
			// 
			this.txtbNewPw.BackColor = System.Drawing.Color.White;
			this.txtbNewPw.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.txtbNewPw.ForeColor = System.Drawing.Color.Black;
			this.txtbNewPw.Location = new System.Drawing.Point(86, 240);
			this.txtbNewPw.Name = "txtbNewPw";
			this.txtbNewPw.PasswordChar = '*';
			this.txtbNewPw.Size = new System.Drawing.Size(298, 54);
			this.txtbNewPw.TabIndex = 7;
			this.txtbNewPw.GotFocus += new System.EventHandler(this.txtbNewPw_GotFocus);
			this.txtbNewPw.LostFocus += new System.EventHandler(this.txtbNewPw_LostFocus);
			// 
			// rescoImgBtnCancel
			// 
			this.rescoImgBtnCancel.BorderColor = System.Drawing.Color.Gray;
			this.rescoImgBtnCancel.BorderEnabled = true;
			this.rescoImgBtnCancel.FocusedColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnCancel.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.rescoImgBtnCancel.ForeColor = System.Drawing.Color.White;
			this.rescoImgBtnCancel.ForeColorPressed = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.rescoImgBtnCancel.ImageLocation = new System.Drawing.Point(0, 0);
			this.rescoImgBtnCancel.Location = new System.Drawing.Point(240, 496);
			this.rescoImgBtnCancel.Name = "rescoImgBtnCancel";
			this.rescoImgBtnCancel.PressedBackColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnCancel.PressedBorderColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnCancel.Size = new System.Drawing.Size(163, 70);
			this.rescoImgBtnCancel.TabIndex = 0;
			this.rescoImgBtnCancel.TextDefault = "Cancel";
			this.rescoImgBtnCancel.Click += new System.EventHandler(this.imageButtonCancel_Click);
			// 
			// rescoImgBtnOK
			// 
			this.rescoImgBtnOK.BorderColor = System.Drawing.Color.Gray;
			this.rescoImgBtnOK.BorderEnabled = true;
			this.rescoImgBtnOK.FocusedColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnOK.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.rescoImgBtnOK.ForeColor = System.Drawing.Color.White;
			this.rescoImgBtnOK.ForeColorPressed = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.rescoImgBtnOK.ImageLocation = new System.Drawing.Point(0, 0);
			this.rescoImgBtnOK.Location = new System.Drawing.Point(67, 496);
			this.rescoImgBtnOK.Name = "rescoImgBtnOK";
			this.rescoImgBtnOK.PressedBackColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnOK.PressedBorderColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnOK.Size = new System.Drawing.Size(163, 70);
			this.rescoImgBtnOK.TabIndex = 0;
			this.rescoImgBtnOK.TextDefault = "OK";
			this.rescoImgBtnOK.Click += new System.EventHandler(this.imageButtonOK_Click);
			// 
			// lblCurrentPw
			// 
			this.lblCurrentPw.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblCurrentPw.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.lblCurrentPw.Location = new System.Drawing.Point(90, 85);
			this.lblCurrentPw.Name = "lblCurrentPw";
			this.lblCurrentPw.Size = new System.Drawing.Size(298, 35);
			this.lblCurrentPw.Text = "Current Password";
			// 
			// txtbCurrentPassword
			// 
			this.txtbCurrentPassword.BackColor = System.Drawing.Color.White;
			this.txtbCurrentPassword.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.txtbCurrentPassword.ForeColor = System.Drawing.Color.Black;
			this.txtbCurrentPassword.Location = new System.Drawing.Point(86, 120);
			this.txtbCurrentPassword.Name = "txtbCurrentPassword";
			this.txtbCurrentPassword.PasswordChar = '*';
			this.txtbCurrentPassword.Size = new System.Drawing.Size(298, 54);
			this.txtbCurrentPassword.TabIndex = 3;
			this.txtbCurrentPassword.GotFocus += new System.EventHandler(this.txtbCurrentPassword_GotFocus);
			this.txtbCurrentPassword.LostFocus += new System.EventHandler(this.txtbCurrentPassword_LostFocus);
			// 
			// inputPanel1
			// 
			this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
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
			this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Center;
			this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
			this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
			this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
			this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
			this.rescoImgBtnTitle.TabIndex = 0;
			// 
			// FormChangePw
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
			this.Name = "FormChangePw";
			this.Text = "UCS Mobile Client";
			this.Load += new System.EventHandler(this.FormChangePw_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormChangePw_Closing);
			this.panelBody1.ResumeLayout(false);
			this.panelBody2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOK)).EndInit();
			this.panelTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}

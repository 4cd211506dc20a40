/*
 * A Windows CE dialog for adding or editing a server account. The caller sets bIsAdd and the four
 * public fields before showing it. Load copies those fields into the controls, and OK validates
 * the entries and copies them back before setting DialogResult.OK, while Cancel leaves the fields
 * untouched. Focusing a text box records its label's top and enables the input panel, whose
 * EnabledChanged handler shifts panelBody1 up by that amount. Unchecking save-password clears and
 * disables the password box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelroRio
{
	/// <summary>
	/// Summary description for FormAccountAddEdit.
	/// </summary>
	public class FormAccountAddEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Panel panelTitle;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
		private System.Windows.Forms.Panel panelBody1;
		private System.Windows.Forms.Panel panelBody2;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.TextBox textBoxUserID;
		private System.Windows.Forms.TextBox textBoxServerAddr;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.Label labelUserID;
		private System.Windows.Forms.Label labelServer;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnOK;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnCancel;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private Resco.Controls.OutlookControls.ImageButton rescoImgBtnSavePswdCheck;		// Check box for saving password

		/// <summary>
		/// These public fields are inputs read in Load and outputs written only by a successful OK,
		/// so after Cancel they still hold what the caller passed in.
		/// </summary>
		public bool bIsAdd = true;
		public string strServerAddr = "";
		public string strUserID = "";
		public string strPassword = "";
		public bool bSavePassword;

		int iTop;														// The displacement distance of panelBody1
		int iPanelBody1Top;												// The top of panelBody
		Color colorTextBoxPassword;										// Color of textBoxPassword
				
		/// <summary>
		/// Releases the unmanaged resources used by the Form and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose( bool disposing )
		{
			// components owns inputPanel1, which was constructed with it, so disposing the
			// container also releases the input panel.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.panelTitle = new System.Windows.Forms.Panel();
			this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
			this.panelBody1 = new System.Windows.Forms.Panel();
			this.panelBody2 = new System.Windows.Forms.Panel();
			this.rescoImgBtnSavePswdCheck = new Resco.Controls.OutlookControls.ImageButton();
			this.rescoImgBtnCancel = new Resco.Controls.OutlookControls.ImageButton();
			this.rescoImgBtnOK = new Resco.Controls.OutlookControls.ImageButton();
			this.labelPassword = new System.Windows.Forms.Label();
			this.labelUserID = new System.Windows.Forms.Label();
			this.labelServer = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.textBoxUserID = new System.Windows.Forms.TextBox();
			this.textBoxServerAddr = new System.Windows.Forms.TextBox();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
			this.panelTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
			this.panelBody1.SuspendLayout();
			this.panelBody2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSavePswdCheck)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOK)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTitle
			// 
			this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.panelTitle.BackColor = System.Drawing.Color.White;
			this.panelTitle.Controls.Add(this.rescoImgBtnTitle);
			this.panelTitle.Location = new System.Drawing.Point(0, 0);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(480, 70);
			// 
			// rescoImgBtnTitle
			// 
			this.rescoImgBtnTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.rescoImgBtnTitle.AutoTransparent = false;
			this.rescoImgBtnTitle.BorderEnabled = true;
			this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.HeaderTruncateImageLeft;
			this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
			this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
			this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
			this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
			this.rescoImgBtnTitle.TabIndex = 0;
			// 
			// panelBody1
			// 
			this.panelBody1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.panelBody1.AutoScroll = true;
			this.panelBody1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(147)), ((System.Byte)(147)), ((System.Byte)(147)));
			this.panelBody1.Controls.Add(this.panelBody2);
			this.panelBody1.Location = new System.Drawing.Point(4, 71);
			this.panelBody1.Name = "panelBody1";
			this.panelBody1.Size = new System.Drawing.Size(472, 622);
			// 
			// panelBody2
			// 
			this.panelBody2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.panelBody2.AutoScroll = true;
			this.panelBody2.BackColor = System.Drawing.Color.White;
			this.panelBody2.Controls.Add(this.rescoImgBtnSavePswdCheck);
			this.panelBody2.Controls.Add(this.rescoImgBtnCancel);
			this.panelBody2.Controls.Add(this.rescoImgBtnOK);
			this.panelBody2.Controls.Add(this.labelPassword);
			this.panelBody2.Controls.Add(this.labelUserID);
			this.panelBody2.Controls.Add(this.labelServer);
			this.panelBody2.Controls.Add(this.textBoxPassword);
			this.panelBody2.Controls.Add(this.textBoxUserID);
			this.panelBody2.Controls.Add(this.textBoxServerAddr);
			this.panelBody2.Location = new System.Drawing.Point(1, 1);
			this.panelBody2.Name = "panelBody2";
			this.panelBody2.Size = new System.Drawing.Size(470, 620);
			// 
			// rescoImgBtnSavePswdCheck
			// 
			this.rescoImgBtnSavePswdCheck.BorderColor = System.Drawing.Color.Gray;
			this.rescoImgBtnSavePswdCheck.BorderEnabled = true;
			this.rescoImgBtnSavePswdCheck.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ImageLeft;
			this.rescoImgBtnSavePswdCheck.FocusedColor = System.Drawing.Color.Transparent;
			this.rescoImgBtnSavePswdCheck.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
			this.rescoImgBtnSavePswdCheck.ImageAlignment = Resco.Controls.OutlookControls.Alignment.LeftCenter;
			this.rescoImgBtnSavePswdCheck.Location = new System.Drawing.Point(111, 420);
			this.rescoImgBtnSavePswdCheck.Name = "rescoImgBtnSavePswdCheck";
			this.rescoImgBtnSavePswdCheck.Size = new System.Drawing.Size(248, 40);
			this.rescoImgBtnSavePswdCheck.TabIndex = 8;
			this.rescoImgBtnSavePswdCheck.TextDefault = "Save Password";
			this.rescoImgBtnSavePswdCheck.TextLocation = new System.Drawing.Point(43, -1);
			this.rescoImgBtnSavePswdCheck.Click += new System.EventHandler(this.rescoImgBtnSavePswdCheck_Click);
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
			// labelPassword
			// 
			this.labelPassword.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
			this.labelPassword.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.labelPassword.Location = new System.Drawing.Point(86, 283);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(200, 40);
			this.labelPassword.Text = "Password";
			// 
			// labelUserID
			// 
			this.labelUserID.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
			this.labelUserID.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.labelUserID.Location = new System.Drawing.Point(86, 160);
			this.labelUserID.Name = "labelUserID";
			this.labelUserID.Size = new System.Drawing.Size(200, 40);
			this.labelUserID.Text = "ID";
			// 
			// labelServer
			// 
			this.labelServer.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
			this.labelServer.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(41)), ((System.Byte)(41)), ((System.Byte)(41)));
			this.labelServer.Location = new System.Drawing.Point(86, 40);
			this.labelServer.Name = "labelServer";
			this.labelServer.Size = new System.Drawing.Size(200, 40);
			this.labelServer.Text = "UCS Server";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.BackColor = System.Drawing.Color.White;
			this.textBoxPassword.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.textBoxPassword.ForeColor = System.Drawing.Color.Black;
			this.textBoxPassword.Location = new System.Drawing.Point(86, 326);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(298, 54);
			this.textBoxPassword.TabIndex = 3;
			this.textBoxPassword.GotFocus += new System.EventHandler(this.textBoxPassword_GotFocus);
			this.textBoxPassword.LostFocus += new System.EventHandler(this.textBoxPassword_LostFocus);
			// 
			// textBoxUserID
			// 
			this.textBoxUserID.BackColor = System.Drawing.Color.White;
			this.textBoxUserID.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.textBoxUserID.ForeColor = System.Drawing.Color.Black;
			this.textBoxUserID.Location = new System.Drawing.Point(86, 203);
			this.textBoxUserID.Name = "textBoxUserID";
			this.textBoxUserID.Size = new System.Drawing.Size(298, 54);
			this.textBoxUserID.TabIndex = 2;
			this.textBoxUserID.GotFocus += new System.EventHandler(this.textBoxUserID_GotFocus);
			this.textBoxUserID.LostFocus += new System.EventHandler(this.textBoxUserID_LostFocus);
			// 
			// textBoxServerAddr
			// 
			this.textBoxServerAddr.BackColor = System.Drawing.Color.White;
			this.textBoxServerAddr.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.textBoxServerAddr.ForeColor = System.Drawing.Color.Black;
			this.textBoxServerAddr.Location = new System.Drawing.Point(86, 83);
			this.textBoxServerAddr.Name = "textBoxServerAddr";
			this.textBoxServerAddr.Size = new System.Drawing.Size(298, 54);
			this.textBoxServerAddr.TabIndex = 1;
			this.textBoxServerAddr.GotFocus += new System.EventHandler(this.textBoxServerAddr_GotFocus);
			this.textBoxServerAddr.LostFocus += new System.EventHandler(this.textBoxServerAddr_LostFocus);
			// 
			// inputPanel1
			// 
			this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
			// 
			// FormAccountAddEdit
			// 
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
			this.Name = "FormAccountAddEdit";
			this.Text = "UCS Mobile Client";
			this.Load += new System.EventHandler(this.FormAccountAddEdit_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAccountAddEdit_Closing);
			this.panelTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
			this.panelBody1.ResumeLayout(false);
			this.panelBody2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSavePswdCheck)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOK)).EndInit();
			this.ResumeLayout(false);

		}

		public FormAccountAddEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// title bar
			rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.sub_bar_bg_1;
			rescoImgBtnTitle.BorderEnabled = false;
			// bIsAdd still holds its initializer value true here, so this always picks the add
			// title; FormAccountAddEdit_Load sets the title again once the caller's value is in
			// place.
			if(bIsAdd)
				rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmacntaddedit_addtitle");
			else
				rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmacntaddedit_edittitle");

			rescoImgBtnSavePswdCheck.ImageVgaDefault = Properties.Resources.check_box_empty;
			rescoImgBtnSavePswdCheck.ImageVgaPressed = Properties.Resources.check_box;
			rescoImgBtnSavePswdCheck.BorderEnabled = false;

			// buttons
			rescoImgBtnOK.ImageVgaDefault = Properties.Resources.bt_ok_cancle_normal;
			rescoImgBtnOK.ImageVgaPressed = Properties.Resources.bt_ok_cancle_touch;
			rescoImgBtnOK.BorderEnabled = false;
			rescoImgBtnCancel.ImageVgaDefault = Properties.Resources.bt_ok_cancle_normal;
			rescoImgBtnCancel.ImageVgaPressed = Properties.Resources.bt_ok_cancle_touch;
			rescoImgBtnCancel.BorderEnabled = false;

			// captions
            rescoImgBtnSavePswdCheck.TextDefault = FormMain.multiLang.GetStringByID("frmacntaddedit_savepswd");
            rescoImgBtnOK.TextDefault = FormMain.multiLang.GetStringByID("common_ok");
            rescoImgBtnCancel.TextDefault = FormMain.multiLang.GetStringByID("common_cancel");

            labelServer.Text = FormMain.multiLang.GetStringByID("frmacntaddedit_server");
            labelUserID.Text = FormMain.multiLang.GetStringByID("frmacntaddedit_id");
            labelPassword.Text = FormMain.multiLang.GetStringByID("frmacntaddedit_pswd");

			rescoImgBtnTitle.Enabled = true;
			// Records the designer top (71) so every shift in inputPanel1_EnabledChanged is
			// measured from the original position and never accumulates.
			iPanelBody1Top = panelBody1.Top;
			// Saved so rescoImgBtnSavePswdCheck_Click can restore the normal color after the box
			// has been greyed out.
			colorTextBoxPassword = textBoxPassword.BackColor;
		}

		private void FormAccountAddEdit_Load(object sender, System.EventArgs e)
		{
			string strTile = "";
			if(bIsAdd)
				strTile = FormMain.multiLang.GetStringByID("frmacntaddedit_addtitle");
			else
				strTile = FormMain.multiLang.GetStringByID("frmacntaddedit_edittitle");
			rescoImgBtnTitle.TextDefault = strTile;

			textBoxServerAddr.Text = strServerAddr;
			textBoxUserID.Text = strUserID;
			textBoxPassword.Text = strPassword;
			rescoImgBtnSavePswdCheck.Checked = bSavePassword;

			// When the password is not saved, the box is emptied even if strPassword had text, so
			// the stored password is never shown.
			if(!rescoImgBtnSavePswdCheck.Checked)
			{
				textBoxPassword.Enabled = false;
				textBoxPassword.Text = "";
				textBoxPassword.BackColor = Color.LightGray;
			}
		}

		private void imageButtonOK_Click(object sender, System.EventArgs e)
		{
			// Checks run in order: server, then ID, then password only when it is to be saved; the
			// first empty field shows a message and the dialog stays open.
			if(textBoxServerAddr.Text == "")
			{
				MessageBox.Show(FormMain.multiLang.GetStringByID("frmacntaddedit_msg_enter_serverip"));
				return;
			}

			if(textBoxUserID.Text == "")
			{
                MessageBox.Show(FormMain.multiLang.GetStringByID("frmacntaddedit_msg_enter_userid"));
				return;
			}

			if(rescoImgBtnSavePswdCheck.Checked)
			{
				if(textBoxPassword.Text == "")
				{
                    MessageBox.Show(FormMain.multiLang.GetStringByID("frmacntaddedit_msg_enter_userpswd"));
					return;
				}
			}

			strServerAddr = textBoxServerAddr.Text;
			strUserID = textBoxUserID.Text;
			// With save-password unchecked the password box has been cleared, so this stores an
			// empty string.
			strPassword = textBoxPassword.Text;
			bSavePassword = rescoImgBtnSavePswdCheck.Checked;

			// Setting DialogResult on a form shown with ShowDialog closes it and returns this
			// value to the caller.
			DialogResult = DialogResult.OK;
		}
		
		private void imageButtonCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void textBoxServerAddr_GotFocus(object sender, System.EventArgs e)
		{
			// For example, labelServer.Top is 40, so with the panel raised panelBody1.Top becomes
			// 71 - 40 = 31.
			iTop = labelServer.Top;
			inputPanel1.Enabled = true;
		}

		private void textBoxServerAddr_LostFocus(object sender, System.EventArgs e)
		{
			// Disabling the panel raises EnabledChanged, which puts panelBody1 back at its
			// recorded top before iTop is cleared.
			inputPanel1.Enabled = false;
			iTop = 0;
		}

		private void textBoxUserID_GotFocus(object sender, System.EventArgs e)
		{
			iTop = labelUserID.Top;
			inputPanel1.Enabled = true;
		}

		private void textBoxUserID_LostFocus(object sender, System.EventArgs e)
		{
			inputPanel1.Enabled = false;
			iTop = 0;
		}

		private void textBoxPassword_GotFocus(object sender, System.EventArgs e)
		{
			iTop = labelPassword.Top;
			inputPanel1.Enabled = true;
		}

		private void textBoxPassword_LostFocus(object sender, System.EventArgs e)
		{
			inputPanel1.Enabled = false;
			iTop = 0;
		}

		private void inputPanel1_EnabledChanged(object sender, System.EventArgs e)
		{
			// For the password field, iTop is labelPassword.Top (283), so panelBody1.Top becomes
			// 71 - 283 = -212 while the panel is up.
			if(inputPanel1.Enabled)
				panelBody1.Top = iPanelBody1Top - iTop;
			else
				panelBody1.Top = iPanelBody1Top;
		}

		private void rescoImgBtnSavePswdCheck_Click(object sender, System.EventArgs e)
		{
			// A checked box re-enables the field with its saved color; an unchecked one clears,
			// disables and greys it, matching what Load does.
			if(rescoImgBtnSavePswdCheck.Checked)
			{
				textBoxPassword.Enabled = true;
				textBoxPassword.BackColor = colorTextBoxPassword;
			}
			else
			{
				textBoxPassword.Enabled = false;
				textBoxPassword.Text = "";
				textBoxPassword.BackColor = Color.LightGray;
			}
		}

		private void FormAccountAddEdit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The Resco image buttons are disposed explicitly when the form closes, before Dispose
			// runs on the form.
			rescoImgBtnTitle.Dispose();
			rescoImgBtnOK.Dispose();
			rescoImgBtnCancel.Dispose();
			rescoImgBtnSavePswdCheck.Dispose();
		}
	}
}

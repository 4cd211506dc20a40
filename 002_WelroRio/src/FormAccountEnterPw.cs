/*
 * Shows a password prompt for one user ID. The caller sets strUserID, strPassword and
 * bSavePassword before showing the form, and Load copies them into the controls. OK accepts only a
 * non-empty password, writes the typed password and the checkbox state back into those fields,
 * then sets DialogResult.OK. Cancel sets DialogResult.Cancel and leaves the fields untouched.
 * While the password box has focus, the soft input panel is enabled and the body panel moves up so
 * the field stays visible above the keyboard.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Resco.Controls.OutlookControls;

namespace WelroRio
{
	public class FormAccountEnterPw : System.Windows.Forms.Form
	{

		// The name of the user
		public string strUserID = "";

		// The password of the user
		public string strPassword = "";

		// Whether the user wants to save the password or not
		public bool bSavePassword = false;

		// The number of pixels to translate the panel up
		private int iTop = 0;

		/// <summary>
		/// Baseline Top of panelBody1, captured once in the constructor, that every keyboard shift
		/// is measured from.
		/// </summary>
		private int iPanelBody1Top = 0;

		private System.ComponentModel.IContainer components;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private System.Windows.Forms.Panel panelBody1;
        private System.Windows.Forms.Panel panelBody2;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Label labelUserID;
        private System.Windows.Forms.Label labelEnterPw;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnOK;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnCancel;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnSavePswdCheck;

		public FormAccountEnterPw()
		{

			InitializeComponent();

			this.rescoImgBtnTitle.ImageVgaDefault	=WelroRio.Properties.Resources.sub_bar_bg_1;
			this.rescoImgBtnTitle.BorderEnabled	   = false;

			this.rescoImgBtnSavePswdCheck.ImageVgaDefault = WelroRio.Properties.Resources.check_box_empty;
			this.rescoImgBtnSavePswdCheck.ImageVgaPressed = WelroRio.Properties.Resources.check_box;
			this.rescoImgBtnSavePswdCheck.BorderEnabled	   = false;
			this.rescoImgBtnOK.ImageVgaDefault	=WelroRio.Properties.Resources.bt_ok_cancle_normal;
			this.rescoImgBtnOK.ImageVgaPressed	=WelroRio.Properties.Resources.bt_ok_cancle_touch;
			this.rescoImgBtnOK.BorderEnabled	   = false;

			this.rescoImgBtnCancel.ImageVgaDefault	=WelroRio.Properties.Resources.bt_ok_cancle_normal;
			this.rescoImgBtnCancel.ImageVgaPressed	=WelroRio.Properties.Resources.bt_ok_cancle_touch;
			this.rescoImgBtnCancel.BorderEnabled	   = false;

			rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmacntenterpswd_title");
			labelEnterPw.Text = FormMain.multiLang.GetStringByID("frmacntenterpswd_field_useridforpswd");
			labelPassword.Text = FormMain.multiLang.GetStringByID("frmacntenterpswd_field_userpswd");
			rescoImgBtnSavePswdCheck.TextDefault = FormMain.multiLang.GetStringByID("frmacntenterpswd_field_savepswd");
			rescoImgBtnOK.TextDefault = FormMain.multiLang.GetStringByID("common_ok");
			rescoImgBtnCancel.TextDefault = FormMain.multiLang.GetStringByID("common_cancel");

			rescoImgBtnTitle.Enabled = true;

			// Read after InitializeComponent so the designer layout is in place; each shift then
			// subtracts from this fixed value, not from an already-moved Top.
			iPanelBody1Top = panelBody1.Top;

		}

		// Populate the labels and save password check
		private void FormAccountEnterPw_Load(object sender, System.EventArgs e)
		{
			labelUserID.Text = this.strUserID;
			textBoxPassword.Text = this.strPassword;
			rescoImgBtnSavePswdCheck.Checked = this.bSavePassword;
		}


		private void imageButtonOK_Click(object sender, System.EventArgs e)
		{
			// An empty password shows a message and returns without setting DialogResult, so the
			// dialog stays open and the fields keep their old values.
			if (textBoxPassword.Text == "")
			{
				MessageBox.Show(FormMain.multiLang.GetStringByID("frmacntenterpswd_msg_enter_userpswd"));
				return;
			}
			strPassword = textBoxPassword.Text;
			this.bSavePassword = this.rescoImgBtnSavePswdCheck.Checked;
			// The fields are written first, so a caller reading them after the dialog returns sees
			// the new values.
			this.DialogResult = DialogResult.OK;

		}

		private void imageButtonCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		// Need to translate the panel to make sure the
		// label is visible when the soft keyboard pops up
		private void textBoxPassword_GotFocus(object sender, System.EventArgs e)
		{
			// iTop must be set before enabling inputPanel1, because enabling it raises
			// EnabledChanged, which reads iTop; with designer values 71 and 235, panelBody1.Top
			// becomes 71 - 235 = -164.
			iTop = labelPassword.Top;
			inputPanel1.Enabled = true;
	}

		private void textBoxPassword_LostFocus(object sender, System.EventArgs e)
		{
			// Disabling raises EnabledChanged, whose else branch restores the baseline without
			// reading iTop.
			inputPanel1.Enabled = false;
			iTop = 0;
	}

		private void inputPanel1_EnabledChanged(object sender, System.EventArgs e)
		{
			if (this.inputPanel1.Enabled)
			{
				// The shift equals the password label's Top, so that label lands near the top edge
				// of panelBody1's parent.
				panelBody1.Top = iPanelBody1Top - iTop;
			}
			else
			{
				panelBody1.Top = iPanelBody1Top;
			}
		}

		private
			void FormAccountEnterPw_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The four image buttons are disposed here on Closing; Dispose below releases only the
			// components container, which inputPanel1 was created with.
			this.rescoImgBtnTitle.Dispose();
			this.rescoImgBtnSavePswdCheck.Dispose();
			this.rescoImgBtnOK.Dispose();
			this.rescoImgBtnCancel.Dispose();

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
            this.labelEnterPw = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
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
            this.panelTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelTitle.BackColor = System.Drawing.Color.White;
            this.panelTitle.Controls.Add(this.rescoImgBtnTitle);
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(480, 70);
            // 
            // rescoImgBtnTitle
            // 
            this.rescoImgBtnTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.rescoImgBtnTitle.AutoTransparent = false;
            this.rescoImgBtnTitle.BorderEnabled = true;
            this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Text;
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            // 
            // panelBody1
            // 
            this.panelBody1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelBody1.AutoScroll = true;
            this.panelBody1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.panelBody1.Controls.Add(this.panelBody2);
            this.panelBody1.Location = new System.Drawing.Point(4, 71);
            this.panelBody1.Name = "panelBody1";
            this.panelBody1.Size = new System.Drawing.Size(472, 622);
            // 
            // panelBody2
            // 
            this.panelBody2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelBody2.AutoScroll = true;
            this.panelBody2.BackColor = System.Drawing.Color.White;
            this.panelBody2.Controls.Add(this.rescoImgBtnSavePswdCheck);
            this.panelBody2.Controls.Add(this.rescoImgBtnCancel);
            this.panelBody2.Controls.Add(this.rescoImgBtnOK);
            this.panelBody2.Controls.Add(this.labelPassword);
            this.panelBody2.Controls.Add(this.labelUserID);
            this.panelBody2.Controls.Add(this.labelEnterPw);
            this.panelBody2.Controls.Add(this.textBoxPassword);
            this.panelBody2.Location = new System.Drawing.Point(1, 1);
            this.panelBody2.Name = "panelBody2";
            this.panelBody2.Size = new System.Drawing.Size(470, 620);
            // 
            // rescoImgBtnSavePswdCheck
            // 
            this.rescoImgBtnSavePswdCheck.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnSavePswdCheck.BorderEnabled = true;
            this.rescoImgBtnSavePswdCheck.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ImageText;
            this.rescoImgBtnSavePswdCheck.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSavePswdCheck.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnSavePswdCheck.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.rescoImgBtnSavePswdCheck.Location = new System.Drawing.Point(111, 372);
            this.rescoImgBtnSavePswdCheck.Name = "rescoImgBtnSavePswdCheck";
            this.rescoImgBtnSavePswdCheck.Size = new System.Drawing.Size(248, 40);
            this.rescoImgBtnSavePswdCheck.TabIndex = 8;
            this.rescoImgBtnSavePswdCheck.TextDefault = "Save Password";
            this.rescoImgBtnSavePswdCheck.TextLocation = new System.Drawing.Point(43, -1);
            // 
            // rescoImgBtnCancel
            // 
            this.rescoImgBtnCancel.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnCancel.BorderEnabled = true;
            this.rescoImgBtnCancel.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnCancel.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnCancel.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnCancel.ForeColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rescoImgBtnCancel.ImageLocation = new System.Drawing.Point(0, 0);
            this.rescoImgBtnCancel.Location = new System.Drawing.Point(241, 448);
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
            this.rescoImgBtnOK.ForeColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rescoImgBtnOK.ImageLocation = new System.Drawing.Point(0, 0);
            this.rescoImgBtnOK.Location = new System.Drawing.Point(67, 448);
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
            this.labelPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.labelPassword.Location = new System.Drawing.Point(86, 235);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(200, 40);
            this.labelPassword.Text = "Password";
            // 
            // labelUserID
            // 
            this.labelUserID.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            this.labelUserID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.labelUserID.Location = new System.Drawing.Point(86, 160);
            this.labelUserID.Name = "labelUserID";
            this.labelUserID.Size = new System.Drawing.Size(200, 40);
            this.labelUserID.Text = "userid";
            // 
            // labelEnterPw
            // 
            this.labelEnterPw.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            this.labelEnterPw.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.labelEnterPw.Location = new System.Drawing.Point(86, 120);
            this.labelEnterPw.Name = "labelEnterPw";
            this.labelEnterPw.Size = new System.Drawing.Size(298, 40);
            this.labelEnterPw.Text = "Enter password for :";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BackColor = System.Drawing.Color.White;
            this.textBoxPassword.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.textBoxPassword.ForeColor = System.Drawing.Color.Black;
            this.textBoxPassword.Location = new System.Drawing.Point(86, 278);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(298, 54);
            this.textBoxPassword.TabIndex = 3;
            this.textBoxPassword.GotFocus += new System.EventHandler(this.textBoxPassword_GotFocus);
            this.textBoxPassword.LostFocus += new System.EventHandler(this.textBoxPassword_LostFocus);
            // 
            // inputPanel1
            // 
            this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
            // 
            // FormAccountEnterPw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.panelBody1);
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormAccountEnterPw";
            this.Text = "JALREREN Mobile Client";
            this.Load += new System.EventHandler(this.FormAccountEnterPw_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAccountEnterPw_Closing);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.panelBody1.ResumeLayout(false);
            this.panelBody2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSavePswdCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnOK)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


	}
}

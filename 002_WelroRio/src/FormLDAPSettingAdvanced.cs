/*
 * A modal dialog shows one LDAPInfo record and writes the edited values back to it. The
 * constructor builds the controls, puts localized text on them and copies the record into text
 * boxes and two check-style image buttons. Each text box's focus events turn the soft input panel
 * on or off, and ShowPanel rearranges three bordered groups: only the focused box's group is shown
 * while the panel is up, and all three are stacked when it is down. The OK menu parses the port,
 * writes every field into stLDAPInfo and sets DialogResult; Cancel only sets DialogResult. The
 * edited record is read back through LdapInfoData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace WelroRio
{
	/// <summary>
	/// Summary description for FormLDAPSettingAdvanced.
	/// </summary>
	public class FormLDAPSettingAdvanced : System.Windows.Forms.Form
	{
        /// <summary>
        /// The record shown by the form; the OK handler overwrites its fields, and LdapInfoData
        /// returns it.
        /// </summary>
        private LDAPInfo stLDAPInfo;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private BorderPanel panelMainBack;
        private BorderPanel panelLoginBack;
        /// <summary>
        /// The Checked state of this button and rescoImgBtnSSLCheck is read back on OK; the Pressed
        /// image is the ticked box.
        /// </summary>
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnLoginCheck;
        private BorderPanel panelSSLBack;
        private System.Windows.Forms.TextBox txtboxPassword;
        private System.Windows.Forms.TextBox txtboxUserID;
        private System.Windows.Forms.TextBox txtboxPortNo;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnSSLCheck;
        private System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.Label lblUserPswd;
        private System.Windows.Forms.Label lblPortNo;
        /// <summary>
        /// The focus handlers set Enabled, and inputPanel1_EnabledChanged reacts to every change of
        /// it.
        /// </summary>
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        /// <summary>
        /// These three groups sit inside panelMainBack, and ShowPanel moves and hides them.
        /// </summary>
        private BorderPanel panelLDAPSrvBack;
        private System.Windows.Forms.Label lblSearchBase;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.TextBox txtboxSearchBase;
        private System.Windows.Forms.TextBox txtboxServerName;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;

        /// <summary>
        /// Holds the OK handler's values only after OK succeeds; after Cancel, or a port that fails
        /// to parse, the OK handler has written nothing.
        /// </summary>
        public LDAPInfo LdapInfoData
        {
            get { return stLDAPInfo; }
        }

        /// <summary>
        /// ShowPanel takes these as int and sends any unknown value to the all-shown layout.
        /// </summary>
        private enum EnablePanelType
        {
            PANEL_LDAPSERVER = 0,
            PANEL_IDANDPSWD = 1,
            PANEL_SSL = 2,
            PANEL_ALLSHOW = 3
        }

        private string strTitle = "";
        /// <summary>
        /// The constructor sets the localized title on the button directly, so this getter returns
        /// an empty string until the setter is called.
        /// </summary>
        public string Title
        {
            get
            {
                return this.strTitle;
            }
            set
            {
                this.strTitle = value;
                this.rescoImgBtnTitle.TextDefault = this.strTitle;
            }
        }       

        /// <summary>
        /// InitializeComponent must run first because every later line uses the controls it
        /// creates; the localized strings then replace the designer's default texts.
        /// </summary>
        public FormLDAPSettingAdvanced(LDAPInfo stLdapInfoData)
		{
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();

            //Initialize form
            this.rescoImgBtnTitle.ImageVgaDefault = global::WelroRio.Properties.Resources.sub_bar_bg_1;
            this.rescoImgBtnTitle.BorderEnabled = false;

            this.rescoImgBtnLoginCheck.ImageVgaDefault = global::WelroRio.Properties.Resources.check_box_empty;
            this.rescoImgBtnLoginCheck.ImageVgaPressed = global::WelroRio.Properties.Resources.check_box;
            this.rescoImgBtnLoginCheck.BorderEnabled = false;

            this.rescoImgBtnSSLCheck.ImageVgaDefault = global::WelroRio.Properties.Resources.check_box_empty;
            this.rescoImgBtnSSLCheck.ImageVgaPressed = global::WelroRio.Properties.Resources.check_box;
            this.rescoImgBtnSSLCheck.BorderEnabled = false;

            this.stLDAPInfo = stLdapInfoData;

            this.rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmldapadv_title");
            this.rescoImgBtnLoginCheck.TextDefault = FormMain.multiLang.GetStringByID("frmldapadv_field_login");
            this.rescoImgBtnSSLCheck.TextDefault = FormMain.multiLang.GetStringByID("frmldapadv_field_ssl");
            this.lblServerName.Text = FormMain.multiLang.GetStringByID("frmldapadv_field_servername");
            this.lblSearchBase.Text = FormMain.multiLang.GetStringByID("frmldapadv_field_searchbase");
            this.lblUserID.Text = FormMain.multiLang.GetStringByID("frmldapadv_field_id");
            this.lblUserPswd.Text = FormMain.multiLang.GetStringByID("frmldapadv_field_pswd");
            this.lblPortNo.Text = FormMain.multiLang.GetStringByID("frmldapadv_field_port");
            this.menuItem1.Text = FormMain.multiLang.GetStringByID("common_cancel");
            this.menuItem2.Text = FormMain.multiLang.GetStringByID("common_ok");

            this.rescoImgBtnLoginCheck.Enabled = false;
            // Only exactly 1 means login is on; 0 or 2 both take the else branch, which leaves the
            // ID and password boxes empty and disabled.
            if (this.stLDAPInfo.iLoginFlag == 1)
            {
                this.rescoImgBtnLoginCheck.Checked = true;
                this.txtboxUserID.Text = this.stLDAPInfo.strLoginID;
                this.txtboxPassword.Text = this.stLDAPInfo.strLoginPswd;
                this.txtboxUserID.Enabled = true;
                this.txtboxPassword.Enabled = true;
            }
            else
            {
                this.rescoImgBtnLoginCheck.Checked = false;
                this.txtboxUserID.Enabled = false;
                this.txtboxPassword.Enabled = false;
            }
            this.rescoImgBtnSSLCheck.Enabled = false;
            // The port text is filled in both branches but stays editable only when the SSL flag
            // is 1; a port of 636 with flag 0 shows "636" in a disabled box.
            if (this.stLDAPInfo.iSocketSecureLayer == 1)
            {
                this.rescoImgBtnSSLCheck.Checked = true;
                this.txtboxPortNo.Text = this.stLDAPInfo.iPortNumber.ToString();
            }
            else
            {
                this.rescoImgBtnSSLCheck.Checked = false;
                this.txtboxPortNo.Text = this.stLDAPInfo.iPortNumber.ToString();
                this.txtboxPortNo.Enabled = false;
            }
            this.txtboxServerName.Text = this.stLDAPInfo.strServerIPAddr;
            this.txtboxServerName.Enabled = false;
            this.txtboxSearchBase.Text = this.stLDAPInfo.strSearchBase;
            this.txtboxSearchBase.Enabled = false;
		}

        /// <summary>
        /// When focus moves between boxes, the old box's LostFocus lowers the panel and shows all
        /// groups, and then this GotFocus raises it and shows one group at the top. Enabling the
        /// panel also fires inputPanel1_EnabledChanged, which picks the same group from the Focused
        /// states.
        /// </summary>
        private void txtboxServerName_GotFocus(object sender, System.EventArgs e)
        {
            this.inputPanel1.Enabled = true;

            ShowPanel((int)EnablePanelType.PANEL_LDAPSERVER);
        }

        private void txtboxServerName_LostFocus(object sender, System.EventArgs e)
        {
            this.inputPanel1.Enabled = false;
            ShowPanel((int)EnablePanelType.PANEL_ALLSHOW);
        }
                
        private void txtboxSearchBase_GotFocus(object sender, System.EventArgs e)
        {
            this.inputPanel1.Enabled = true;

            ShowPanel((int)EnablePanelType.PANEL_LDAPSERVER);
        }

        private void txtboxSearchBase_LostFocus(object sender, System.EventArgs e)
        {
            this.inputPanel1.Enabled = false;
            ShowPanel((int)EnablePanelType.PANEL_ALLSHOW);
        }

        private void txtboxUserID_GotFocus(object sender, System.EventArgs e)
        {
            this.inputPanel1.Enabled = true;

            ShowPanel((int)EnablePanelType.PANEL_IDANDPSWD);
        }

        private void txtboxUserID_LostFocus(object sender, System.EventArgs e)
        {
            this.inputPanel1.Enabled = false;
            ShowPanel((int)EnablePanelType.PANEL_ALLSHOW);
        }

        private void txtboxPassword_GotFocus(object sender, System.EventArgs e)
        {
            this.inputPanel1.Enabled = true;

            ShowPanel((int)EnablePanelType.PANEL_IDANDPSWD);
        }

        private void txtboxPassword_LostFocus(object sender, System.EventArgs e)
        {
            this.inputPanel1.Enabled = false;
            ShowPanel((int)EnablePanelType.PANEL_ALLSHOW);
        }

        private void txtboxPortNo_GotFocus(object sender, System.EventArgs e)
        {
            this.inputPanel1.Enabled = true;

            ShowPanel((int)EnablePanelType.PANEL_SSL);
        }

        private void txtboxPortNo_LostFocus(object sender, System.EventArgs e)
        {
            this.inputPanel1.Enabled = false;
            ShowPanel((int)EnablePanelType.PANEL_ALLSHOW);
        }

        #region showPanel

        /// <summary>
        /// All three groups are hidden first, so each case only has to show its own. The server
        /// group is never moved because every layout puts it at (0, 0). With the designer heights
        /// of 150 and 189, the stacked layout puts the login group at y=150 and the SSL group at
        /// y=339.
        /// </summary>
        private void ShowPanel(int iPanelType)
        {
            int pnHeight = 0;

            this.panelLDAPSrvBack.Visible = false;
            this.panelLoginBack.Visible = false;
            this.panelSSLBack.Visible = false;

            switch (iPanelType)
            {
                case (int)EnablePanelType.PANEL_LDAPSERVER:
                    this.panelLDAPSrvBack.Visible = true;                    
                break;

                case (int)EnablePanelType.PANEL_IDANDPSWD:                    
                    this.panelLoginBack.Visible = true;
                    this.panelLoginBack.Location = new System.Drawing.Point(0, 0);
                break;

                case (int)EnablePanelType.PANEL_SSL:
                    this.panelSSLBack.Visible = true;
                    this.panelSSLBack.Location = new System.Drawing.Point(0, 0);
                break;

                case (int)EnablePanelType.PANEL_ALLSHOW:
                default:
                    pnHeight = 0;

                    this.panelLDAPSrvBack.Visible = true;
                    this.panelLDAPSrvBack.Location = new System.Drawing.Point(0, 0);
                    pnHeight = this.panelLDAPSrvBack.Height;

                    this.panelLoginBack.Visible = true;
                    this.panelLoginBack.Location = new System.Drawing.Point(0, pnHeight);
                    pnHeight = this.panelLDAPSrvBack.Height + this.panelLoginBack.Height;

                    this.panelSSLBack.Visible = true;
                    this.panelSSLBack.Location = new System.Drawing.Point(0, pnHeight);
                break;
            }
        }

        #endregion

        #region InpuPanel open close
        /// <summary>
        /// Runs on any change of the input panel's Enabled state. Disabled restores the stacked
        /// layout. Enabled chooses the group from whichever text box has focus, and falls back to
        /// all groups when none of them does.
        /// </summary>
        private void inputPanel1_EnabledChanged(object sender, System.EventArgs e)
        {
            if (this.inputPanel1.Enabled == false)
                this.ShowPanel((int)EnablePanelType.PANEL_ALLSHOW);

            if (this.inputPanel1.Enabled == true)
            {
                if (this.txtboxServerName.Focused == true ||
                    this.txtboxSearchBase.Focused == true)
                {
                    this.ShowPanel((int)EnablePanelType.PANEL_LDAPSERVER);
                }
                else if (this.txtboxUserID.Focused == true ||
                    this.txtboxPassword.Focused == true)
                {
                    this.ShowPanel((int)EnablePanelType.PANEL_IDANDPSWD);
                }
                else if (this.txtboxPortNo.Focused == true)
                {
                    this.ShowPanel((int)EnablePanelType.PANEL_SSL);
                }
                else
                {
                    this.ShowPanel((int)EnablePanelType.PANEL_ALLSHOW);
                }
            }
        }
        #endregion

        /// <summary>
        /// Leaves stLDAPInfo untouched, so LdapInfoData still returns the values it was loaded
        /// with.
        /// </summary>
        private void FormLDAPSetAdvCancelMenu_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The port is parsed before any field is written, so a failure returns early with the
        /// record unchanged. Any text that int.TryParse accepts after trimming is stored as it is;
        /// for example, " 389 " becomes 389.
        /// </summary>
        private void FormLDAPSetAdvOKMenu_Click(object sender, System.EventArgs e)
        {            
            int iPortNumber;
            if (!int.TryParse(this.txtboxPortNo.Text.Trim(), out iPortNumber))
            {
                this.txtboxPortNo.Focus();
                return;
            }

            // The constructor disables both check buttons, so these lines normally repeat the
            // flags read at load, reduced to 1 or 0; an incoming 2 is saved as 0.
            if (this.rescoImgBtnLoginCheck.Checked == true)
                this.stLDAPInfo.iLoginFlag = 1;
            else
                this.stLDAPInfo.iLoginFlag = 0;

            if (this.rescoImgBtnSSLCheck.Checked == true)
                this.stLDAPInfo.iSocketSecureLayer = 1;
            else
                this.stLDAPInfo.iSocketSecureLayer = 0;

            // When login was off, these boxes were never filled, so OK stores empty strings for
            // the ID and password.
            this.stLDAPInfo.strLoginID = this.txtboxUserID.Text.Trim();
            this.stLDAPInfo.strLoginPswd = this.txtboxPassword.Text.Trim();
            // The port box must hold a whole number; MaxLength 5 keeps it within int range.
            // Empty or non-numeric text keeps the form open, writes nothing and leaves DialogResult unset.
            this.stLDAPInfo.iPortNumber = iPortNumber;
            // Both boxes are read-only, so these usually store the loaded values without
            // surrounding whitespace.
            this.stLDAPInfo.strServerIPAddr = this.txtboxServerName.Text.Trim();
            this.stLDAPInfo.strSearchBase = this.txtboxSearchBase.Text.Trim();

            // Set only after every field is written, so an OK result always comes with a fully
            // updated record.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Disposes the three Resco image buttons by hand when the form closes.
        /// </summary>
        private void FormLDAPSettingAdvanced_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.rescoImgBtnTitle.Dispose();
            this.rescoImgBtnLoginCheck.Dispose();
            this.rescoImgBtnSSLCheck.Dispose();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// In the code shown, components holds only inputPanel1, the one control built with
			// this.components.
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
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panelMainBack = new WelroRio.BorderPanel();
            this.panelLDAPSrvBack = new WelroRio.BorderPanel();
            this.lblSearchBase = new System.Windows.Forms.Label();
            this.lblServerName = new System.Windows.Forms.Label();
            this.txtboxSearchBase = new System.Windows.Forms.TextBox();
            this.txtboxServerName = new System.Windows.Forms.TextBox();
            this.panelSSLBack = new WelroRio.BorderPanel();
            this.lblPortNo = new System.Windows.Forms.Label();
            this.txtboxPortNo = new System.Windows.Forms.TextBox();
            this.rescoImgBtnSSLCheck = new Resco.Controls.OutlookControls.ImageButton();
            this.panelLoginBack = new WelroRio.BorderPanel();
            this.lblUserPswd = new System.Windows.Forms.Label();
            this.lblUserID = new System.Windows.Forms.Label();
            this.txtboxPassword = new System.Windows.Forms.TextBox();
            this.txtboxUserID = new System.Windows.Forms.TextBox();
            this.rescoImgBtnLoginCheck = new Resco.Controls.OutlookControls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.panelMainBack.SuspendLayout();
            this.panelLDAPSrvBack.SuspendLayout();
            this.panelSSLBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSSLCheck)).BeginInit();
            this.panelLoginBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnLoginCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Cancel";
            this.menuItem1.Click += new System.EventHandler(this.FormLDAPSetAdvCancelMenu_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "OK";
            this.menuItem2.Click += new System.EventHandler(this.FormLDAPSetAdvOKMenu_Click);
            // 
            // rescoImgBtnTitle
            // 
            this.rescoImgBtnTitle.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnTitle.BorderEnabled = true;
            this.rescoImgBtnTitle.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Label;
            this.rescoImgBtnTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnTitle.ForeColor = System.Drawing.Color.White;
            this.rescoImgBtnTitle.ForeColorPressed = System.Drawing.Color.White;
            this.rescoImgBtnTitle.Location = new System.Drawing.Point(4, 4);
            this.rescoImgBtnTitle.Name = "rescoImgBtnTitle";
            this.rescoImgBtnTitle.Size = new System.Drawing.Size(472, 61);
            this.rescoImgBtnTitle.TabIndex = 0;
            this.rescoImgBtnTitle.TextDefault = "Advanced LDAP Server";
            // 
            // inputPanel1
            // 
            this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
            // 
            // panelMainBack
            // 
            this.panelMainBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246))))); 
            this.panelMainBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.panelMainBack.Controls.Add(this.panelLDAPSrvBack);
            this.panelMainBack.Controls.Add(this.panelSSLBack);
            this.panelMainBack.Controls.Add(this.panelLoginBack);
            this.panelMainBack.Location = new System.Drawing.Point(4, 69);
            this.panelMainBack.Name = "panelMainBack";
            this.panelMainBack.Size = new System.Drawing.Size(472, 623);
            // 
            // panelLDAPSrvBack
            // 
            this.panelLDAPSrvBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246))))); 
            this.panelLDAPSrvBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.panelLDAPSrvBack.Controls.Add(this.lblSearchBase);
            this.panelLDAPSrvBack.Controls.Add(this.lblServerName);
            this.panelLDAPSrvBack.Controls.Add(this.txtboxSearchBase);
            this.panelLDAPSrvBack.Controls.Add(this.txtboxServerName);
            this.panelLDAPSrvBack.Location = new System.Drawing.Point(0, 0);
            this.panelLDAPSrvBack.Name = "panelLDAPSrvBack";
            this.panelLDAPSrvBack.Size = new System.Drawing.Size(472, 150);
            // 
            // lblSearchBase
            // 
            this.lblSearchBase.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblSearchBase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblSearchBase.Location = new System.Drawing.Point(13 , 87);
            this.lblSearchBase.Name = "lblSearchBase";
            this.lblSearchBase.Size = new System.Drawing.Size(177, 42);
            this.lblSearchBase.Text = "Search Base";
            // 
            // lblServerName
            // 
            this.lblServerName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblServerName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblServerName.Location = new System.Drawing.Point(13, 25);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(182, 42);
            this.lblServerName.Text = "Server Name";
            // 
            // txtboxSearchBase
            // 
            this.txtboxSearchBase.BackColor = System.Drawing.Color.White;
            this.txtboxSearchBase.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtboxSearchBase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtboxSearchBase.Location = new System.Drawing.Point(196, 80);
            this.txtboxSearchBase.MaxLength = 100;
            this.txtboxSearchBase.Name = "txtboxSearchBase";
            this.txtboxSearchBase.Size = new System.Drawing.Size(257, 51);
            this.txtboxSearchBase.TabIndex = 3;
            this.txtboxSearchBase.WordWrap = false;
            this.txtboxSearchBase.GotFocus += new System.EventHandler(this.txtboxSearchBase_GotFocus);
            this.txtboxSearchBase.LostFocus += new System.EventHandler(this.txtboxSearchBase_LostFocus);
            // 
            // txtboxServerName
            // 
            this.txtboxServerName.BackColor = System.Drawing.Color.White;
            this.txtboxServerName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtboxServerName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtboxServerName.Location = new System.Drawing.Point(196, 20);
            this.txtboxServerName.MaxLength = 255;
            this.txtboxServerName.Name = "txtboxServerName";
            this.txtboxServerName.Size = new System.Drawing.Size(257, 51);
            this.txtboxServerName.TabIndex = 2;
            this.txtboxServerName.WordWrap = false;
            this.txtboxServerName.GotFocus += new System.EventHandler(this.txtboxServerName_GotFocus);
            this.txtboxServerName.LostFocus += new System.EventHandler(this.txtboxServerName_LostFocus);
            // 
            // panelSSLBack
            // 
            this.panelSSLBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246))))); 
            this.panelSSLBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.panelSSLBack.Controls.Add(this.lblPortNo);
            this.panelSSLBack.Controls.Add(this.txtboxPortNo);
            this.panelSSLBack.Controls.Add(this.rescoImgBtnSSLCheck);
            this.panelSSLBack.Location = new System.Drawing.Point(0, 337);
            this.panelSSLBack.Name = "panelSSLBack";
            this.panelSSLBack.Size = new System.Drawing.Size(472, 133);
            // 
            // lblPortNo
            // 
            this.lblPortNo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblPortNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblPortNo.Location = new System.Drawing.Point(17, 72);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Size = new System.Drawing.Size(177, 42);
            this.lblPortNo.Text = "Port";
            // 
            // txtboxPortNo
            // 
            this.txtboxPortNo.BackColor = System.Drawing.Color.White;
            this.txtboxPortNo.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.txtboxPortNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtboxPortNo.Location = new System.Drawing.Point(200, 67);
            this.txtboxPortNo.MaxLength = 5;
            this.txtboxPortNo.Name = "txtboxPortNo";
            this.txtboxPortNo.Size = new System.Drawing.Size(257, 48);
            this.txtboxPortNo.TabIndex = 8;
            this.txtboxPortNo.WordWrap = false;
            this.txtboxPortNo.GotFocus += new System.EventHandler(this.txtboxPortNo_GotFocus);
            this.txtboxPortNo.LostFocus += new System.EventHandler(this.txtboxPortNo_LostFocus);
            // 
            // rescoImgBtnSSLCheck
            // 
            this.rescoImgBtnSSLCheck.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnSSLCheck.BorderEnabled = true;
            this.rescoImgBtnSSLCheck.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Radio;
            this.rescoImgBtnSSLCheck.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnSSLCheck.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnSSLCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoImgBtnSSLCheck.ForeColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoImgBtnSSLCheck.ImageAlignment = Resco.Controls.OutlookControls.Alignment.LeftTop;
            this.rescoImgBtnSSLCheck.Location = new System.Drawing.Point(17, 17);
            this.rescoImgBtnSSLCheck.Name = "rescoImgBtnSSLCheck";
            this.rescoImgBtnSSLCheck.Size = new System.Drawing.Size(400, 33);
            this.rescoImgBtnSSLCheck.TabIndex = 7;
            this.rescoImgBtnSSLCheck.TextDefault = "Use SSL";
            this.rescoImgBtnSSLCheck.TextLocation = new System.Drawing.Point(40, -1);
            // 
            // panelLoginBack
            // 
            this.panelLoginBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246))))); 
            this.panelLoginBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.panelLoginBack.Controls.Add(this.lblUserPswd);
            this.panelLoginBack.Controls.Add(this.lblUserID);
            this.panelLoginBack.Controls.Add(this.txtboxPassword);
            this.panelLoginBack.Controls.Add(this.txtboxUserID);
            this.panelLoginBack.Controls.Add(this.rescoImgBtnLoginCheck);
            this.panelLoginBack.Location = new System.Drawing.Point(0, 149);
            this.panelLoginBack.Name = "panelLoginBack";
            this.panelLoginBack.Size = new System.Drawing.Size(472, 189);
            // 
            // lblUserPswd
            // 
            this.lblUserPswd.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblUserPswd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblUserPswd.Location = new System.Drawing.Point(17, 128);
            this.lblUserPswd.Name = "lblUserPswd";
            this.lblUserPswd.Size = new System.Drawing.Size(177, 42);
            this.lblUserPswd.Text = "Password";
            // 
            // lblUserID
            // 
            this.lblUserID.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblUserID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblUserID.Location = new System.Drawing.Point(17, 71);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(177, 42);
            this.lblUserID.Text = "User ID";
            // 
            // txtboxPassword
            // 
            this.txtboxPassword.BackColor = System.Drawing.Color.White;
            this.txtboxPassword.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.txtboxPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtboxPassword.Location = new System.Drawing.Point(200, 124);
            this.txtboxPassword.MaxLength = 20;
            this.txtboxPassword.Name = "txtboxPassword";
            this.txtboxPassword.PasswordChar = '*';
            this.txtboxPassword.Size = new System.Drawing.Size(257, 48);
            this.txtboxPassword.TabIndex = 6;
            this.txtboxPassword.WordWrap = false;
            this.txtboxPassword.GotFocus += new System.EventHandler(this.txtboxPassword_GotFocus);
            this.txtboxPassword.LostFocus += new System.EventHandler(this.txtboxPassword_LostFocus);
            // 
            // txtboxUserID
            // 
            this.txtboxUserID.BackColor = System.Drawing.Color.White;
            this.txtboxUserID.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.txtboxUserID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.txtboxUserID.Location = new System.Drawing.Point(200, 67);
            this.txtboxUserID.MaxLength = 100;
            this.txtboxUserID.Name = "txtboxUserID";
            this.txtboxUserID.Size = new System.Drawing.Size(257, 48);
            this.txtboxUserID.TabIndex = 5;
            this.txtboxUserID.WordWrap = false;
            this.txtboxUserID.GotFocus += new System.EventHandler(this.txtboxUserID_GotFocus);
            this.txtboxUserID.LostFocus += new System.EventHandler(this.txtboxUserID_LostFocus);
            // 
            // rescoImgBtnLoginCheck
            // 
            this.rescoImgBtnLoginCheck.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnLoginCheck.BorderEnabled = true;
            this.rescoImgBtnLoginCheck.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Radio;
            this.rescoImgBtnLoginCheck.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnLoginCheck.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.rescoImgBtnLoginCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoImgBtnLoginCheck.ForeColorPressed = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.rescoImgBtnLoginCheck.ImageAlignment = Resco.Controls.OutlookControls.Alignment.LeftTop;
            this.rescoImgBtnLoginCheck.Location = new System.Drawing.Point(17, 17);
            this.rescoImgBtnLoginCheck.Name = "rescoImgBtnLoginCheck";
            this.rescoImgBtnLoginCheck.Size = new System.Drawing.Size(400, 33);
            this.rescoImgBtnLoginCheck.TabIndex = 4;
            this.rescoImgBtnLoginCheck.TextDefault = "Login is necessary";
            this.rescoImgBtnLoginCheck.TextLocation = new System.Drawing.Point(40, -1);
            // 
            // FormLDAPSettingAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.rescoImgBtnTitle);
            this.Controls.Add(this.panelMainBack);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormLDAPSettingAdvanced";
            this.Text = "UCS Mobile Client";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormLDAPSettingAdvanced_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.panelMainBack.ResumeLayout(false);
            this.panelLDAPSrvBack.ResumeLayout(false);
            this.panelSSLBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnSSLCheck)).EndInit();
            this.panelLoginBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnLoginCheck)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion      
	}
}

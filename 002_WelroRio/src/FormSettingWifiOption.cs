/*
 * Shows a settings form that loads four values from the current user's WelroRio registry key into
 * three check buttons and a period text box, and writes them back when OK is chosen.
 * InitializeComponent builds the controls and wires the handlers, then the constructor swaps in
 * checkbox images and localized texts from FormMain.multiLang. Load reads the registry, OK saves
 * and returns DialogResult.OK, and Cancel returns DialogResult.Cancel without saving. Toggling the
 * Wi-Fi check button enables or disables the period box, and Closing disposes the four image
 * buttons.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WelroRio
{
    /// <summary>
    /// Settings dialog that reads and writes four values under the current user's "\WelroRio"
    /// registry key: the Wi-Fi check flag, the check period in seconds, auto start and auto call
    /// transfer.
    /// </summary>
    public class FormSettingWifiOption : Form
    {
        /// <summary>
        /// This property represents the title of the form.
        /// </summary>
        public string Title
        {
            get { return strTitle; }
            // Setting Title also updates the title button, so it replaces the localized title that
            // the constructor put there.
            set { strTitle = value; rescoImgBtnTitle.TextDefault = strTitle; }
        }
        /// <summary>
        /// Assigning this field directly leaves the title button's text unchanged.
        /// </summary>
        public string strTitle = "";

        public FormSettingWifiOption()
        {
            // Must run first, because every line below uses controls that it creates.
            InitializeComponent();

            rescoImgBtnTitle.ImageVgaDefault = Properties.Resources.sub_bar_bg_1;
            rescoImgBtnTitle.BorderEnabled = false;

            // These are StateButton-style buttons, so the empty box is the unchecked image and the
            // pressed image is the checked look.
            rescoImgBtnEnableAutoStart.ImageVgaDefault = Properties.Resources.check_box_empty;
            rescoImgBtnEnableAutoStart.ImageVgaPressed = Properties.Resources.check_box;
            rescoImgBtnEnableAutoStart.BorderEnabled = false;

            rescoImgBtnEnableWifiCheck.ImageVgaDefault = Properties.Resources.check_box_empty;
            rescoImgBtnEnableWifiCheck.ImageVgaPressed = Properties.Resources.check_box;
            rescoImgBtnEnableWifiCheck.BorderEnabled = false;

            rescoImgBtnAutoTransferCheck.ImageVgaDefault = Properties.Resources.check_box_empty;
            rescoImgBtnAutoTransferCheck.ImageVgaPressed = Properties.Resources.check_box;
            rescoImgBtnAutoTransferCheck.BorderEnabled = false;

            rescoImgBtnTitle.Enabled = true;

            // Localized strings replace the English texts set by the designer.
            rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("frmwifi_option_title");
            rescoImgBtnEnableWifiCheck.TextDefault = FormMain.multiLang.GetStringByID("frmwifi_option_field_check");
            rescoImgBtnEnableAutoStart.TextDefault = FormMain.multiLang.GetStringByID("frmwifi_option_field_autostart");
            rescoImgBtnAutoTransferCheck.TextDefault = FormMain.multiLang.GetStringByID("frmwifi_option_field_autotransfer");
            lblCheckPeriod.Text = FormMain.multiLang.GetStringByID("frmwifi_option_field_checktime");
            lblSec.Text = FormMain.multiLang.GetStringByID("frmwifi_option_field_sec");
            menuItemOK.Text = FormMain.multiLang.GetStringByID("common_ok");
            menuItemCancel.Text = FormMain.multiLang.GetStringByID("common_cancel");
        }

        private void FormSettingWifiOption_Load(object sender, EventArgs e)
        {
            try
            {
                // 레지스트리에서 설정정보 불러오기
                Microsoft.Win32.RegistryKey regCU = Microsoft.Win32.Registry.CurrentUser;
                // CreateSubKey opens the key or creates it if missing, so just opening this form
                // can create the key.
                Microsoft.Win32.RegistryKey newKey = regCU.CreateSubKey("WelroRio");

                if (newKey != null)
                {
                    // start wifi check
                    if ((int)newKey.GetValue("WiFi Check", 0) == 1)
                        rescoImgBtnEnableWifiCheck.Checked = true;
                    else
                        rescoImgBtnEnableWifiCheck.Checked = false;

                    // The designer leaves the box enabled, so it is only disabled here, keeping it
                    // in step with the click handler's rule.
                    if (!rescoImgBtnEnableWifiCheck.Checked)
                        txtbCheckPeriod.Enabled = false;

                    // Falls back to 50 when the value is absent, which matches the designer's
                    // default text.
                    txtbCheckPeriod.Text = newKey.GetValue("WiFi Check Period", 50).ToString();

                    // start auto program run
                    if ((int)newKey.GetValue("Auto UCClient Start", 0) == 1)
                        rescoImgBtnEnableAutoStart.Checked = true;
                    else
                        rescoImgBtnEnableAutoStart.Checked = false;

                    // start auto call transfer
                    if ((int)newKey.GetValue("Auto Call Transfer", 0) == 1)
                        rescoImgBtnAutoTransferCheck.Checked = true;
                    else
                        rescoImgBtnAutoTransferCheck.Checked = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a stored value that is not a DWORD failing the int cast,
                // shows its message, and controls not yet set keep their designer defaults.
                MessageBox.Show(ex.Message);
            }
        }

        private void menuItemCancel_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog without writing anything.
            this.DialogResult = DialogResult.Cancel;
        }

        private void menuItemOK_Click(object sender, EventArgs e)
        {
            // 설정정보를 레지스트리에 저장
            try
            {
                Microsoft.Win32.RegistryKey regCU = Microsoft.Win32.Registry.CurrentUser;
                // Same key that Load reads, so the saved values show up the next time the form
                // opens.
                Microsoft.Win32.RegistryKey newKey = regCU.CreateSubKey("WelroRio");

                if (newKey != null)
                {
                    if (rescoImgBtnEnableWifiCheck.Checked)
                    {
                        newKey.SetValue("WiFi Check", 1, Microsoft.Win32.RegistryValueKind.DWord);
                    }
                    else
                    {
                        newKey.SetValue("WiFi Check", 0, Microsoft.Win32.RegistryValueKind.DWord);
                    }
                    // A blank box leaves the stored period unchanged. The period is saved even
                    // when the Wi-Fi check is off.
                    if (txtbCheckPeriod.Text.Trim().Length > 0)
                    {
                        // For example, " 30 " is trimmed and saved as 30. Non-numeric text throws
                        // before the auto start and transfer values are written, but "WiFi Check"
                        // has already been saved.
                        int wifiCheckValue = int.Parse(txtbCheckPeriod.Text.Trim());
                        newKey.SetValue("WiFi Check Period", wifiCheckValue, Microsoft.Win32.RegistryValueKind.DWord);
                    }
                    if (rescoImgBtnEnableAutoStart.Checked)
                    {
                        newKey.SetValue("Auto UCClient Start", 1, Microsoft.Win32.RegistryValueKind.DWord);
                    }
                    else
                    {
                        newKey.SetValue("Auto UCClient Start", 0, Microsoft.Win32.RegistryValueKind.DWord);
                    }

                    if (rescoImgBtnAutoTransferCheck.Checked)
                    {
                        newKey.SetValue("Auto Call Transfer", 1, Microsoft.Win32.RegistryValueKind.DWord);
                    }
                    else
                    {
                        newKey.SetValue("Auto Call Transfer", 0, Microsoft.Win32.RegistryValueKind.DWord);
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the message for a parse or registry failure. Values written before the
                // failure stay in the registry.
                MessageBox.Show(ex.Message);
            }

            // Runs after a caught exception too, so the caller sees OK even when only part of the
            // settings was saved.
            this.DialogResult = DialogResult.OK;
        }

        private void FormSettingWifiOption_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Frees the four image buttons while the form is closing, before the form itself is
            // disposed.
            rescoImgBtnTitle.Dispose();
            rescoImgBtnAutoTransferCheck.Dispose();
            rescoImgBtnEnableAutoStart.Dispose();
            rescoImgBtnEnableWifiCheck.Dispose();
        }

        private void rescoImgBtnEnableWifiCheck_Click(object sender, EventArgs e)
        {
            // Applies the same enable rule as Load, so the period box can be edited only while the
            // Wi-Fi check is on.
            if (rescoImgBtnEnableWifiCheck.Checked)
                txtbCheckPeriod.Enabled = true;
            else
                txtbCheckPeriod.Enabled = false;
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;
        private System.Windows.Forms.MenuItem menuItemCancel;
        private System.Windows.Forms.MenuItem menuItemOK;
        private BorderPanel bdrPanelBody;
        private BorderPanel bdrPanelArea1;
        private BorderPanel bdrPanelArea2;
        private BorderPanel bdrPanelArea3;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnEnableWifiCheck;
        private System.Windows.Forms.TextBox txtbCheckPeriod;
        private System.Windows.Forms.Label lblSec;
        private System.Windows.Forms.Label lblCheckPeriod;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnAutoTransferCheck;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnEnableAutoStart;

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so only the base disposal does any
            // work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Stacks three 141-pixel bordered areas at y 0, 140 and 280 inside the body panel, below
        /// the title panel. It also registers the menu, Load, Closing and Wi-Fi check click
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.menuItemOK = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.bdrPanelBody = new BorderPanel();
            this.bdrPanelArea3 = new BorderPanel();
            this.rescoImgBtnAutoTransferCheck = new Resco.Controls.OutlookControls.ImageButton();
            this.bdrPanelArea2 = new BorderPanel();
            this.rescoImgBtnEnableAutoStart = new Resco.Controls.OutlookControls.ImageButton();
            this.bdrPanelArea1 = new BorderPanel();
            this.txtbCheckPeriod = new System.Windows.Forms.TextBox();
            this.lblSec = new System.Windows.Forms.Label();
            this.lblCheckPeriod = new System.Windows.Forms.Label();
            this.rescoImgBtnEnableWifiCheck = new Resco.Controls.OutlookControls.ImageButton();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).BeginInit();
            this.bdrPanelBody.SuspendLayout();
            this.bdrPanelArea3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnAutoTransferCheck)).BeginInit();
            this.bdrPanelArea2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnEnableAutoStart)).BeginInit();
            this.bdrPanelArea1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnEnableWifiCheck)).BeginInit();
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
            this.rescoImgBtnTitle.BorderColor = System.Drawing.Color.Gray;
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
            this.bdrPanelBody.Controls.Add(this.bdrPanelArea3);
            this.bdrPanelBody.Controls.Add(this.bdrPanelArea2);
            this.bdrPanelBody.Controls.Add(this.bdrPanelArea1);
            this.bdrPanelBody.Location = new System.Drawing.Point(4, 71);
            this.bdrPanelBody.Name = "bdrPanelBody";
            this.bdrPanelBody.Size = new System.Drawing.Size(472, 622);
            // 
            // bdrPanelArea3
            // 
            this.bdrPanelArea3.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.bdrPanelArea3.BorderColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.bdrPanelArea3.Controls.Add(this.rescoImgBtnAutoTransferCheck);
            this.bdrPanelArea3.Location = new System.Drawing.Point(0, 280);
            this.bdrPanelArea3.Name = "bdrPanelArea3";
            this.bdrPanelArea3.Size = new System.Drawing.Size(472, 141);
            // 
            // rescoImgBtnAutoTransferCheck
            // 
            this.rescoImgBtnAutoTransferCheck.BorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnAutoTransferCheck.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.StateButton;
            this.rescoImgBtnAutoTransferCheck.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnAutoTransferCheck.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnAutoTransferCheck.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnAutoTransferCheck.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.rescoImgBtnAutoTransferCheck.Location = new System.Drawing.Point(20, 54);
            this.rescoImgBtnAutoTransferCheck.Name = "rescoImgBtnAutoTransferCheck";
            this.rescoImgBtnAutoTransferCheck.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnAutoTransferCheck.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnAutoTransferCheck.Size = new System.Drawing.Size(435, 33);
            this.rescoImgBtnAutoTransferCheck.TabIndex = 2;
            this.rescoImgBtnAutoTransferCheck.TextDefault = "Automatic Transfer";
            this.rescoImgBtnAutoTransferCheck.TextLocation = new System.Drawing.Point(50, -1);
            // 
            // bdrPanelArea2
            // 
            this.bdrPanelArea2.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.bdrPanelArea2.BorderColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.bdrPanelArea2.Controls.Add(this.rescoImgBtnEnableAutoStart);
            this.bdrPanelArea2.Location = new System.Drawing.Point(0, 140);
            this.bdrPanelArea2.Name = "bdrPanelArea2";
            this.bdrPanelArea2.Size = new System.Drawing.Size(472, 141);
            // 
            // rescoImgBtnEnableAutoStart
            // 
            this.rescoImgBtnEnableAutoStart.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnEnableAutoStart.BorderEnabled = true;
            this.rescoImgBtnEnableAutoStart.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.StateButton;
            this.rescoImgBtnEnableAutoStart.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnEnableAutoStart.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnEnableAutoStart.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnEnableAutoStart.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.rescoImgBtnEnableAutoStart.Location = new System.Drawing.Point(20, 54);
            this.rescoImgBtnEnableAutoStart.Name = "rescoImgBtnEnableAutoStart";
            this.rescoImgBtnEnableAutoStart.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnEnableAutoStart.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnEnableAutoStart.Size = new System.Drawing.Size(435, 33);
            this.rescoImgBtnEnableAutoStart.TabIndex = 1;
            this.rescoImgBtnEnableAutoStart.TextDefault = "Automatic Start in Wi-Fi Area";
            this.rescoImgBtnEnableAutoStart.TextLocation = new System.Drawing.Point(50, -1);
            // 
            // bdrPanelArea1
            // 
            this.bdrPanelArea1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.bdrPanelArea1.BorderColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.bdrPanelArea1.Controls.Add(this.txtbCheckPeriod);
            this.bdrPanelArea1.Controls.Add(this.lblSec);
            this.bdrPanelArea1.Controls.Add(this.lblCheckPeriod);
            this.bdrPanelArea1.Controls.Add(this.rescoImgBtnEnableWifiCheck);
            this.bdrPanelArea1.Location = new System.Drawing.Point(0, 0);
            this.bdrPanelArea1.Name = "bdrPanelArea1";
            this.bdrPanelArea1.Size = new System.Drawing.Size(472, 141);
            // 
            // txtbCheckPeriod
            // 
            this.txtbCheckPeriod.BackColor = System.Drawing.Color.White;
            this.txtbCheckPeriod.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtbCheckPeriod.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.txtbCheckPeriod.Location = new System.Drawing.Point(244, 71);
            this.txtbCheckPeriod.Name = "txtbCheckPeriod";
            this.txtbCheckPeriod.Size = new System.Drawing.Size(133, 45);
            this.txtbCheckPeriod.TabIndex = 6;
            this.txtbCheckPeriod.Text = "50";
            // 
            // lblSec
            // 
            this.lblSec.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblSec.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.lblSec.Location = new System.Drawing.Point(383, 77);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(72, 33);
            this.lblSec.Text = "(sec)";
            // 
            // lblCheckPeriod
            // 
            this.lblCheckPeriod.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCheckPeriod.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.lblCheckPeriod.Location = new System.Drawing.Point(67, 77);
            this.lblCheckPeriod.Name = "lblCheckPeriod";
            this.lblCheckPeriod.Size = new System.Drawing.Size(171, 33);
            this.lblCheckPeriod.Text = "Check Period";
            // 
            // rescoImgBtnEnableWifiCheck
            // 
            this.rescoImgBtnEnableWifiCheck.BorderColor = System.Drawing.Color.Gray;
            this.rescoImgBtnEnableWifiCheck.BorderEnabled = true;
            this.rescoImgBtnEnableWifiCheck.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.StateButton;
            this.rescoImgBtnEnableWifiCheck.FocusedColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnEnableWifiCheck.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnEnableWifiCheck.ForeColorPressed = System.Drawing.Color.FromArgb(41, 41, 41);
            this.rescoImgBtnEnableWifiCheck.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.rescoImgBtnEnableWifiCheck.Location = new System.Drawing.Point(20, 21);
            this.rescoImgBtnEnableWifiCheck.Name = "rescoImgBtnEnableWifiCheck";
            this.rescoImgBtnEnableWifiCheck.PressedBackColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnEnableWifiCheck.PressedBorderColor = System.Drawing.Color.Transparent;
            this.rescoImgBtnEnableWifiCheck.Size = new System.Drawing.Size(435, 33);
            this.rescoImgBtnEnableWifiCheck.TabIndex = 0;
            this.rescoImgBtnEnableWifiCheck.TextDefault = "Wifi Check";
            this.rescoImgBtnEnableWifiCheck.TextLocation = new System.Drawing.Point(50, -1);
            this.rescoImgBtnEnableWifiCheck.Click += new System.EventHandler(this.rescoImgBtnEnableWifiCheck_Click);
            // 
            // FormSettingWifiOption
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
            this.Name = "FormSettingWifiOption";
            this.Text = "UCS Mobile Client";
            this.Load += new System.EventHandler(this.FormSettingWifiOption_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSettingWifiOption_Closing);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.bdrPanelBody.ResumeLayout(false);
            this.bdrPanelArea3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnAutoTransferCheck)).EndInit();
            this.bdrPanelArea2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnEnableAutoStart)).EndInit();
            this.bdrPanelArea1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnEnableWifiCheck)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Shows a one-field text prompt on a Windows CE device and returns what the user typed. The caller
 * sets Title, InputFieldName, Description and StringData before showing the form, and the Load
 * handler copies them into the controls. OK copies the edited text back into StringData and sets
 * DialogResult to OK. Cancel sets DialogResult to Cancel and leaves StringData at the value the
 * caller gave. The soft input panel is enabled only while the text box has focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelroRio
{
    public class FormCommonInput : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Panel panelBody1;
        private System.Windows.Forms.Panel panelBody2;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.MenuItem menuItemCancel;
        private System.Windows.Forms.MenuItem menuItemOK;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton rescoImgBtnTitle;

        /// <summary>
        /// Backing fields for the properties reach the controls only in the Load handler, so
        /// setting a property after the form has loaded does not change the screen.
        /// </summary>
        string strTitle = string.Empty;
        string strLabel = string.Empty;
        string strText = string.Empty;
        string strDescription = string.Empty;

        public FormCommonInput()
        {
            InitializeComponent();

            // InitializeComponent leaves the title border enabled, so these lines set the
            // background image and then turn the border off.
            this.rescoImgBtnTitle.ImageVgaDefault = global::WelroRio.Properties.Resources.sub_bar_bg_1;

            this.rescoImgBtnTitle.BorderEnabled = false;
            this.rescoImgBtnTitle.Enabled = true;
        }

        private void FormCommonInput_Load(object sender, EventArgs e)
        {
            this.rescoImgBtnTitle.TextDefault = strTitle;
            this.lblLabel.Text = strLabel;
            this.txtText.Text = strText;
            this.lblDescription.Text = strDescription;
            // Focusing the box raises GotFocus, which enables the input panel, and SelectAll lets
            // the first keystroke replace the preset text.
            this.txtText.Focus();
            this.txtText.SelectAll();
        }

        public string Title
        {
            get { return strTitle; }
            set { strTitle = value; }
        }

        public string InputFieldName
        {
            get { return strLabel; }
            set { strLabel = value; }
        }

        public string Description
        {
            get { return strDescription; }
            set { strDescription = value; }
        }

        public string StringData
        {
            get { return strText; }
            set { strText = value; }
        }

        private void txtText_GotFocus(object sender, EventArgs e)
        {
            inputPanel1.Enabled = true;
        }

        private void txtText_LostFocus(object sender, EventArgs e)
        {
            inputPanel1.Enabled = false;
        }

        private void menuItemCancel_Click(object sender, EventArgs e)
        {
            // strText is not touched here, so StringData keeps the caller's value after Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void menuItemOK_Click(object sender, EventArgs e)
        {
            // The text is copied before the result is set so that the caller can read it through
            // StringData once the dialog returns.
            strText = txtText.Text;
            DialogResult = DialogResult.OK;
        }

        private void FormCommonInput_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.rescoImgBtnTitle.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds only the input panel, and the other controls are released through
            // the form's Controls collection in base.Dispose.
            if (disposing && (components != null))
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
            this.panelBody1 = new System.Windows.Forms.Panel();
            this.panelBody2 = new System.Windows.Forms.Panel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblLabel = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panelTitle = new System.Windows.Forms.Panel();
            this.rescoImgBtnTitle = new Resco.Controls.OutlookControls.ImageButton();
            this.panelBody1.SuspendLayout();
            this.panelBody2.SuspendLayout();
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
            this.panelBody2.Controls.Add(this.lblDescription);
            this.panelBody2.Controls.Add(this.lblLabel);
            this.panelBody2.Controls.Add(this.txtText);
            this.panelBody2.Location = new System.Drawing.Point(1, 1);
            this.panelBody2.Name = "panelBody2";
            this.panelBody2.Size = new System.Drawing.Size(470, 620);
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblDescription.ForeColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.lblDescription.Location = new System.Drawing.Point(20, 135);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(430, 472);
            this.lblDescription.Text = "Description";
            // 
            // lblLabel
            // 
            this.lblLabel.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            this.lblLabel.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.lblLabel.Location = new System.Drawing.Point(15, 15);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(440, 40);
            this.lblLabel.Text = "Label";
            // 
            // txtText
            // 
            this.txtText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtText.BackColor = System.Drawing.Color.White;
            this.txtText.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.txtText.ForeColor = System.Drawing.Color.Black;
            this.txtText.Location = new System.Drawing.Point(15, 58);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(440, 54);
            this.txtText.TabIndex = 0;
            this.txtText.GotFocus += new System.EventHandler(this.txtText_GotFocus);
            this.txtText.LostFocus += new System.EventHandler(this.txtText_LostFocus);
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
            // FormCommonInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.panelBody1);
            this.ForeColor = System.Drawing.Color.FromArgb(41, 41, 41);
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.mainMenu1;
            this.Name = "FormCommonInput";
            this.Text = "JALREREN - Input";
            this.Load += new System.EventHandler(this.FormCommonInput_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormCommonInput_Closing);
            this.panelBody1.ResumeLayout(false);
            this.panelBody2.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rescoImgBtnTitle)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

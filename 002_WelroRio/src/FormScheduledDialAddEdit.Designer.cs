using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace WelroRio
{
    public partial class FormScheduledDialAddEdit : Form
    {
        #region

        private System.ComponentModel.IContainer components;
        private MainMenu mainMenu1;
        private MenuItem menuItemCancel;
        private MenuItem menuItemOK;
        private Panel panelTitle;
        private Resco.Controls.OutlookControls.ImageButton imageButtonTitleImage;
        private Panel panelBody1;
        private Panel panelBody2;
        private Label lblDialNumber;
        private Label lblName;
        private Label lblDateTime;
        private TextBox txtbDialNumber;
        private TextBox txtbName;
        private Label lblMemo;
        private TextBox txtbMemo;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;

        private Resco.Controls.OutlookControls.TouchDateTimePicker rescoDatePicker;
        private Resco.Controls.OutlookControls.TouchDateTimePicker rescoTimePicker;
        private BorderPanel bdrPanelTimePicker;
        private BorderPanel bdrPanelDatePicker;       
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.menuItemOK = new System.Windows.Forms.MenuItem();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.imageButtonTitleImage = new Resco.Controls.OutlookControls.ImageButton();
            this.panelBody1 = new System.Windows.Forms.Panel();
            this.panelBody2 = new System.Windows.Forms.Panel();
            this.bdrPanelTimePicker = new WelroRio.BorderPanel();
            this.rescoTimePicker = new Resco.Controls.OutlookControls.TouchDateTimePicker();
            this.bdrPanelDatePicker = new WelroRio.BorderPanel();
            this.rescoDatePicker = new Resco.Controls.OutlookControls.TouchDateTimePicker();
            this.lblMemo = new System.Windows.Forms.Label();
            this.txtbMemo = new System.Windows.Forms.TextBox();
            this.lblDialNumber = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.txtbDialNumber = new System.Windows.Forms.TextBox();
            this.txtbName = new System.Windows.Forms.TextBox();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonTitleImage)).BeginInit();
            this.panelBody1.SuspendLayout();
            this.panelBody2.SuspendLayout();
            this.bdrPanelTimePicker.SuspendLayout();
            this.bdrPanelDatePicker.SuspendLayout();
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
            this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.panelTitle.BackColor = System.Drawing.Color.White;
            this.panelTitle.Controls.Add(this.imageButtonTitleImage);
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(480, 70);
            // 
            // imageButtonTitleImage
            // 
            this.imageButtonTitleImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.imageButtonTitleImage.AutoTransparent = false;
            this.imageButtonTitleImage.BorderEnabled = true;
            this.imageButtonTitleImage.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ButtonGroupSelector;
            this.imageButtonTitleImage.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.imageButtonTitleImage.ForeColor = System.Drawing.Color.White;
            this.imageButtonTitleImage.Location = new System.Drawing.Point(4, 4);
            this.imageButtonTitleImage.Name = "imageButtonTitleImage";
            this.imageButtonTitleImage.Size = new System.Drawing.Size(472, 61);
            this.imageButtonTitleImage.TabIndex = 0;
            // 
            // panelBody1
            // 
            this.panelBody1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody1.AutoScroll = true;
            this.panelBody1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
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
            this.panelBody2.Controls.Add(this.bdrPanelTimePicker);
            this.panelBody2.Controls.Add(this.bdrPanelDatePicker);
            this.panelBody2.Controls.Add(this.lblMemo);
            this.panelBody2.Controls.Add(this.txtbMemo);
            this.panelBody2.Controls.Add(this.lblDialNumber);
            this.panelBody2.Controls.Add(this.lblName);
            this.panelBody2.Controls.Add(this.lblDateTime);
            this.panelBody2.Controls.Add(this.txtbDialNumber);
            this.panelBody2.Controls.Add(this.txtbName);
            this.panelBody2.Location = new System.Drawing.Point(1, 1);
            this.panelBody2.Name = "panelBody2";
            this.panelBody2.Size = new System.Drawing.Size(470, 620);
            // 
            // bdrPanelTimePicker
            // 
            this.bdrPanelTimePicker.Controls.Add(this.rescoTimePicker);
            this.bdrPanelTimePicker.Location = new System.Drawing.Point(270, 76);
            this.bdrPanelTimePicker.Name = "bdrPanelTimePicker";
            this.bdrPanelTimePicker.Size = new System.Drawing.Size(116, 54);
            // 
            // rescoTimePicker
            // 
            this.rescoTimePicker.ActualItemForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(88)))), ((int)(((byte)(255)))));
            this.rescoTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rescoTimePicker.BackColor = System.Drawing.Color.White;
            this.rescoTimePicker.BackColorOfCalendar = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(37)))), ((int)(((byte)(44)))));
            this.rescoTimePicker.CalendarColorWindowFrame = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(37)))), ((int)(((byte)(44)))));
            this.rescoTimePicker.DatePickerSize = new System.Drawing.Size(14, 179);
            this.rescoTimePicker.DefaultTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rescoTimePicker.DropDownButtonWidth = 15;
            this.rescoTimePicker.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.rescoTimePicker.ForeColor = System.Drawing.Color.Black;
            this.rescoTimePicker.Format = Resco.Controls.OutlookControls.DateTimePickerFormat.Custom;
            this.rescoTimePicker.Location = new System.Drawing.Point(1, 1);
            this.rescoTimePicker.MinuteInterval = 1;
            this.rescoTimePicker.Name = "rescoTimePicker";
            this.rescoTimePicker.ShowNone = false;
            this.rescoTimePicker.Size = new System.Drawing.Size(114, 52);
            this.rescoTimePicker.TabIndex = 14;
            this.rescoTimePicker.TimePickerSize = new System.Drawing.Size(14, 120);
            this.rescoTimePicker.TodayText = "Today";
            this.rescoTimePicker.GotFocus += new System.EventHandler(this.rescoTimePicker_GotFocus);
            // 
            // bdrPanelDatePicker
            // 
            this.bdrPanelDatePicker.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(147)))), ((int)(((byte)(147)))));
            this.bdrPanelDatePicker.Controls.Add(this.rescoDatePicker);
            this.bdrPanelDatePicker.Location = new System.Drawing.Point(74, 76);
            this.bdrPanelDatePicker.Name = "bdrPanelDatePicker";
            this.bdrPanelDatePicker.Size = new System.Drawing.Size(190, 54);
            // 
            // rescoDatePicker
            // 
            this.rescoDatePicker.ActualItemForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(88)))), ((int)(((byte)(255)))));
            this.rescoDatePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rescoDatePicker.BackColor = System.Drawing.Color.White;
            this.rescoDatePicker.BackColorOfCalendar = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(37)))), ((int)(((byte)(44)))));
            this.rescoDatePicker.CalendarColorWindowFrame = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(37)))), ((int)(((byte)(44)))));
            this.rescoDatePicker.DatePickerSize = new System.Drawing.Size(14, 179);
            this.rescoDatePicker.DefaultTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rescoDatePicker.DropDownButtonWidth = 15;
            this.rescoDatePicker.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.rescoDatePicker.ForeColor = System.Drawing.Color.Black;
            this.rescoDatePicker.Format = Resco.Controls.OutlookControls.DateTimePickerFormat.Short;
            this.rescoDatePicker.Location = new System.Drawing.Point(1, 1);
            this.rescoDatePicker.Name = "rescoDatePicker";
            this.rescoDatePicker.ShowNone = false;
            this.rescoDatePicker.Size = new System.Drawing.Size(188, 52);
            this.rescoDatePicker.TabIndex = 13;
            this.rescoDatePicker.TimePickerSize = new System.Drawing.Size(14, 120);
            this.rescoDatePicker.TodayText = "Today";
            this.rescoDatePicker.GotFocus += new System.EventHandler(this.rescoDatePicker_GotFocus);
            // 
            // lblMemo
            // 
            this.lblMemo.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            this.lblMemo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblMemo.Location = new System.Drawing.Point(74, 375);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(200, 40);
            this.lblMemo.Text = "Memo";
            // 
            // txtbMemo
            // 
            this.txtbMemo.BackColor = System.Drawing.Color.White;
            this.txtbMemo.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.txtbMemo.ForeColor = System.Drawing.Color.Black;
            this.txtbMemo.Location = new System.Drawing.Point(74, 418);
            this.txtbMemo.Name = "txtbMemo";
            this.txtbMemo.Size = new System.Drawing.Size(322, 54);
            this.txtbMemo.TabIndex = 9;
            this.txtbMemo.GotFocus += new System.EventHandler(this.txtbMemo_GotFocus);
            this.txtbMemo.LostFocus += new System.EventHandler(this.txtbMemo_LostFocus);
            // 
            // lblDialNumber
            // 
            this.lblDialNumber.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            this.lblDialNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblDialNumber.Location = new System.Drawing.Point(74, 261);
            this.lblDialNumber.Name = "lblDialNumber";
            this.lblDialNumber.Size = new System.Drawing.Size(200, 40);
            this.lblDialNumber.Text = "Dial Number";
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblName.Location = new System.Drawing.Point(74, 147);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(200, 40);
            this.lblName.Text = "Name";
            // 
            // lblDateTime
            // 
            this.lblDateTime.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular);
            this.lblDateTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.lblDateTime.Location = new System.Drawing.Point(74, 33);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new System.Drawing.Size(200, 40);
            this.lblDateTime.Text = "Date && Time";
            // 
            // txtbDialNumber
            // 
            this.txtbDialNumber.BackColor = System.Drawing.Color.White;
            this.txtbDialNumber.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.txtbDialNumber.ForeColor = System.Drawing.Color.Black;
            this.txtbDialNumber.Location = new System.Drawing.Point(74, 304);
            this.txtbDialNumber.Name = "txtbDialNumber";
            this.txtbDialNumber.Size = new System.Drawing.Size(322, 54);
            this.txtbDialNumber.TabIndex = 3;
            this.txtbDialNumber.GotFocus += new System.EventHandler(this.txtbDialNumber_GotFocus);
            this.txtbDialNumber.LostFocus += new System.EventHandler(this.txtbDialNumber_LostFocus);
            // 
            // txtbName
            // 
            this.txtbName.BackColor = System.Drawing.Color.White;
            this.txtbName.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
            this.txtbName.ForeColor = System.Drawing.Color.Black;
            this.txtbName.Location = new System.Drawing.Point(74, 190);
            this.txtbName.Name = "txtbName";
            this.txtbName.Size = new System.Drawing.Size(322, 54);
            this.txtbName.TabIndex = 2;
            this.txtbName.GotFocus += new System.EventHandler(this.txtbName_GotFocus);
            this.txtbName.LostFocus += new System.EventHandler(this.txtbName_LostFocus);
            // 
            // inputPanel1
            // 
            this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
            // 
            // FormScheduledDialAddEdit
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
            this.Name = "FormScheduledDialAddEdit";
            this.Text = "UCS Mobile Client";
            this.Load += new System.EventHandler(this.FormScheduledDialAddEdit_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormScheduledDialAddEdit_Closing);
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonTitleImage)).EndInit();
            this.panelBody1.ResumeLayout(false);
            this.panelBody2.ResumeLayout(false);
            this.bdrPanelTimePicker.ResumeLayout(false);
            this.bdrPanelDatePicker.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }
}

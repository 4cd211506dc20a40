/*
 * Runs an add/edit dialog for a scheduled dial: a date picker, a time picker and text boxes for
 * name, number and memo. The caller sets IsAdd, and for edits the Result properties, before
 * showing the form; Load then either fills add defaults or only sets the edit title. After OK the
 * caller reads the entry back through the same Result properties. Text-box focus handlers store
 * the focused field's label offset in iTop and toggle the soft input panel, whose EnabledChanged
 * handler slides panelBody1 up by that offset and back again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using WelroRio.Properties;
using Microsoft.WindowsCE.Forms;

namespace WelroRio
{
    public partial class FormScheduledDialAddEdit : Form
    {
        private string strTitle = "";
        public string Title
        {
            get
            {
                return strTitle;
            }
            set
            {
                strTitle = value;
                // The title button text changes at once, but Load later replaces it with the add
                // or edit title, so a Title set before showing is not what appears on screen; the
                // getter still returns it.
                imageButtonTitleImage.TextDefault = strTitle;
            }
        }

        private bool bIsAdd = true;
        public bool IsAdd
        {
            get
            {
                return bIsAdd;
            }
            set
            {
                bIsAdd = value;
            }
        }

        public string ResultDateTime
        {
            get
            {
                // Takes only the date part of one picker and the hour and minute of the other,
                // joined as "yyyy-MM-dd HH:mm"; seconds are dropped.
                return rescoDatePicker.Value.ToString("yyyy-MM-dd") + " " + rescoTimePicker.Value.ToString("HH:mm");
            }
            set
            {
                // The same parsed value goes into both pickers, each of which displays only its
                // own part; a null or unparseable string makes DateTime.Parse throw here.
                rescoDatePicker.Value = DateTime.Parse(value);
                rescoTimePicker.Value = DateTime.Parse(value);
            }
        }

        public string ResultName
        {
            get
            {
                return txtbName.Text;
            }
            set
            {
                txtbName.Text = value;
            }
        }

        public string ResultDialNumber
        {
            get
            {
                return txtbDialNumber.Text;
            }
            set
            {
                txtbDialNumber.Text = value;
            }
        }

        public string ResultMemo
        {
            get
            {
                return txtbMemo.Text;
            }
            set
            {
                txtbMemo.Text = value;
            }
        }

        public FormScheduledDialAddEdit()
        {
            InitializeComponent();
            imageButtonTitleImage.Enabled = true;
            // Saved after InitializeComponent so it holds the body panel's laid-out top, the rest
            // position that EnabledChanged restores.
            this.iPanelBody1Top = this.panelBody1.Top;
            imageButtonTitleImage.ImageVgaDefault = Resources.sub_bar_bg_1;
            imageButtonTitleImage.BorderEnabled = false;
            // These sizes and roller widths enlarge the pickers' pop-up rollers well beyond the
            // small values set in the designer.
            rescoDatePicker.DatePickerSize = new System.Drawing.Size(320, 300);
            rescoDatePicker.Rollers.YearRoller.Width = 120;
            rescoDatePicker.Rollers.MonthRoller.Width = 90;
            rescoDatePicker.Rollers.DayRoller.Width = 90;
            rescoTimePicker.TimePickerSize = new System.Drawing.Size(320, 250);
            rescoTimePicker.Rollers.AmAndPmRoller.Width = 90;
            rescoTimePicker.Rollers.HourRoller.Width = 90;
            rescoTimePicker.Rollers.MinuteRoller.Width = 90;

            this.menuItemOK.Text = FormMain.multiLang.GetStringByID("common_ok");
            this.menuItemCancel.Text = FormMain.multiLang.GetStringByID("common_cancel");
            this.lblDateTime.Text = FormMain.multiLang.GetStringByID("frmschdial_field_datetime");
            this.lblName.Text = FormMain.multiLang.GetStringByID("frmschdial_field_name");
            this.lblDialNumber.Text = FormMain.multiLang.GetStringByID("frmschdial_field_number");
            this.lblMemo.Text = FormMain.multiLang.GetStringByID("frmschdial_field_memo");
        }

        private void FormScheduledDialAddEdit_Load(object sender, EventArgs e)
        {
            string colonDateTimeFormat = "";
            string colonTimeFormat = "";
            // The flag is fixed to true, so the else branch never runs and dates always show year
            // first.
            bool b_isCalender_year_month_day = true;
            if (b_isCalender_year_month_day)
            {
                colonDateTimeFormat = "yyyy-MM-dd";
                colonTimeFormat = "HH:mm";
            }
            else
            {
                colonDateTimeFormat = "MMMM-dd-yyyy";
                colonTimeFormat = "HH:mm";
            }

            // The rollers use space-separated variants, e.g. "yyyy-MM-dd" becomes "yyyy MM dd" and
            // "HH:mm" becomes "HH mm".
            String spaceDateTimeFormat = colonDateTimeFormat.Replace("-", " ");
            String spaceTimeFormat = colonTimeFormat.Replace(":", " ");
            rescoDatePicker.CustomFormat = colonDateTimeFormat;
            rescoDatePicker.RollersCustomDateFormat = spaceDateTimeFormat;
            rescoTimePicker.CustomFormat = colonTimeFormat;
            rescoTimePicker.RollersCustomTimeFormat = spaceTimeFormat;

            // Load runs after the caller's setters, so in add mode any ResultDateTime, ResultName,
            // ResultDialNumber or ResultMemo set beforehand is overwritten with now, "Unknown" and
            // empty strings.
            if (bIsAdd)
            {
                imageButtonTitleImage.TextDefault = FormMain.multiLang.GetStringByID("frmschdial_add_title");
                rescoDatePicker.Value = DateTime.Now;
                rescoTimePicker.Value = DateTime.Now;
                this.ResultName = "Unknown";
                this.ResultDialNumber = "";
                this.ResultMemo = "";
            }
            else
            {
                imageButtonTitleImage.TextDefault = FormMain.multiLang.GetStringByID("frmschdial_edit_title");
            }

        }

        private void menuItemOK_Click(object sender, EventArgs e)
        {
            // Only exactly empty text is rejected; whitespace passes. On failure the dialog stays
            // open.
            if (txtbName.Text == "")
            {
                MessageBox.Show(FormMain.multiLang.GetStringByID("frmschdial_msg_name"));
                return;
            }
            if (txtbDialNumber.Text == "")
            {
                MessageBox.Show(FormMain.multiLang.GetStringByID("frmschdial_msg_number"));
                return;
            }

            // Closing the input panel first makes EnabledChanged put panelBody1 back at its saved
            // top before the modal dialog ends.
            this.inputPanel1.Enabled = false;
            DialogResult = DialogResult.OK;
        }

        private void menuItemCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Top of the label above the focused text box, or 0 when none has focus; GotFocus sets it
        /// before enabling the panel so EnabledChanged reads the new offset.
        /// </summary>
        int iTop = 0;
        int iPanelBody1Top;
        private void txtbDateTime_GotFocus(object sender, EventArgs e)
        {
            iTop = this.lblDateTime.Top;
            this.inputPanel1.Enabled = true;
        }

        private void txtbDateTime_LostFocus(object sender, EventArgs e)
        {
            this.inputPanel1.Enabled = false;
            iTop = 0;
        }

        private void txtbName_GotFocus(object sender, EventArgs e)
        {
            iTop = this.lblName.Top;
            this.inputPanel1.Enabled = true;
        }

        private void txtbName_LostFocus(object sender, EventArgs e)
        {
            this.inputPanel1.Enabled = false;
            iTop = 0;
        }

        private void txtbDialNumber_GotFocus(object sender, EventArgs e)
        {
            iTop = this.lblDialNumber.Top;
            this.inputPanel1.Enabled = true;
        }

        private void txtbDialNumber_LostFocus(object sender, EventArgs e)
        {
            this.inputPanel1.Enabled = false;
            iTop = 0;
        }

        private void txtbMemo_GotFocus(object sender, EventArgs e)
        {
            iTop = this.lblMemo.Top;
            this.inputPanel1.Enabled = true;
        }

        private void txtbMemo_LostFocus(object sender, EventArgs e)
        {
            this.inputPanel1.Enabled = false;
            iTop = 0;
        }

        private void inputPanel1_EnabledChanged(object sender, EventArgs e)
        {
            // With the panel shown, the body moves up by the label's offset, e.g. with the name
            // box focused it moves up by the name label's top (147 at design scale), bringing that
            // label near the panel's top; when hidden, iTop is ignored.
            if (this.inputPanel1.Enabled)
                this.panelBody1.Top = iPanelBody1Top - iTop;
            else
                this.panelBody1.Top = iPanelBody1Top;

        }



        private void rescoDatePicker_GotFocus(object sender, EventArgs e)
        {
            // The pickers edit through their own rollers, so the soft keyboard is hidden, which
            // also slides the body back into place.
            this.inputPanel1.Enabled = false;
        }

        private void rescoTimePicker_GotFocus(object sender, EventArgs e)
        {
            this.inputPanel1.Enabled = false;
        }

        private void FormScheduledDialAddEdit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The title image button is disposed explicitly when the form closes.
            imageButtonTitleImage.Dispose();
        }
    }
}

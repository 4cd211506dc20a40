/*
 * Shows the stored scheduled dials in a list and lets the user add, edit, delete or place a call
 * from one. On load the form fills a typed dataset through a table adapter, recomputes each row's
 * status from its date and time against the current clock, writes that status back, and binds the
 * table to the list. The row buttons and the add menu change the same dataset and adapter, then
 * rebind the list and switch between the list panel and the empty-list panel. Both objects are
 * created in the load handler, so the click handlers depend on it having run, and the closing
 * handler disposes them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

using Resco.Controls.OutlookControls;
using Resco.Controls.AdvancedList;

using System.Data.SqlServerCe;
using WelroRio.datastore;
using WelroRio.datastore.userconfigDataSetTableAdapters;

namespace WelroRio
{
    public partial class FormScheduledDial : Form
    {
        #region Private data

        /// <summary>
        /// Backing value for Title; the setter also pushes it onto the title button.
        /// </summary>
        private string strTitle    = "";
        /// <summary>
        /// Filled only when the Call button is pressed, and read through ResultName.
        /// </summary>
        private string strResultName    = "";
        private string strResultPhoneNumber = "";

        /// <summary>
        /// Created in the load handler and rebuilt after each delete, so any reference to the old
        /// table is stale after a delete.
        /// </summary>
        userconfigDataSet dsScheduleDial;
        scheduledialTableAdapter adptScheduleDial;

        /// <summary>
        /// Icons for the status column, shared by the normal and selected status cells.
        /// </summary>
        ImageList imgLstSchedDialStatus;
        
        /// <summary>
        /// Add/edit dialog; edit disposes and recreates it on each use, while add reuses whatever
        /// instance is held.
        /// </summary>
        FormScheduledDialAddEdit frmSchedDialAddEdit;
        FormMain frmMainWnd;
        
        #endregion

        #region Private enum

        /// <summary>
        /// Not referenced anywhere in this class.
        /// </summary>
        private enum SCHEDDIALBUTTONS
        {
            BUTTON_CALL_NORMAL = 0, 
                BUTTON_CALL_PRESS, 
                BUTTON_EDIT_NORMAL, 
                BUTTON_EDIT_PRESS, 
                BUTTON_DEL_NORMAL, 
                BUTTON_DEL_PRESS, 
        }

        /// <summary>
        /// The integer values 0, 1 and 2 are stored in the schedule_status column and match the
        /// order in which the status icons are added on load.
        /// </summary>
        public enum SCHEDDIALSTATUS
        {
            SCHEDDIALSTATUS_READY, 
                SCHEDDIALSTATUS_ON, 
                SCHEDDIALSTATUS_PAST, 
        }

        #endregion

        /// <summary>
        /// The setter writes straight to the title button, so it must not be called before
        /// InitializeComponent has run.
        /// </summary>
        public string Title
        {
            get { return strTitle; }
            set { 
                strTitle = value;

                imageButtonTitleImage.TextDefault = strTitle;
            }
        }

        public string ResultName
        {
            get { return strResultName; }
        }

        public string ResultPhoneNumber
        {
            get { return strResultPhoneNumber; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frmMain">Access to other form(s)</param>
        public FormScheduledDial(FormMain frmMain)
        {
            // Kept so the Call button can reach the main form's call handler and current call
            // details.
            frmMainWnd = frmMain;

            InitializeComponent();
            imageButtonTitleImage.Enabled = true;

            // The localized texts replace the fixed captions set in the designer, so they have to
            // come after InitializeComponent.
            imageButtonTitleImage.TextDefault  = FormMain.multiLang.GetStringByID("frmschdial_title");
            menuItemAddSchedDial.Text = FormMain.multiLang.GetStringByID("frmschdial_adddial");
            menuItemBack.Text = FormMain.multiLang.GetStringByID("common_back");
            menuItemMenu.Text = FormMain.multiLang.GetStringByID("menu_main");


        }

        /// <summary>
        /// Called on load form
        /// </summary>
        /// <param name="sender">parent sender object</param>
        /// <param name="e">sender's parameter</param>
        private void FormScheduledDial_Load(object sender, EventArgs e)
        {
            // Created here instead of in the constructor, so the status cells have no image list
            // until the form has loaded.
            imgLstSchedDialStatus = new ImageList();

            // Change size because of default size will be stretch image some part
            imgLstSchedDialStatus.ImageSize = new Size(61, 46);
            

            // Image list for call status (ready, now, past)
            imgLstSchedDialStatus.Images.Add(WelroRio.Properties.Resources.icon_dial_ready);  // Ready
            // Keep this order in step with SCHEDDIALSTATUS: READY is 0, ON is 1 and PAST is 2.
            imgLstSchedDialStatus.Images.Add(WelroRio.Properties.Resources.icon_dial_on);     // Now
            imgLstSchedDialStatus.Images.Add(WelroRio.Properties.Resources.icon_dial_past);   // Past

            imgCellSchedStatus.ImageList = imgLstSchedDialStatus;
            imgCellSchedStatusSelected.ImageList = imgLstSchedDialStatus;
            
            // Background
            imageButtonTitleImage.ImageVgaDefault = WelroRio.Properties.Resources.sub_bar_bg_1;
            imageButtonTitleImage.BorderEnabled = false;

            // Button cells belong to the selected row template, so Call, Edit and Delete only
            // appear on the selected row.
            btnCellButtonSchedCall.ImageDefaultVGA = WelroRio.Properties.Resources.bt_call_normal;
            btnCellButtonSchedCall.ImagePressedVGA = WelroRio.Properties.Resources.bt_call_touch;
            btnCellButtonSchedCall.Text = "Call";

            btnCellButtonSchedEdit.ImageDefaultVGA = WelroRio.Properties.Resources.bt_edit_normal;
            btnCellButtonSchedEdit.ImagePressedVGA = WelroRio.Properties.Resources.bt_edit_touch;
            btnCellButtonSchedEdit.Text = "Edit";

            btnCellButtonSchedDel.ImageDefaultVGA = WelroRio.Properties.Resources.bt_del_normal;
            btnCellButtonSchedDel.ImagePressedVGA = WelroRio.Properties.Resources.bt_del_touch;
            btnCellButtonSchedDel.Text = "Del";

            // Button image
            imgBtnAddNew.ImageVgaDefault = WelroRio.Properties.Resources.add_account_bt_normal;
            imgBtnAddNew.ImageVgaPressed = WelroRio.Properties.Resources.add_account_bt_touch;
            imgBtnAddNew.BorderEnabled = false;

            // Load data
            rescoAdvLstSchedDial.DataRows.Clear();

            // Only SqlCeException is caught; a row whose date and time cannot be parsed throws a
            // FormatException, which escapes this handler.
            try
            {
                dsScheduleDial = new userconfigDataSet();
                adptScheduleDial = new scheduledialTableAdapter();

                // Fill must come first, since the status loop and the list binding both read the
                // filled table.
                adptScheduleDial.Fill(dsScheduleDial.scheduledial);
                if (dsScheduleDial.scheduledial.Count > 0)
                {
                    // Check past status and update CallStatus if need
                    DateTime dtmScheduleDate;

                    // Each row is written back on its own, so the stored status always agrees with
                    // the clock at the moment the form was opened.
                    foreach (DataRow row in dsScheduleDial.scheduledial.Rows)
                    {
                        // Check datetime is passed
                        dtmScheduleDate = DateTime.Parse(row["schedule_date"].ToString() + " " + row["schedule_time"]);
                        // Example: a row stored as yesterday's date with any time parses to a
                        // value earlier than Now and becomes PAST (2). This form sets only READY
                        // or PAST; ON is never assigned here.
                        if (dtmScheduleDate < DateTime.Now)
                        {
                            // Past
                            row["schedule_status"] = (int)SCHEDDIALSTATUS.SCHEDDIALSTATUS_PAST;
                        }
                        else
                        {
                            // Ready
                            row["schedule_status"] = (int)SCHEDDIALSTATUS.SCHEDDIALSTATUS_READY;
                        }

                        adptScheduleDial.Update(row);
                    }

                    // Add list items
                    rescoAdvLstSchedDial.DataSource = dsScheduleDial.scheduledial;
                    // The list is bound only when rows exist; an empty table shows the add-new
                    // panel instead.
                    rescoAdvLstSchedDial.Update();

                    // Visible panel
                    panelEmptyList.Visible = false;
                    panelList.Visible = true;
                }
                else
                {
                    // Visible panel
                    panelEmptyList.Visible = true;
                    panelList.Visible = false;
                }
            }
            catch (SqlCeException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Move back to previous screen
        /// </summary>
        /// <param name="sender">parent sender object</param>
        /// <param name="e">sender's parameter</param>
        private void menuItemBack_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it and returns
            // Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Called when clicked row button(call, edit, del) in a row
        /// </summary>
        /// <param name="sender">parent sender object</param>
        /// <param name="e">sender's parameter</param>
        private void rescoAdvLstSchedDial_ButtonClick(object sender, CellEventArgs e)
        {
            // Matches the cell Name strings set in the designer, not the field names, so renaming
            // a cell there silently disables its branch.
            switch (e.Cell.Name)
            {
                // Call Button    
                case "ButtonSchedCall":

                    // Get the phone number
                    strResultName = ((string)e.DataRow["schedule_name"]).ToString();
                    // The results are stored before the call check, so they hold the pressed row's
                    // values even when no call is made.
                    strResultPhoneNumber = ((string)e.DataRow["dialnumber"]).ToString();

                    // If calling is not possible, the method returns without setting DialogResult,
                    // so the form stays open.
                    if (frmMainWnd.welroRioHandler.IsPossibleMakeCall == false)
                    {
                        // Impossible to make a call
                        return;
                    }

                    // Send CP command
                    frmMainWnd.stCurrentCallDestInfo.iUserKey    = -1;
                    // A user key of -1 marks a destination that did not come from a stored user
                    // entry.
                    frmMainWnd.stCurrentCallDestInfo.strPeerName = strResultName;
                    frmMainWnd.stCurrentCallDestInfo.strPhoneNumber = strResultPhoneNumber;

                    // The call is started before this form closes; the OK result then tells the
                    // caller to return to the main screen.
                    frmMainWnd.FuncMakeCall(strResultPhoneNumber);

                    // Close this form and jump to main form
                    this.DialogResult = DialogResult.OK;
                    break;

                // Edit Button    
                case "ButtonSchedEdit":
                    // Dispose form first if exist.
                    if (frmSchedDialAddEdit != null)
                    {
                        frmSchedDialAddEdit.Dispose();
                    }
                    // A fresh dialog on every edit means its fields start only from the values
                    // copied in below.
                    frmSchedDialAddEdit = null;

                    frmSchedDialAddEdit = new FormScheduledDialAddEdit();

                    frmSchedDialAddEdit.IsAdd = false;
                    // These casts throw InvalidCastException if a column holds DBNull instead of a
                    // string.
                    frmSchedDialAddEdit.ResultDateTime = (string)e.DataRow["schedule_datetime"];
                    frmSchedDialAddEdit.ResultName = (string)e.DataRow["schedule_name"];
                    frmSchedDialAddEdit.ResultDialNumber = (string)e.DataRow["dialnumber"];
                    frmSchedDialAddEdit.ResultMemo = (string)e.DataRow["memo"];


                    // Result setting
                    if (frmSchedDialAddEdit.ShowDialog() == DialogResult.OK)
                    {
                        // Add new dial time if result value is valid
                        DateTime dtmSchedDateTime = DateTime.Parse(frmSchedDialAddEdit.ResultDateTime);

                        // Update new dial
                        try
                        {
                            // The count covers every stored row with the new date, time and
                            // number, which may include the row being edited.
                            int iDupCnt = (int)adptScheduleDial.GetDuplicatedRecordCount(dtmSchedDateTime.ToLongDateString(), dtmSchedDateTime.ToLongTimeString(), frmSchedDialAddEdit.ResultDialNumber);

                            // The row being edited matches itself when its date, time and number are kept.
                            DateTime dtmOrigDateTime = DateTime.Parse((string)e.DataRow["schedule_datetime"]);
                            if (dtmOrigDateTime.ToLongDateString() == dtmSchedDateTime.ToLongDateString() && dtmOrigDateTime.ToLongTimeString() == dtmSchedDateTime.ToLongTimeString() && (string)e.DataRow["dialnumber"] == frmSchedDialAddEdit.ResultDialNumber)
                            {
                                // Example: if only the memo changes, the lookup finds this row
                                // itself, so 1 becomes 0 and the save goes ahead. If the time is
                                // moved onto another entry with the same number, the count stays 1
                                // and nothing is saved, with no message shown.
                                iDupCnt--;
                            }

                            if (iDupCnt <= 0)
                            {
                                // The serial key is read from the hidden zero-size cell's row and
                                // used to find the matching row in the dataset.
                                int iSerial = int.Parse(e.DataRow["serial_key"].ToString());

                                // The filter uses the number from int.Parse, so the expression
                                // always has a plain integer value.
                                userconfigDataSet.scheduledialRow[] reRow = (userconfigDataSet.scheduledialRow[])dsScheduleDial.scheduledial.Select("serial_key=" + iSerial.ToString());
                                
                                if (reRow.Length > 0)
                                {
                                    userconfigDataSet.scheduledialRow row = reRow[0];

                                    // Update new dial
                                    row.schedule_date = dtmSchedDateTime.ToLongDateString();
                                    // Date and time are stored as long-format strings, the same
                                    // shape the load handler joins and parses again.
                                    row.schedule_time = dtmSchedDateTime.ToLongTimeString();
                                    row.schedule_datetime = frmSchedDialAddEdit.ResultDateTime;
                                    row.schedule_name = frmSchedDialAddEdit.ResultName;
                                    row.dialnumber = frmSchedDialAddEdit.ResultDialNumber;
                                    row.memo = frmSchedDialAddEdit.ResultMemo;

                                    // Set default status
                                    if (dtmSchedDateTime < DateTime.Now)
                                    {
                                        // Past
                                        row.schedule_status = (int)SCHEDDIALSTATUS.SCHEDDIALSTATUS_PAST;
                                    }
                                    else
                                    {
                                        // Ready
                                        row.schedule_status = (int)SCHEDDIALSTATUS.SCHEDDIALSTATUS_READY;
                                    }

                                    // Only this row is written back, and its status is recomputed
                                    // from the edited time, in the same way as on load.
                                    adptScheduleDial.Update(row);

                                    // Reload DataSource.
                                    rescoAdvLstSchedDial.DataSource = dsScheduleDial.scheduledial;
                                    rescoAdvLstSchedDial.Update();
                                }
                                else
                                {
                                    // No row in the dataset has this key; the break leaves the
                                    // switch without saving anything.
                                    break;
                                }
                            }
                        }
                        catch (SqlCeException ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    break;
                   // End of Edit

                // Delete
                case "ButtonSchedDel":
                    // Yes is the default button, so confirming is a single tap.
                    string strTmpString = FormMain.multiLang.GetStringByID("frmschdial_msg_error_delete_record");
                    string strMessageBoxCaption = FormMain.multiLang.GetStringByID("frmschdial_msg_error_confirm_del_caption");
                    MessageBoxButtons messageButtons = MessageBoxButtons.YesNo;

                    DialogResult result = MessageBox.Show(strTmpString, strMessageBoxCaption, messageButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.Yes)
                    {
                        // Delete item
                        int iSerial = int.Parse(e.DataRow["serial_key"].ToString());
                        
                        try
                        {
                            // The record is deleted in the database by its key, not through the
                            // dataset row, so the dataset still holds the old row until it is
                            // rebuilt below.
                            adptScheduleDial.Delete(iSerial);
                            adptScheduleDial.Update(dsScheduleDial.scheduledial);

                            // WARING! If DataSet is not initialize,  It not working even if adptScheduleDial.Update(dsScheduleDial.scheduledial); executed.
                            dsScheduleDial.scheduledial.Reset();

                            // The old table and dataset are disposed before being replaced, so
                            // nothing else should keep references to them.
                            dsScheduleDial.scheduledial.Dispose();
                            dsScheduleDial.Dispose();

                            // Re-load data
                            dsScheduleDial = new userconfigDataSet();
                            adptScheduleDial.Fill(dsScheduleDial.scheduledial);

                            // Existing list rows are cleared before rebinding so the deleted entry
                            // is not left on screen.
                            rescoAdvLstSchedDial.DataRows.Clear();
                            rescoAdvLstSchedDial.DataSource = dsScheduleDial.scheduledial;
                            rescoAdvLstSchedDial.Update();
                        }
                        catch (SqlCeException ex)
                        {
                            MessageBox.Show(ex.Message);
                        }

                        // Set visible grid or empty panel
                        if (dsScheduleDial.scheduledial.Count == 0)
                        {
                            // Visible panel
                            panelEmptyList.Visible = true;
                            panelList.Visible = false;
                        }
                        else
                        {
                            // Visible panel
                            panelEmptyList.Visible = false;
                            panelList.Visible = true;
                        }
                    }
                    break;
                // End of Delete
            }
        }

        /// <summary>
        /// Called when user selected Add menu 
        /// </summary>
        /// <param name="sender">parent sender object</param>
        /// <param name="e">sender's parameter</param>
        private void menuItemAddSchedDial_Click(object sender, EventArgs e)
        {
            // Create object if it has not been created yet.
            if (frmSchedDialAddEdit == null) frmSchedDialAddEdit = new FormScheduledDialAddEdit();
            // Only IsAdd is reset here; any other values left in a reused dialog come from its
            // previous use.
            frmSchedDialAddEdit.IsAdd = true;

            // Get result if return OK
            if (frmSchedDialAddEdit.ShowDialog() == DialogResult.OK)
            {
                // Add new dial time if result value is valid
                DateTime dtmSchedDateTime = DateTime.Parse(frmSchedDialAddEdit.ResultDateTime);
                // This lookup and the parse above sit outside the try block, so their exceptions
                // are not caught here.
                int iDupCnt = (int)adptScheduleDial.GetDuplicatedRecordCount(dtmSchedDateTime.ToLongDateString(), dtmSchedDateTime.ToLongTimeString(), frmSchedDialAddEdit.ResultDialNumber);

                // Example: adding a dial with the same date, time and number as a stored one
                // returns 1, shows the duplicate message, and leaves the dialog result unsaved.
                if (iDupCnt > 0)
                {
                    // Duplicated key
                    MessageBox.Show(FormMain.multiLang.GetStringByID("frmschdial_msg_error_duplcated_record"));
                    return;
                }

                // Not duplicated item
                try
                {
                    // Create new row and insert values

                    userconfigDataSet.scheduledialRow row;
                    // The row is created from the current table so that it carries that table's
                    // schema and can be added to it.
                    row = dsScheduleDial.scheduledial.NewscheduledialRow();

                    row.schedule_date     = dtmSchedDateTime.ToLongDateString();
                    row.schedule_time     = dtmSchedDateTime.ToLongTimeString();
                    row.schedule_datetime = frmSchedDialAddEdit.ResultDateTime;
                    row.schedule_name     = frmSchedDialAddEdit.ResultName;
                    row.dialnumber        = frmSchedDialAddEdit.ResultDialNumber;
                    row.memo              = frmSchedDialAddEdit.ResultMemo;

                    // Set default status
                    if (dtmSchedDateTime < DateTime.Now)
                    {
                        // Past
                        row.schedule_status = (int)SCHEDDIALSTATUS.SCHEDDIALSTATUS_PAST;
                    }
                    else
                    {
                        // Ready
                        row.schedule_status = (int)SCHEDDIALSTATUS.SCHEDDIALSTATUS_READY;
                    }

                    dsScheduleDial.scheduledial.AddscheduledialRow(row);
                    // Update writes back every pending change in the table, including the newly
                    // added row.
                    adptScheduleDial.Update(dsScheduleDial.scheduledial);

                    rescoAdvLstSchedDial.DataRows.Clear();
                    rescoAdvLstSchedDial.DataSource = dsScheduleDial.scheduledial;
                    rescoAdvLstSchedDial.Update();
                }
                catch (SqlCeException ex)
                {
                    // Unlike the other handlers, this message starts with a localized prefix
                    // before the exception text.
                    MessageBox.Show(FormMain.multiLang.GetStringByID("frmschdial_msg_error_schdial_error") + " => " + ((string)ex.Message).ToString());
                }

                // Set visible grid or empty panel
                if (rescoAdvLstSchedDial.DataRows.Count == 1)
                {
                    // Visible panel
                    panelEmptyList.Visible = false;
                    panelList.Visible = true;
                }
            }
        }

        /// <summary>
        /// Called when Add button in Empty list was clicked
        /// </summary>
        /// <param name="sender">parent sender object</param>
        /// <param name="e">sender's parameter</param>
        private void imgBtnAddNew_Click(object sender, EventArgs e)
        {
            // Shares the add logic with the menu item, so both entry points behave the same.
            menuItemAddSchedDial_Click(sender, e);
        }

        /// <summary>
        /// Releases the list, data objects and cells when the form closes, so the instance cannot
        /// be shown again after this.
        /// </summary>
        private void FormScheduledDial_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Free Some Object
            if (rescoAdvLstSchedDial.DataRows.Count > 0)
            {
                // Rows are removed from the last index downward so that each removal leaves the
                // lower indices unchanged.
                for (int i = rescoAdvLstSchedDial.DataRows.Count - 1; i >= 0; i--)
                {
                    rescoAdvLstSchedDial.DataRows.RemoveAt(i);
                }
            }

            rescoAdvLstSchedDial.Dispose();

            // These objects are created in the load handler, so closing before load has run would
            // meet null references here.
            dsScheduleDial.scheduledial.Dispose();
            dsScheduleDial.Dispose();
            adptScheduleDial.Dispose();

            imgCellSchedStatus.Dispose();
            imgCellSchedStatusSelected.Dispose();
            // Only the images are cleared here; the image list object itself is left to the
            // garbage collector.
            imgLstSchedDialStatus.Images.Clear();
            

            rescoAdvLstSchedDial.Dispose();
            imageButtonTitleImage.Dispose();

            btnCellButtonSchedCall.Dispose();
            btnCellButtonSchedEdit.Dispose();
            btnCellButtonSchedDel.Dispose();

            // Any dialog left over from add or edit is released along with the form.
            if (frmSchedDialAddEdit != null) frmSchedDialAddEdit.Dispose();
            frmSchedDialAddEdit = null;
        }

    }
}

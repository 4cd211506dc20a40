/*
 * Keeps the main form's communication history and settings in step with events from the call and
 * messaging handlers. Call status events drive the call tab and, when a call ends, become call-log
 * records. Those records, incoming SMS and any other record go through AddLogs, which passes each
 * to welroRioHandler as a recent-log request and stores it locally. The logs grid is then re-read
 * as the newest 50 rows of the chosen kind. General options live in the shared stGenOption, and
 * the setters that change it write the whole structure back to the database. Menu handlers open
 * forms or switch the call tab's mode, and OnAppExit shuts the handlers down in order before
 * ending the application.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Threading;

using System.Text;
using System.IO;
using Microsoft.WindowsMobile.PocketOutlook;
using Microsoft.WindowsCE.Forms;
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;
using System.Collections;
using Resco.Audio;
using Resco.Controls.AdvancedTree;
using Resco.Controls.AdvancedList.DataSources;
using Resco.Controls.AdvancedList;
using Resco.Controls.AdvancedComboBox;
using Resco.ProgressBar;
using Resco.Controls.SmartGrid;
using WelroRio.datastore;

namespace WelroRio
{
    //////////////////////////////////////////////////////////////////////////////
    // Form delegates

    //////////////////////////////////////////////////////////////////////////////
    // Form class
    public partial class FormMain : Form
    {
        //////////////////////////////////////////////////////////////////////////////
        // Load logs from database
        public void LoadLogsFromDB(LOGS_DISPLAY_TYPE logDisplayType)
        {
            // Callbacks can arrive on other threads, so the call is re-run on the UI thread
            // through Invoke, which waits for it. The original call then returns, so the grid is
            // only touched from the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new OnLoadLogsFromDB(LoadLogsFromDB),
                    new object[] { logDisplayType });
                return;
            }

            // The connection string is rebuilt on every load from strAppPath, so the database read
            // is the userconfig.sdf file in the datastore folder beside the program.
            connetionString = "Data Source="+ strAppPath +@"\datastore\userconfig.sdf" +
                ";Password=YOUR_DB_PASSWORD;Persist Security Info=True";

            SqlCeConnection fileDB = new SqlCeConnection(connetionString);
            StringBuilder where_clause = new StringBuilder();

            // Each display type maps to one or two service_type values. DISPLAY_ALL and any
            // unlisted value reach default, leave the clause empty and so load every kind of
            // record. The call view holds incoming and outgoing calls only: missed calls have
            // their own view, and conference records appear only in the unfiltered list.
            switch (logDisplayType)
            {
                case LOGS_DISPLAY_TYPE.DISPLAY_CALL:
                    where_clause.Append(
                        String.Format(" WHERE service_type={0} OR service_type={1} ",
                        (int)LOG_TYPE.LOG_IC, (int)LOG_TYPE.LOG_OG));
                    break;
                case LOGS_DISPLAY_TYPE.DISPLAY_IM:
                    where_clause.Append(
                        String.Format(" WHERE service_type={0} ",
                        (int)LOG_TYPE.LOG_IM));
                    break;
                case LOGS_DISPLAY_TYPE.DISPLAY_FILESEND:
                    where_clause.Append(
                        String.Format(" WHERE service_type={0} OR service_type={1} ",
                        (int)LOG_TYPE.LOG_FILE_SEND_RESULT, (int)LOG_TYPE.LOG_FILE_RECEIVED_RESULT ));
                    break;
                case LOGS_DISPLAY_TYPE.DISPLAY_SMS:
                    where_clause.Append(
                        String.Format(" WHERE service_type={0} OR service_type={1} ",
                        (int)LOG_TYPE.LOG_SMSSEND, (int)LOG_TYPE.LOG_SMSRECEIVE));
                    break;
                case LOGS_DISPLAY_TYPE.DISPLAY_NOTE:
                    where_clause.Append(
                        String.Format(" WHERE service_type={0} OR service_type={1} ",
                        (int)LOG_TYPE.LOG_NOTE_SEND, (int)LOG_TYPE.LOG_NOTE_RECEIVE));
                    break;
                case LOGS_DISPLAY_TYPE.DISPLAY_MISSEDCALL:
                    where_clause.Append(
                        String.Format(" WHERE service_type={0} ",
                        (int)LOG_TYPE.LOG_MISSED_CALL));
                    break;
                default:
                    break;
            }

            // Open runs before the try, so only failures of the query and binding reach the
            // message box; once open, the finally closes the connection whether binding worked or
            // not.
            fileDB.Open();
            // Only the 50 newest rows are read, ordered by dateinf and then timeinf, both
            // descending. The filter text is built from enum values, never from user input.
            SqlCeDataAdapter getData = new SqlCeDataAdapter("SELECT TOP (50) * FROM logs" + where_clause.ToString() + " ORDER BY dateinf DESC, timeinf DESC;", fileDB);
            try
            {
                DataSet data = new DataSet();
                // Fill names its table "logs"; it is the only table in the set, so Tables[0] is
                // that table.
                getData.Fill(data, "logs");

                // Clearing the rows first drops what the previous load showed, and the grid then
                // shows the new table's default view.
                rescoGridLogs.Rows.Clear();
                this.rescoGridLogs.DataSource = data.Tables[0].DefaultView;
                this.rescoGridLogs.Update();

                data.Dispose();
             }
             catch (Exception ex)
             {
                 MessageBox.Show(ex.Message);
             }
             finally
             {
                 getData.Dispose();
                 fileDB.Close();
             }
        }

        //////////////////////////////////////////////////////////////////////////////
        // Add logs to database
        public void AddLogs(ref LogsInfo stLogs)
        {
            // Sending the record is tried on its own. If the send throws, the message is shown and
            // the record is still stored locally below.
            try
            {
                DateTime dt = DateTime.Now;

                // Date and time are filled in only when the caller left them null. The time is
                // zero-padded: 9:05:03 becomes "09:05:03".
                if (stLogs.strDateInf == null)
                    stLogs.strDateInf = String.Format("{0}-{1:d2}-{2:d2}",
                        dt.Year, dt.Month, dt.Day);

                if (stLogs.strTimeInf == null)
                    stLogs.strTimeInf = String.Format("{0:d2}:{1:d2}:{2:d2}",
                        dt.Hour, dt.Minute, dt.Second);

                // A missing number, line or file name becomes empty text, so neither the request
                // nor the database write receives null for these fields.
                if (stLogs.strNumberInf == null)
                    stLogs.strNumberInf = String.Empty;

                if (stLogs.strCoLineNo == null)
                    stLogs.strCoLineNo = String.Empty;

                if (stLogs.strFileName == null)
                    stLogs.strFileName = String.Empty;

                // The request takes the peer key as 8 hex digits, as its other keys.
                welroRioHandler.SendRecentLogReq((int)stLogs.logtypeServiceType,
                    CCommonFunctionsLib.IntToHex(stLogs.iPeerKey, 8), stLogs.strDateInf, stLogs.strTimeInf,
                    stLogs.strNumberInf, stLogs.strCoLineNo , stLogs.strFileName, stLogs.iFileSize, stLogs.iFSResult);
                
            }
            catch (Exception e)
            {
                MessageBox.Show("SendRecentLogReq Err - " + e.Message);
            }

            // This runs after the try whatever the send did. The ref lets the database handler see
            // the defaults filled in above.
            ucsDBHandler.AddLogsToDB(ref stLogs);
        }

        ////////////////////////////////////////////////////////////////////////////////
        // Display log detail information
        private void rescoImgBtnLogsDetailButton_Click(object sender, EventArgs e)
        {

            // An earlier detail form is disposed before a new one is made, so frmLogsDetailInfo
            // holds one instance at a time.
            if (frmLogsDetailInfo != null)
            {
                frmLogsDetailInfo.Dispose();
                frmLogsDetailInfo = null;
            }

            frmLogsDetailInfo = new FormLogDetailInfo(this);

            // A negative row index means no row is selected. The dialog is still shown in that
            // case, with only its caption set.
            int iRowIndex = rescoGridLogs.SelectedCell.RowIndex;

            if (iRowIndex >= 0)
            {
                Resco.Controls.SmartGrid.Row rowLogsData = rescoGridLogs.Rows[iRowIndex];
                frmLogsDetailInfo.Title = multiLang.GetStringByID("frmlog_detail_title");

                // The stored service_type is unboxed to LOG_TYPE, so the column must hold an int.
                // Each case sets the type label and, where the row has the data, the content text.
                // IM records and unknown types leave the content unset.
                switch ((LOG_TYPE)rowLogsData["service_type"])
                {
                    case LOG_TYPE.LOG_IC:
                        frmLogsDetailInfo.ServiceType = "Incoming call";
                        if (rowLogsData["numberinf"] != null)
                            frmLogsDetailInfo.Contents = "Call from " + Environment.NewLine + rowLogsData["numberinf"].ToString();
                        break;
                    case LOG_TYPE.LOG_OG:
                        frmLogsDetailInfo.ServiceType = "Outgoing call";
                        if (rowLogsData["numberinf"] != null)
                            frmLogsDetailInfo.Contents = "Call to " + Environment.NewLine + rowLogsData["numberinf"];
                        break;
                    case LOG_TYPE.LOG_CONF:
                        frmLogsDetailInfo.ServiceType = "Conference call";
                        frmLogsDetailInfo.Contents = "Conference call";
                        break;
                    case LOG_TYPE.LOG_IM:
                        frmLogsDetailInfo.ServiceType = multiLang.GetStringByID("im_text");
                        break;
                    case LOG_TYPE.LOG_FILE_SEND_RESULT:
                        frmLogsDetailInfo.ServiceType = multiLang.GetStringByID("fs_sending_title");
                        // Both file columns must be non-null to get content. For example, name
                        // "a.txt" and size 1024 give two lines, "<name label> : a.txt" and "<size
                        // label> : 1024", with the labels in the current language.
                        if (rowLogsData["file_name"] != DBNull.Value && rowLogsData["file_size"] != DBNull.Value)
                            frmLogsDetailInfo.Contents = multiLang.GetStringByID("fs_file_name") + " : " + rowLogsData["file_name"].ToString() + Environment.NewLine +
                                multiLang.GetStringByID("fs_file_size") + " : " + ((string)(rowLogsData["file_size"].ToString()));
                        break;
                    case LOG_TYPE.LOG_FILE_RECEIVED_RESULT:
                        frmLogsDetailInfo.ServiceType = multiLang.GetStringByID("fs_receive_title");
                        if (rowLogsData["file_name"] != DBNull.Value && rowLogsData["file_size"] != DBNull.Value)
                            frmLogsDetailInfo.Contents = multiLang.GetStringByID("fs_file_name") + " : " + rowLogsData["file_name"].ToString() + Environment.NewLine + 
                            multiLang.GetStringByID("fs_file_size") + " : " + ((string)(rowLogsData["file_size"].ToString()));
                        break;
                    case LOG_TYPE.LOG_SMSSEND:
                        frmLogsDetailInfo.ServiceType = "Sent SMS";
                        if (rowLogsData["contents"] != DBNull.Value)
                            frmLogsDetailInfo.Contents = "SMS" + " : " + Environment.NewLine +
                                rowLogsData["contents"].ToString();
                        break;
                    case LOG_TYPE.LOG_SMSRECEIVE:
                        frmLogsDetailInfo.ServiceType = "Received SMS";
                        if (rowLogsData["contents"] != DBNull.Value)
                            frmLogsDetailInfo.Contents = "SMS" + " : " + Environment.NewLine +
                                rowLogsData["contents"].ToString();
                        break;
                    case LOG_TYPE.LOG_NOTE_SEND:
                        frmLogsDetailInfo.ServiceType = "Note Send";
                        // Note rows read contents without a check; a DBNull value there turns into
                        // empty text through ToString.
                        frmLogsDetailInfo.Contents = rowLogsData["contents"].ToString();
                        break;
                    case LOG_TYPE.LOG_NOTE_RECEIVE:
                        frmLogsDetailInfo.ServiceType = "Note Receive";
                        frmLogsDetailInfo.Contents = rowLogsData["contents"].ToString();
                        break;
                    case LOG_TYPE.LOG_MISSED_CALL:
                        frmLogsDetailInfo.ServiceType = "Missed call";
                        if (rowLogsData["numberinf"] != null)
                            frmLogsDetailInfo.Contents = "Call from " + Environment.NewLine + rowLogsData["numberinf"].ToString();
                        break;
                    default:
                        break;
                }
               
                //User Info Setting
                frmLogsDetailInfo.DestUserKey = (int)rowLogsData["peer_key"];
                // The peer key, name and date-time are copied for every row type, so the loaded
                // table must carry these columns.
                frmLogsDetailInfo.DestName = rowLogsData["first_name"].ToString();
                frmLogsDetailInfo.DateTime = rowLogsData["datetime"].ToString();
            }
            //Dialog Title Setting
            strCaption = this.Text;
            // The main form's caption is kept in strCaption and moved to the dialog. The main
            // form's text stays empty while the dialog is open.
            frmLogsDetailInfo.Text = strCaption;
            this.Text = "";

            // ShowDialog blocks until the dialog closes. The form is then disposed and the field
            // cleared.
            frmLogsDetailInfo.ShowDialog();
            frmLogsDetailInfo.Dispose();
            frmLogsDetailInfo = null;
        }

        //////////////////////////////////////////////////////////////////////////////
        // Search logs from database
        private void rescoImgBtnLogsSearch_Click(object sender, EventArgs e)
        {
            // Focus moves to the search button before the text box is read.
            rescoImgBtnLogsSearch.Focus();

            // Empty or blank text does nothing. Otherwise the trimmed text goes to the string
            // overload of LoadLogsFromDB under a wait cursor.
            if (txtbLogsSearch.Text.Trim().Length > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                LoadLogsFromDB(txtbLogsSearch.Text.Trim());
                Cursor.Current = Cursors.Default;
            }
        }

        //////////////////////////////////////////////////////////////////////////////
        // Set incoming SMS information from WelroRioHandler set event function
        public void SetRcvSMSInfo(string strSender, string strSMSMsg)
        {
            try
            {
                // The SMS record sets its own date, time and combined "date time" text, so AddLogs
                // keeps them rather than filling its own.
                DateTime dt = DateTime.Now;
                LogsInfo stLogsData = new LogsInfo();
                stLogsData.logtypeServiceType = LOG_TYPE.LOG_SMSRECEIVE;
                stLogsData.logtypeIconType = LOGS_ICON_TYPE.ICON_SMS_IN;
                stLogsData.strDateInf = String.Format("{0}-{1:d2}-{2:d2}",
                    dt.Year, dt.Month, dt.Day);
                stLogsData.strTimeInf = String.Format("{0:d2}:{1:d2}:{2:d2}",
                    dt.Hour, dt.Minute, dt.Second);
                stLogsData.strDateTime = stLogsData.strDateInf + " " +
                    stLogsData.strTimeInf;
                stLogsData.strMsg = strSMSMsg;
                stLogsData.strNumberInf = strSender;

                //WelroRio Owner 조회
                if (dbPresInfo != null && dbPresInfo.IsInitialized && 
                    dbPresInfo.Tables[0].Rows.Count > 0)
                {
                    // The sender is looked up among the presence rows by desktop_phone1. A single
                    // quote is doubled for the Select filter, so a'b becomes a''b, and a null
                    // sender is searched as empty text.
                    DataRow[] drowPresInfo = dbPresInfo.Tables[0].Select
                        (String.Format("desktop_phone1='{0}'", (strSender ?? String.Empty).Replace("'", "''")));
                    if (drowPresInfo.Length > 0)
                    {
                        // Only the first match is used; with no match, the peer name and key keep
                        // their defaults. A member_key that does not parse throws, is caught
                        // below, and no log is added.
                        DataRow drPresInfo = drowPresInfo[0];
                        stLogsData.strPeerName = drPresInfo["first_name"].ToString();
                        stLogsData.iPeerKey = Int32.Parse(drPresInfo["member_key"].ToString());
                    }
                }

                AddLogs(ref stLogsData);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            // This sits outside the try, so the full list is reloaded even when building or
            // storing the record failed.
            LoadLogsFromDB(LOGS_DISPLAY_TYPE.DISPLAY_ALL);
        }

        //////////////////////////////////////////////////////////////////////////////
        // Receive call information from REAL UCS Server, based in event
        public void RcvCallInfo(int iIndex, uint uiCallID, uint uiCallType,
            uint uiCallStatus, uint uiCallDetailStatus, string strCounterParty, string strCoLine)
        {
            // Same marshalling as LoadLogsFromDB: the work runs once on the UI thread, and the
            // status fields at the end are saved there.
            if (this.InvokeRequired)
            {
                this.Invoke(new OnRcvCallInfo(RcvCallInfo),
                    new object[] { iIndex, uiCallID, uiCallType, uiCallStatus, 
                        uiCallDetailStatus, strCounterParty, strCoLine });
                return;
            }

            DebugTrace(String.Format("[DEBUG_INFO] FormMain.RcvCallInfo() - iIndex:{0}, uiCallID:{1}, uiCallType:{2}, uiCallStatus:{3}, uiCallDetailStatus:{4}, strCounterParty:{5}, strCoLine:{6}", iIndex, uiCallID, uiCallType, uiCallStatus, uiCallDetailStatus, strCounterParty, strCoLine));

            // Disable / Enable  무전 toolbtn
            if (uiCallStatus == (uint)_UCTI_CALL_STATUS.UCTI_CALL_IDLE)
            {
                // The simple-screen menu item is available only while the reported status is idle.
                mnuItmSimpleScreen.Enabled = true;
            }
            else
            {
                mnuItmSimpleScreen.Enabled = false;
            }

            // A connected status with DISCONNECT_NO_REASON is taken as an outgoing call.
            // bCallDirectionOutBefore records this so the end branch can log the call as outgoing.
            if (uiCallStatus == (uint)_UCTI_CALL_STATUS.UCTI_CALL_CONNECTED &&
                uiCallDetailStatus == (uint)_UCTI_CALL_DETAIL_STATUS.DISCONNECT_NO_REASON)  // Out going
            {
                bCallDirectionOutBefore = true;

                // The peer is resolved from the counter-party digits only while iUserKey is -1 and
                // the digits are not empty, so the lookup happens once per call. The end branch
                // resets the key to -1.
                if (stCurrentCallDestInfo.iUserKey == -1 && strCounterParty != String.Empty)
                {
                    FindCallInfoFromDigitsEx(strCounterParty, false);
                }

                // The tab and mode are reset only when the call tab is not already showing a dial,
                // reply or forward screen. Repeated events for the same call therefore leave the
                // current screen and digits alone.
                if (tabControlMain.SelectedIndex != 2 || (tabControlMain.SelectedIndex == 2 && !(CallMode == (int)CALLMODE.CALLMODE_DIAL || CallMode == (int)CALLMODE.CALLMODE_REPLY || CallMode == (int)CALLMODE.CALLMODE_FORWARD)))
                {
                    tabControlMain.SelectedIndex = 2;
                    CallMode = (int)CALLMODE.CALLMODE_DIAL;

                    ClearDigitsText();
                    AddDigitsText(strCounterParty);

                    DisplayDestList((_UCTI_CALL_STATUS)uiCallStatus, strCounterParty);
                }
            }   
            else if (uiCallStatus == (uint)_UCTI_CALL_STATUS.UCTI_CALL_ALERTING)  // Ring back
            { 
                // Ring back keeps the digits already shown; only the destination list is redrawn.
                if (stCurrentCallDestInfo.iUserKey == -1 && strCounterParty != String.Empty)
                {
                    FindCallInfoFromDigitsEx(strCounterParty, false);
                }

                if (tabControlMain.SelectedIndex != 2 || (tabControlMain.SelectedIndex == 2 && !(CallMode == (int)CALLMODE.CALLMODE_DIAL || CallMode == (int)CALLMODE.CALLMODE_REPLY || CallMode == (int)CALLMODE.CALLMODE_FORWARD)))
                {
                    tabControlMain.SelectedIndex = 2;
                    CallMode = (int)CALLMODE.CALLMODE_DIAL;

                    DisplayDestList((_UCTI_CALL_STATUS)uiCallStatus, strCounterParty);
                }
            }
            else if (uiCallStatus == (uint)_UCTI_CALL_STATUS.UCTI_CALL_RINGING)  // incoming
            { 
                // A ringing status marks the call as incoming for the end branch.
                bCallDirectionOutBefore = false;

                if (stCurrentCallDestInfo.iUserKey == -1 && strCounterParty != String.Empty)
                {
                    FindCallInfoFromDigitsEx(strCounterParty, false);
                }

                if (tabControlMain.SelectedIndex != 2 || (tabControlMain.SelectedIndex == 2 && !(CallMode == (int)CALLMODE.CALLMODE_DIAL || CallMode == (int)CALLMODE.CALLMODE_REPLY || CallMode == (int)CALLMODE.CALLMODE_FORWARD)))
                {
                    tabControlMain.SelectedIndex = 2;
                    CallMode = (int)CALLMODE.CALLMODE_REPLY;

                    ClearDigitsText();
                    AddDigitsText(strCounterParty);

                    DisplayOfferingConnectedList(true, (_UCTI_CALL_STATUS)uiCallStatus, strCounterParty);
                }

            }
            else if (uiCallStatus == (uint)_UCTI_CALL_STATUS.UCTI_CALL_ESTABLISHED)  // connected
            {
                // ba is false only for a conference, and it is passed on to
                // DisplayOfferingConnectedList.
                bool ba = true;

                if (uiCallDetailStatus == (uint)_UCTI_CALL_DETAIL_STATUS.CONFERENCECALL)
                {
                    ba = false;
                }
                else
                {
                    ba = true;
                }

                if (stCurrentCallDestInfo.iUserKey == -1 && strCounterParty != String.Empty)
                {
                    FindCallInfoFromDigitsEx(strCounterParty, false);
                }

                // Here the screen is kept when it is already in connect, forward or group-call
                // mode.
                if (tabControlMain.SelectedIndex != 2 || (tabControlMain.SelectedIndex == 2 && !(CallMode == (int)CALLMODE.CALLMODE_CONNECT || CallMode == (int)CALLMODE.CALLMODE_FORWARD || CallMode == (int)CALLMODE.GROUPCALL)))
                {
                    tabControlMain.SelectedIndex = 2;
                    CallMode = (int)CALLMODE.CALLMODE_CONNECT;

                    ClearDigitsText();
                    AddDigitsText(strCounterParty);

                    DisplayOfferingConnectedList(ba, (_UCTI_CALL_STATUS)uiCallStatus, strCounterParty);
                }
            }
            else if (uiCallStatus == (uint)_UCTI_CALL_STATUS.UCTI_CALL_IDLE &&
                uiCallDetailStatus == (uint)_UCTI_CALL_DETAIL_STATUS.DISCONNECT_NO_REASON &&
                uiCallStatusBefore != (uint)_UCTI_CALL_STATUS.UCTI_CALL_IDLE)  // End
            {
                // This branch runs on the move into idle with no reason given. It runs once per
                // call: a second idle event finds uiCallStatusBefore already idle and logs
                // nothing.
                LogsInfo stCallLogs = new LogsInfo();

                DateTime dtNowTime = DateTime.Now;
                stCallLogs.strDateInf = String.Format("{0}-{1:d2}-{2:d2}",
                    dtNowTime.Year, dtNowTime.Month, dtNowTime.Day);
                stCallLogs.strTimeInf = String.Format("{0:d2}:{1:d2}:{2:d2}",
                    dtNowTime.Hour, dtNowTime.Minute, dtNowTime.Second);

                // The record type comes from the status before the end. Established gives a
                // conference, outgoing or incoming record, chosen by the last detail status and
                // bCallDirectionOutBefore. Ringing gives a missed call. Any other earlier status,
                // such as alerting, stores no record. A conference record carries no peer or
                // number, and AddLogs turns those into empty text.
                if (uiCallStatusBefore == (uint)_UCTI_CALL_STATUS.UCTI_CALL_ESTABLISHED)
                {
                    if (uiCallDetailStatusBefore == (uint)_UCTI_CALL_DETAIL_STATUS.CONFERENCECALL)
                    {
                        stCallLogs.logtypeServiceType = LOG_TYPE.LOG_CONF;
                        stCallLogs.logtypeIconType = LOGS_ICON_TYPE.ICON_GROUPCALL;
                    }
                    else if (bCallDirectionOutBefore)
                    {
                        stCallLogs.logtypeServiceType = LOG_TYPE.LOG_OG;
                        stCallLogs.logtypeIconType = LOGS_ICON_TYPE.ICON_CALL_OUT;
                        stCallLogs.iPeerKey = stCurrentCallDestInfo.iUserKey;
                        stCallLogs.strNumberInf = stCurrentCallDestInfo.strPhoneNumber;
                        stCallLogs.strPeerName = stCurrentCallDestInfo.strPeerName;
                    }
                    else
                    {
                        stCallLogs.logtypeServiceType = LOG_TYPE.LOG_IC;
                        stCallLogs.logtypeIconType = LOGS_ICON_TYPE.ICON_CALL_IN;
                        stCallLogs.iPeerKey = stCurrentCallDestInfo.iUserKey;
                        stCallLogs.strNumberInf = stCurrentCallDestInfo.strPhoneNumber;
                        stCallLogs.strPeerName = stCurrentCallDestInfo.strPeerName;
                    }

                    AddLogs(ref stCallLogs);
                }
                else if (uiCallStatusBefore == (uint)_UCTI_CALL_STATUS.UCTI_CALL_RINGING)
                {
                    stCallLogs.logtypeServiceType = LOG_TYPE.LOG_MISSED_CALL;
                    stCallLogs.logtypeIconType = LOGS_ICON_TYPE.ICON_CALL_MISS;
                    stCallLogs.iPeerKey = stCurrentCallDestInfo.iUserKey;
                    stCallLogs.strNumberInf = stCurrentCallDestInfo.strPhoneNumber;
                    stCallLogs.strPeerName = stCurrentCallDestInfo.strPeerName;
                    AddLogs(ref stCallLogs);

                    // For example, with two missed calls counted so far, a call that rings and
                    // goes idle raises the count to 3, and that value is passed to
                    // ReceiveVMMsgCount.
                    iMissedCallCount++;

                    ReceiveVMMsgCount(iMissedCallCount);
                }

                // The call view is reloaded after every end, even when no record was added.
                LoadLogsFromDB(LOGS_DISPLAY_TYPE.DISPLAY_CALL);

                // A conference screen on the call tab stays as it is. Otherwise the tab returns to
                // idle with empty digits.
                if (tabControlMain.SelectedIndex != 2 || (tabControlMain.SelectedIndex == 2 && CallMode != (int)CALLMODE.CALLMODE_CONFERENCE))
                {
                    tabControlMain.SelectedIndex = 2;
                    CallMode = (int)CALLMODE.CALLMODE_IDLE;

                    ClearDigitsText();
                }

                // The current peer is reset so the next call resolves its own peer from its
                // digits.
                stCurrentCallDestInfo.iUserKey = -1;
                stCurrentCallDestInfo.strPeerName = "Unknown";
                stCurrentCallDestInfo.strPhoneNumber = "";

                bCallDirectionOutBefore = false;
            }

            // The last status and detail are saved on every event, after the branches, because the
            // end branch decides on them.
            uiCallStatusBefore = uiCallStatus;
            uiCallDetailStatusBefore = uiCallDetailStatus;
        }

        public int GetDisplayLanguageType()
        {
            return stGenOption.iLanguageType;
        }

        public void SetDisplayLanguageType(int iLangType)
        {
            // Setting the language saves the whole stGenOption, not just this field.
            stGenOption.iLanguageType = iLangType;
            ucsDBHandler.SaveGeneralOptionToDB(ref stGenOption);
        }

        public void GetRcvFileFolderInfo(ref StringBuilder strRcvFileFolder)
        {
            // The configured folder, or else the default one beside the program, is created if
            // missing and returned through the builder.
            if (stGenOption.strRcvFileFolder != null && stGenOption.strRcvFileFolder != String.Empty)
            {
                if (!Directory.Exists(stGenOption.strRcvFileFolder))
                {
                    Directory.CreateDirectory(stGenOption.strRcvFileFolder);
                }

                // Append adds to whatever the builder already holds, so callers pass an empty one,
                // as menuItemOpenRcvFile does.
                strRcvFileFolder.Append(stGenOption.strRcvFileFolder);
            }
            else
            {
                //Filefolder setting            
                stGenOption.strRcvFileFolder = String.Format("{0}/ReceivedFiles", strAppPath);
                // The default path is kept in stGenOption only in memory here. CreateDirectory
                // leaves an existing folder as it is.
                Directory.CreateDirectory(stGenOption.strRcvFileFolder);
                strRcvFileFolder.Append(stGenOption.strRcvFileFolder);
            }
        }

        public void SetRcvFileFolderInfo(string strRcvFileFolder)
        {
            stGenOption.strRcvFileFolder = strRcvFileFolder;
            ucsDBHandler.SaveGeneralOptionToDB(ref stGenOption);
        }

        public void SetSelectedLdapServer(string strSelectedLdapServer)
        {
            stGenOption.strSelectedLDAPServer = strSelectedLdapServer;
            ucsDBHandler.SaveGeneralOptionToDB(ref stGenOption);
        }

        public void GetRingFileSettingInfo(ref StringBuilder strICMRingFile, ref StringBuilder strCORingFile)
        {
            // Both values are appended to the callers' builders, as with the folder.
            strICMRingFile.Append(stGenOption.strICMRingFile);
            strCORingFile.Append(stGenOption.strCORingFile);
        }

        public void SetRingFileSettingInfo(string strICMRingFile, string strCORingFile)
        {
            stGenOption.strICMRingFile = strICMRingFile;
            stGenOption.strCORingFile = strCORingFile;

            // The call handler gets the new ring files before they are saved.
            ucsmCallHandler.SetRingFileInfo(strICMRingFile, strCORingFile);

            ucsDBHandler.SaveGeneralOptionToDB(ref stGenOption);
        }

        public void SetCallOption(bool bIsBridge, int iCodecType, bool bSRTPUse)
        {
            // The call handler changes only when the database save reports success, so a failed
            // save leaves both at their old settings.
            if (ucsDBHandler.SaveCallOptionToDB(bIsBridge, iCodecType, bSRTPUse))
            {
                ucsmCallHandler.SetCallOption(bIsBridge, iCodecType, bSRTPUse);
            }
        }

        public void GetCallOption(ref bool bIPBridge, ref int iCodecType, ref bool bSRTPUse)
        {
            // These values come from the call handler's current state, not from the database.
            bIPBridge = ucsmCallHandler.IPBridgeMode;
            iCodecType = ucsmCallHandler.CodecType;
            bSRTPUse = ucsmCallHandler.SRTPMode;
        }

        public void OnRcvLDAPServerInfo(LDAPInfo stLdap)
        {
            // The data set and table adapter are made for this call only and are disposed in the
            // finally.
            userconfigDataSet userDataSet = new userconfigDataSet();
            datastore.userconfigDataSetTableAdapters.ldapserverTableAdapter LdapTa = new datastore.userconfigDataSetTableAdapters.ldapserverTableAdapter();

            try
            {
                // The server is matched on iSerialKey. An existing row is rewritten; otherwise a
                // new row is inserted.
                LdapTa.FillBySerialKey(userDataSet.ldapserver, stLdap.iSerialKey);

                if(userDataSet.ldapserver.Rows.Count > 0)
                {
                    userconfigDataSet.ldapserverRow dr =
                        (userconfigDataSet.ldapserverRow)userDataSet.ldapserver.Rows[0];

                    // These edits change only the loaded copy. The database is changed by the
                    // UpdateBySerialKey query, whose arguments must follow the adapter's parameter
                    // order, not the order used here.
                    dr.server_name = stLdap.strServerName;
                    dr.server_ip = stLdap.strServerIPAddr;
                    dr.search_timeout = stLdap.iSearchTimeOut;
                    dr.search_base = stLdap.strSearchBase;
                    dr.server_port_number = stLdap.iPortNumber;
                    dr.use_secure_socket_layer = stLdap.iSocketSecureLayer;
                    dr.using_secure_password_authentication = stLdap.iPasswdFlag;
                    dr.requires_login = stLdap.iLoginFlag;
                    dr.maximum_num_of_entry = stLdap.iMaxEntry;

                    LdapTa.UpdateBySerialKey(stLdap.strServerName, stLdap.strServerIPAddr,
                        stLdap.iLoginFlag, stLdap.iPasswdFlag, stLdap.iPortNumber, 
                        stLdap.iSocketSecureLayer, stLdap.iSearchTimeOut, 
                        stLdap.iMaxEntry, stLdap.strSearchBase, stLdap.iSerialKey);
                }
                else
                {
                    // A new row also gets its serial key, and Update writes the added row as an
                    // insert.
                    userconfigDataSet.ldapserverRow dr =
                        userDataSet.ldapserver.NewldapserverRow();
                    dr.serial_key = stLdap.iSerialKey;
                    dr.server_name = stLdap.strServerName;
                    dr.server_ip = stLdap.strServerIPAddr;
                    dr.search_timeout = stLdap.iSearchTimeOut;
                    dr.search_base = stLdap.strSearchBase;
                    dr.server_port_number = stLdap.iPortNumber;
                    dr.use_secure_socket_layer = stLdap.iSocketSecureLayer;
                    dr.using_secure_password_authentication = stLdap.iPasswdFlag;
                    dr.requires_login = stLdap.iLoginFlag;
                    dr.maximum_num_of_entry = stLdap.iMaxEntry;
                    userDataSet.ldapserver.AddldapserverRow(dr);

                    LdapTa.Update(userDataSet.ldapserver);
                }
            }
            catch (SqlCeException e)
            {
                // Only SqlCeException is caught; any other exception passes to the caller after
                // the finally.
                MessageBox.Show(e.Message);
            }
            finally
            {
                userDataSet.ldapserver.Dispose();
                userDataSet.Dispose();
                LdapTa.Dispose();    
            }
        }

        public void OnRcvAdminMsgNotify(string strDate, string strTime, string strSubject, string strContent)
        {
            // The message has three lines, each a label, " : " and a value, with the labels in the
            // current language.
            StringBuilder strMsg = new StringBuilder();
            strMsg.AppendFormat("{0} : {1} {2}", multiLang.GetStringByID("frmadmin_msg_datetime"), strDate, strTime);
            strMsg.AppendLine();
            strMsg.AppendFormat("{0} : {1}", multiLang.GetStringByID("frmadmin_msg_subject"), strSubject);
            strMsg.AppendLine();
            strMsg.AppendFormat("{0} : {1}", multiLang.GetStringByID("frmadmin_msg_content"), strContent);
            strMsg.AppendLine();

            //Effective Sound Play
            PlayEffectiveSound(EFFECT_SOUND_TYPE.SOUND_ADMMSG);

            //User Alert MessageBox
            PopupWindowInformation(multiLang.GetStringByID("frmadmin_title"), strMsg.ToString());
        }

        public void PlayEffectiveSound(EFFECT_SOUND_TYPE enumEffectType)
        {
            // A player left from the last call is disposed first. If it is still playing, it is
            // stopped and the method returns without starting the requested sound.
            if (rescoAudioPlayer != null)
            {
                if (rescoAudioPlayer.State == AudioState.Playing)
                {
                    rescoAudioPlayer.Stop();

                    rescoAudioPlayer.Dispose();
                    rescoAudioPlayer = null;
                    return;
                }
                else
                {
                    rescoAudioPlayer.Dispose();
                    rescoAudioPlayer = null;
                }
            }


            // A type with no case leaves the name empty, which File.Exists rejects, so nothing
            // plays. A missing wav file is also skipped without a message.
            String strFileName = String.Empty;
            switch (enumEffectType)
            {
                case EFFECT_SOUND_TYPE.SOUND_PGMSTART:
                    strFileName = String.Format("{0}/Sound/ProgramStart.wav", strAppPath);
                    break;
                case EFFECT_SOUND_TYPE.SOUND_PGMEND:
                    strFileName = String.Format("{0}/Sound/ProgramEnd.wav", strAppPath);
                    break;
                case EFFECT_SOUND_TYPE.SOUND_LOGIN:
                    strFileName = String.Format("{0}/Sound/LoginNotify.wav", strAppPath);
                    break;
                case EFFECT_SOUND_TYPE.SOUND_IMNOTIFY:
                    strFileName = String.Format("{0}/Sound/IMNotify.wav", strAppPath);
                    break;
                case EFFECT_SOUND_TYPE.SOUND_ADMMSG:
                    strFileName = String.Format("{0}/Sound/MsgNotify.wav", strAppPath);
                    break;
                default:
                    break;
            }

            if (File.Exists(strFileName))
            {
                try
                {
                    // The player is kept in rescoAudioPlayer so that the next call or OnAppExit
                    // disposes it.
                    rescoAudioPlayer = new AudioPlayer(true);
                    rescoAudioPlayer.Open(strFileName);
                    rescoAudioPlayer.Play();
                }
                catch (AudioException e)
                {
                    MessageBox.Show(e.Message);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }

        //////////////////////////////////////////////////////////////////////////////
        // User function for Menu
        private void menuItemSMS_Click(object sender, EventArgs e)
        {
            // An earlier SMS form is disposed before a new one replaces it in frmSms.
            if (frmSms != null)
            {
                frmSms.Dispose();
            }

            frmSms = new FormSMS(this, ucsmCallHandler);
            frmSms.Title = "SMS";
            frmSms.Closed += new EventHandler(frmSms_Closed);

            // Show does not block: the SMS form stays open beside the main form, and frmSms_Closed
            // runs when it closes.
            frmSms.Show();
        }

        private void menuItemSetting_Click(object sender, EventArgs e)
        {
            if (frmSettings != null)
            {
                frmSettings.Dispose();
            }

            // The language is remembered before the settings dialog opens, so the text is reloaded
            // only when it changed.
            int iPrevLangType = stGenOption.iLanguageType;
            
            frmSettings = null;
            frmSettings = new FormSettings(this);
            frmSettings.ShowDialog();
            frmSettings.Dispose();
            frmSettings = null;

            if (stGenOption.iLanguageType != iPrevLangType)
            {
                LoadLanguageText();
            }
        }

        private void mnuItmConfRoom_Click(object sender, EventArgs e)
        {
            if (frmConfRoom != null)
            {
                frmConfRoom.Dispose();
            }

            // The form is kept in frmConfRoom while it is shown, so RcvConfRoomInfo fills it.
            frmConfRoom = new FormConferenceRoom(this, welroRioHandler);
            frmConfRoom.ShowDialog();
            frmConfRoom.Dispose();
            frmConfRoom = null;
        }

        // The call tab in group-call mode, with an empty member list.
        private void mnuItmGroupCall_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedIndex = 2;
            ClearGroupCallList();
            CallMode = (int)CALLMODE.GROUPCALL;
        }

        // The call tab in phone mode: its digit display shows the phone's two LCD lines.
        private void mnuItmPhoneScreen_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedIndex = 2;
            CallMode = (int)CALLMODE.CALLMODE_PHONEMODE;
            // The keys are the phone's own keypad: each goes to the phone, whose digit collection dials them.
            DigitSendMode = DIGITSENDMODE.DIGITSEND_OVERLAP;
            RcvPhoneLCD();
        }

        // The call tab's simple screen, the dial pad, from phone mode or group-call mode with no call.
        private void mnuItmSimpleScreen_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedIndex = 2;
            CallMode = (int)CALLMODE.CALLMODE_IDLE;
        }

        private void mnuItmSchedDial_Click(object sender, EventArgs e)
        {
            if (frmSchedDial != null)
            {
                frmSchedDial.Dispose();
            }

            frmSchedDial = new FormScheduledDial(this);
            // The scheduled-dial form is modal; once it closes, it is disposed and the field
            // cleared.
            frmSchedDial.ShowDialog();
            frmSchedDial.Dispose();
            frmSchedDial = null;
        }

        //Received File Folder
        private void menuItemOpenRcvFile_Click(object sender, EventArgs e)
        {
            // The builder starts empty because GetRcvFileFolderInfo appends to it. That call also
            // creates the folder, so the browser opens on a folder that exists.
            StringBuilder strRcvFileFolder = new StringBuilder();

            if (frmRcvFileFolder != null)
            {
                frmRcvFileFolder.Dispose();
                frmRcvFileFolder = null;
            }

            GetRcvFileFolderInfo(ref strRcvFileFolder);

            frmRcvFileFolder = new FormFileBrowse(FormFileBrowse.FormType.FORM_OPEN_FOLDER, strRcvFileFolder.ToString());

            frmRcvFileFolder.ShowDialog();
            frmRcvFileFolder.Dispose();
            frmRcvFileFolder = null;
        }

        public void OnAppExit()
        {
            // Steps run in a fixed order. The scheduled-dial timer stops first, then the client
            // and call-server logouts, the DLL and session teardown, the stack and handler, and
            // last the controls, tables and images. Each handler step runs only when its state
            // flag says that part is active. The finally calls Application.Exit even when a step
            // throws; with no catch, that exception still reaches the caller.
            try
            {
                //Timer Killer
                timerScheduledDial.Enabled = false;

                //ClientServer State check
                if (welroRioHandler.LogInState == true)
                {
                    welroRioHandler.SendCliLogOutReq();
                }

                //Call Server Logout
                if (ucsmCallHandler.CallLoginState == true)
                {
                    ucsmCallHandler.LogOutCallServer();
                }

                //DLL Terminate
                if (ucsmCallHandler.DllInitState == true)
                {
                    ucsmCallHandler.RensafenDllTerminate();
                }

                //Clear Client Session handler
                if (ucsmSessionHandler != null)
                {
                    ucsmSessionHandler.IM_ClearAllSession();
                }
                
                //Ptc Stack Terminate
                if (welroRioHandler.PtcStackInitialized == true)
                {
                    welroRioHandler.PtcStackClose();
                }

                //Clear ClientInst
                if (welroRioHandler.IsInitialized == true)
                {
                    welroRioHandler.ClearHandler();
                }

                // The rows of each list are cleared before the list is disposed.
                rescoAdvLstConnectedList.DataRows.Clear();
                rescoAdvLstConnectedList.Dispose();

                rescoAdvLstDestList.DataRows.Clear();
                rescoAdvLstDestList.Dispose();

                rescoAdvLstDialSearchResult.DataRows.Clear();
                rescoAdvLstDialSearchResult.Dispose();
                
                rescoAdvLstGroupCallList.DataRows.Clear();
                rescoAdvLstGroupCallList.Dispose();
                
                rescoadvlstMyInfo.DataRows.Clear();
                rescoadvlstMyInfo.Dispose();

                rescoGridLogs.Dispose();

                rescoTreeViewPresence.Dispose();

                tabControlMain.Dispose();

                // Tables that may never have been made are checked for null. dbPresInfo and
                // dbAllPicInfo are cleared but not disposed here.
                if (dsGroupNameInfo != null)
                {
                    dsGroupNameInfo.Clear();
                    dsGroupNameInfo.Dispose();
                }

                if (dbDialSearchResult != null)
                {
                    dbDialSearchResult.Clear();
                    dbDialSearchResult.Dispose();
                }

                if (dtDestList != null)
                {
                    dtDestList.Clear();
                    dtDestList.Dispose();
                }

                if (dtConnectedList != null)
                {
                    dtConnectedList.Clear();
                    dtConnectedList.Dispose();
                }

                if (dtGroupCallList != null)
                {
                    dtGroupCallList.Clear();
                    dtGroupCallList.Dispose();
                }
                
                if (imgListDestPic != null)
                {
                    imgListDestPic.Images.Clear();
                }

                if (imgListConnectedPic != null)
                {
                    imgListConnectedPic.Images.Clear();
                }

                if (dbPresInfo != null)
                {
                    dbPresInfo.Clear();
                }

                if (dbAllPicInfo != null)
                {
                    dbAllPicInfo.Clear();
                }

                multiLang.Dispose();
                
                imgListIM.Images.Clear();
                imgListPhone.Images.Clear();
                imgListLogsType.Images.Clear();
                imgListMyPic.Images.Clear();

                //Resco Audio Player Terminate
                if (rescoAudioPlayer != null)
                {
                    rescoAudioPlayer.Dispose();
                }
            }
            finally
            {
                //End Application
                Application.Exit();
            }
        }

        private void menuItemAppExit_Click(object sender, EventArgs e)
        {
            // The exit menu item and any other caller of OnAppExit share the same shutdown order.
            OnAppExit();
        }

        private void timerDispAcnt_Tick(object sender, EventArgs e)
        {
            // The timer stops itself first, so each time it is enabled gives one OnDisplayAccount
            // call.
            timerDispAcnt.Enabled = false;
            
            //Display A/C Number
            OnDisplayAccount();
        }
    }
}

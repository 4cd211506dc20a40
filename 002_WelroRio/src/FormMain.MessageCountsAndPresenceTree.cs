/*
 * Backs the main form's four message-count badge buttons and its presence (buddy) tree. The badge
 * buttons switch tabs, and their counts can be set from any thread; each setter uses Invoke to
 * move onto the UI thread. Clicks on tree button cells place a call, send an IM invite or open a
 * user-info window, using the member data stored in the node's StringData and in dbPresInfo.
 * Server notices for added, changed or removed members are moved onto the UI thread, written into
 * dbPresInfo.Tables[0], and then shown in the tree through MemberPresChanged or by editing nodes
 * directly. Group add and delete requests only go to welroRioHandler; the tree is not changed
 * here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Net.NetworkInformation;


using Resco.Controls.OutlookControls;
using Resco.Controls.CommonControls;
using Resco.Controls.AdvancedTree;
using System.Data;

using System.Text.RegularExpressions;


using System.Data.SqlServerCe;

namespace WelroRio
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Opens the call tab and dials voicemail. It uses the group number of the first VMInfo
        /// entry flagged bIsSelected, or entry 0 if none is flagged. It clears the voicemail badge
        /// before calling FuncMakeCall.
        /// </summary>
        private void rescoImgBtnVM_Click(object sender, EventArgs e)
        {
            // The tab is set both by reference and by index 2, and ChangeMenu gets the same index
            // so the menu matches the page shown.
            this.tabControlMain.SelectedTab = tabPageCall;
            this.tabControlMain.SelectedIndex = 2;
            ChangeMenu(2);

            string strVMNumber = string.Empty;
            bool bFoundSelected = false;

            // Stops at the first selected entry. For entries [A unselected, B selected, C
            // selected], B's number is used.
            for (int i = 0; i < ucsmCallHandler.VMInfo.Length; i++)
            {
                if (ucsmCallHandler.VMInfo[i].bIsSelected)
                {
                    strVMNumber = ucsmCallHandler.VMInfo[i].strGroupNumber;
                    bFoundSelected = true;
                    break;
                }
            }

            // Fallback when nothing is flagged. If VMInfo is empty, strVMNumber stays string.Empty
            // and FuncMakeCall receives an empty number.
            if (ucsmCallHandler.VMInfo.Length > 0 && !bFoundSelected)
            {
                strVMNumber = ucsmCallHandler.VMInfo[0].strGroupNumber;
            }

            // Resets the badge to " 00", so the count is cleared as soon as voicemail is dialled.
            ReceiveVMMsgCount(0);
            FuncMakeCall(strVMNumber);
        }

        private void rescoImgBtnSMS_Click(object sender, EventArgs e)
        {
            // Asks the server for received SMS messages before switching to the logs tab (index
            // 4), then clears the SMS badge.
            ucsmCallHandler.GetRcvedSMSMsgFromServer();
            this.tabControlMain.SelectedTab = tabPageLogs;
            this.tabControlMain.SelectedIndex = 4;
            ChangeMenu(4);
            ReceiveSMSMsgCount(0);
        }

        private void rescoImgBtnNote_Click(object sender, EventArgs e)
        {
            // Same logs tab and menu index 4 as the SMS button, but nothing is requested from the
            // server; only the note badge is cleared.
            this.tabControlMain.SelectedTab = tabPageLogs;
            this.tabControlMain.SelectedIndex = 4;
            ChangeMenu(4);
            ReceiveLeaveANoteCount(0);
        }

        private void rescoImgBtnMissCall_Click(object sender, EventArgs e)
        {
            // Goes to the logs tab like the note button and clears only the missed-call badge.
            this.tabControlMain.SelectedTab = tabPageLogs;
            this.tabControlMain.SelectedIndex = 4;
            ChangeMenu(4);
            ReceiveMissedCallCount(0);
        }

        /// <summary>
        /// Can be called from a non-UI thread with the current voicemail count. If so, it calls
        /// itself again through Invoke on the button's thread with the same count. The text uses "
        /// {0:d2}": 5 becomes " 05", 123 becomes " 123", and 0 becomes " 00".
        /// </summary>
        public void ReceiveVMMsgCount(int iVoiceMailMsgCount)
        {
            if (rescoImgBtnVM.InvokeRequired)
            {
                // Control.Invoke is synchronous, so the calling thread waits until the UI thread
                // has set the text.
                rescoImgBtnVM.Invoke(new OnUpdateSMSMsgCount(ReceiveVMMsgCount), new object[] { iVoiceMailMsgCount });
            }
            else
            {
                rescoImgBtnVM.TextDefault = String.Format(" {0:d2}", iVoiceMailMsgCount);
            }
        }

        /// <summary>
        /// Same thread-marshalling pattern as the voicemail badge, for the SMS count; the click
        /// handler also calls it with 0 to clear the badge.
        /// </summary>
        public void ReceiveSMSMsgCount(int iSMSMsgCount)
        {
            if (this.rescoImgBtnSMS.InvokeRequired)
            {
                this.rescoImgBtnSMS.Invoke(new OnUpdateSMSMsgCount(ReceiveSMSMsgCount), new object[] { iSMSMsgCount });
            }
            else
            {
                this.rescoImgBtnSMS.TextDefault = String.Format(" {0:d2}", iSMSMsgCount) ;
            }
        }

        /// <summary>
        /// Sets the leave-a-note badge, using Invoke to move onto the button's thread when needed;
        /// the format gives two digits at minimum.
        /// </summary>
        public void ReceiveLeaveANoteCount(int iLeaveNoteCount)
        {
            if (rescoImgBtnNote.InvokeRequired)
            {
                this.rescoImgBtnNote.Invoke(new OnUpdateLeaveNoteMsgCount(ReceiveLeaveANoteCount), new object[] { iLeaveNoteCount });
            }
            else
            {
                this.rescoImgBtnNote.TextDefault = String.Format(" {0:d2}", iLeaveNoteCount);
            }
        }

        /// <summary>
        /// Sets the missed-call badge, using Invoke to move onto the button's thread when needed; 0
        /// shows " 00".
        /// </summary>
        public void ReceiveMissedCallCount(int iMissedCallCount)
        {
            if (this.rescoImgBtnMissCall.InvokeRequired)
            {
                this.rescoImgBtnMissCall.Invoke(new OnUpdateMissedCallCount(ReceiveMissedCallCount), new object[] { iMissedCallCount });
            }
            else
            {
                this.rescoImgBtnMissCall.TextDefault = String.Format(" {0:d2}", iMissedCallCount);
            }
        }

        /// <summary>
        /// Opens the member search window for the trimmed search text; whitespace-only input shows
        /// a prompt and stops. Any earlier search window is disposed first, so only one exists at a
        /// time.
        /// </summary>
        private void rescoImgBtnSearch_Click(object sender, EventArgs e)
        {
            if (this.txtboxSearch.Text.Trim().Length == 0)
            {
                MessageBox.Show("Input Search Text");
                return;
            }

            if (frmSearch != null)
            {
                frmSearch.Dispose();
            }

            frmSearch = null;
            frmSearch = new FormSearchMember(this, welroRioHandler);
            // The form's caption is saved in strCaption and moved to the search window, and the
            // main form's Text is blanked. frmSearch_Closed puts the caption back.
            strCaption = this.Text;
            frmSearch.Text = strCaption;
            this.Text = "";
            frmSearch.InputSearch = this.txtboxSearch.Text.Trim();
            // The Closed handler is attached before the modeless Show, so the handler runs
            // whenever the user closes the window; this method returns right after Show.
            frmSearch.Closed += new EventHandler(frmSearch_Closed);
            frmSearch.Show();

        }

        /// <summary>
        /// Disposes and clears the search window, restores the caption saved in strCaption, and
        /// brings the main form forward. strCaption is shared with the group-setting and user-info
        /// windows. If one of them is opened while another is open, strCaption takes the
        /// already-blanked empty caption.
        /// </summary>
        void frmSearch_Closed(object sender, EventArgs e)
        {
            frmSearch.Dispose();
            frmSearch = null;
            this.Text = strCaption;
            this.BringToFront();
           
        }



        /// <summary>
        /// Same teardown as the search window, for the group-setting window: dispose, null the
        /// field, restore strCaption, and bring the main form to the front.
        /// </summary>
        void frmGroupSetting_Closed(object sender, EventArgs e)
        {
            frmGroupSetting.Dispose();
            frmGroupSetting = null;
            this.Text = strCaption;
            this.BringToFront();
           
        }

        private void rescoTreeViewPresence_CellClick(object sender, CellEventArgs e)
        {
            int iCellIndex = e.CellIndex;
            int iNodeIndex = e.NodeIndex;
            int iNodeLevel = e.Node.Level;
            int iRow = e.NodeIndex;
        }

        /// <summary>
        /// Level-0 nodes are the group headers (the top-level tree nodes), so the handler returns
        /// at once for them.
        /// </summary>
        private void rescoTreeViewPresence_AfterNodeSelect(object sender, NodeEventArgs e)
        {
            if (e.Node.Level == 0)
                return;

            int iLevel = e.Node.Level;
        }


        private void rescoTreeViewPresence_ButtonClick(object sender, CellEventArgs e)
        {
            
            // Button cells begin at cell index 4, and subtracting 4 maps them to actions. Cell 4
            // calls the desk phone, 5 calls the cell phone, 6 sends an IM invite, and 7 opens the
            // user info. Any other cell index falls to default and returns.
            int iTempCellIndex = e.CellIndex - 4;
            
            // Member node data layout used below: [0] IM status, [1] phone status, [2] name, [4]
            // desk phone, [5] cell phone, [6] member key.
            string[] tempValueBind = e.Node.StringData;

            switch (iTempCellIndex)
            {
                case 0: // call to desk phone
                    {
                        string strDestPhone1 = tempValueBind[4];

                        // Only when the handler reports a call is possible. stCurrentCallDestInfo
                        // is filled before FuncMakeCall so the call code has the peer's key, name,
                        // number and statuses. Entries [6], [0] and [1] must hold integer text for
                        // int.Parse.
                        if (welroRioHandler.IsPossibleMakeCall)
                        {
                            stCurrentCallDestInfo.iUserKey = int.Parse(tempValueBind[6]);
                            stCurrentCallDestInfo.strPeerName = tempValueBind[2];
                            stCurrentCallDestInfo.strPhoneNumber = tempValueBind[4];
                            stCurrentCallDestInfo.iIMStatus = int.Parse(tempValueBind[0]);
                            stCurrentCallDestInfo.iPhoneStatus  = int.Parse(tempValueBind[1]);             
                            FuncMakeCall(strDestPhone1);
                            
                        }
                    }
                    break;
                case 1: // dest cell phone                    
                    {
                        string strDestCell = tempValueBind[5];

                        // Same as the desk-phone case, except the cell number in [5] is both
                        // stored as strPhoneNumber and dialled.
                        if (welroRioHandler.IsPossibleMakeCall)
                        {
                            stCurrentCallDestInfo.iUserKey = int.Parse(tempValueBind[6]);
                            stCurrentCallDestInfo.strPeerName = tempValueBind[2];
                            stCurrentCallDestInfo.strPhoneNumber = tempValueBind[5];
                            stCurrentCallDestInfo.iIMStatus = int.Parse(tempValueBind[0]);
                            stCurrentCallDestInfo.iPhoneStatus = int.Parse(tempValueBind[1]);
                            FuncMakeCall(strDestCell);                            
                        }
                      
                    }
                    break;
                case 2: // send IM
                    {
                        // The IM invite takes the member key as hex text of width 8, made by
                        // CCommonFunctionsLib.IntToHex from the integer in [6].
                        string strDestKey = CCommonFunctionsLib.IntToHex(int.Parse(tempValueBind[6]), 8);

                        // The online check reads im_status from dbPresInfo, not from the node's
                        // [0]. A null or zero status shows the offline message instead of
                        // inviting. If there is no matching row, nothing happens.
                        if (dbPresInfo.IsInitialized)
                        {
                            // member_key is not quoted in the filter, so the DataTable expression
                            // compares it as a number.
                            DataRow[] dataRows = dbPresInfo.Tables[0].Select(String.Format("member_key={0}", tempValueBind[6]));
                            if (dataRows.Length > 0)
                            {
                                DataRow drPres = dataRows[0];
                                if (drPres["im_status"] != DBNull.Value && (int.Parse(drPres["im_status"].ToString())) != 0)
                                {
                                    ucsmSessionHandler.IMS_InviteReqSend(strDestKey);
                                }
                                else
                                {
                                    MessageBox.Show("Invitee's stauts is offline");                                    
                                }
                            }

                        }

                        
                    }
                    break;
                case 3: // get call dest info
                    {
                        // The two checks both return when the key in [6] is empty.
                        string strTempid = tempValueBind[6];

                        if (strTempid == "")
                        {
                            return;
                        }
                        else if (strTempid.Length == 0)
                        {
                            return;
                        }

                        // Shows the wait cursor during the web-service call. The finally block
                        // restores the default cursor and disposes the dataset on every path out
                        // of the try.
                        DataSet dsGetUserInfo = null;
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            dsGetUserInfo = new DataSet();
                            // GetUserInfoFromKey fills the dataset by ref and signals success with
                            // its return value. When it succeeds, any open user-info window is
                            // disposed before the row count is checked. So if the reply does not
                            // have exactly one row, the old window is gone and no new one is
                            // shown.
                            if (ucsWebService.GetUserInfoFromKey(strTempid, ref dsGetUserInfo))
                            {
                                if (frmSharedUserInfo != null)
                                {
                                    frmSharedUserInfo.Dispose();
                                    frmSharedUserInfo = null;
                                }

                                DataRow[] drGetArr = dsGetUserInfo.Tables[0].Select();
                                if (drGetArr.Length == 1)
                                {
                                    // The picture row is optional; drPicInfo stays null when
                                    // dbAllPicInfo has no row for this key, and the form is built
                                    // with null.
                                    DataRow[] tempPicInfo = dbAllPicInfo.Tables[0].Select(String.Format("member_key={0}", strTempid));

                                    DataRow drPicInfo = null;
                                    if (tempPicInfo != null && tempPicInfo.Length > 0)
                                    {
                                        drPicInfo = tempPicInfo[0];
                                    }

                                    frmSharedUserInfo = new FormUserInfoShared(this, dsGetUserInfo.Tables[0], drPicInfo);


                                    // check info from ps_members_info
                                    DataRow[] drMember = dbPresInfo.Tables[0].Select(String.Format("member_key={0}", strTempid));
                                    DataRow drTempSet = null;

                                    // If the member is in the presence table, the stored statuses
                                    // and today's message override the form's values. If there is
                                    // no row, the form keeps its own defaults and IsMember is not
                                    // set here.
                                    if (drMember.Length > 0)
                                    {
                                        drTempSet = drMember[0];

                                        int iTempIMStatus = 0;
                                        int iTempPhoneStatus = 0;
                                        bool bBlockedStatus = false;

                                        string strTempMsgToday = "";

                                        if (drTempSet["blocked"] != DBNull.Value)
                                        {
                                            // The (int) unboxing casts require the blocked,
                                            // im_status and phone_status columns to hold Int32
                                            // values.
                                            bBlockedStatus = ((int)drTempSet["blocked"] == 1) ? true : false;
                                        }

                                       
                                        if (drTempSet["im_status"] != DBNull.Value)
                                        {
                                            iTempIMStatus = (int)drTempSet["im_status"];
                                        }   

                                        // check blocked user
                                        if (bBlockedStatus)
                                        {
                                            iTempIMStatus = (int)MY_IM_STATUS.ST_OFFLINE;
                                        }

                                        if (drTempSet["phone_status"] != DBNull.Value)
                                        {
                                            iTempPhoneStatus = (int)drTempSet["phone_status"];
                                        }
                                       

                                        if (drTempSet["today_user_message"] != DBNull.Value)
                                        {
                                            strTempMsgToday = (string)drTempSet["today_user_message"];
                                        }

                                        frmSharedUserInfo.IMStatusIndex = iTempIMStatus;
                                        frmSharedUserInfo.PhoneStatusIndex = iTempPhoneStatus;
                                        frmSharedUserInfo.TodayMessage = strTempMsgToday;
                                        frmSharedUserInfo.IsMember = true;
                                        frmSharedUserInfo.IsBlocked = bBlockedStatus;
                                    }
                                   
                                    // Same caption handoff as the search window: the main caption
                                    // goes to this window and the main form's Text is blanked.
                                    frmSharedUserInfo.Title = "Shared User Info";
                                    strCaption = this.Text;
                                    frmSharedUserInfo.Text = strCaption;
                                    this.Text = "";

                                    frmSharedUserInfo.Show();
                                }
                            }
                        }
                        catch (SqlCeException exceptionDB)
                        {
                            MessageBox.Show(exceptionDB.Message);
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                            dsGetUserInfo.Dispose();
                        }


                          
                    }
                    break;
                default:
                   return;
            }

        }

        private void mnuItmPresMakeNewGroup_Click(object sender, EventArgs e)
        {
            // Only the request is sent here; OnRcvAddOrDelGroupNameInd adds the group the server made.
            FormCommonInput frmNewGroup = new FormCommonInput();
            // The dialog title reuses the menu item's text, and the field label comes from
            // multiLang with " :" appended.
            frmNewGroup.Title = mnuItmPresMakeNewGroup.Text;
            frmNewGroup.InputFieldName = multiLang.GetStringByID("frmselgrpname_field_newgrpname") + " :";
            // A cancelled dialog, or text that trims to empty, sends nothing. The dialog is
            // disposed in both cases once ShowDialog returns.
            if (frmNewGroup.ShowDialog() == DialogResult.OK && frmNewGroup.StringData.Trim().Length > 0)
            {
                // Request code 1 with an empty group key asks for a new group with the trimmed
                // name.
                welroRioHandler.SendPreGrpAddDelReq(1, "", frmNewGroup.StringData.Trim());
            }
            frmNewGroup.Dispose();
        }

        /// <summary>
        /// Asks the server to delete the selected group. Nothing happens if no node is selected,
        /// the node does not match the template test, or the group still has member nodes.
        /// </summary>
        private void mnuItmPresDelGroup_Click(object sender, EventArgs e)
        {
            Node nodeSel = rescoTreeViewPresence.SelectedNode;
            if (nodeSel == null)
            {
                return;
            }

            // The group-header test accepts a node whose TemplateIndex is 0 or whose
            // SelectedTemplateIndex is 1.
            if (nodeSel.TemplateIndex == 0 || nodeSel.SelectedTemplateIndex == 1)
            {
                if (nodeSel.Nodes.Count > 0)
                {
                    MessageBox.Show("This group has presence members");
                    return;
                }

                // Looks up the group's key by its name in dsGroupNameInfo, because the header node
                // holds only the name in StringData[2].
                if (dsGroupNameInfo.Tables[0].Rows.Count > 0)
                {
                    try
                    {
                        // Single quotes are doubled for the filter literal, so a name like O'Neil
                        // becomes 'O''Neil' and does not end the string early.
                        DataRow[] drSelArr = dsGroupNameInfo.Tables[0].Select(String.Format("group_name='{0}'", nodeSel.StringData[2].Replace("'", "''")));

                        if (drSelArr.Length > 0)
                        {
                            DataRow drGroupInfo = drSelArr[0];

                            // Request code 2 sends the key and the name of the first matching
                            // group row. If no row matches, no request is sent.
                            welroRioHandler.SendPreGrpAddDelReq(2,
                                    drGroupInfo["group_key"].ToString(),
                                    drGroupInfo["group_name"].ToString());
                        }
                    }
                    catch (Exception exptSel)
                    {
                        MessageBox.Show(exptSel.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Applies a member-info notice on the UI thread. Type 0 appends a new row, type 1
        /// refreshes the user's own info, and any other value edits an existing row. After a row is
        /// written, MemberPresChanged(key) updates the tree. Any exception is shown in a message
        /// box instead of reaching the caller.
        /// </summary>
        public void  OnRcvUserInfoChangeMsgInd( int iUpdateType,PresMemberInfo stPresInfo)
        {
            // invoke
            if (rescoTreeViewPresence.InvokeRequired)
            {
                // Invoke runs this method again on the tree's thread with the same two arguments,
                // and the caller waits for it to finish.
                rescoTreeViewPresence.Invoke(new OnReceiveUserInfoChangeInd(OnRcvUserInfoChangeMsgInd), new object[] { iUpdateType, stPresInfo });
            }
            else
            {
                try
                {
                    // new
                    if (iUpdateType == 0)
                    {
                        if (dbPresInfo.IsInitialized && dbPresInfo.Tables.Count > 0)
                        {
                            // NewRow creates a row that is detached until Rows.Add. Columns not
                            // set here, such as group_name, im_status and phone_status, keep their
                            // column defaults.
                            DataRow drNewEntry = dbPresInfo.Tables[0].NewRow();
                            drNewEntry["owner_key"] = welroRioHandler.UserKey;
                            drNewEntry["member_key"] = stPresInfo.strPeerKey;
                            drNewEntry["user_id"] = stPresInfo.strUserID;
                            drNewEntry["registered"] = (stPresInfo.bIsRegistered)? 1 : 0;
                            drNewEntry["blocked"] = (stPresInfo.bIsBlocked) ? 1 : 0;
                            drNewEntry["timezone_daylightsaving_use"] = (stPresInfo.bIsTimeZoneSave)?1:0;
                            drNewEntry["timezone_offset"] = stPresInfo.iTimeZoneOffset;
                            drNewEntry["timezone_region"] = stPresInfo.strTimeZoneRegion;
                            drNewEntry["desktop_phone1"] = stPresInfo.strDeskPhone1;
                            drNewEntry["desktop_phone2"] = stPresInfo.strDeskPhone2;
                            drNewEntry["desktop_phone3"] = stPresInfo.strDeskPhone3;
                            drNewEntry["cellular_phone"] = stPresInfo.strCellPhone;
                            drNewEntry["email_address1"] = stPresInfo.strEmail;
                            drNewEntry["first_name"] = stPresInfo.strFirstName;
                            drNewEntry["nickname"] = stPresInfo.strNicName;
                            drNewEntry["office_address"] = stPresInfo.strOfficeAddr;
                            drNewEntry["office_fax"] = stPresInfo.strOfficeFax;
                            drNewEntry["office_name"] = stPresInfo.strOfficeName;
                            drNewEntry["office_department"] = stPresInfo.strOfficeDepart;
                            drNewEntry["office_telephone"] = stPresInfo.strOfficePhone;
                            drNewEntry["picture_index"] = stPresInfo.iPictureId;
                            drNewEntry["home_address"] = stPresInfo.strHomeAddr;
                            drNewEntry["home_telephone"] = stPresInfo.strHomePhone;
                            drNewEntry["picture_index"] = stPresInfo.iPictureId;
                            // Each _dgt column keeps only the digits of its phone number; for
                            // example, "(02) 123-4567" becomes "021234567". Regex.Replace throws
                            // on a null input, so a null phone string sends control to the catch
                            // block before Rows.Add, and no row is added.
                            drNewEntry["cellular_phone_dgt"] = Regex.Replace(stPresInfo.strCellPhone, @"\D", "");
                            drNewEntry["office_telephone_dgt"] = Regex.Replace(stPresInfo.strOfficePhone, @"\D", "");
                            drNewEntry["home_telephone_dgt"] = Regex.Replace(stPresInfo.strHomePhone, @"\D", "");
                            drNewEntry["desktop_phone1_dgt"] = Regex.Replace(stPresInfo.strDeskPhone1, @"\D", "");
                            drNewEntry["desktop_phone2_dgt"] = Regex.Replace(stPresInfo.strDeskPhone2, @"\D", "");
                            drNewEntry["desktop_phone3_dgt"] = Regex.Replace(stPresInfo.strDeskPhone3, @"\D", "");

                            // The row is added without checking for an existing row with the same
                            // member_key.
                            dbPresInfo.Tables[0].Rows.Add(drNewEntry);

                            MemberPresChanged(stPresInfo.strPeerKey);
                        }
         
                    }
                    else if (iUpdateType == 1)  // my info
                    {
                        // Acts only when the notice is about the signed-in user's own key; any
                        // other key in a type-1 notice is ignored.
                        if (welroRioHandler.UserKey == stPresInfo.strPeerKey)
                        {
                            LogInInfo stMyInfo = welroRioHandler.MyLoginInfo;
                            // OnReceiveMyInfo refreshes the user's own display.
                            OnReceiveMyInfo();
                        }

                    }
                    else // update existing user info
                    {
                        // check user registration
                        if (dbPresInfo.IsInitialized && dbPresInfo.Tables.Count > 0)
                        {
                            // Edits only the first row with this member_key; an unknown key is
                            // ignored. The column writes change the stored row directly, with no
                            // separate commit step in this method.
                            DataRow[] drAllArr = dbPresInfo.Tables[0].Select(String.Format("member_key={0}", stPresInfo.strPeerKey));
                            if (drAllArr.Length > 0)
                            {
                                DataRow drNewEntry = drAllArr[0];

                                drNewEntry["owner_key"] = welroRioHandler.UserKey;
                                drNewEntry["member_key"] = stPresInfo.strPeerKey;
                                drNewEntry["user_id"] = stPresInfo.strUserID;
                                drNewEntry["registered"] = (stPresInfo.bIsRegistered) ? 1 : 0;
                                drNewEntry["blocked"] = (stPresInfo.bIsBlocked) ? 1 : 0;
                                drNewEntry["timezone_daylightsaving_use"] = (stPresInfo.bIsTimeZoneSave) ? 1 : 0;
                                drNewEntry["timezone_offset"] = stPresInfo.iTimeZoneOffset;
                                drNewEntry["timezone_region"] = stPresInfo.strTimeZoneRegion;
                                drNewEntry["desktop_phone1"] = stPresInfo.strDeskPhone1;
                                drNewEntry["desktop_phone2"] = stPresInfo.strDeskPhone2;
                                drNewEntry["desktop_phone3"] = stPresInfo.strDeskPhone3;
                                drNewEntry["cellular_phone"] = stPresInfo.strCellPhone;
                                drNewEntry["email_address1"] = stPresInfo.strEmail;
                                drNewEntry["first_name"] = stPresInfo.strFirstName;
                                drNewEntry["nickname"] = stPresInfo.strNicName;
                                drNewEntry["office_address"] = stPresInfo.strOfficeAddr;
                                drNewEntry["office_fax"] = stPresInfo.strOfficeFax;
                                drNewEntry["office_name"] = stPresInfo.strOfficeName;
                                drNewEntry["office_department"] = stPresInfo.strOfficeDepart;
                                drNewEntry["office_telephone"] = stPresInfo.strOfficePhone;
                                drNewEntry["picture_index"] = stPresInfo.iPictureId;
                                drNewEntry["home_address"] = stPresInfo.strHomeAddr;
                                drNewEntry["home_telephone"] = stPresInfo.strHomePhone;
                                drNewEntry["picture_index"] = stPresInfo.iPictureId;
                                // The _dgt columns are rebuilt from the new numbers so they stay
                                // in step with the formatted numbers written above.
                                drNewEntry["cellular_phone_dgt"] = Regex.Replace(stPresInfo.strCellPhone, @"\D", "");
                                drNewEntry["office_telephone_dgt"] = Regex.Replace(stPresInfo.strOfficePhone, @"\D", "");
                                drNewEntry["home_telephone_dgt"] = Regex.Replace(stPresInfo.strHomePhone, @"\D", "");
                                drNewEntry["desktop_phone1_dgt"] = Regex.Replace(stPresInfo.strDeskPhone1, @"\D", "");
                                drNewEntry["desktop_phone2_dgt"] = Regex.Replace(stPresInfo.strDeskPhone2, @"\D", "");
                                drNewEntry["desktop_phone3_dgt"] = Regex.Replace(stPresInfo.strDeskPhone3, @"\D", "");

                                // Refreshes the tree for this member after all columns are
                                // written, so it reads the updated values.
                                MemberPresChanged(stPresInfo.strPeerKey);
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
            }

        }
        /// <summary>
        /// Adds a member row built the same way as update type 0 of the info-change notice, then
        /// refreshes that member in the tree. It is moved onto the tree's UI thread first, and
        /// errors are shown in a message box.
        /// </summary>
        public void OnRcvAddPresencememberInd(PresMemberInfo stPresInfo)
        {
            // invoke
            if (rescoTreeViewPresence.InvokeRequired)
            {
                // Re-enters on the tree's thread with the same member info; the caller waits until
                // the row has been added.
                rescoTreeViewPresence.Invoke(new OnAddPresencememberInfo(OnRcvAddPresencememberInd), new object[] { stPresInfo});
            }
            else
            {
                try
                {
                    if (dbPresInfo.IsInitialized && dbPresInfo.Tables.Count > 0)
                    {
                        DataRow drNewEntry = dbPresInfo.Tables[0].NewRow();
                        drNewEntry["owner_key"] = welroRioHandler.UserKey;
                        drNewEntry["member_key"] = stPresInfo.strPeerKey;
                        drNewEntry["user_id"] = stPresInfo.strUserID;
                        drNewEntry["registered"] = (stPresInfo.bIsRegistered) ? 1 : 0;
                        drNewEntry["blocked"] = (stPresInfo.bIsBlocked) ? 1 : 0;
                        drNewEntry["timezone_daylightsaving_use"] = (stPresInfo.bIsTimeZoneSave) ? 1 : 0;
                        drNewEntry["timezone_offset"] = stPresInfo.iTimeZoneOffset;
                        drNewEntry["timezone_region"] = stPresInfo.strTimeZoneRegion;
                        drNewEntry["desktop_phone1"] = stPresInfo.strDeskPhone1;
                        drNewEntry["desktop_phone2"] = stPresInfo.strDeskPhone2;
                        drNewEntry["desktop_phone3"] = stPresInfo.strDeskPhone3;
                        drNewEntry["cellular_phone"] = stPresInfo.strCellPhone;
                        drNewEntry["email_address1"] = stPresInfo.strEmail;
                        drNewEntry["first_name"] = stPresInfo.strFirstName;
                        drNewEntry["nickname"] = stPresInfo.strNicName;
                        drNewEntry["office_address"] = stPresInfo.strOfficeAddr;
                        drNewEntry["office_fax"] = stPresInfo.strOfficeFax;
                        drNewEntry["office_name"] = stPresInfo.strOfficeName;
                        drNewEntry["office_department"] = stPresInfo.strOfficeDepart;
                        drNewEntry["office_telephone"] = stPresInfo.strOfficePhone;
                        drNewEntry["picture_index"] = stPresInfo.iPictureId;
                        drNewEntry["home_address"] = stPresInfo.strHomeAddr;
                        drNewEntry["home_telephone"] = stPresInfo.strHomePhone;
                        drNewEntry["picture_index"] = stPresInfo.iPictureId;
                        drNewEntry["cellular_phone_dgt"] = Regex.Replace(stPresInfo.strCellPhone, @"\D", "");
                        drNewEntry["office_telephone_dgt"] = Regex.Replace(stPresInfo.strOfficePhone, @"\D", "");
                        drNewEntry["home_telephone_dgt"] = Regex.Replace(stPresInfo.strHomePhone, @"\D", "");
                        drNewEntry["desktop_phone1_dgt"] = Regex.Replace(stPresInfo.strDeskPhone1, @"\D", "");
                        drNewEntry["desktop_phone2_dgt"] = Regex.Replace(stPresInfo.strDeskPhone2, @"\D", "");
                        drNewEntry["desktop_phone3_dgt"] = Regex.Replace(stPresInfo.strDeskPhone3, @"\D", "");
                
                        // Added only when dbPresInfo is initialized and has a table; otherwise the
                        // notice is dropped without a message.
                        dbPresInfo.Tables[0].Rows.Add(drNewEntry);

                        MemberPresChanged(stPresInfo.strPeerKey);
                    }
                    
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
            }
        }


        /// <summary>
        /// Removes a member from the tree and from dbPresInfo on the UI thread. It acts only when
        /// exactly one row has the key, so zero or several matches change nothing.
        /// </summary>
        public void OnRcvDeletePresenceMemberInd(string strPeerKey)
        {
            if (rescoTreeViewPresence.InvokeRequired)
            {
                rescoTreeViewPresence.Invoke(new OnDelPresenceMemberInfo(OnRcvDeletePresenceMemberInd), new object[] { strPeerKey });
            }
            else
            {
                try
                {
                    DataRow[] drPresInfoArr = dbPresInfo.Tables[0].Select(String.Format("member_key={0}", strPeerKey));
                    
                    if (drPresInfoArr.Length == 1)
                    {
                        bool bFoundMode = false;

                        DataRow drInfo = drPresInfoArr[0];
                        string strPeerGroupName = string.Empty;
                        // Members with an empty or null group_name appear under the header "Group
                        // Not Assigned", so that text is the name to look for in the tree.
                        if (drInfo["group_name"] == DBNull.Value || drInfo["group_name"].ToString().Length == 0)
                        {
                            strPeerGroupName = "Group Not Assigned";
                        }
                        else
                        {
                            strPeerGroupName = drInfo["group_name"].ToString();
                        }

                        // Searches only the top-level group headers, matching the group name in
                        // StringData[2], then that group's children by member key in
                        // StringData[6].
                        foreach (Node ndChecking in rescoTreeViewPresence.Nodes)
                        {
                            if (strPeerGroupName == ndChecking.StringData[2])
                            {
                                foreach (Node ndExisting in ndChecking.Nodes)
                                {
                                    if (strPeerKey == ndExisting.StringData[6])
                                    {
                                        // Each loop stops with break right after its collection
                                        // changes, so neither enumeration continues over a changed
                                        // node list.
                                        ndChecking.Nodes.Remove(ndExisting);
                                        this.rescoTreeViewPresence.Update();
                                        bFoundMode = true;
                                        break;
                                    }
                                }

                                // update count
                                Array.Clear(ndChecking.StringData, 0, ndChecking.StringData.Length);
                                // Rebuilds the header data with the new child count, e.g. "Sales
                                // (2)" after one of three members is removed.
                                ndChecking.StringData = new string[] { "0", String.Format("{0} ({1})", strPeerGroupName, ndChecking.Nodes.Count), strPeerGroupName };

                                // A group left with no members has its header removed from the
                                // tree; otherwise TreeNodeUpdate redraws the header.
                                if (ndChecking.Nodes.Count > 0)
                                {
                                    TreeNodeUpdate(ndChecking);
                                }
                                else
                                {
                                    rescoTreeViewPresence.Nodes.Remove(ndChecking);
                                }

                                this.rescoTreeViewPresence.Update();
                                break;
                            }                          
                        }

                        // remove the dataset
                        if (bFoundMode)
                        {
                            this.dbPresInfo.Tables[0].Rows.Remove(drInfo);
                        }
                        
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
            }
        }
    }
}

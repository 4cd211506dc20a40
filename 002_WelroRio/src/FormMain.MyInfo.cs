/*
 * Runs the my-info page of the main form. A tap on a text cell can open an input dialog and send
 * the new today message to the server. Button cells start a picture change, a password change or
 * an IM/phone status change. Requests go out through welroRioHandler, and the server's answers
 * come back as the public *Ind and OnRcv* methods, which re-enter themselves through Invoke when
 * called off the UI thread. Pending values wait in form fields (strTodayMessageTemp,
 * strMyChgPicPath, strMyCurrentPasswordTemp) until a success result commits them, while
 * OnReceiveMyInfo and ChangeMyStatus fill the list cells from the handler's login info and status
 * values.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.SqlServerCe;
using Resco.Controls.AdvancedList;
using Resco.Controls.AdvancedTree;
using Microsoft.WindowsMobile.PocketOutlook;

namespace WelroRio
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles a tap on a text cell of the my-info list, chosen by cell name. The first switch
        /// decides whether a dialog opens at all, and the second switch picks the field label and
        /// hint for that same name.
        /// </summary>
        private void rescoadvlstMyInfo_CellClick(object sender, Resco.Controls.AdvancedList.CellEventArgs e)
        {
            // A dialog left from an earlier tap is released before anything else, so
            // frmCommonInput refers to at most one live dialog.
            if (frmCommonInput != null)
            {
                frmCommonInput.Dispose();
                frmCommonInput = null;
            }
            // Every field uses the same localized dialog title; only the field label and
            // description differ from case to case.
            string strTitle = multiLang.GetStringByID("frmcmninput_title");
            bool IsInputShowed = false;
            bool bIfNeedRefresh = false;
            IsInputShowed = false;
            // The gate: a cell name reaches the dialog switch below only when it is listed here
            // with IsInputShowed = true, and as written only "TextTodayMessage" is; any other name
            // falls to default and the tap does nothing further.
            switch (e.Cell.Name)
            {
                case "TextTodayMessage" :
                    IsInputShowed = true;
                    break;
                default:
                    IsInputShowed = false;
                    break;
            }
            if (IsInputShowed == true)
            {
                switch (e.Cell.Name)
                {
                    case "TextName" :
                        break;
                    case "TextNickname" :
                        //Nickname change
                        frmCommonInput = new FormCommonInput();
                        frmCommonInput.Title = strTitle;
                        frmCommonInput.InputFieldName = multiLang.GetStringByID("common_field_nickname") +" :";
                        // The dialog opens with the cell's current text. On OK the new text is
                        // written straight back into the cell's ConstantData, with no server
                        // request.
                        frmCommonInput.StringData = e.Cell.CellSource.ConstantData;
                        frmCommonInput.Description = multiLang.GetStringByID("frmcommon_input_msg_nickname");
                        if (frmCommonInput.ShowDialog() == DialogResult.OK)
                        {
                            e.Cell.CellSource.ConstantData = frmCommonInput.StringData;
                            bIfNeedRefresh = true;
                        }
                        break;
                    case "TextTodayMessage" :
                        //Today User Msg Change
                        frmCommonInput = new FormCommonInput();
                        frmCommonInput.Title = strTitle;
                        frmCommonInput.InputFieldName = multiLang.GetStringByID("common_field_todaymsg") + " :";
                        frmCommonInput.StringData = e.Cell.CellSource.ConstantData;
                        frmCommonInput.Description = multiLang.GetStringByID("frmcommon_input_msg_todaymsg");
                        if (frmCommonInput.ShowDialog() == DialogResult.OK)
                        {
                            strTodayMessageTemp = frmCommonInput.StringData;
                            welroRioHandler.SendTodayUserMsgChgReq(frmCommonInput.StringData);
                        }
                        // Setting the field to null here keeps the shared check after the switch
                        // from disposing the same dialog a second time.
                        frmCommonInput.Dispose();
                        frmCommonInput = null;
                        break;
                    case "TextDPhone1" :
                        //Desk Phone 1
                        frmCommonInput = new FormCommonInput();
                        frmCommonInput.Title = strTitle;
                        frmCommonInput.InputFieldName = multiLang.GetStringByID("common_field_dskphone1") + " :";
                        frmCommonInput.StringData = e.Cell.CellSource.ConstantData;
                        frmCommonInput.Description = multiLang.GetStringByID("frmcommon_input_msg_dskphone1");
                        if (frmCommonInput.ShowDialog() == DialogResult.OK)
                        {
                            e.Cell.CellSource.ConstantData = frmCommonInput.StringData;
                            bIfNeedRefresh = true;
                        }
                        break;
                    case "TextCellularPhone" :
                        //Cellular
                        frmCommonInput = new FormCommonInput();
                        frmCommonInput.Title = strTitle;
                        frmCommonInput.InputFieldName = multiLang.GetStringByID("common_field_cellphone") + " :";
                        frmCommonInput.StringData = e.Cell.CellSource.ConstantData;
                        frmCommonInput.Description = multiLang.GetStringByID("frmcommon_input_msg_celphone");
                        if (frmCommonInput.ShowDialog() == DialogResult.OK)
                        {
                            e.Cell.CellSource.ConstantData = frmCommonInput.StringData;
                            bIfNeedRefresh = true;
                        }
                        break;
                    case "TextOfficePhone" :
                        frmCommonInput = new FormCommonInput();
                        frmCommonInput.Title = strTitle;
                        frmCommonInput.InputFieldName = multiLang.GetStringByID("frmcommon_input_msg_celphone") + " :";
                        frmCommonInput.StringData = e.Cell.CellSource.ConstantData;
                        frmCommonInput.Description = multiLang.GetStringByID("frmcommon_input_msg_nickname");
                        if (frmCommonInput.ShowDialog() == DialogResult.OK)
                        {
                            e.Cell.CellSource.ConstantData = frmCommonInput.StringData;
                            bIfNeedRefresh = true;
                        }
                        break;
                    case "TextEmail" :
                        frmCommonInput = new FormCommonInput();
                        frmCommonInput.Title = strTitle;
                        frmCommonInput.InputFieldName = multiLang.GetStringByID("common_field_email") + " :";
                        frmCommonInput.StringData = e.Cell.CellSource.ConstantData;
                        frmCommonInput.Description = multiLang.GetStringByID("frmcommon_input_msg_email");
                        if (frmCommonInput.ShowDialog() == DialogResult.OK)
                        {
                            e.Cell.CellSource.ConstantData = frmCommonInput.StringData;
                            bIfNeedRefresh = true;
                        }
                        break;
                    case "TextDPhone2" :
                        //Desk Phone 2
                        frmCommonInput = new FormCommonInput();
                        frmCommonInput.Title = strTitle;
                        frmCommonInput.InputFieldName = multiLang.GetStringByID("common_field_dskphone2") + " :";
                        frmCommonInput.StringData = e.Cell.CellSource.ConstantData;
                        frmCommonInput.Description = multiLang.GetStringByID("frmcommon_input_msg_dskphone2");
                        if (frmCommonInput.ShowDialog() == DialogResult.OK)
                        {
                            e.Cell.CellSource.ConstantData = frmCommonInput.StringData;
                            bIfNeedRefresh = true;
                        }
                        break;
                    case "TextDPhone3" :
                        //Desk Phone 3
                        frmCommonInput = new FormCommonInput();
                        frmCommonInput.Title = strTitle;
                        frmCommonInput.InputFieldName = multiLang.GetStringByID("common_field_dskphone3") + " :";
                        frmCommonInput.StringData = e.Cell.CellSource.ConstantData;
                        frmCommonInput.Description = multiLang.GetStringByID("frmcommon_input_msg_dskphone3");
                        if (frmCommonInput.ShowDialog() == DialogResult.OK)
                        {
                            e.Cell.CellSource.ConstantData = frmCommonInput.StringData;
                            bIfNeedRefresh = true;
                        }
                        break;
                    case "TextOfficeName" :
                        //Office Name
                        frmCommonInput = new FormCommonInput();
                        frmCommonInput.Title = strTitle;
                        frmCommonInput.InputFieldName = multiLang.GetStringByID("common_field_officename") + " :";
                        frmCommonInput.StringData = e.Cell.CellSource.ConstantData;
                        frmCommonInput.Description = multiLang.GetStringByID("frmcommon_input_msg_officename");
                        if (frmCommonInput.ShowDialog() == DialogResult.OK)
                        {
                            e.Cell.CellSource.ConstantData = frmCommonInput.StringData;
                            bIfNeedRefresh = true;
                        }
                        break;
                    case "TextOfficeDepart" :
                        //Office Department
                        frmCommonInput = new FormCommonInput();
                        frmCommonInput.Title = strTitle;
                        frmCommonInput.InputFieldName = multiLang.GetStringByID("common_field_offcedepart") + " :";
                        frmCommonInput.StringData = e.Cell.CellSource.ConstantData;
                        frmCommonInput.Description = multiLang.GetStringByID("frmcommon_input_msg_officepart");
                        if (frmCommonInput.ShowDialog() == DialogResult.OK)
                        {
                            e.Cell.CellSource.ConstantData = frmCommonInput.StringData;
                            bIfNeedRefresh = true;
                        }
                        break;
                    case "TextOfficeFax" :
                        frmCommonInput = new FormCommonInput();
                        frmCommonInput.Title = strTitle;
                        frmCommonInput.InputFieldName = multiLang.GetStringByID("common_field_officefax") + " :";
                        frmCommonInput.StringData = e.Cell.CellSource.ConstantData;
                        frmCommonInput.Description = multiLang.GetStringByID("frmcommon_input_msg_officefax");
                        if (frmCommonInput.ShowDialog() == DialogResult.OK)
                        {
                            e.Cell.CellSource.ConstantData = frmCommonInput.StringData;
                            bIfNeedRefresh = true;
                        }
                        break;
                    case "TextOfficeAddr" :
                        frmCommonInput = new FormCommonInput();
                        frmCommonInput.Title = strTitle;
                        frmCommonInput.InputFieldName = multiLang.GetStringByID("common_field_officeaddr") + " :";
                        frmCommonInput.StringData = e.Cell.CellSource.ConstantData;
                        frmCommonInput.Description = multiLang.GetStringByID("frmcommon_input_msg_officeaddr");
                        if (frmCommonInput.ShowDialog() == DialogResult.OK)
                        {
                            e.Cell.CellSource.ConstantData = frmCommonInput.StringData;
                            bIfNeedRefresh = true;
                        }
                        break;
                    case "TextHomePhone" :
                        //Home Phone
                        frmCommonInput = new FormCommonInput();
                        frmCommonInput.Title = strTitle;
                        frmCommonInput.InputFieldName = multiLang.GetStringByID("common_field_homephone") + " :";
                        frmCommonInput.StringData = e.Cell.CellSource.ConstantData;
                        frmCommonInput.Description = multiLang.GetStringByID("frmcommon_input_msg_homephone");
                        if (frmCommonInput.ShowDialog() == DialogResult.OK)
                        {
                            e.Cell.CellSource.ConstantData = frmCommonInput.StringData;
                            bIfNeedRefresh = true;
                        }
                        break;
                    case "TextHomeAddr" :
                        //Home Address
                        frmCommonInput = new FormCommonInput();
                        frmCommonInput.Title = strTitle;
                        frmCommonInput.InputFieldName = multiLang.GetStringByID("common_field_homeaddr") + " :";
                        frmCommonInput.StringData = e.Cell.CellSource.ConstantData;
                        frmCommonInput.Description = multiLang.GetStringByID("frmcommon_input_msg_homeaddr");
                        if (frmCommonInput.ShowDialog() == DialogResult.OK)
                        {
                            e.Cell.CellSource.ConstantData = frmCommonInput.StringData;
                            bIfNeedRefresh = true;
                        }
                        break;
                    default :
                        break;
                }
                // Shared cleanup for each case that created a dialog, so the modal form is
                // released as soon as it closes and frmCommonInput is null between taps.
                if (frmCommonInput != null)
                {
                    frmCommonInput.Dispose();
                    frmCommonInput = null;
                }
            }
        }

        /// <summary>
        /// Handles the button cells of the my-info list by name; an unknown name does nothing.
        /// </summary>
        private void rescoadvlstMyInfo_ButtonClick(object sender, Resco.Controls.AdvancedList.CellEventArgs e)
        {
            switch (e.Cell.Name)
            {
                case "ButtonChangePic" :
                    // An earlier picture dialog is disposed before a new one is made, so only one
                    // exists at a time.
                    if (frmSelPic != null)
                        frmSelPic.Dispose();
                    frmSelPic = null;
                    frmSelPic = new FormSelectPicture();
                    frmSelPic.Title = "Select Picture";
                    // OK with no picture loaded (none chosen, too large or unreadable) changes nothing.
                    if (frmSelPic.ShowDialog() == DialogResult.OK && frmSelPic.Picture != null)
                    {
                        // The chosen bitmap is re-encoded as JPEG into memory and turned into a
                        // string by ConvPictureToString for the request. The stream and the bitmap
                        // are disposed once that string exists.
                        Bitmap bmpTemp = frmSelPic.Picture;
                        System.IO.MemoryStream stTemp = new System.IO.MemoryStream();
                        bmpTemp.Save(stTemp, System.Drawing.Imaging.ImageFormat.Jpeg);
                        string strTemp = CCommonFunctionsLib.ConvPictureToString(stTemp);
                        stTemp.Dispose();
                        bmpTemp.Dispose();
                        // The source file path is kept for OnRcvMyPicChangeInd, which copies that
                        // file when the server confirms. It is stored before the request is sent
                        // so it is in place whenever the reply arrives.
                        strMyChgPicPath = frmSelPic.FullFileName;
                        // The request carries the user's own key and the encoded picture; its
                        // result comes back through OnRcvMyPicChangeInd.
                        welroRioHandler.SendChgPictureReq(welroRioHandler.UserKey, strTemp);
                    }
                    break;
                case "ButtonChangePw" :
                    // The password form is created once and kept in frmChgPswd, and a later tap
                    // only shows it again. On creation, the main form's caption is saved in
                    // strCaption, given to the child form and cleared on this form, and
                    // frmChgPswd_Closed is hooked to the child's Closed event.
                    if (frmChgPswd == null)
                    {
                        frmChgPswd = new FormChangePw(this, welroRioHandler);
                        strCaption = this.Text;
                        frmChgPswd.Text = strCaption;
                        this.Text = "";
                        frmChgPswd.strTitle = "Change Password";
                        frmChgPswd.Closed += new EventHandler(frmChgPswd_Closed);
                    }
                    frmChgPswd.Show();
                    break;
                case "ButtonChangeIM" :
                // Both status buttons open the same status form. While frmStatusChg already exists
                // a tap does nothing, since Show is called only inside this creation block.
                case "ButtonChangePhone" :
                    if (frmStatusChg == null)
                    {
                        frmStatusChg = new FormStatusChange(this, welroRioHandler, ucsmCallHandler);
                        strCaption = this.Text;
                        frmStatusChg.Text = strCaption;
                        this.Text = "";
                        frmStatusChg.Title = multiLang.GetStringByID("frmchg_status_title");
                        frmStatusChg.Label = multiLang.GetStringByID("frmchg_status_field_imphone") + " :";
                        frmStatusChg.Description = multiLang.GetStringByID("frmchg_status_field_imphone_descrpt");
                        frmStatusChg.Closed += new EventHandler(frmStatusChg_Closed);

                        bool bIfShow = false;
                        // Maps IM presence to the status form's IMSTATUSDISPLAY value: OFFLINE is 0,
                        // INVISIBLE, ONLINE and FREECHAT are 1, BUSY is 2, AWAY and NA are 3. The
                        // form is shown only for invisible or above; for offline or an unlisted
                        // value it is disposed without being shown. ChangeMyStatus uses the same
                        // mapping, so keep the two in step.
                        switch (welroRioHandler.MyIMStatus)
                        {
                            case (int)PRESENCE_TYPE.PRES_OFFLINE :
                                bIfShow = false;
                                frmStatusChg.IMStatusIndex = 0;
                                break;
                            case (int)PRESENCE_TYPE.PRES_INVISIBLE :
                                frmStatusChg.IMStatusIndex = 1;
                                bIfShow = true;
                                break;
                            case (int)PRESENCE_TYPE.PRES_ONLINE :
                            case (int)PRESENCE_TYPE.PRES_FREECHAT :
                                frmStatusChg.IMStatusIndex = 1;
                                bIfShow = true;
                                break;
                            case (int)PRESENCE_TYPE.PRES_BUSY :
                                frmStatusChg.IMStatusIndex = 2;
                                bIfShow = true;
                                break;
                            case (int)PRESENCE_TYPE.PRES_AWAY :
                            case (int)PRESENCE_TYPE.PRES_NA :
                                frmStatusChg.IMStatusIndex = 3;
                                bIfShow = true;
                                break;
                            default :
                                bIfShow = false;
                                break;
                        }

                        // Maps phone status to PhoneStatusIndex. ANSWER, RINGING and TRYING pass
                        // their own value through, while BUSY, DO_NOT_DISTURB and AWAY become 3.
                        // The call states from NO_ANSWER to OUT_DIALING become 4, and OFFLINE or
                        // an unlisted value leaves the index as the new form set it.
                        // ChangeMyStatus repeats this mapping.
                        switch (welroRioHandler.MyPhoneStatus)
                        {
                            case (int)PHONE_TYPE.ANSWER :
                            case (int)PHONE_TYPE.RINGING :
                            case (int)PHONE_TYPE.TRYING :
                                frmStatusChg.PhoneStatusIndex = welroRioHandler.MyPhoneStatus;
                                break;
                            case (int)PHONE_TYPE.BUSY :
                            case (int)PHONE_TYPE.DO_NOT_DISTURB :
                            case (int)PHONE_TYPE.AWAY :
                                frmStatusChg.PhoneStatusIndex = 3;
                                break;
                            case (int)PHONE_TYPE.NO_ANSWER :
                            case (int)PHONE_TYPE.NOT_FOUND :
                            case (int)PHONE_TYPE.UNAVAIL :
                            case (int)PHONE_TYPE.UNKWON :
                            case (int)PHONE_TYPE.TERMINATED :
                            case (int)PHONE_TYPE.HOLD :
                            case (int)PHONE_TYPE.CHAT :
                            case (int)PHONE_TYPE.VIDEO_CHAT :
                            case (int)PHONE_TYPE.OUT_DIALING :
                                frmStatusChg.PhoneStatusIndex = 4;
                                break;
                            case (int)PHONE_TYPE.OFFLINE :
                                break;
                            default:
                                break;
                        }

                        // When the form is not to be shown, its Closed handler is called directly
                        // with the form as sender, as though it had been closed.
                        if (bIfShow == true)
                            frmStatusChg.Show();
                        else
                            frmStatusChg_Closed(frmStatusChg, EventArgs.Empty);
                    }
                    break;
                default :
                    break;
            }
        }

        /// <summary>
        /// Server reply to a password change, moved onto the UI thread first. On success the
        /// pending password in strMyCurrentPasswordTemp becomes the current one and an open
        /// password form is closed. On failure the current password is kept, the form stays open
        /// and only a message is shown.
        /// </summary>
        public void MyPswdChgInd(ushort usResult)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnMyPswdChgInd(MyPswdChgInd), new object[] {usResult} );
                return;
            }
            if (usResult == UCSM_SignalDefinition.UCSM_RESULT_SUCCESS)
            {
                strMyCurrentPassword = strMyCurrentPasswordTemp;
                if (frmChgPswd != null)
                    frmChgPswd.Close();
                MessageBox.Show("Succeeded to change password.", "UCS Mobile Client");
            }
            else
            {
                MessageBox.Show("Failed to change password.", "UCS Mobile Client");
            }
        }

        /// <summary>
        /// Server reply to the picture change started by ButtonChangePic. On success the file
        /// chosen then is copied to pictureid\R{UserKey}_{MyPictureID}.JPG under strAppPath, for
        /// example R7_3.JPG for user key 7 and picture ID 3, and that path becomes MyPicturePath.
        /// </summary>
        public void OnRcvMyPicChangeInd(int iResult, string strPicID)
        {
            if (this.rescoadvlstMyInfo.InvokeRequired)
            {
                this.rescoadvlstMyInfo.Invoke(new OnReceiveMyPictureChgInd(OnRcvMyPicChangeInd), new object[] { iResult, strPicID });
                return;
            }

            if (iResult == UCSM_SignalDefinition.UCSM_RESULT_SUCCESS)
            {
                string strTempPath = strAppPath + "\\pictureid\\" + "R" + welroRioHandler.UserKey + "_" + welroRioHandler.MyPictureID + ".JPG";          
                // File.Copy without the overwrite flag throws IOException when the target file
                // already exists, and this method has no handler around it.
                System.IO.File.Copy(strMyChgPicPath, strTempPath);
                welroRioHandler.MyPicturePath = strTempPath;
                System.Drawing.Bitmap bmpPic = new System.Drawing.Bitmap(strTempPath);
                if (bmpPic != null)
                {
                    // The image list is emptied first so it holds only the new picture when it is
                    // assigned to the picture cell.
                    imgListMyPic.Images.Clear();
                    imgListMyPic.Images.Add(bmpPic);

                    this.cellMyInfoPic.ImageList = imgListMyPic;
                    // A second JPEG copy is written under a name built from server IP and user ID,
                    // such as {ip}_{userid}_pic.JPG. Its path is then stored by
                    // SaveChangedPictureFile under the same two values.
                    string strTempServerIP = welroRioHandler.MyLoginInfo.strServerIP;
                    string strTempUserId = welroRioHandler.MyLoginInfo.strUserId;
                    string strTempFilePath = strAppPath + "\\pictureid\\" + strTempServerIP + "_" + strTempUserId + "_pic.JPG";
                    bmpPic.Save(strTempFilePath, ImageFormat.Jpeg);
                    bmpPic.Dispose();
                    bmpPic = null;
                    LogInInfo tmpLI = welroRioHandler.MyLoginInfo;
                    ucsDBHandler.SaveChangedPictureFile(tmpLI.strServerIP, tmpLI.strUserId, strTempFilePath);
                }
            }
            else
            {
                // On failure nothing is copied or saved, and strMyChgPicPath keeps its value until
                // the next picture is chosen.
                MessageBox.Show("Change picture function failed");
            }

        }

        /// <summary>
        /// Forwarding reply for the status form. It acts only while frmStatusChg exists, and a call
        /// from another thread is re-sent through that form's Invoke.
        /// </summary>
        public void KTSUserFwdInd(ushort usResult, int iPeerKey, string strCalledNumber, int iICRType)
        {
            if (frmStatusChg != null)
            {
                if (frmStatusChg.InvokeRequired)
                {
                    this.frmStatusChg.Invoke(new OnKTSUserFwdInd(KTSUserFwdInd), new Object[] { usResult, iPeerKey, strCalledNumber, iICRType });
                    return;
                }
            }
        }

        /// <summary>
        /// Forwarding info from the server, handed unchanged to the status form's
        /// OpenFwdSettingForm on that form's thread. It is dropped when no status form is open.
        /// </summary>
        public void ICRSimpleFwdInfInd(ushort usResult, int iFwdCondition, int iDestType, int iPeerKey, string strDestNumber, string strPeerName, string strDestDPhone1)
        {
            if (frmStatusChg != null)
            {
                if (frmStatusChg.InvokeRequired)
                {
                    this.frmStatusChg.Invoke(new OnICRSimpleFwdInfInd(ICRSimpleFwdInfInd), new Object[] { usResult, iFwdCondition, iDestType, iPeerKey, strDestNumber, strPeerName, strDestDPhone1 });
                    return;
                }

                frmStatusChg.OpenFwdSettingForm(usResult, iFwdCondition, iDestType, iPeerKey, strDestNumber, strPeerName, strDestDPhone1);
            }
        }

        /// <summary>
        /// Forwarding registration result, reported to the status form through ReceivedSimpleRegInd
        /// on that form's thread. It is ignored when the form is closed.
        /// </summary>
        public void ICRSimpleFwdRegInd(ushort usResult, int iFwdCondition)
        {
            if (frmStatusChg != null)
            {
                if (frmStatusChg.InvokeRequired)
                {
                    this.frmStatusChg.Invoke(new OnICRSimpleFwdRegInd(ICRSimpleFwdRegInd), new Object[] { usResult, iFwdCondition });
                    return;
                }

                frmStatusChg.ReceivedSimpleRegInd();
            }
        }

        /// <summary>
        /// Fills the my-info list from welroRioHandler.MyLoginInfo, on the list's thread. The list
        /// is reset to one empty row, and each cell shows its ConstantData, so that single row
        /// displays the whole profile.
        /// </summary>
        public void OnReceiveMyInfo()
        {
            if (this.rescoadvlstMyInfo.InvokeRequired)
            {
                this.rescoadvlstMyInfo.Invoke(new OnRecevieMyInfoFromServer(OnReceiveMyInfo), new object[] { });
                return;
            }

            this.rescoadvlstMyInfo.DataRows.Clear();
            this.rescoadvlstMyInfo.DataRows.Add(new Row());

            LogInInfo tempLI = welroRioHandler.MyLoginInfo;

            this.cellMyInfoTextName.CellSource.ConstantData = tempLI.strFirstName;            
            this.cellMyInfoTextNickname.CellSource.ConstantData = tempLI.strNickName;

            this.cellMyInfoTextDPhone1.CellSource.ConstantData = tempLI.strDeskPhone1;
            this.cellMyInfoTextDPhone2.CellSource.ConstantData = tempLI.strDeskPhone2;
            this.cellMyInfoTextDPhone3.CellSource.ConstantData = tempLI.strDeskPhone3;
            this.cellMyInfoTextEmail.CellSource.ConstantData = tempLI.strEmail1;
            
            this.cellMyInfoTextCellularPhone.CellSource.ConstantData = tempLI.strCelPhone;
            this.cellMyInfoTextOfficePhone.CellSource.ConstantData = tempLI.strOfficePhone;
            this.cellMyInfoTextHomePhone.CellSource.ConstantData = tempLI.strHomePhone;

            this.cellMyInfoTextOfficeAddr.CellSource.ConstantData = tempLI.strOfficeAddr;
            this.cellMyInfoTextOfficeDepart.CellSource.ConstantData = tempLI.strOfficePart;
            this.cellMyInfoTextOfficeFax.CellSource.ConstantData = tempLI.strOfficeFax;
            this.cellMyInfoTextOfficeName.CellSource.ConstantData = tempLI.strOfficeName;
            
            this.cellMyInfoTextHomeAddr.CellSource.ConstantData = tempLI.strHomeAddr;

            this.cellMyInfoTextTodayMessage.CellSource.ConstantData = tempLI.strMyTodayMsg;

            // The raw status values serve both as image indexes and as indexes into
            // strIMStatusString and strPhoneStatusString. Every value the handler can hold must
            // therefore be a valid index in those image lists and arrays.
            this.cellMyInfoImageIMStatus.ImageIndex = welroRioHandler.MyIMStatus;
            this.cellButtonChangeIM.Text = strIMStatusString[welroRioHandler.MyIMStatus];

            this.cellMyInfoImagePhoneStatus.ImageIndex = welroRioHandler.MyPhoneStatus;
            this.cellButtonChangePhone.Text = strPhoneStatusString[welroRioHandler.MyPhoneStatus];
        }

        /// <summary>
        /// Refreshes each place that shows the user's own status after a change: the top panel, the
        /// my-info status cells and today's message, all on the panel's thread.
        /// </summary>
        public void ChangeMyStatus()
        {
            if (this.panelPresTop.InvokeRequired)
            {
                this.panelPresTop.Invoke(new OnChangeMyStatus(ChangeMyStatus), new object[] { });
                return;
            }

            // The top panel also takes the raw status values as its image-list indexes.
            this.panelPresTop.IMStatusImgListIndex = welroRioHandler.MyIMStatus;
            this.panelPresTop.PhoneStatusImgListIndex = welroRioHandler.MyPhoneStatus;            
            this.cellMyInfoImageIMStatus.ImageIndex = welroRioHandler.MyIMStatus;
            this.cellButtonChangeIM.Text = strIMStatusString[welroRioHandler.MyIMStatus];

            this.cellMyInfoImagePhoneStatus.ImageIndex = welroRioHandler.MyPhoneStatus;
            this.cellButtonChangePhone.Text = strPhoneStatusString[welroRioHandler.MyPhoneStatus];
            this.cellMyInfoTextTodayMessage.CellSource.ConstantData = welroRioHandler.MyTodayMsg;

            // While the status form is open, its selections are brought in line with the new
            // status using the same mapping as ButtonClick. Each index is written only when it
            // differs. An unlisted IM value, an OFFLINE phone status or an unlisted phone value
            // leaves the form's index untouched.
            if (frmStatusChg != null)
            {
                switch ((int)welroRioHandler.MyIMStatus)
                {
                    case (int)PRESENCE_TYPE.PRES_OFFLINE :
                        if (frmStatusChg.IMStatusIndex != 0)
                            frmStatusChg.IMStatusIndex = 0;
                        break;
                    case (int)PRESENCE_TYPE.PRES_INVISIBLE :
                        if (frmStatusChg.IMStatusIndex != 1)
                            frmStatusChg.IMStatusIndex = 1;
                        break;
                    case (int)PRESENCE_TYPE.PRES_ONLINE :
                    case (int)PRESENCE_TYPE.PRES_FREECHAT :
                        if (frmStatusChg.IMStatusIndex != 1)
                            frmStatusChg.IMStatusIndex = 1;
                        break;
                    case (int)PRESENCE_TYPE.PRES_BUSY :
                        if (frmStatusChg.IMStatusIndex != 2)
                            frmStatusChg.IMStatusIndex = 2;
                        break;
                    case (int)PRESENCE_TYPE.PRES_AWAY :
                    case (int)PRESENCE_TYPE.PRES_NA :
                        if (frmStatusChg.IMStatusIndex != 3)
                            frmStatusChg.IMStatusIndex = 3;
                        break;
                }

                switch (welroRioHandler.MyPhoneStatus)
                {
                    case (int)PHONE_TYPE.ANSWER :
                    case (int)PHONE_TYPE.RINGING :
                    case (int)PHONE_TYPE.TRYING :
                        if (frmStatusChg.PhoneStatusIndex != welroRioHandler.MyPhoneStatus)
                            frmStatusChg.PhoneStatusIndex = welroRioHandler.MyPhoneStatus;
                        break;
                    case (int)PHONE_TYPE.BUSY :
                    case (int)PHONE_TYPE.DO_NOT_DISTURB :
                    case (int)PHONE_TYPE.AWAY :
                        if (frmStatusChg.PhoneStatusIndex != 3)
                            frmStatusChg.PhoneStatusIndex = 3;
                        break;
                    case (int)PHONE_TYPE.NO_ANSWER :
                    case (int)PHONE_TYPE.NOT_FOUND :
                    case (int)PHONE_TYPE.UNAVAIL :
                    case (int)PHONE_TYPE.UNKWON :
                    case (int)PHONE_TYPE.TERMINATED :
                    case (int)PHONE_TYPE.HOLD :
                    case (int)PHONE_TYPE.CHAT :
                    case (int)PHONE_TYPE.VIDEO_CHAT :
                    case (int)PHONE_TYPE.OUT_DIALING :
                        if (frmStatusChg.PhoneStatusIndex != 4)
                            frmStatusChg.PhoneStatusIndex = 4;
                        break;
                    case (int)PHONE_TYPE.OFFLINE :
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Server reply to the today-message change sent from the cell tap. On success
        /// strTodayMessageTemp becomes the handler's MyTodayMsg and the cell's text. On failure the
        /// old message stays and a message box is shown.
        /// </summary>
        public void TodayUserMsgChgInd(ushort usResult)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnTodayUserMChgInd(TodayUserMsgChgInd), new object[] { usResult });
                return;
            }
            if (usResult == UCSM_SignalDefinition.UCSM_RESULT_SUCCESS)
            {
                welroRioHandler.MyTodayMsg = strTodayMessageTemp;
                this.cellMyInfoTextTodayMessage.CellSource.ConstantData = welroRioHandler.MyTodayMsg;
                // Visible is flipped twice, so it ends at its original value after passing once
                // through the opposite state.
                this.cellMyInfoTextTodayMessage.Visible = !this.cellMyInfoTextTodayMessage.Visible;
                this.cellMyInfoTextTodayMessage.Visible = !this.cellMyInfoTextTodayMessage.Visible;
            }
            else
            {
                MessageBox.Show("Failed to change Today's Message.", "UCS Mobile Client");
            }
        }

        /// <summary>
        /// Resets the user's own state in the handler to offline, phone status ANSWER and an empty
        /// message, then empties the presence tree and the my-info list. The handler reset is
        /// skipped when welroRioHandler is null, but the tree and list are cleared in either case.
        /// </summary>
        private void ClearPresenceList()
        {
            if (welroRioHandler != null)
            {
                welroRioHandler.MyIMStatus = (int)PRESENCE_TYPE.PRES_OFFLINE;
                welroRioHandler.MyPhoneStatus = (int)PHONE_TYPE.ANSWER;
                welroRioHandler.MyTodayMsg = "";
            }
            if (rescoTreeViewPresence.Nodes.Count > 0)
            {
                Node node;
                // Each top node is collapsed and its children cleared, from last to first, before
                // the top level itself is cleared.
                for (int i = rescoTreeViewPresence.Nodes.Count - 1; i >= 0; i--)
                {
                    node = rescoTreeViewPresence.Nodes[i];
                    node.CollapseAll();
                    node.Nodes.Clear();
                }
                rescoTreeViewPresence.Nodes.Clear();
            }
            this.rescoadvlstMyInfo.DataRows.Clear();
        }

        /// <summary>
        /// Looks up a peer by key through the web service and opens FormUserInfoShared for it. The
        /// form is built only when the lookup succeeds and returns exactly one row; zero or several
        /// rows show nothing. An earlier shared-info form is disposed once the lookup succeeds.
        /// </summary>
        public void ShowSharedUserInfo(string strPeerDecKey)
        {
            DataSet dsTemp = null;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                dsTemp = new DataSet();
                if (ucsWebService.GetUserInfoFromKey(strPeerDecKey, ref dsTemp))
                {
                    if (frmSharedUserInfo != null)
                    {
                        frmSharedUserInfo.Dispose();
                        frmSharedUserInfo = null;
                    }
  
                    DataRow[] temprow = dsTemp.Tables[0].Select();
                    if (temprow.Length == 1)
                    {
                        // The key goes unquoted into the filter, so key 1234 gives
                        // member_key=1234. A match in dbAllPicInfo supplies the picture row;
                        // otherwise the form gets null.
                        DataRow[] tempRow = dbAllPicInfo.Tables[0].Select(string.Format("member_key={0}", strPeerDecKey));
                        DataRow rowPic = null;
                        if (tempRow != null)
                            if (tempRow.Length > 0)
                                rowPic = tempRow[0];
                        frmSharedUserInfo = new FormUserInfoShared(this, dsTemp.Tables[0], rowPic);
                        // Presence fields come from dbPresInfo. If the peer has no row there, the
                        // status, message, IsMember and IsBlocked properties are left at whatever
                        // the form sets by itself.
                        DataRow[] rowArray = dbPresInfo.Tables[0].Select(string.Format("member_key={0}", strPeerDecKey));
                        DataRow rowTemp = null;
                        if (rowArray.Length > 0)
                        {
                            rowTemp = rowArray[0];
                            int iTempIMStatus = 0;
                            int iTempPhoneStatus = 0;
                            bool bTempBlocked = false;
                            string strTempTodayMessage = "";
                            if (rowTemp["blocked"] != DBNull.Value)
                                bTempBlocked = ((int)rowTemp["blocked"] == 1);
                            if (rowTemp["im_status"] != DBNull.Value)
                                iTempIMStatus = (int)rowTemp["im_status"];
                            // A block overrides the stored IM status, so blocked = 1 with an
                            // online im_status shows PRES_BLOCKED. Null columns fall back to 0,
                            // false and an empty string.
                            if (bTempBlocked == true)
                                iTempIMStatus = (int)PRESENCE_TYPE.PRES_BLOCKED;
                            if (rowTemp["phone_status"] != DBNull.Value)
                                iTempPhoneStatus = (int)rowTemp["phone_status"];
                            if (rowTemp["today_user_message"] != DBNull.Value)
                                strTempTodayMessage = (string)rowTemp["today_user_message"];
                            frmSharedUserInfo.IMStatusIndex = iTempIMStatus;
                            frmSharedUserInfo.PhoneStatusIndex = iTempPhoneStatus;
                            frmSharedUserInfo.TodayMessage = strTempTodayMessage;
                            frmSharedUserInfo.IsMember = true;
                            frmSharedUserInfo.IsBlocked = bTempBlocked;
                        }
                        frmSharedUserInfo.Title = "Shared User Info";
                        // Same caption hand-over as the other child forms: the main caption is
                        // saved to strCaption, given to the child and cleared on this form.
                        strCaption = this.Text;
                        frmSharedUserInfo.Text = strCaption;
                        this.Text = "";
                        frmSharedUserInfo.Show();
                    }
                }                
            }
            catch (SqlCeException con)
            {
                // Only SqlCeException is caught and shown. Any other exception leaves the method
                // after the finally block has reset the cursor and disposed the data set.
                MessageBox.Show(con.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                dsTemp.Dispose();
            }
        }

        /// <summary>
        /// Logs a note received from a peer as a LOG_NOTE_RCV entry with the incoming-note icon, on
        /// the UI thread, and then reloads the log view with all entries.
        /// </summary>
        public void OnRcvLeaveNoteContent(string strPeerDecKey, string strDate, string strTime, string strMsg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnReceiveLeaveANoteContent(OnRcvLeaveNoteContent), new object[] { strPeerDecKey, strDate, strTime, strMsg });
                return;
            }

            try
            {
                LogsInfo tempInfo = new LogsInfo();
                tempInfo.logtypeServiceType = LOG_TYPE.LOG_NOTE_RCV;
                tempInfo.logtypeIconType = LOGS_ICON_TYPE.ICON_NOTE_IN;
                // Int32.Parse throws on a non-numeric or out-of-range key. The catch below then
                // shows the message and returns without reloading the log view.
                tempInfo.iPeerKey = Int32.Parse(strPeerDecKey);

                // The peer's display name comes from the presence table when that table is
                // initialized and has a row for this key; otherwise strPeerName keeps its default.
                if (dbPresInfo.IsInitialized)
                {
                    if (dbPresInfo.Tables[0].Rows.Count > 0)
                    {
                        DataRow[] rowArray = dbPresInfo.Tables[0].Select(string.Format("member_key={0}", strPeerDecKey));
                        if (rowArray.Length > 0)
                        {
                            DataRow rowTemp = rowArray[0];
                            tempInfo.strPeerName = rowTemp["first_name"].ToString();
                        }
                    }
                }

                tempInfo.strDateInf = strDate;
                tempInfo.strTimeInf = strTime;
                tempInfo.strMsg = strMsg;

                AddLogs(ref tempInfo);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
                return;
            }
            // Reached only when building and adding the entry raised no exception, so the reload
            // always includes the new note.
            LoadLogsFromDB(LOGS_DISPLAY_TYPE.DISPLAY_ALL);
        }
    }
}

/*
 * Decodes server indications that arrive as strings of hex characters and passes the results to
 * the main form held in frmMainFormWnd. Every handler follows the same path: drop a 12-character
 * header, then repeatedly read a 4-character field ID and a 4-character size, cut out twice that
 * size in characters as the contents, and switch on the ID to fill locals or a PresMemberInfo.
 * Parsing stops at the first size that is negative or longer than what is left, and fields already
 * read are still used. Several handlers end with calls on frmMainFormWnd. The saved-note count
 * handler also updates clsSaveNote, may send the saved-note request, and advances the login
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;


namespace WelroRio
{
    public partial class UCClientHandler
    {
        /// <summary>
        /// Handles the saved-note count indication received during login. Field 1026 carries the
        /// count: a positive count is stored in clsSaveNote and triggers SendSavedNoteReq, while
        /// zero or a negative value stores 0 and sends nothing. The method always finishes by
        /// reporting the LOGINPROC_WAIT_SAVEDNOTE_COUNT step to the form, so login moves on even
        /// when the count field is missing or parsing stopped early. The one exception is a parse
        /// that throws, which ends the method before that call. Input shorter than the 12-character
        /// header makes String.Remove throw before any field is read.
        /// </summary>
        public void SaveNoteCountInd(string strRcvData)
        {
            // ID of the current field, read from the first 4 characters of each field.
            int iMsgID;
            // Size from the field header, counted in units that each take two characters of
            // strRcvData.
            int nMsgBufSize;
            int nSavedNoteCnt;
            string strMsgContents = "";
            // Reused for every field and emptied before each switch.
            System.Text.StringBuilder sDbgMsg = new System.Text.StringBuilder(200);

            //HEADER
            strRcvData = strRcvData.Remove(0, 12);

            // The header is already gone. Each pass needs at least 8 characters: the field ID in
            // the first 4 and the size in the next 4. A tail shorter than 8 is left unread and
            // ends the walk.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                // Int32.Parse reads the helper's result as a decimal integer. A result that is not
                // a plain number throws FormatException and aborts the whole handler, including
                // the login step at the end.
                iMsgID = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                // Characters 4 to 7 give the size of the contents that follow.
                nMsgBufSize = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                // Drops the ID and size so strRcvData now starts at this field's contents.
                strRcvData = strRcvData.Remove(0, 8);

                // A size of 5 needs 10 characters left. A negative size, or one that runs past the
                // remaining text, ends the loop, and the saved-note state set by earlier fields is
                // kept.
                if (nMsgBufSize < 0 || 2 * nMsgBufSize > strRcvData.Length)
                {
                    break;
                }

                // Cuts out exactly 2 * size characters as the contents; a size of 0 gives an empty
                // contents string.
                strMsgContents = strRcvData.Substring(0, 2 * ((int)nMsgBufSize));
                // Advances past the contents so the next pass starts at the next field's ID.
                strRcvData = strRcvData.Remove(0, 2 * ((int)nMsgBufSize));

                // Emptied per field so the text for one field never carries into the next.
                sDbgMsg.Remove(0, sDbgMsg.Length);

                // IDs other than the two below are passed over. Their contents were already
                // removed, so the walk stays aligned with the following fields.
                switch (iMsgID)
                {
                    case 1025: //Indirect Service Result in Common Command, INT32
                        {
                            // This field is parsed like the count. A value that fails to parse
                            // throws and stops the handler before DoNextLoginStep is reached.
                            int iRet = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strMsgContents));
                            sDbgMsg.AppendFormat("[DEBUG_INFO] SaveNoteCountInd() : MSGID_COMMON_INDIRESULT : {0}", iRet);
                            break;
                        }

                    case 1026: //The total number of the Saved Note, INT32    
                        {
                            // The count is parsed from the contents before being clamped below.
                            nSavedNoteCnt = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strMsgContents));
                            // Zero and negative counts are both stored as 0 and request no notes.
                            // For example, a count of -1 stores 0, but -1 itself still reaches
                            // ReceiveLeaveANoteCount below.
                            if (nSavedNoteCnt <= 0)
                            {
                                this.clsSaveNote.SetSavedNoteCount(0);
                            }
                            else
                            {
                                this.clsSaveNote.SetSavedNoteCount((int)nSavedNoteCnt);
                                // Only a positive count asks the server for the saved notes
                                // themselves, after clsSaveNote already holds the count.
                                SendSavedNoteReq();
                            }

                            // The form receives the raw parsed count, not the clamped value stored
                            // in clsSaveNote.
                            this.frmMainFormWnd.ReceiveLeaveANoteCount(nSavedNoteCnt);

                            sDbgMsg.AppendFormat("[DEBUG_INFO] SaveNoteCountInd() : MSGID_COMMON_TOTAL : {0}", nSavedNoteCnt);
                            break;
                        }
                }
            }

            // Runs after the loop whatever fields arrived, so a reply without field 1026 still
            // advances this login step. The true argument is passed unconditionally.
            frmMainFormWnd.DoNextLoginStep(LoginProcID.LOGINPROC_WAIT_SAVEDNOTE_COUNT, true);
        }
        /// <summary>
        /// Walks a presence-change notification with the same header and field layout as
        /// SaveNoteCountInd. Field 3330 is decoded from hex to text with ConvHexToCharStr. Field
        /// 1794 and every other ID are passed over, with their contents removed so later fields
        /// stay aligned.
        /// </summary>
        public void PresenceInfoChangeNotify(string strRcvData)
        {
            int iMsgID;
            int nMsgBufSize;
            string strMsgContents = "";

            // HEADER
            strRcvData = strRcvData.Remove(0, 12);

            // Same 8-character minimum for the ID and size; a shorter tail ends the walk.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                iMsgID = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                nMsgBufSize = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);

                // Stops at a negative size or one larger than half the remaining characters.
                if (nMsgBufSize < 0 || 2 * nMsgBufSize > strRcvData.Length)
                {
                    break;
                }

                strMsgContents = strRcvData.Substring(0, 2 * ((int)nMsgBufSize));
                // Removing the contents for every ID, matched or not, keeps the next ID at
                // position 0.
                strRcvData = strRcvData.Remove(0, 2 * ((int)nMsgBufSize));
               
                switch (iMsgID)
                {
                    case 1794:
                        {
                            break;
                        }

                    case 3330:
                        {
                            string strDispName = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Walks the fields of a multi-member presence indication in the shared layout. IDs 773 and
        /// 1025 are matched, and every field's contents is removed whether or not its ID matches,
        /// so the walk stays in step to the end of the data.
        /// </summary>
        public void PresenceInfosChangeInd(string strRcvData)
        {
            int iMsgID;
            int nMsgBufSize;
            string strMsgContents = "";

            // HEADER
            strRcvData = strRcvData.Remove(0, 12);

            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                iMsgID = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                nMsgBufSize = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);

                // The same size guard as the other handlers; the loop ends at the first bad size.
                if (nMsgBufSize < 0 || 2 * nMsgBufSize > strRcvData.Length)
                {
                    break;
                }

                strMsgContents = strRcvData.Substring(0, 2 * ((int)nMsgBufSize));
                strRcvData = strRcvData.Remove(0, 2 * ((int)nMsgBufSize));

                switch (iMsgID)
                {
                    case 773:
                        {
                            break;
                        }

                    case 1025:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Handles the reply to adding a presence member. Fields are decoded into one
        /// PresMemberInfo, one field per member property, and the 1025 result code decides the
        /// outcome. A result of 0 passes the filled record to OnRcvAddPresencememberInd and shows a
        /// success popup; any other value shows only the failure popup. Because iRet starts at 0, a
        /// reply without a 1025 field counts as success. A field repeated in the reply overwrites
        /// the earlier value.
        /// </summary>
        public void AddEnablePresenceMemberInd(string strRcvData)
        {
            int iMsgID;
            int nMsgBufSize;
            // Starts as success (0) until a 1025 field says otherwise.
            int iRet = 0;
            string strMsgContents = "";
            System.Text.StringBuilder sDbgMsg = new System.Text.StringBuilder(500);
            // One record per indication. Properties whose field never arrives keep the values
            // PresMemberInfo starts with.
            PresMemberInfo pStMemberInfo = new PresMemberInfo();
            
            // Header
            strRcvData = strRcvData.Remove(0, 12);

            // The 12-character header is already removed; each pass reads one ID/size/contents
            // field.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                iMsgID = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                nMsgBufSize = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);

                // A bad size ends the walk but still falls through to the result check. A
                // truncated reply whose result field was never reached is therefore reported as a
                // success with a partly filled record.
                if (nMsgBufSize < 0 || 2 * nMsgBufSize > strRcvData.Length)
                {
                    break;
                }

                strMsgContents = strRcvData.Substring(0, 2 * ((int)nMsgBufSize));
                strRcvData = strRcvData.Remove(0, 2 * ((int)nMsgBufSize));
                
                // Cleared per field, so an ID with no case below leaves it empty, and DebugTrace
                // is then called with an empty string.
                sDbgMsg.Remove(0, sDbgMsg.Length);
                switch (iMsgID)
                {
                    case 1025 :
                        {
                            // If the reply carries more than one 1025 field, only the last one
                            // counts.
                            iRet = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strMsgContents));
                            break;
                        }

                    case 1793:
                        {
                            // The peer key arrives as an integer and is stored as its decimal
                            // text; a parsed 42 becomes "42".
                            pStMemberInfo.strPeerKey = ((int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strMsgContents))).ToString();
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_COMMON_PEERKEY : {0}", stOAMInfo.iRecentHistoryItem);
                            break;
                        }

                    // String fields from here on are hex-encoded text turned back into characters
                    // by ConvHexToCharStr. Each case sets one PresMemberInfo property and writes
                    // it into the debug text.
                    case 3329:
                        {
                            pStMemberInfo.strUserID = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_COMMON_USERID : {0}", pStMemberInfo.strUserID);
                            break;
                        }

                    case 3330:
                        {
                            pStMemberInfo.strFirstName = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_FIRSTNAME : {0}", pStMemberInfo.strFirstName);
                            break;
                        }


                    case 3333:
                        {
                            pStMemberInfo.strNicName = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_NICKNAME : {0}", pStMemberInfo.strNicName);   
                            break;
                        }

                    case 3334:
                        {
                            pStMemberInfo.strDeskPhone1 = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_DESKPHONE1 : {0}", pStMemberInfo.strDeskPhone1);
                            break;
                        }

                    case 3335:
                        {
                            pStMemberInfo.strDeskPhone2 = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_DESKPHONE2 : {0}", pStMemberInfo.strDeskPhone2);
                            break;
                        }

                    case 3336:
                        {
                            pStMemberInfo.strDeskPhone3 = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_DESKPHONE3 : {0}", pStMemberInfo.strDeskPhone3);   
                            break;
                        }

                    case 3366:
                        {
                            pStMemberInfo.strCellPhone = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_CELPHONE : {0}", pStMemberInfo.strCellPhone);
                            break;
                        }

                    case 3367:
                        {
                            pStMemberInfo.strEmail = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_EMAIL1 : {0}", pStMemberInfo.strEmail); 
                            break;
                        }
                    
                    case 3369:
                        {
                            pStMemberInfo.strHomePhone = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_HOMEPHONE : {0}", pStMemberInfo.strHomePhone); 
                            break;
                        }

                    case 3337:
                        {
                            pStMemberInfo.strHomeAddr = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_HOMEADDRESS : {0}", pStMemberInfo.strHomeAddr);
                            break;
                        }

                    case 3338:
                        {
                            pStMemberInfo.strOfficeName = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_OFFICENAME : {0}", pStMemberInfo.strOfficeName);                     
                            break;
                        }

                    case 3370:
                        {
                            pStMemberInfo.strOfficePhone = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_OFFICEPHONE : {0}", pStMemberInfo.strOfficePhone);
                            break;
                        }

                    case 3371:
                        {
                            pStMemberInfo.strOfficeFax = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_OFFICEFAX : {0}", pStMemberInfo.strOfficeFax);
                            break;
                        }
                    
                   case 3340:
                        {
                            pStMemberInfo.strOfficeAddr = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_OFFICEADDR : {0}", pStMemberInfo.strOfficeAddr);
                            break;
                        }
                    
                   case 1112:
                        {
                            // The time-zone offset goes through HexToInt directly instead of the
                            // Int32.Parse(HexToIntStr(...)) route used for the integer fields
                            // above.
                            pStMemberInfo.iTimeZoneOffset = (int)CCommonFunctionsLib.HexToInt(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_TIMEZONEOFFSET : {0}", pStMemberInfo.iTimeZoneOffset);
                            break;
                        }
                    
                   case 3423:
                        {
                            pStMemberInfo.strTimeZoneRegion = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_TIMEZONEREGION : {0}", pStMemberInfo.strTimeZoneRegion);
                            break;
                        }

                    case 261:
                        {
                            // Flag fields are turned into bool by ConvHexToBool; 261, 263 and 328
                            // all use it.
                            pStMemberInfo.bIsRegistered = CCommonFunctionsLib.ConvHexToBool(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_ISREGISTERED : {0}", pStMemberInfo.bIsRegistered);
                            break;
                        }

                    case 263:
                        {
                            pStMemberInfo.bIsBlocked = CCommonFunctionsLib.ConvHexToBool(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_ISBLOCKED : {0}", pStMemberInfo.bIsBlocked);   
                            break;
                        }

                    case 1033:
                        {
                            // Parsed as a 64-bit value and then narrowed to int, so only values
                            // within the int range keep their value.
                            pStMemberInfo.iPictureId = (int)Int64.Parse(CCommonFunctionsLib.HexToIntStr(strMsgContents));
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_PICTUREID : {0}", pStMemberInfo.iPictureId); 
                            break;
                        }

                    case 328:
                        {
                            pStMemberInfo.bIsTimeZoneSave = CCommonFunctionsLib.ConvHexToBool(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] AddEnablePresenceMemberInd() : MSGID_DPR_TIMEZONESAVINGFLAG : {0}", pStMemberInfo.bIsTimeZoneSave);
                            break;
                        }
                }

                // Called once per field after the switch, giving one trace line per field in
                // arrival order.
                DebugTrace(sDbgMsg.ToString());
            }

            // Decided only after every field is read, so the record is as complete as the reply
            // allows before it reaches the form.
            if (iRet == 0)
            {
                // The form receives the record before the popup is shown.
                frmMainFormWnd.OnRcvAddPresencememberInd(pStMemberInfo);

                frmMainFormWnd.PopupWindowInformation("Information", "Succeeded to add the user.");
                return;

            }
            else
            {
                // On failure the form's add handler is not called, and only the popup appears.
                frmMainFormWnd.PopupWindowInformation("Fail", "Failed to add the user.");
                return;
            }
        }

        /// <summary>
        /// Walks the reply to adding several presence members. Field 1025 sets iRet. Field 34567
        /// holds back-to-back 12-character records, each an 8-character client part followed by a
        /// 4-character result that overwrites iRet in turn.
        /// </summary>
        public void AddEnablePresenceMembersInd(string strRcvData)
        {
            int iMsgID;
            int nMsgBufSize;
            // Set by field 1025 and then replaced by each per-record result inside field 34567.
            int iRet = 0;
            string strMsgContents = "";

            // Header
            strRcvData = strRcvData.Remove(0, 12);

            // Same field walk as the single-member handler, without a debug trace.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                iMsgID = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                nMsgBufSize = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);

                if (nMsgBufSize < 0 || 2 * nMsgBufSize > strRcvData.Length)
                {
                    break;
                }

                strMsgContents = strRcvData.Substring(0, 2 * ((int)nMsgBufSize));
                strRcvData = strRcvData.Remove(0, 2 * ((int)nMsgBufSize));

                switch (iMsgID)
                {
                    case 1025:
                        {
                            iRet = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strMsgContents));
                            break;
                        }

                    case 773:
                        {
                            Int32.Parse(CCommonFunctionsLib.HexToIntStr(strMsgContents));
                            break;
                        }
                    case 34567: 
                        {
                            
                            // Each record is 12 characters, so 36 characters of contents give 3
                            // records. A remainder shorter than 12 is not read.
                            int peerCount = strMsgContents.Length / 12; //MSGID 가 조회된 peerKey 갯수만큼 있다고 가정. 
                            for (int peerIndex = 0; peerIndex < peerCount; peerIndex++)
                            {
                                // The first 8 characters of the current record form its client
                                // part.
                                string strTmpClient = strMsgContents.Substring(0, 8);
                                // Characters 8 to 11 hold this record's result. It replaces iRet,
                                // so after the loop iRet holds the last record's result.
                                iRet = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strMsgContents.Substring(8, 4))); //result value
                                // Drops the record so the next pass reads the following one from
                                // position 0.
                                strMsgContents = strMsgContents.Remove(0, 12);
                                switch (iRet)
                                {
                                    case 0:
                                        break;

                                    case 273:
                                        break;

                                    case 274:
                                        break;

                                    case 18434:
                                        break;

                                    case 18435:
                                        break;

                                    case 18436:
                                        break;

                                    case 18437:
                                        break;

                                    case 18438:
                                        break;

                                    case 18439:
                                        break;
                                }
                            }

                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Handles the reply to deleting one presence member: 1025 gives the result code and 1793
        /// the peer key, stored as decimal text. With a result of 0, the key goes to
        /// OnRcvDeletePresenceMemberInd and a success popup follows; otherwise only the failure
        /// popup appears. As in the add handler, a missing result field counts as success, and a
        /// missing key field leaves the key at its initial value.
        /// </summary>
        public void DelDisPresenceMemberInd(string strRcvData)
        {
            int iMsgID;
            int nMsgBufSize;
            int iRet = 0;
            string strMsgContents = "";
            string strTmpPeerKey = "";

            // Header
            strRcvData = strRcvData.Remove(0, 12);

            // One ID/size/contents field per pass after the 12-character header.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                iMsgID = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                nMsgBufSize = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);

                // A bad size ends the walk; the result check after the loop still runs with
                // whatever was read.
                if (nMsgBufSize < 0 || 2 * nMsgBufSize > strRcvData.Length)
                {
                    break;
                }

                strMsgContents = strRcvData.Substring(0, 2 * ((int)nMsgBufSize));
                strRcvData = strRcvData.Remove(0, 2 * ((int)nMsgBufSize));

                switch (iMsgID)
                {
                    case 1025:
                        {
                            iRet = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strMsgContents));
                            // The result is compared here, but the decision that matters is made
                            // after the loop from the final iRet.
                            switch (iRet)
                            {
                                case 0:
                                    break;

                                case 273:
                                    break;

                                case 274:
                                    break;
                            }
                            break;
                        }

                    case 1793:
                        {
                            // Same integer-to-decimal-text form as the add handler uses for
                            // strPeerKey.
                            strTmpPeerKey = ((int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strMsgContents))).ToString();
                            break;
                        }
                }
            }

            // Checked after the walk, so the order of the result and key fields in the reply does
            // not matter.
            if (iRet == 0)
            {
                // The form is given the key before the popup appears.
                frmMainFormWnd.OnRcvDeletePresenceMemberInd(strTmpPeerKey);

                frmMainFormWnd.PopupWindowInformation("Information", "Succeeded to delete the user.");
                return;
            }
            else
            {
                frmMainFormWnd.PopupWindowInformation("Fail", "Failed to delete the user.");
                return;
            }
        }

        /// <summary>
        /// Walks the reply to deleting several presence members. A nonzero 1025 result returns at
        /// once and leaves any later fields unread. Field 34567 is read as 12-character records,
        /// each an 8-character client part followed by a 4-character result.
        /// </summary>
        public void DelDisPresenceMembersInd(string strRcvData)
        {
            int iMsgID;
            int nMsgBufSize;
            string strMsgContents = "";

            // Header
            strRcvData = strRcvData.Remove(0, 12);

            // The header is already removed; the same 8-character ID/size minimum applies.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                iMsgID = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                nMsgBufSize = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);

                if (nMsgBufSize < 0 || 2 * nMsgBufSize > strRcvData.Length)
                {
                    break;
                }

                strMsgContents = strRcvData.Substring(0, 2 * ((int)nMsgBufSize));
                strRcvData = strRcvData.Remove(0, 2 * ((int)nMsgBufSize));

                // Declared inside the loop, so no result carries from one field to the next; only
                // the cases below assign it.
                int iRet;
                switch (iMsgID)
                {

                    case 1025:
                        {
                            iRet = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strMsgContents));
                            // This return ends the whole method, not just the switch.
                            if (iRet != 0)
                            {
                                return;
                            }
                            break;
                        }
                    case 34567:
                        {

                            // The count comes from the size, at 6 size units per record as the
                            // comment says, which is 12 characters. A size of 18 gives 3.
                            int peerCount = nMsgBufSize / 6; //MSGID 가 조회된 peerKey 갯수만큼 있다고 가정. sizeof(MsgId)+Result = 6
                            // The index starts at 1, so the loop reads peerCount - 1 records from
                            // the front. With a size of 18 it reads 2 records, 24 of the 36
                            // characters.
                            for (int peerIndex = 1; peerIndex < peerCount; peerIndex++)
                            {
                                string strTmpClient = strMsgContents.Substring(0, 8);
                                // Each record's result replaces iRet; a value that fails to parse
                                // throws out of the handler.
                                iRet = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strMsgContents.Substring(8, 4))); //result value
                                strMsgContents = strMsgContents.Remove(0, 12);
                            }
                            break;
                        }
                }
            }       
        }
        /// <summary>
        /// Collects an administrator message from fields 513 (date), 2817 (time), 3411 (subject)
        /// and 3412 (body). Each is hex text turned back into characters, and all four go to
        /// OnRcvAdminMsgNotify after the walk. Any part not present stays string.Empty, and the
        /// form is called even when no field matched. IDs 806 and 34568, like any other, are
        /// consumed without effect.
        /// </summary>
        public void AdminMsgNotify(string strRcvData)
        {
            int iMsgID;
            int nMsgBufSize;
            string strMsgDate = string.Empty;
            string strMsgTime = string.Empty;
            string strMsgSubj = string.Empty;
            string strMsgText = string.Empty;

            string strMsgContents = "";

            System.Text.StringBuilder sDbgMsg = new System.Text.StringBuilder();

            // Drops the 12-character header. Input shorter than that makes String.Remove throw
            // ArgumentOutOfRangeException before anything is parsed.
            strRcvData = strRcvData.Remove(0, 12);

            // Each pass needs the 4-character ID and 4-character size.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                iMsgID = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                nMsgBufSize = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                // A negative size or one that runs past the text ends the walk; parts already read
                // are still sent.
                if (nMsgBufSize < 0 || 2 * nMsgBufSize > strRcvData.Length)
                {
                    break;
                }
                strMsgContents = strRcvData.Substring(0, 2 * ((int)nMsgBufSize));
                strRcvData = strRcvData.Remove(0, 2 * ((int)nMsgBufSize));

                // IDs 806 and 34568 leave this empty, so an empty line is traced for them.
                sDbgMsg.Remove(0, sDbgMsg.Length);
                switch (iMsgID)
                {
                case 806:
                    {
                        break;
                    }

                case 513: //MEMO 날짜, STRING
                    {
                        strMsgDate = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                        sDbgMsg.AppendFormat("[DEBUG_INFO] AdminMsgNotify() : MSGID_COMMON_DATEINF, {0}", strMsgDate);
                        break;
                    }

                case 2817: //MEMO 시간, STRING
                    {
                        strMsgTime = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                        sDbgMsg.AppendFormat("[DEBUG_INFO] AdminMsgNotify() : MSGID_COMMON_TIMEINF, {0}", strMsgTime);
                        break;
                    }

                case 3411: //MEMO 제목, STRING
                    {
                        strMsgSubj = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                        sDbgMsg.AppendFormat("[DEBUG_INFO] AdminMsgNotify() : MSGID_OAM_ADMINMSGSUBJECT, {0}", strMsgSubj);
                        break;
                    }

                case 3412: //MEMO 내용
                    {
                        strMsgText = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                        sDbgMsg.AppendFormat("[DEBUG_INFO] AdminMsgNotify() : MSGID_OAM_ADMINMSGCONTENTS, {0}", strMsgText);
                        break;
                    }

                case 34568:
                    {
                        break;
                    }
                }

                // One trace call per field, after the switch.
                DebugTrace(sDbgMsg.ToString());
            }

            // Called once, after every field is read, with the four parts in date, time, subject,
            // text order. A later field with the same ID replaces an earlier one.
            frmMainFormWnd.OnRcvAdminMsgNotify(strMsgDate, strMsgTime, strMsgSubj, strMsgText);
        }
        /// <summary>
        /// Builds a PresMemberInfo from a user-information change notification and hands it, with
        /// the update type from field 784, to OnRcvUserInfoChangeMsgInd. It fills more properties
        /// than the add handler, including middle and last name, department, and the presence and
        /// shared flags. The second e-mail, web-site address, agent flag and field 1032 are decoded
        /// only for the debug trace and leave the record unchanged. The form is called even if the
        /// walk stopped at a bad size.
        /// </summary>
        public void UserInfoChangeNotify(string strRcvData)
        {
            int iMsgID;
            int nMsgBufSize;
            // The update type stays 0 when field 784 is absent; 0 is then what the form receives.
            int nUpdateType = 0;
            string strMsgContents = "";
            // Properties with no matching field keep the values PresMemberInfo starts with.
            PresMemberInfo pStMemberInfo = new PresMemberInfo();
            System.Text.StringBuilder sDbgMsg = new System.Text.StringBuilder();
            
            // Header
            strRcvData = strRcvData.Remove(0, 12);

            // Same field walk as the other handlers after the 12-character header.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                iMsgID = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                nMsgBufSize = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);

                // A bad size ends the walk, and the partly filled record is still sent.
                if (nMsgBufSize < 0 || 2 * nMsgBufSize > strRcvData.Length)
                {
                    break;
                }

                strMsgContents = strRcvData.Substring(0, 2 * ((int)nMsgBufSize));
                strRcvData = strRcvData.Remove(0, 2 * ((int)nMsgBufSize));

                // Cleared per field; an unmatched ID is traced as an empty line.
                sDbgMsg.Remove(0, sDbgMsg.Length);
                switch (iMsgID)
                {

                    case 1793: //AMsgP ID, INT32
                        {
                            // Stored as decimal text of the parsed integer, matching the add
                            // handler's strPeerKey form.
                            pStMemberInfo.strPeerKey = ((int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strMsgContents))).ToString();
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_COMMON_OWNKEY : {0}", pStMemberInfo.strPeerKey);
                            break;
                        }

                    case 3329: //User ID, 20 Bytes(STRING)
                        {
                            pStMemberInfo.strUserID = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() :  MSGID_COMMON_USERID: {0}", pStMemberInfo.strUserID);
                            break;
                        }

                    case 3330: //First Name
                        {
                            pStMemberInfo.strFirstName = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() :  MSGID_DPR_FIRSTNAME: {0}", pStMemberInfo.strFirstName);
                            break;
                        }

                    case 3331: //Middle Name
                        {
                            pStMemberInfo.strMiddleName = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() :  MSGID_DPR_MIDDLENAME: {0}", pStMemberInfo.strMiddleName);
                            break;
                        }

                    case 3332: //last Name
                        {
                            pStMemberInfo.strLastName = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() :  MSGID_DPR_LASTNAME: {0}", pStMemberInfo.strLastName);
                            break;
                        }

                    case 3333: //NCKnm, NickName
                        {
                            pStMemberInfo.strNicName = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() :  MSGID_DPR_NICKNAME: {0}", pStMemberInfo.strNicName);
                            break;
                        }

                    case 3334: //Desk Phone1 No.
                        {
                            pStMemberInfo.strDeskPhone1 = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() :  MSGID_DPR_DESKPHONE1: {0}", pStMemberInfo.strDeskPhone1);
                            break;
                        }

                    case 3335: //UsrP2 Number
                        {
                            pStMemberInfo.strDeskPhone2 = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() :  MSGID_DPR_DESKPHONE2: {0}", pStMemberInfo.strDeskPhone2);
                            break;
                        }

                    case 3336: //Third Phone No.
                        {
                            pStMemberInfo.strDeskPhone3 = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_DESKPHONE3 : {0}", pStMemberInfo.strDeskPhone3);
                            break;
                        }

                    case 3366: //UsrP1 Number
                        {
                            pStMemberInfo.strCellPhone = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_CELPHONE : {0}", pStMemberInfo.strCellPhone);
                            break;
                        }

                    case 3367: //Email1 Address - UCInternal 으로 사용
                        {
                            pStMemberInfo.strEmail = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_EMAIL1 : {0}", pStMemberInfo.strEmail);
                            break;
                        }

                    case 3368: //Email2 Address
                        {
                            // Decoded only for the trace line; no property of the record is set
                            // here.
                            string strEmail2 = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_EMAIL2 : {0}", strEmail2);
                            break;
                        }

                    case 3369: //Home Phone Number
                        {
                            pStMemberInfo.strHomePhone = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() :MSGID_DPR_HOMEPHONE  : {0}", pStMemberInfo.strHomePhone);
                            break;
                        }

                    case 3337: //HomeAddress

                        {
                            pStMemberInfo.strHomeAddr = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_HOMEADDRESS : {0}", pStMemberInfo.strHomeAddr);
                            break;
                        }

                    case 3338: //Company Name

                        {
                            pStMemberInfo.strOfficeName = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_OFFICENAME : {0}", pStMemberInfo.strOfficeName);
                            break;
                        }

                    case 3339: //Department Name
                        {
                            pStMemberInfo.strOfficeDepart = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_OFFICEDEPART : {0}", pStMemberInfo.strOfficeDepart);
                            break;
                        }

                    case 3370: //Company Phone Number
                        {
                            pStMemberInfo.strOfficePhone = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_OFFICEPHONE : {0}", pStMemberInfo.strOfficePhone);
                            break;
                        }

                     case 3371: //Company Fax Number
                        {
                            pStMemberInfo.strOfficeFax = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_OFFICEFAX : {0}", pStMemberInfo.strOfficeFax);
                            break;
                        }

                    case 3340: //Company Office Address
                        {
                            pStMemberInfo.strOfficeAddr = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_OFFICEADDR : {0}", pStMemberInfo.strOfficeAddr);
                            break;
                        }

                    case 3073: //Web Site Home Address
                        {
                            // Decoded only for the trace line; the record is untouched.
                            string strTmp = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_HOMEPAGE : {0}", strTmp);
                            break;
                        }

                    case 1112: //TimeZone
                        {
                            pStMemberInfo.iTimeZoneOffset = (int)CCommonFunctionsLib.HexToInt(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_TIMEZONEOFFSET : {0}", pStMemberInfo.iTimeZoneOffset);
                            break;
                        }

                    case 3423: //Region
                        {
                            pStMemberInfo.strTimeZoneRegion = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_TIMEZONEREGION : {0}", pStMemberInfo.strTimeZoneRegion);
                            break;
                        }

                    case 784://Update Type
                        {
                            // Read with HexToInt, like the time-zone offset, not through
                            // Int32.Parse.
                            nUpdateType = (int)CCommonFunctionsLib.HexToInt(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_COLLAB_UPDATETYPE : {0}", nUpdateType);
                            break;
                        }

                    case 261://Register State, UBOOL/2Bytes
                        {
                            // The flag fields 261, 262, 263, 281 and 328 go through ConvHexToBool,
                            // and the existing comments give each field as 2 bytes.
                            pStMemberInfo.bIsRegistered = CCommonFunctionsLib.ConvHexToBool(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_ISREGISTERED : {0}", pStMemberInfo.bIsRegistered);
                            break;
                        }

                    case 262://Presence State, UBOOL/2Bytes
                        {
                            pStMemberInfo.bIsPresence = CCommonFunctionsLib.ConvHexToBool(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_ISPRESENCE : {0}", pStMemberInfo.bIsPresence);
                            break;
                        }

                    case 263://Blocked State, UBOOL/2Bytes
                        {
                            pStMemberInfo.bIsBlocked = CCommonFunctionsLib.ConvHexToBool(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_ISPRESENCE : {0}", pStMemberInfo.bIsBlocked);
                            break;
                        }

                    case 281://Shared State, UBOOL/2Bytes
                        {
                            pStMemberInfo.bIsShared = CCommonFunctionsLib.ConvHexToBool(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_ISPRESENCE : {0}", pStMemberInfo.bIsShared);
                            break;
                        }

                    case 292:////ISAGENT, UBOOL/2Bytes
                        {
                            // Decoded only into the trace text; PresMemberInfo has no property set
                            // from it here.
                            bool bIsAGENT = CCommonFunctionsLib.ConvHexToBool(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_ISAGENT : {0}", bIsAGENT);
                            break;
                        }

                    case 1032://Phone1, CHAR 20
                        {
                            // Logged only; strDeskPhone1 is filled from field 3334, not from this
                            // one.
                            string strTmp = CCommonFunctionsLib.ConvHexToCharStr(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_FIRSTDESKPHONE : {0}", strTmp);
                            break;
                        }

                    case 1033://Picture ID, INT
                        {
                            // Int32.Parse here, so a value outside the int range throws
                            // OverflowException, and OnRcvUserInfoChangeMsgInd is then never
                            // called.
                            pStMemberInfo.iPictureId = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strMsgContents));
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_PICTUREID : {0}", pStMemberInfo.iPictureId);
                            break;
                        }

                    case 328:
                        {
                            pStMemberInfo.bIsTimeZoneSave = CCommonFunctionsLib.ConvHexToBool(strMsgContents);
                            sDbgMsg.AppendFormat("[DEBUG_INFO] UserInfoChangeNotify() : MSGID_DPR_TIMEZONESAVINGFLAG  : {0}", pStMemberInfo.bIsTimeZoneSave);
                            break;
                        }
                }

                // One trace call per field, in arrival order.
                DebugTrace(sDbgMsg.ToString());
            }

            // Runs once after the walk with the last value seen for each field.
            frmMainFormWnd.OnRcvUserInfoChangeMsgInd(nUpdateType, pStMemberInfo);
        }
        /// <summary>
        /// Walks the reply to editing the user's own information. The contents of field 1025 are
        /// kept as raw hex text in strResult, with no conversion, and a later 1025 field replaces
        /// an earlier one.
        /// </summary>
        public void MyInfoEditIndMsgRcv(string strRcvData)
        {
            int iMsgID;
            int nMsgBufSize;
            string strResult = "";
            string strMsgContents = "";
            // Header
            strRcvData = strRcvData.Remove(0, 12);

            // After the 12-character header, one ID/size/contents field per pass.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                iMsgID = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                nMsgBufSize = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                // A negative or overrunning size ends the walk.
                if (nMsgBufSize < 0 || 2 * nMsgBufSize > strRcvData.Length)
                {
                    break;
                }
                strMsgContents = strRcvData.Substring(0, 2 * ((int)nMsgBufSize));
                strRcvData = strRcvData.Remove(0, 2 * ((int)nMsgBufSize));
                switch (iMsgID)
                {
                    case 1025:
                        {
                            // Kept as the hex characters themselves. No parsing happens here, so
                            // this field cannot raise a format error.
                            strResult = strMsgContents;
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Reads a 16-bit value from field 1025 of this indication and passes it to
        /// frmMainFormWnd.TodayUserMsgChgInd. Without that field, the default built below is sent.
        /// </summary>
        public void TodayUserDefineChangeInd(string strRcvData)
        {
            // The default is (1 << 8) | 1 = 256 + 1 = 257. It is sent unchanged when no 1025 field
            // arrives or the walk stops before one.
            ushort iMsgbox = (0x01 << 8) | 0x01;
            int iMsgID;
            int nMsgBufSize;
            string strMsgContents = "";

            // Header
            strRcvData = strRcvData.Remove(0, 12);

            // Same 8-character ID/size minimum as the other handlers.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                iMsgID = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                nMsgBufSize = (int)Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);

                // A bad size ends the walk; the form is still called with the current value.
                if (nMsgBufSize < 0 || 2 * nMsgBufSize > strRcvData.Length)
                {
                    break;
                }

                strMsgContents = strRcvData.Substring(0, 2 * ((int)nMsgBufSize));
                strRcvData = strRcvData.Remove(0, 2 * ((int)nMsgBufSize));

                switch (iMsgID)
                {

                    case 1025:
                        {
                            // UInt16.Parse accepts only 0 to 65535. A larger or negative result
                            // throws OverflowException, and TodayUserMsgChgInd is not called.
                            iMsgbox = UInt16.Parse(CCommonFunctionsLib.HexToIntStr(strMsgContents));
                            break;
                        }


                }
            }

            // Called once after the walk with the last 1025 value seen, or with 257.
            frmMainFormWnd.TodayUserMsgChgInd(iMsgbox);
        }
    }
}

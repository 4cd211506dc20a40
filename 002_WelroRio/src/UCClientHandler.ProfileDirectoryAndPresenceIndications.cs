/*
 * Parses hex-text messages from the server about logout, profile, ping, directory and presence
 * events, and passes what it extracts to the main form, to shared login and status fields, or to
 * an LDAP search-result delegate. Every handler receives the whole message as hex digits, two
 * characters per byte. It strips a fixed header and then walks a run of fields, each made of an
 * ID, a byte length and a value. PDirInfoMsgReceived reads a service-group byte and a message-type
 * byte and routes the message to the matching handler here, and that handler skips its own
 * sub-header before walking the fields. A handler that meets a truncated field stops walking but
 * still acts on the fields it has already read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Diagnostics;

using WelroRio;

namespace WelroRio
{
    public partial class UCClientHandler
    {
        /// <summary>
        /// Handles a logout indication. It walks the fields only to step past them. Then it marks
        /// the login as failed, clears the handler, waits one second and tells the main form that
        /// the logout happened. These steps run after the loop whatever the fields held, including
        /// when the field list is empty or cut short.
        /// </summary>
        public void LogoutMsgIndMsgRcv(string strRcvData)
        {
            string strFieldValue;
            int FieldID, FieldLen;

            // HEADERSIZE counts bytes, and every byte is written as two hex digits, so doubling it
            // gives the number of characters to drop.
            strRcvData = strRcvData.Remove( 0, CUCMSGAPI.HEADERSIZE*2 );
            // The loop runs while at least one full field header remains. A leftover shorter than
            // a header ends parsing silently, and nothing is reported.
            while( strRcvData != "" && strRcvData.Length >= CUCMSGAPI.FIELDHEADERSIZE*2 )
            {
                // 수신데이타를 CUCMSGAPI.UCMSGHEADERSIZE*2 길이만큼  잘라내어 각각 처리한다.
                FieldID = int.Parse( CCommonFunctionsLib.HexToIntStr( strRcvData.Substring( 0, 4 ) ) );
                // The second group of four hex characters is the value length in bytes, not
                // characters. For example, the field 0005000201FF reads as ID 5 and length 2, so
                // its value is the four characters 01FF that follow the header.
                FieldLen = int.Parse( CCommonFunctionsLib.HexToIntStr( strRcvData.Substring( 4, 4 ) ) );
                // The header is removed before the length check, so the comparison below measures
                // only the text left for the value.
                strRcvData = strRcvData.Remove( 0, CUCMSGAPI.FIELDHEADERSIZE*2 );
                // A declared length longer than the remaining text means the message was cut
                // short. For example, with length 3 and only 4 characters left, 3*2 = 6 > 4, so
                // the field is dropped and the loop ends.
                if( FieldLen*2 > strRcvData.Length )
                {
                    break;
                }
                strFieldValue = strRcvData.Substring( 0, FieldLen*2 );

                switch( FieldID )
                {
                    case CUCMSGAPI.MSGID_COMMON_INDIRESULT:
                        break;
                }

                // Removing the value brings the next field header to position 0. Without this step
                // the value's own characters would be read as the next header.
                strRcvData = strRcvData.Remove( 0, FieldLen*2 );
            }

             // The login flag is cleared first, so it is already false when the handler is cleared
             // and the form is notified.
             stLoginInfo.bLoginResult = false;
             ClearHandler();
             // Blocks the calling thread for one second between clearing the handler and notifying
             // the form.
             Thread.Sleep(1000);
             // Passes true and code 0. PingIndRcv calls the same form method with false and the
             // server's result code.
             frmMainFormWnd.LogOutMsgInd(true,0);
        }

        

        /// <summary>
        /// Reads a profile indication, keeping the result field and the user-name field as raw hex
        /// text. Both start as empty strings, so a message without a result field matches none of
        /// the branches after the loop.
        /// </summary>
        public void ProfileInfoIndMsgRcv(string strRcvData)
        {
            string strFieldValue;
            int FieldID, FieldLen;
            string strErrorCode = "";
            string strUserName = "";

            strRcvData = strRcvData.Remove( 0, CUCMSGAPI.HEADERSIZE*2 );
            while( strRcvData != "" && strRcvData.Length >= CUCMSGAPI.FIELDHEADERSIZE*2 )
            {
                // 수신데이타를 CUCMSGAPI.UCMSGHEADERSIZE*2 길이만큼  잘라내어 각각 처리한다.
                FieldID = int.Parse( CCommonFunctionsLib.HexToIntStr( strRcvData.Substring( 0, 4 ) ) );
				// An ID above 65000 stops the walk before the length is even read. For example,
				// hex FDE9 is 65001 and ends parsing, while FDE8, which is 65000, is processed.
				if (FieldID > 65000)
				{
					break;
				}
                FieldLen = int.Parse( CCommonFunctionsLib.HexToIntStr( strRcvData.Substring( 4, 4 ) ) );
                strRcvData = strRcvData.Remove( 0, CUCMSGAPI.FIELDHEADERSIZE*2 );
                if( FieldLen*2 > strRcvData.Length )
                {
                    break;
                }
                strFieldValue = strRcvData.Substring( 0, FieldLen*2 );

                switch( FieldID )
                {
                    case CUCMSGAPI.MSGID_COMMON_INDIRESULT:
                        // The result is kept as raw hex characters, so the string comparisons
                        // below match only a result field that is exactly two bytes long, such as
                        // 0000.
                        strErrorCode = strFieldValue;

                        break;

                    case CUCMSGAPI.MSGID_DPR_USERNAME:
                        strUserName = strFieldValue;                 
                        break;
                }

				// Advances past the value so that the next field header sits at position 0.
				strRcvData = strRcvData.Remove( 0, FieldLen*2 );
            }

			// Only the 0000 result leads to decoding the user name, and only when that field
			// actually arrived.
			if(strErrorCode == "0000")
            {			
				if (strUserName != "")
				{
					CCommonFunctionsLib.ConvHexToCharStr( strUserName );
				}
			}
            else if(strErrorCode == "4618")
            {
            }
            else if(strErrorCode == "0110")
            {
            }

        }

        /// <summary>
        /// Walks the fields of a profile-change indication with the same framing as
        /// LogoutMsgIndMsgRcv, but takes no action after the loop.
        /// </summary>
        public void ProfileChangeIndMsgRcv(string strRcvData)
        {
            string strFieldValue;
            int FieldID, FieldLen;

            strRcvData = strRcvData.Remove(0, CUCMSGAPI.HEADERSIZE * 2);
            while (strRcvData != "" && strRcvData.Length >= CUCMSGAPI.FIELDHEADERSIZE * 2)
            {
                // 수신데이타를 CUCMSGAPI.UCMSGHEADERSIZE*2 길이만큼  잘라내어 각각 처리한다.
                FieldID = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                FieldLen = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, CUCMSGAPI.FIELDHEADERSIZE * 2);
                // Same truncation guard as the other handlers: a short final field is dropped and
                // the method returns.
                if (FieldLen * 2 > strRcvData.Length)
                {
                    break;
                }
                strFieldValue = strRcvData.Substring(0, FieldLen * 2);

                switch (FieldID)
                {
                    case CUCMSGAPI.MSGID_COMMON_INDIRESULT:
                        break;
                }
                strRcvData = strRcvData.Remove(0, FieldLen * 2);
            }
        }

        /// <summary>
        /// Handles a ping indication. It reads the result code and two IP-address fields and traces
        /// each field. It forces a logout on the form only for the account-locked and
        /// another-private-login results. Every other result code, including success and
        /// password-expired, leaves the session as it is.
        /// </summary>
        public void PingIndRcv(string strRcvData)
        {
            string strFieldValue;
            int iFieldID, iFieldLen;

            int iResultCode = 0;
            string strMyPubIP = "";
            string strMyLocalIP = "";

            // One builder is reused for every field and emptied at the top of each pass, so each
            // trace line holds only the current field.
            StringBuilder strDebugInfo = new StringBuilder();

            strRcvData = strRcvData.Remove(0, CUCMSGAPI.HEADERSIZE * 2);

            while ((strRcvData != "") && (strRcvData.Length >= CUCMSGAPI.FIELDHEADERSIZE * 2))
            {
                // 수신데이타를 CUCMSGAPI.UCMSGHEADERSIZE*2 길이만큼  잘라내어 각각 처리한다.
                iFieldID = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                // Same guard as in ProfileInfoIndMsgRcv: an ID over 65000 ends the walk.
                if (iFieldID > 65000)
                {
                    break;
                }
                iFieldLen = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, CUCMSGAPI.FIELDHEADERSIZE * 2);
                if (iFieldLen * 2 > strRcvData.Length)
                {
                    break;
                }
                strFieldValue = strRcvData.Substring(0, iFieldLen * 2);
                // Here the value is removed right after it is copied and before the switch, so
                // every case works only on strFieldValue.
                strRcvData = strRcvData.Remove(0, iFieldLen * 2);

                // Fields that append no trace text, such as the result code or an unrecognised ID,
                // send an empty string to DebugTrace at the end of the pass.
                strDebugInfo.Remove(0, strDebugInfo.Length);
 
                switch (iFieldID)
                {
                    case CUCMSGAPI.MSGID_COMMON_INDIRESULT:
                        // The result is parsed as a number, which is what the RESULTCODE checks
                        // after the loop compare. If several result fields arrive, the last one
                        // wins.
                        iResultCode = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        switch (iResultCode)
                        {
                            case CUCMSGAPI.RESULTCODE_SUCCESS:
                                break;

                            case CUCMSGAPI.RESULTCODE_F_ACCOUNTLOCKED:
                                break;

                            case CUCMSGAPI.RESULTCODE_F_PWDEXPIRED:
                                break;

                            case CUCMSGAPI.RESULTCODE_F_ANOTHERPRIVATELOGIN:
                                break;
                        }

                        break;

                    case CUCMSGAPI.MSGID_LOGIN_2NDCLIPUBIP:
                        // Decoded from hex to text so that the trace line shows a readable
                        // address.
                        strMyPubIP = CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        strDebugInfo.AppendFormat("[DEBUG_INFO] PingIndRcv() : MSGID_LOGIN_2NDCLIPUBIP, IPAddr:{0}", strMyPubIP);
                        break;

                    case CUCMSGAPI.MSGID_LOGIN_2NDCLIPRIIP:
                        strMyLocalIP = CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        strDebugInfo.AppendFormat("[DEBUG_INFO] PingIndRcv() : MSGID_LOGIN_2NDCLIPRIIP, IPAddr:{0}", strMyLocalIP);
                        break;
                }

                DebugTrace(strDebugInfo.ToString());
            }
            // Only these two codes end the session. A message without a result field keeps
            // iResultCode at 0 and does nothing here.
            if (((iResultCode == CUCMSGAPI.RESULTCODE_F_ACCOUNTLOCKED) || (iResultCode == CUCMSGAPI.RESULTCODE_F_ANOTHERPRIVATELOGIN)))
            {
                // The login flag is cleared before the form is told. Unlike LogoutMsgIndMsgRcv,
                // this path neither clears the handler nor waits.
                stLoginInfo.bLoginResult = false;
                frmMainFormWnd.LogOutMsgInd(false, iResultCode);
            }
        }
        /// <summary>
        /// Dispatches directory and presence messages in two levels: the service-group byte picks a
        /// group, and the message-type byte picks a handler within that group. An unknown group or
        /// type matches no case, and the message is dropped with no effect.
        /// </summary>
        public void PDirInfoMsgReceived(string strRcvData)
        {
            // Skips the first 22 bytes, which is 44 hex characters, so that the group byte sits at
            // position 0.
            strRcvData = strRcvData.Remove(0, 22 * 2);

            // Each selector is a single byte written as two hex characters. Both stay in the
            // string passed on, and each handler removes them together with the rest of its
            // sub-header.
            int iServiceGroupType = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 2)));
            int iMsgType = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(2, 2)));

            switch (iServiceGroupType)
            {
                // User-directory group: directory, search, admin-note, editable-info, LDAP proxy
                // and local PBX list replies.
                case CUCMSGAPI.SERVICEGROUP_USER:
                    switch ((int)iMsgType)
                    {
                        case CUCMSGAPI.DPR_DIRINFO_IND:
                            DirectoryInfoInd(strRcvData);
                            break;
                        case CUCMSGAPI.DPR_SEARCH_IND:
                            UserSearchInd(strRcvData);
                            break;
                        case CUCMSGAPI.DPR_MYADMINNOTE_IND:
                            AdminMsgInfoInd(strRcvData);
                            break;
                        case CUCMSGAPI.DPR_MYINFO_EDIT_IND:
                            MyEditableInfoFieldReceived(strRcvData);
                            break;
                        case CUCMSGAPI.DPR_LDAPPROXY_SEARCH_IND:
                            LDAPProxySearchInd(strRcvData);
                            break;
                        case CUCMSGAPI.DPR_LOCALPBXLIST_INF_IND:
                            LocalPBXListInfoInd(strRcvData);
                            break;


                        default:
                            break;
                    }
                    break;

                // Presence group. This is the largest table, covering notifications, notes, group
                // changes and remote-monitoring settings.
                case CUCMSGAPI.SERVICEGROUP_PRESENCE:
                    switch ((int)iMsgType)
                    {
                        case CUCMSGAPI.DPR_PRESENCE_INF_CHG_IND:
                            PresenceInfoChangeInd(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_PRESENCE_NOTIFY:
                            PresenceNotify(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_CHANGE_NOTE:
                            SaveNoteIndi(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_IMSTATUS_CHANGE_IND:
                            PresenceChangeIndi(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_PRESENCE_INFS_CHG_IND:
                            // The INFS change indication here and the INFS change notify below
                            // both go to PresenceInfosChangeInd, so a change to that method
                            // affects both message types.
                            PresenceInfosChangeInd(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_NOTEMSGCNT_IND:
                            SaveNoteCountInd(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_PRESENCE_INF_CHG_NOTIFY:
                            PresenceInfoChangeNotify(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_PRESENCE_INFS_CHG_NOTIFY:
                            PresenceInfosChangeInd(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_PRESENCE_ADD_IND:
                            AddEnablePresenceMemberInd(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_PRESENCE_ADDS_IND:
                            AddEnablePresenceMembersInd(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_PRESENCE_DEL_IND:
                            DelDisPresenceMemberInd(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_PRESENCE_DELS_IND:
                            DelDisPresenceMembersInd(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_ADMIN_NOTE_IND:
                            AdminMsgNotify(strRcvData);
                            break;

                            
                        case CUCMSGAPI.DPR_USERINFO_CHG_NOTIFY:
                            UserInfoChangeNotify(strRcvData);
                            break;

                        // Type 30 is matched by its literal value rather than a named constant.
                        case 30:
                            MyInfoEditIndMsgRcv(strRcvData);
                            break;
                            
                        case CUCMSGAPI.DPR_TODAYUSER_IND:
                            TodayUserDefineChangeInd(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_PREGROUP_INFO_IND:
                            PreGrpInfoInd(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_PREGROUP_ADDDEL_IND:
                            PreGrpAddOrDelInd(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_CHG_GROUPNAME:
                            PreGrpNameChangeInd(strRcvData);
                            break;
                            
                        case CUCMSGAPI.DPR_PREGROUP_MOV_IND:
                            PreGrpMemberMovInd(strRcvData);
                            break;
                            
                        case CUCMSGAPI.DPR_MEMBER_LOGIN_NOTIFY:
                            MemberLoginNotify(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_REMOTE_ALLOW_INFO_IND:
                            MonitoringAllowInfInd(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_REMOTE_ALLOW_SET_IND:
                            MonitoringAllowSetInd(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_REMOTE_MONPRES_SET_IND:
                            GetMemberRemoteMonitorInfoInd(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_PREGROUP_MOVS_IND:
                            PreGrpMembersMovInd(strRcvData);
                            break;
                            

                        default:
                            break;
                    }
                    break;

                // Recent-history group, with info and delete replies only. Any other type is
                // ignored.
                case CUCMSGAPI.SERVICEGROUP_RECENTHISTORY:
                    switch ((int)iMsgType)
                    {
                        case CUCMSGAPI.DPR_RECENTHISTORY_INF_IND:
                            PRecentHistoryInfoInd(strRcvData);
                            break;

                        case CUCMSGAPI.DPR_RECENTHISTORY_DEL_IND:
                            PRecentHistoryDelInd(strRcvData);
                            break;

                        default:
                            break;
                    }

                    break;

                // IM-note group, with a single recognised type.
                case CUCMSGAPI.SERVICEGROUP_IMNOTE:
                    switch ((int)iMsgType)
                    {
                        case CUCMSGAPI.DPR_SAVEINF_IND:
                            IMLeaveNoteInd(strRcvData);
                            break;

                        default:
                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Walks the fields of a directory-information indication using the shared framing. The
        /// switch lists the recognised directory field IDs, and every case, like an unrecognised
        /// ID, ends in a plain break.
        /// </summary>
        public void DirectoryInfoInd(string strRcvData)
        {
            string strFieldValue, strFieldID;

            // Removes FIELDHEADERSIZE*3 characters: everything ahead of the first field, starting
            // with the group and type bytes that PDirInfoMsgReceived left in place.
            strRcvData = strRcvData.Remove(0, (CUCMSGAPI.FIELDHEADERSIZE * 3));

            while (strRcvData != "" && strRcvData.Length >= CUCMSGAPI.FIELDHEADERSIZE * 2)
            {
                // 수신데이타를 CUCMSGAPI.UCMSGHEADERSIZE*2 길이만큼  잘라내어 각각 처리한다.
                strFieldID = (CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                int iFieldLen = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                // Exactly eight characters are removed here, the four of the ID and the four of
                // the length just read.
                strRcvData = strRcvData.Remove(0, 4 * 2);
                if (iFieldLen * 2 > strRcvData.Length)
                {
                    break;
                }
                strFieldValue = strRcvData.Substring(0, iFieldLen * 2);
                // The value is consumed before the switch, so the next pass starts at the
                // following field header.
                strRcvData = strRcvData.Remove(0, iFieldLen * 2);

                // The ID is held as the decimal string from HexToIntStr and parsed to a number
                // only for this switch.
                switch (Int32.Parse(strFieldID))
                {
                    case CUCMSGAPI.MSGID_COMMON_INDIRESULT:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_OFFSET:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_TOTAL:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_PEERKEY:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_NODEPATH:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_DIRLIST:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_DLNAME:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_DLHAVEEXT:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_DLEXTTYPE:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_DLISKEY:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_UILIST:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_UINAME:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_UINUMBER:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_UITITLE:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_UIDEPTNAME:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_NODETYPE:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_UIWORKPHONE:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_UIMOBILEPHONE:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_UISTATUS:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_UICATEGORY:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_SEARCHTYPE:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_SEARCHSTR:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_SUBSCRIBETYPE:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_LOCKKEY:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_GROUPKEY:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_N1KEY:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_N2KEY:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_N3KEY:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_N4KEY:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_N5KEY:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_N6KEY:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_DATEINF:
                        break;

                    case CUCMSGAPI.MSGID_COMMON_TIMEINF:
                        break;

                    case CUCMSGAPI.MSGID_DPR_LDAPRETURNVAL:
                        break;

                    case CUCMSGAPI.MSGID_DPR_DEPTCODE:
                        break;

                    case CUCMSGAPI.MSGID_DPR_USERSUBCKEY:
                        break;

                    case CUCMSGAPI.MSGID_DPR_FIRSTNAME:
                        break;

                    case CUCMSGAPI.MSGID_DPR_MIDDLENAME:
                        break;

                    case CUCMSGAPI.MSGID_DPR_CELPHONE:
                        break;

                    case CUCMSGAPI.MSGID_DPR_OFFICEPHONE:
                        break;

                    case CUCMSGAPI.MSGID_DPR_EMAIL1:
                        break;

                    case CUCMSGAPI.MSGID_DPR_OFFICENAME:
                        break;

                    case CUCMSGAPI.MSGID_DPR_OFFICEDEPART:
                        break;


                }

            
            }
        }

        public void UserSearchInd(string strRcvData)
        {
        }

        /// <summary>
        /// Walks an admin-note indication. It matches the date, time, note text and note limit-date
        /// fields and decodes each one from hex to text.
        /// </summary>
        public void AdminMsgInfoInd(string strRcvData)
        {
            string strFieldID, strFieldValue;

            // Skips the group and type bytes and the rest of the sub-header, as in
            // DirectoryInfoInd.
            strRcvData = strRcvData.Remove(0, (CUCMSGAPI.FIELDHEADERSIZE * 3));

            while (strRcvData != "" && strRcvData.Length >= CUCMSGAPI.FIELDHEADERSIZE * 2)
            {
                // 수신데이타를 CUCMSGAPI.UCMSGHEADERSIZE*2 길이만큼  잘라내어 각각 처리한다.
                strFieldID = (CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                int iFieldLen = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                // As in DirectoryInfoInd, the eight characters of the ID and length are removed by
                // a fixed count.
                strRcvData = strRcvData.Remove(0, 4 * 2);
                if (iFieldLen * 2 > strRcvData.Length)
                {
                    break;
                }
                strFieldValue = strRcvData.Substring(0, iFieldLen * 2);
                strRcvData = strRcvData.Remove(0, iFieldLen * 2);

                switch (Int32.Parse(strFieldID))
                {
                    case CUCMSGAPI.MSGID_COMMON_DATEINF:
                        CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        break;
                    case CUCMSGAPI.MSGID_COMMON_TIMEINF:
                        CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        break;
                    case CUCMSGAPI.MSGID_DPR_MYNOTEMSG:
                        CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        break;
                    case CUCMSGAPI.MSGID_COMMON_NOTELIMITDATE:
                        CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);                 
                        break;
                    default:
                        break;
                }


            }
          
        }

        /// <summary>
        /// Walks the editable-info indication. Each flag field it recognises is decoded with
        /// ConvHexToBool, and the result field is recognised but not decoded.
        /// </summary>
        public void MyEditableInfoFieldReceived(string strRcvData)
        {
            string strFieldID, strFieldValue;

            strRcvData = strRcvData.Remove(0, CUCMSGAPI.FIELDHEADERSIZE * 3);

            while (strRcvData != "" && strRcvData.Length >= (CUCMSGAPI.FIELDHEADERSIZE * 2))
            {
                // 수신데이타를 CUCMSGAPI.UCMSGHEADERSIZE*2 길이만큼  잘라내어 각각 처리한다.
                strFieldID = CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4));
                int iFieldLen = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                // Unlike DirectoryInfoInd and AdminMsgInfoInd, this handler removes
                // FIELDHEADERSIZE*2 characters after reading the ID and length.
                strRcvData = strRcvData.Remove(0, CUCMSGAPI.FIELDHEADERSIZE * 2);
                if (iFieldLen * 2 > strRcvData.Length)
                {
                    break;
                }
                strFieldValue = strRcvData.Substring(0, iFieldLen * 2);
                strRcvData = strRcvData.Remove(0, iFieldLen * 2);

                // The ID string is parsed only here, after the value has been cut out and removed.
                switch (Int32.Parse(strFieldID))
                {
                    case CUCMSGAPI.MSGID_COMMON_INDIRESULT:
                        break;

                    case CUCMSGAPI.MSGID_DPR_USERMOBILEEDIT:
                        CCommonFunctionsLib.ConvHexToBool(strFieldValue);
                        break;

                    case CUCMSGAPI.MSGID_DPR_RINGONEDIT:
                        CCommonFunctionsLib.ConvHexToBool(strFieldValue);
                        break;

                    case CUCMSGAPI.MSGID_DPR_TODAYUSERMSGEDIT :
                        CCommonFunctionsLib.ConvHexToBool(strFieldValue);
                        break;

                    case CUCMSGAPI.MSGID_DPR_MYINFOEDIT_ORGKEY :
                        CCommonFunctionsLib.ConvHexToBool(strFieldValue);
                        break;

                    case CUCMSGAPI.MSGID_DPR_MYINFOEDIT_COMPANYKEY :
                        CCommonFunctionsLib.ConvHexToBool(strFieldValue);
                        break;

                    case CUCMSGAPI.MSGID_DPR_MYINFOEDIT_TELFAX :
                        CCommonFunctionsLib.ConvHexToBool(strFieldValue);
                        break;

                    case CUCMSGAPI.MSGID_DPR_MYINFOEDIT_ADDRESS :
                        CCommonFunctionsLib.ConvHexToBool(strFieldValue);
                        break;

                    case CUCMSGAPI.MSGID_DPR_MYINFOEDIT_EXTMOBILE :
                        CCommonFunctionsLib.ConvHexToBool(strFieldValue);
                        break;

                    case CUCMSGAPI.MSGID_DPR_MYINFOEDIT_EXTMAIL :
                        CCommonFunctionsLib.ConvHexToBool(strFieldValue);
                        break;

                    case CUCMSGAPI.MSGID_DPR_MYINFOEDIT_EXTWEBADDR:
                        CCommonFunctionsLib.ConvHexToBool(strFieldValue);
                        break;

                    case CUCMSGAPI.MSGID_DPR_MYINFOEDIT_EXTTEL  :
                        CCommonFunctionsLib.ConvHexToBool(strFieldValue);
                        break;
                        
                    case CUCMSGAPI.MSGID_DPR_MYINFOEDIT_EXTFAX:
                        CCommonFunctionsLib.ConvHexToBool(strFieldValue);
                        break;

                }
            }            
        }

        /// <summary>
        /// Collects one LDAP proxy search result into a single LDAPSearchInfo and passes it to
        /// delegateLdapSearchResultHandle when the result is success. Each recognised field
        /// overwrites its member, so a repeated field keeps its last value. A failing result code
        /// traces a reason and returns at once without calling the delegate.
        /// </summary>
        public void LDAPProxySearchInd(string strRcvData)
        {
            string strFieldValue;
            int iFieldID, iFieldLen;
            int iErrorCode = 0;
            // The capacity of 300 only sizes the initial buffer, and longer trace text still grows
            // it.
            StringBuilder strDebugInfo = new StringBuilder(300);
            LDAPSearchInfo stLDAPSearchInfo = new LDAPSearchInfo();

            strRcvData = strRcvData.Remove(0, CUCMSGAPI.FIELDHEADERSIZE * 3);

            while ((strRcvData != "") && (strRcvData.Length >= CUCMSGAPI.FIELDHEADERSIZE * 2))
            {
                // 수신데이타를 CUCMSGAPI.UCMSGHEADERSIZE*2 길이만큼  잘라내어 각각 처리한다.
                iFieldID = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                iFieldLen = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, CUCMSGAPI.FIELDHEADERSIZE * 2);
                if (iFieldLen * 2 > strRcvData.Length)
                {
                    break;
                }
                strFieldValue = strRcvData.Substring(0, iFieldLen * 2);
                strRcvData = strRcvData.Remove(0, iFieldLen * 2);
                // The builder is emptied for every field so that each trace line describes only
                // that field.
                strDebugInfo.Remove(0, strDebugInfo.Length);

                switch (iFieldID)
                {
                    case CUCMSGAPI.MSGID_COMMON_INDIRESULT:
                        // Parsed as a number. The nested switch only chooses the trace text for
                        // the known codes.
                        iErrorCode = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        switch (iErrorCode)
                        {
                            case CUCMSGAPI.RESULTCODE_SUCCESS:
                                strDebugInfo.AppendFormat("[DEBUG_INFO] LDAPProxySearchInd() : success");
                                break;

                            case CUCMSGAPI.RESULTCODE_F_PARAMERROR:
                                strDebugInfo.AppendFormat("[DEBUG_ERROR] LDAPProxySearchInd() : RESULTCODE_F_PARAMERROR, 필수 파라미터가 없다");
                                break;

                            case CUCMSGAPI.RESULTCODE_F_NOPRIVILEGE:
                                strDebugInfo.AppendFormat("[DEBUG_ERROR] LDAPProxySearchInd() : RESULTCODE_F_NOPRIVILEGE, ID와 Pswd가 없다");
                                break;

                            case CUCMSGAPI.RESULTCODE_F_NODATA:
                                strDebugInfo.AppendFormat("[DEBUG_ERROR] LDAPProxySearchInd() : RESULTCODE_F_NODATA, LDAP서버 없음");
                                break;

                            case CUCMSGAPI.RESULTCODE_F_LDAPERROR:
                                strDebugInfo.AppendFormat("[DEBUG_ERROR] LDAPProxySearchInd() : RESULTCODE_F_LDAPERROR, api호출 실패");
                                break;

                        }
                        // A non-success code traces its message and returns at once, so fields
                        // after the result field are never read and the delegate is not called. A
                        // code outside the four listed also returns, with an empty trace line.
                        if (iErrorCode != CUCMSGAPI.RESULTCODE_SUCCESS)
                        {
                            DebugTrace(strDebugInfo.ToString());
                            return;
                        }
                        break;

                    case CUCMSGAPI.MSGID_COMMON_OFFSET:
                        // Offset and total are stored as numbers on the result object that the
                        // delegate receives.
                        stLDAPSearchInfo.iCurOffset = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        strDebugInfo.AppendFormat("[DEBUG_INFO] LDAPProxySearchInd() : MSGID_COMMON_OFFSET, {0}", stLDAPSearchInfo.iCurOffset);
                        break;

                    case CUCMSGAPI.MSGID_COMMON_TOTAL:
                        stLDAPSearchInfo.iTotalNum = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        strDebugInfo.AppendFormat("[DEBUG_INFO] LDAPProxySearchInd() : MSGID_COMMON_TOTAL, {0}", stLDAPSearchInfo.iTotalNum);
                        break;

                    case CUCMSGAPI.MSGID_DPR_LDAPRETURNVAL:
                        // The LDAP return value is parsed and traced only. It does not change
                        // iErrorCode, so it has no effect on whether the delegate runs.
                        int iResultCode = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        strDebugInfo.AppendFormat("[DEBUG_INFO] LDAPProxySearchInd() : MSGID_DPR_LDAPRETURNVAL, {0}", iResultCode);
                        break;

                    case CUCMSGAPI.MSGID_DPR_FIRSTNAME:
                        // Text fields are decoded from hex into the matching member of
                        // stLDAPSearchInfo.
                        stLDAPSearchInfo.strName = CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        strDebugInfo.AppendFormat("[DEBUG_INFO] LDAPProxySearchInd() : MSGID_DPR_FIRSTNAME, {0}", stLDAPSearchInfo.strName);
                        break;

                    case CUCMSGAPI.MSGID_DPR_CELPHONE:
                        stLDAPSearchInfo.strCellPhone = CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        strDebugInfo.AppendFormat("[DEBUG_INFO] LDAPProxySearchInd() : MSGID_DPR_CELPHONE, {0}", stLDAPSearchInfo.strCellPhone);
                        break;

                    case CUCMSGAPI.MSGID_DPR_OFFICEPHONE:
                        stLDAPSearchInfo.strOfficePhone = CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        strDebugInfo.AppendFormat("[DEBUG_INFO] LDAPProxySearchInd() : MSGID_DPR_OFFICEPHONE, {0}", stLDAPSearchInfo.strOfficePhone);
                        break;

                    case CUCMSGAPI.MSGID_DPR_EMAIL1:
                        stLDAPSearchInfo.strEmail = CCommonFunctionsLib.ConvHexToCharStr(strFieldValue); 
                        strDebugInfo.AppendFormat("[DEBUG_INFO] LDAPProxySearchInd() : MSGID_DPR_EMAIL1, {0}", stLDAPSearchInfo.strEmail);
                        break;

                    case CUCMSGAPI.MSGID_DPR_OFFICENAME:
                        stLDAPSearchInfo.strOfficeName = CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        strDebugInfo.AppendFormat("[DEBUG_INFO] LDAPProxySearchInd() : MSGID_DPR_OFFICENAME, {0}", stLDAPSearchInfo.strOfficeName);
                        break;


                    case CUCMSGAPI.MSGID_DPR_OFFICEDEPART:
                        stLDAPSearchInfo.strOfficeDepart = CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        strDebugInfo.AppendFormat("[DEBUG_INFO] LDAPProxySearchInd() : MSGID_DPR_OFFICEDEPART, {0}", stLDAPSearchInfo.strOfficeDepart);
                        break;
                }

                DebugTrace(strDebugInfo.ToString());
            }

            // iErrorCode starts at 0, so a message without a result field reaches this test with
            // 0. The delegate runs when that value equals RESULTCODE_SUCCESS.
            if (iErrorCode == CUCMSGAPI.RESULTCODE_SUCCESS)
            {
                // Invoke on an unassigned delegate throws NullReferenceException, so a handler
                // must be attached before these replies arrive.
                delegateLdapSearchResultHandle.Invoke(iErrorCode, stLDAPSearchInfo);
            }
        }

        /// <summary>
        /// Walks a local PBX list indication, reading the result, the list total and the feature
        /// name and code fields. Names and codes are written to the debug output together with the
        /// current tick count.
        /// </summary>
        public void LocalPBXListInfoInd(string strRcvData)
        {
            string strFieldValue;
            int iFieldID, iFieldLen;
            int iErrorCode;
            strRcvData = strRcvData.Remove(0, CUCMSGAPI.FIELDHEADERSIZE * 3);

            while ((strRcvData != "") && (strRcvData.Length >= CUCMSGAPI.FIELDHEADERSIZE * 2))
            {
                // 수신데이타를 CUCMSGAPI.UCMSGHEADERSIZE*2 길이만큼  잘라내어 각각 처리한다.
                iFieldID = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                iFieldLen = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, CUCMSGAPI.FIELDHEADERSIZE * 2);
                if (iFieldLen * 2 > strRcvData.Length)
                {
                    break;
                }
                strFieldValue = strRcvData.Substring(0, iFieldLen * 2);
                strRcvData = strRcvData.Remove(0, iFieldLen * 2);

                switch (iFieldID)
                {
                    case CUCMSGAPI.MSGID_COMMON_INDIRESULT:
                        iErrorCode = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        break;

                    case CUCMSGAPI.MSGID_COMMON_TOTAL:
                        int iListCount = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        break;

                    // Field 3397 is matched by its literal value and decoded to text.
                    case 3397:
                        CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        break;

                    case CUCMSGAPI.MSGID_DPR_FEATURENAME:
                        string strFeatureName = CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        // Debug.WriteLine is compiled only into DEBUG builds, so in a release
                        // build this case just decodes the name.
                        Debug.WriteLine(String.Format("[DEBUGINFO],  {0}  MSGID_DPR_FEATURENAME  {1}", DateTime.Now.Ticks, strFeatureName));
                        break;

                    case CUCMSGAPI.MSGID_DPR_FEATURECODE:
                        string strFeatureCode = CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        Debug.WriteLine(String.Format("[DEBUGINFO],  {0}  MSGID_DPR_FEATURECODE  {1}", DateTime.Now.Ticks, strFeatureCode));
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the reply to a block or unblock request. It reads the result, the peer key and
        /// the action and position values. On success it forwards them to the form, and in every
        /// case it shows a success or failure popup. The position value alone chooses the wording:
        /// 1 means block and any other value means unblock.
        /// </summary>
        public void PresenceInfoChangeInd(string strRcvData)
        {
            string strFieldValue, strResultAction;
            int FieldID, FieldLen;

            int iResult = 0;
            string strPeerKey = "";
            int iAction = 0, iPosition = 0;

            strRcvData = strRcvData.Remove(0, CUCMSGAPI.FIELDHEADERSIZE * 3);

            while ((strRcvData != "") && (strRcvData.Length >= CUCMSGAPI.FIELDHEADERSIZE * 2))
            {
                // 수신데이타를 CUCMSGAPI.UCMSGHEADERSIZE*2 길이만큼  잘라내어 각각 처리한다.
                FieldID = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                FieldLen = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, CUCMSGAPI.FIELDHEADERSIZE * 2);
                if (FieldLen * 2 > strRcvData.Length)
                {
                    break;
                }
                strFieldValue = strRcvData.Substring(0, FieldLen * 2);
                strRcvData = strRcvData.Remove(0, FieldLen * 2);

                switch (FieldID)
                {
                    case CUCMSGAPI.MSGID_COMMON_INDIRESULT:
                        iResult = int.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        if (iResult != 0)
                        {
                            break;
                        }
                        break;

                    case CUCMSGAPI.MSGID_COMMON_PEERKEY:
                        // The peer key goes from hex to a number and back to text, which drops
                        // leading zeros. For example, hex 0000002A becomes 42.
                        strPeerKey = int.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue)).ToString();
                        break;

                    case CUCMSGAPI.MSGID_DPR_POSITIONACTION:
                        iAction = int.Parse(strFieldValue);
                        break;

                    case CUCMSGAPI.MSGID_DPR_POSITIONALT:
                        iPosition = int.Parse(strFieldValue);
                        break;
                }
            }

            // For example, position 1 with result 0 shows "Succeeded to block the user", and
            // position 0 with result 5 shows "Failed to unblock the user".
            strResultAction = string.Empty;
            if (iPosition == 1)
            {
                strResultAction = "block";
            }
            else
            {
                strResultAction = "unblock";
            }

            // A missing result field leaves iResult at 0, which counts as success.
            if (iResult == 0)
            {
                // The form receives the new values before the popup is shown.
                frmMainFormWnd.OnRcvPresenceInfoChgInd(strPeerKey, iAction, iPosition);
                
                frmMainFormWnd.PopupWindowInformation("Information", "Succeeded to " + strResultAction + " the user.");
                return;
            }

            // On failure the form's presence data is left alone, and only the popup reports the
            // outcome.
            frmMainFormWnd.PopupWindowInformation("Information", "Failed to " + strResultAction + " the user.");
            return;
        }



        /// <summary>
        /// Gathers one peer's presence update and always passes it to the form, together with a bit
        /// mask recording which values actually arrived. Values whose field is absent keep their
        /// defaults of false, 0 or empty, and checking the mask tells such a default apart from a
        /// real value. The result, offset, total and sequence fields are traced only and never
        /// prevent the call.
        /// </summary>
        public void PresenceNotify(string strRcvData)
        {
            string strFieldValue;
            int FieldID, FieldLen;

            StringBuilder strDebugInfo = new StringBuilder(300);
            int iResult, iCount, iItemCount;
            string strPeerKey = "";
            bool bPresence = false, bBlockd = false;
            int iIMStatus = 0, iPhoneStatus = 0;
            string strTodayUserMsg = "";
            int iVideoCallStatus = 0, iRemoteMonPres = 0;
            // The mask starts at 0, and each presence field ORs in its own bit when it is read.
            int iPresenceInfoMask = 0, iSeqNo = 0;

            strRcvData = strRcvData.Remove(0, CUCMSGAPI.FIELDHEADERSIZE * 3);

            while ((strRcvData != "") && (strRcvData.Length >= CUCMSGAPI.FIELDHEADERSIZE * 2))
            {
                // 수신데이타를 CUCMSGAPI.UCMSGHEADERSIZE*2 길이만큼  잘라내어 각각 처리한다.
                FieldID = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                FieldLen = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, CUCMSGAPI.FIELDHEADERSIZE * 2);
                if (FieldLen * 2 > strRcvData.Length)
                {
                    break;
                }
                strFieldValue = strRcvData.Substring(0, FieldLen * 2);
                strRcvData = strRcvData.Remove(0, FieldLen * 2);
                strDebugInfo.Remove(0, strDebugInfo.Length);

                switch (FieldID)
                {
                    case CUCMSGAPI.MSGID_COMMON_INDIRESULT:
                        iResult = int.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        strDebugInfo.AppendFormat("[DEBUG_INFO] PresenceNotify() : MSGID_COMMON_INDIRESULT, {0}", iResult);
                        if (iResult != 0)
                        {
                            break;
                        }
                        break;

                    case CUCMSGAPI.MSGID_COMMON_OFFSET:
                        iCount = int.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        strDebugInfo.AppendFormat("[DEBUG_INFO] PresenceNotify() : MSGID_COMMON_OFFSET, {0}", iCount);
                        break;

                    case CUCMSGAPI.MSGID_COMMON_TOTAL:
                        iItemCount = int.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        strDebugInfo.AppendFormat("[DEBUG_INFO] PresenceNotify() : MSGID_COMMON_TOTAL, {0}", iItemCount);
                        break;

                    case CUCMSGAPI.MSGID_COMMON_PEERKEY:
                        strPeerKey = int.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue)).ToString();
                        strDebugInfo.AppendFormat("[DEBUG_INFO] PresenceNotify() : MSGID_COMMON_PEERKEY, {0}", strPeerKey);
                        break;

                    case CUCMSGAPI.MSGID_DPR_ISPRESENCE:
                        bPresence = CCommonFunctionsLib.ConvHexToBool(strFieldValue);
                        // The presence flag uses the literal bit 1 rather than a named constant.
                        iPresenceInfoMask |= 1;
                        strDebugInfo.AppendFormat("[DEBUG_INFO] PresenceNotify() : MSGID_DPR_ISPRESENCE, {0}", bPresence);
                        break;

                    case CUCMSGAPI.MSGID_DPR_ISBLOCKED:
                        bBlockd = CCommonFunctionsLib.ConvHexToBool(strFieldValue);
                        iPresenceInfoMask |= CUCMSGAPI.PRESENCE_INFO_ISBLOCKED;
                        strDebugInfo.AppendFormat("[DEBUG_INFO] PresenceNotify() : MSGID_DPR_ISBLOCKED, {0}", bBlockd);
                        break;

                    case CUCMSGAPI.MSGID_DPR_IMSTATUS:
                        iIMStatus = int.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        // For example, a message carrying only the IM status and phone status
                        // fields ends with the mask PRESENCE_INFO_IMSTATUS |
                        // PRESENCE_INFO_PHONESTATUS, and every other value stays at its default.
                        iPresenceInfoMask |= CUCMSGAPI.PRESENCE_INFO_IMSTATUS;
                        strDebugInfo.AppendFormat("[DEBUG_INFO] PresenceNotify() : MSGID_DPR_IMSTATUS, {0}", iIMStatus);
                        break;

                    case CUCMSGAPI.MSGID_DPR_PHONESTATUS:
                        iPhoneStatus = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        iPresenceInfoMask |= CUCMSGAPI.PRESENCE_INFO_PHONESTATUS;
                        strDebugInfo.AppendFormat("[DEBUG_INFO] PresenceNotify() : MSGID_DPR_PHONESTATUS, {0}", iPhoneStatus);
                        break;

                    case CUCMSGAPI.MSGID_DPR_TODAYUSERMSG:
                        strTodayUserMsg = CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        iPresenceInfoMask |= CUCMSGAPI.PRESENCE_INFO_TODAYUSERMSG;
                        strDebugInfo.AppendFormat("[DEBUG_INFO] PresenceNotify() : MSGID_DPR_TODAYUSERMSG, {0}", strTodayUserMsg);
                        break;

                    case CUCMSGAPI.MSGID_DPR_VIDEOSTATUS:
                        iVideoCallStatus = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        iPresenceInfoMask |= CUCMSGAPI.PRESENCE_INFO_VIDEOSTATUS;
                        strDebugInfo.AppendFormat("[DEBUG_INFO] PresenceNotify() : MSGID_DPR_VIDEOSTATUS, {0}", iVideoCallStatus);
                        break;

                    case CUCMSGAPI.MSGID_COMMON_SEQNO:
                        // The sequence number is traced but not passed to the form, and it sets no
                        // mask bit.
                        iSeqNo = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        strDebugInfo.AppendFormat("[DEBUG_INFO] PresenceNotify() : MSGID_COMMON_SEQNO, {0}", iSeqNo);
                        break;

                    case CUCMSGAPI.MSGID_DPR_REMOTEMONPRES:
                        iRemoteMonPres = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        iPresenceInfoMask |= CUCMSGAPI.PRESENCE_INFO_REMOTE_MON_PRESENCE;
                        strDebugInfo.AppendFormat("[DEBUG_INFO] PresenceNotify() : MSGID_DPR_REMOTEMONPRES, {0}", iRemoteMonPres);
                        break;

                }
                // Runs once per field, so an unrecognised ID produces an empty trace line.
                DebugTrace(strDebugInfo.ToString());
            }

            // Called even when the result is nonzero or no peer key arrived. In that case
            // strPeerKey is the empty string.
            frmMainFormWnd.OnRcvPresenceNotify(iPresenceInfoMask, strPeerKey, bPresence, bBlockd, iIMStatus, iPhoneStatus, strTodayUserMsg, iVideoCallStatus, iRemoteMonPres);
        }

        /// <summary>
        /// Reads a note left for a peer: the result, paging counts, peer key, date, time and note
        /// text. Only a zero result, or a message with no result field, passes the peer key, date,
        /// time and text to the form. Offset and total are traced only.
        /// </summary>
        public void SaveNoteIndi(string strRcvData)
        {
            string strFieldValue;
            int FieldID, FieldLen;

            int iResult = 0, iOffset = 0, iTotal = 0;
            string strPeerKey = "";
            string strDate = string.Empty;
            string strTime = string.Empty;
            string strComment = string.Empty;
            StringBuilder strDebugInfo = new StringBuilder(300);

            strRcvData = strRcvData.Remove(0, CUCMSGAPI.FIELDHEADERSIZE * 3);

            while ((strRcvData != "") && (strRcvData.Length >= CUCMSGAPI.FIELDHEADERSIZE * 2))
            {
                // 수신데이타를 CUCMSGAPI.UCMSGHEADERSIZE*2 길이만큼  잘라내어 각각 처리한다.
                FieldID = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                FieldLen = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, CUCMSGAPI.FIELDHEADERSIZE * 2);
                if (FieldLen * 2 > strRcvData.Length)
                {
                    break;
                }
                strFieldValue = strRcvData.Substring(0, FieldLen * 2);
                strRcvData = strRcvData.Remove(0, FieldLen * 2);
                strDebugInfo.Remove(0, strDebugInfo.Length);

                switch (FieldID)
                {
                    case CUCMSGAPI.MSGID_COMMON_INDIRESULT:
                        iResult = int.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        strDebugInfo.AppendFormat("[DEBUG_INFO] SaveNoteIndi() : MSGID_COMMON_INDIRESULT, {0}", iResult);
                        break;

                    case CUCMSGAPI.MSGID_COMMON_OFFSET:
                        iOffset = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        strDebugInfo.AppendFormat("[DEBUG_INFO] SaveNoteIndi() : MSGID_COMMON_OFFSET, {0}", iOffset);
                        break;

                    case CUCMSGAPI.MSGID_COMMON_TOTAL:
                        iTotal = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));
                        strDebugInfo.AppendFormat("[DEBUG_INFO] SaveNoteIndi() : MSGID_COMMON_TOTAL, {0}", iTotal);
                        break;

                    case CUCMSGAPI.MSGID_COMMON_PEERKEY:
                        // Same hex-to-decimal conversion of the peer key as in
                        // PresenceInfoChangeInd, so leading zeros do not reach the form.
                        strPeerKey = int.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue)).ToString();
                        strDebugInfo.AppendFormat("[DEBUG_INFO] SaveNoteIndi() : MSGID_COMMON_PEERKEY, {0}", strPeerKey);
                        break;

                    case CUCMSGAPI.MSGID_COMMON_DATEINF:
                        strDate = CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        strDebugInfo.AppendFormat("[DEBUG_INFO] SaveNoteIndi() : MSGID_COMMON_DATEINF, {0}", strDate);
                        break;

                    case CUCMSGAPI.MSGID_COMMON_TIMEINF:
                        strTime = CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        strDebugInfo.AppendFormat("[DEBUG_INFO] SaveNoteIndi() : MSGID_COMMON_TIMEINF, {0}", strTime);
                        break;

                    case CUCMSGAPI.MSGID_DPR_NOTEMESSAGE:
                        strComment = CCommonFunctionsLib.ConvHexToCharStr(strFieldValue);
                        strDebugInfo.AppendFormat("[DEBUG_INFO] SaveNoteIndi() : MSGID_DPR_NOTEMESSAGE, {0}", strComment);
                        break;
                }
                DebugTrace(strDebugInfo.ToString());
            }
            // Any nonzero result skips the form call, and the values read so far go no further.
            if (iResult == 0)
            {
                 frmMainFormWnd.OnRcvLeaveNoteContent(strPeerKey, strDate, strTime, strComment);
            }
        }
		
        /// <summary>
        /// Handles the reply to this client's own status change. On a zero result, the pending
        /// status in MyTempIMStatus becomes MyIMStatus and the form refreshes the displayed status.
        /// After the loop it always moves the login sequence on through DoNextLoginStep, whatever
        /// the result.
        /// </summary>
        public void PresenceChangeIndi(string strRcvData)
        {
            string strFieldValue;
            int FieldID, FieldLen;
            StringBuilder strDebugInfo = new StringBuilder(100);

            strRcvData = strRcvData.Remove(0, CUCMSGAPI.FIELDHEADERSIZE * 3);

            while ((strRcvData != "") && (strRcvData.Length >= CUCMSGAPI.FIELDHEADERSIZE * 2))
            {
                // 수신데이타를 CUCMSGAPI.UCMSGHEADERSIZE*2 길이만큼  잘라내어 각각 처리한다.
                FieldID = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                FieldLen = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, CUCMSGAPI.FIELDHEADERSIZE * 2);
                if (FieldLen * 2 > strRcvData.Length)
                {
                    break;
                }
                strFieldValue = strRcvData.Substring(0, FieldLen * 2);
                strRcvData = strRcvData.Remove(0, FieldLen * 2);
                strDebugInfo.Remove(0, strDebugInfo.Length);

                switch (FieldID)
                {
                    case CUCMSGAPI.MSGID_COMMON_INDIRESULT:
                        int iResult = Int32.Parse(CCommonFunctionsLib.HexToIntStr(strFieldValue));

                        if (iResult == 0)
                        {
                            // The pending value is committed before ChangeMyStatus is called. On
                            // failure, MyIMStatus keeps its previous value.
                            MyIMStatus = MyTempIMStatus;
                            frmMainFormWnd.ChangeMyStatus();
                            strDebugInfo.Append("PresenceChangeIndi() function success");
                        }
                        else
                        {
                            strDebugInfo.Append("PresenceChangeIndi() function failed");
                        }
                        break;
                }
                // Traces every field. Fields other than the result field produce an empty line.
                DebugTrace(strDebugInfo.ToString());
            }

            // Called even when no result field arrived or the change failed, always with 128 and
            // true.
            frmMainFormWnd.DoNextLoginStep(128, true);
        }
    }
}

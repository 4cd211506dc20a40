/*
 * Decodes two kinds of incoming hex-character frames for the client handler: the reply to a
 * picture change and a block of OAM settings. Both methods drop a fixed 56-character header. They
 * then walk the rest as a chain of elements, each made of a 4-character ID, a 4-character length
 * and length × 2 characters of data. Recognised elements are written into the shared stLoginInfo
 * or stOAMInfo state, and each element produces one DebugTrace call. Once the whole frame is
 * consumed, control passes to frmMainFormWnd: OnRcvMyPicChangeInd for the picture reply and
 * DoNextLoginStep for the OAM block. Unlisted element IDs are consumed and skipped, so the walk
 * stays aligned on the next element.
 */
using System.Net.Sockets;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using zlib;

namespace WelroRio
{
    public partial class UCClientHandler
    {
        #region ++ 사진 변경 응답 수신 처리 함수
        //*------------------------------------------------------------------------*//
        //* Function Name : PictureAddIndRcv																			                     *//
        //* Description   : "사진 변경" 요청에 대한 UCS 응답 처리                                                             *//
        //* Parameter     : strRcvData - 수신 데이터                                         *//
        //* Return        : NA																				                             *//
        //*------------------------------------------------------------------------*//
        public void PictureAddIndRcv(string strRcvData)
        {
            // iDebugResultCode starts at 0 and is set only by a result element, so a frame without
            // one reports 0 to the main form. iMsgID and iMsgLen are overwritten on every pass of
            // the loop.
            int iMsgID = 0, iMsgLen = 0, iDebugResultCode = 0;
            string strMsgData = "";
            // One builder serves every element's trace line. It is emptied at the top of each pass
            // so a line never carries text from the element before it. The 300 is only an initial
            // capacity, not a limit on the text.
            System.Text.StringBuilder stbDebugForPclint = new System.Text.StringBuilder(300);

            //Get message header.
            strRcvData = strRcvData.Remove(0, 56);
            // The 56 header characters are already gone here. The loop runs only while a full
            // 8-character element header remains; a shorter tail, say 5 leftover characters, is
            // ignored rather than parsed. The != "" test is already covered by the length test.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                stbDebugForPclint.Remove(0, stbDebugForPclint.Length);
                // The ID and the length are 4 characters each. The text that HexToIntStr returns
                // is fed to int.Parse, so it must be decimal digits or this line throws
                // FormatException.
                iMsgID = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                // The length counts two characters per unit. For example, a length field of 0004
                // makes the next slice 8 characters long, so data 00000001 followed by further
                // elements yields strMsgData = "00000001".
                iMsgLen = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                // Removing the element header first leaves the data at index 0 for the Substring
                // below. The string shrinks on every pass, and that shrinking is what ends the
                // loop.
                strRcvData = strRcvData.Remove(0, 8);

                //Get message data.
                strMsgData = strRcvData.Substring(0, iMsgLen * 2);
                // If the length field asks for more characters than remain, the Substring above
                // throws ArgumentOutOfRangeException and the method leaves before the form is
                // notified. The caller must therefore pass a complete frame.
                strRcvData = strRcvData.Remove(0, iMsgLen * 2);

                // Only two element IDs are acted on. Any other ID has already been sliced off and
                // just falls through, leaving the builder empty for its trace call.
                switch (iMsgID)
                {
                    case (int)CCommonConstValueLib.MSG_D2M_DPRSPHEADER_T.MSGID_COMMON_INDIRESULT:
                        {
                            // ushort.Parse limits the result code to 0–65535; a larger value
                            // throws OverflowException. If a frame holds several result elements,
                            // the last one is what the form receives.
                            iDebugResultCode = ushort.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                            stbDebugForPclint.AppendFormat("[DEBUG_INFO] PictureAddIndRcv() : MSGID_COMMON_INDIRESULT : {0}", iDebugResultCode);
                        }
                        break;

                    case (int)CCommonConstValueLib.MSG_D2M_DPR_T.MSGID_DPR_PICTUREID:
                        {
                            // The picture ID is stored as the raw data characters, without
                            // conversion, and it replaces the stored value. A frame without this
                            // element therefore passes along whatever ID stLoginInfo already held.
                            stLoginInfo.strPictureID = strMsgData;
                            stbDebugForPclint.AppendFormat("[DEBUG_INFO] PictureAddIndRcv() : MSGID_DPR_PICTUREID : {0}", stLoginInfo.strPictureID);
                        }
                        break;

                }

                // DebugTrace is called once per element, including skipped IDs, for which the text
                // is empty.
                DebugTrace(stbDebugForPclint.ToString());
            }

            // The form is told once per frame, after every element has been read, even when the
            // loop found none. In that case it gets result 0 and the picture ID already on record.
            frmMainFormWnd.OnRcvMyPicChangeInd(iDebugResultCode, stLoginInfo.strPictureID);
            return;
        }
        #endregion

        #region ++ OAM 설정 응답을 처리하기 위한 함수
        //*------------------------------------------------------------------------*//
        //* Function Name : OAMValueIndMsgReceive																			                     *//
        //* Description   : OAM부터 수신된 OAM 설정값 응답을 처리															                 *//
        //* Parameter     : strRcvData - OAM 설정값																				                 *//
        //* Return        : na																					                             *//
        //*------------------------------------------------------------------------*//
        public void OAMValueIndMsgReceive(string strRcvData)
        {
            int iMsgID = 0, iMsgLen = 0;
            string strMsgData = "";

            // As in PictureAddIndRcv, one builder is reused for all trace lines. Here it is
            // cleared just before the switch rather than at the top of the loop, which gives the
            // same result: each trace holds only the current element.
            System.Text.StringBuilder stbDebugForPclint = new System.Text.StringBuilder(300);

            // The framing is the same as in PictureAddIndRcv: a 56-character header, then
            // 4-character ID and 4-character length fields. A change to the header size has to be
            // made in both methods.
            strRcvData = strRcvData.Remove(0, 56);
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                iMsgID = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                // The length is again in two-character units: 0002 makes the data slice 4
                // characters, 0001 makes it 2.
                iMsgLen = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);

                // The data is cut out and the remainder advanced before the switch runs. An
                // element with an unknown ID is thus still consumed, and the next pass starts on a
                // real element header.
                strMsgData = strRcvData.Substring(0, iMsgLen * 2);
                strRcvData = strRcvData.Remove(0, iMsgLen * 2);

                stbDebugForPclint.Remove(0, stbDebugForPclint.Length);
                // Each case copies one element into one stOAMInfo field. An element the frame
                // lacks leaves its field unchanged, and a repeated ID keeps the last value seen.
                // The decoder depends on the field type: ConvHexToBool for permission flags,
                // HexToIntStr then int.Parse for counts and intervals, and ConvHexToCharStr for
                // time and day text.
                switch (iMsgID)
                {
                    // Every case from here through the remote-monitoring flag stores a bool. Which
                    // data values count as true is decided entirely inside ConvHexToBool, not
                    // here.
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_STATISTICSFLAG: //statistic flag
                        stOAMInfo.bStatisticFlag = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_STATISTICSFLAG : {0}", stOAMInfo.bStatisticFlag);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_ORGAFLAG: //Organization Flag
                        stOAMInfo.bOrganizationFlag = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_ORGAFLAG : {0}", stOAMInfo.bOrganizationFlag);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_PRESVIDEOSTATUSFLAG: //Video Presence
                        stOAMInfo.bAllowPresenceVideo = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_PRESVIDEOSTATUSFLAG : {0}", stOAMInfo.bAllowPresenceVideo);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_PRESSCHESTATUSFLAG: //Schedule Presence
                        stOAMInfo.bAllowPresenceSchedule = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_PRESSCHESTATUSFLAG : {0}", stOAMInfo.bAllowPresenceSchedule);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_PRESREMMONSTATUSFLAG: //Remote Monitoring Presence
                        stOAMInfo.bAllowPresenceMonitoring = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_PRESREMMONSTATUSFLAG : {0}", stOAMInfo.bAllowPresenceMonitoring);
                        break;
                    // These call-feature permissions follow the same one-element, one-field rule.
                    // Nothing here checks them against each other, so any mix of true and false
                    // values is stored as received.
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_CALLICRFLAG: //ICR
                        stOAMInfo.bAllowCallICR = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_CALLICRFLAG : {0}", stOAMInfo.bAllowCallICR);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_CALLREMCALLFLAG: //Remote Call Forwarding
                        stOAMInfo.bAllowRemoteCallFwd = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_CALLREMCALLFLAG : {0}", stOAMInfo.bAllowRemoteCallFwd);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_CALLGRPCALLFLAG: //Group Call
                        stOAMInfo.bAllowGroupCall = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_CALLGRPCALLFLAG : {0}", stOAMInfo.bAllowGroupCall);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_CALLMTMECONFFLAG: //Meet-Me Conference
                        stOAMInfo.bAllowMeetmeConf = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_CALLMTMECONFFLAG : {0}", stOAMInfo.bAllowMeetmeConf);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_CALLSCHEDIALFLAG: //Scheduled Dialing
                        stOAMInfo.bAllowScheduledDial = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_CALLSCHEDIALFLAG : {0}", stOAMInfo.bAllowScheduledDial);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_CALLRECCALLFLAG: //Record Call
                        stOAMInfo.bAllowRecordCall = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_CALLRECCALLFLAG : {0}", stOAMInfo.bAllowRecordCall);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_CALLFLEXBTNFLAG: //Flex Button
                        stOAMInfo.bAllowFlexBtn = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_CALLFLEXBTNFLAG : {0}", stOAMInfo.bAllowFlexBtn);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_CALLVOICEMAILSELFLAG: //Voice Mail
                        stOAMInfo.bAllowVoiceMail = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_CALLVOICEMAILSELFLAG : {0}", stOAMInfo.bAllowVoiceMail);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_CALLSTEPCALLFLAG: //StepCall
                        stOAMInfo.bAllowStepCall = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_CALLSTEPCALLFLAG : {0}", stOAMInfo.bAllowStepCall);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_CALLPLAYWAVFLAG: //Play Back Way File
                        stOAMInfo.bAllowPlayBkWavFile = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_CALLPLAYWAVFLAG : {0}", stOAMInfo.bAllowPlayBkWavFile);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_CALLSMSFLAG: //SMS
                        stOAMInfo.bAllowSendSMS = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_CALLSMSFLAG : {0}", stOAMInfo.bAllowSendSMS);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_CALLMEMOFLAG: //memo
                        stOAMInfo.bAllowCallMemo = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_CALLMEMOFLAG : {0}", stOAMInfo.bAllowCallMemo);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_CALLPICKUPFLAG: //Call Pickup
                        stOAMInfo.bAllowCallPickup = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_CALLPICKUPFLAG : {0}", stOAMInfo.bAllowCallPickup);
                        break;
                    // The chat and sharing permissions that follow are likewise independent bools,
                    // each overwritten only when its own element arrives in the frame.
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_CHATMTMEFLAG: //Chatroom Meetme
                        stOAMInfo.bAllowMeetmeChatRoom = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_CHATMTMEFLAG : {0}", stOAMInfo.bAllowMeetmeChatRoom);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_SHARAPPFLAG: //Appliaction
                        stOAMInfo.bAllowAppSharing = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_SHARAPPFLAG : {0}", stOAMInfo.bAllowAppSharing);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_SHARWHBRDFLAG: //whiteboard
                        stOAMInfo.bAllowWhiteboard = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_SHARWHBRDFLAG : {0}", stOAMInfo.bAllowWhiteboard);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_SHARFILESENDFLAG: //File Sending
                        stOAMInfo.bAllowFileSend = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_SHARFILESENDFLAG : {0}", stOAMInfo.bAllowFileSend);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_SHARDSKTOPFLAG: //Desktop Sharing
                        stOAMInfo.bAllowDesktopSharing = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_SHARDSKTOPFLAG : {0}", stOAMInfo.bAllowDesktopSharing);
                        break;
                    // Each video format flag is its own element. This handler does not require at
                    // least one format to be allowed; all of them may end up false.
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_VIDEONORMALFLAG: //video normal flag
                        stOAMInfo.bAllowNormalVideo = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_VIDEONORMALFLAG : {0}", stOAMInfo.bAllowNormalVideo);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_VIDEOFMTQCIFFLAG: //video qcif flag
                        stOAMInfo.bAllowVideoFmtQCIF = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_VIDEOFMTQCIFFLAG : {0}", stOAMInfo.bAllowVideoFmtQCIF);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_VIDEOFMTCIFFLAG: //video cif flag
                        stOAMInfo.bAllowVideoFmtCIF = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_VIDEOFMTCIFFLAG : {0}", stOAMInfo.bAllowVideoFmtCIF);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_VIDEOFMTVGAFLAG: //video vga flag
                        stOAMInfo.bAllowVideoFmtVGA = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_VIDEOFMTVGAFLAG : {0}", stOAMInfo.bAllowVideoFmtVGA);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_VIDEOPRESMODEFLAG: //video PresentationMode flag
                        stOAMInfo.bAllowPresentationMode = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_VIDEOPRESMODEFLAG : {0}", stOAMInfo.bAllowPresentationMode);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_VIDEOREMMONFLAG: //video RemoteMonitoring flag
                        stOAMInfo.bAllowRemoteMonitoring = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_VIDEOREMMONFLAG : {0}", stOAMInfo.bAllowRemoteMonitoring);
                        break;
                    // This case matches the literal 358 rather than an OAM_PID member, so
                    // renumbering that enum does not move it. Its trace line carries the label
                    // MSGID_OAM_INVIFLAG, which is the text to search for in logs.
                    case 358: //ViewType Flag
                        stOAMInfo.bAllowViewType = CCommonFunctionsLib.ConvHexToBool(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_INVIFLAG : {0}", stOAMInfo.bAllowViewType);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_MAXCHATROOM:
                        // Numeric settings start here. int.Parse throws FormatException on
                        // non-digit text and OverflowException above int.MaxValue; either one ends
                        // the handler before DoNextLoginStep runs. For example, data 0008 stores
                        // 8.
                        stOAMInfo.iChatRoomCount = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_MAXCHATROOM : {0}", stOAMInfo.iChatRoomCount);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_MAXCONCLOGIN:
                        stOAMInfo.iConLoginCount = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_MAXCONCLOGIN : {0}", stOAMInfo.iConLoginCount);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_MAXFILESENDPEER:
                        // Peer and folder limits are stored exactly as sent. No lower or upper
                        // bound is enforced here, so 0 or a very large count passes straight into
                        // stOAMInfo.
                        stOAMInfo.iFileSendPeers = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_MAXFILESENDPEER : {0}", stOAMInfo.iFileSendPeers);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_MAXFILESHAREPEER:
                        stOAMInfo.iFileSharingPeers = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_MAXFILESHAREPEER : {0}", stOAMInfo.iFileSharingPeers);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_MAXGROUPSCHEFOLDER:
                        stOAMInfo.iGrpScheduleFolders = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_MAXGROUPSCHEFOLDER : {0}", stOAMInfo.iGrpScheduleFolders);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_MAXVIDEOFRAME:
                        stOAMInfo.iMaxVideoFrame = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_MAXVIDEOFRAME : {0}", stOAMInfo.iMaxVideoFrame);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_MAXRHISTORYITEM:
                        // The item limits for recent history and remaining notes are plain counts.
                        // Whatever code trims those lists reads these fields later.
                        stOAMInfo.iRecentHistoryItem = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_MAXRHISTORYITEM : {0}", stOAMInfo.iRecentHistoryItem);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_MAXREMAINNOTEITEM:
                        stOAMInfo.iRemainNotesItem = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_MAXREMAINNOTEITEM : {0}", stOAMInfo.iRemainNotesItem);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_SHAREMASTERINTERVAL:
                        // The two sharing intervals are stored as bare integers with no unit
                        // conversion. Any scaling is left to whatever reads iShareMasterInterval
                        // and iShareRemoteInterval.
                        stOAMInfo.iShareMasterInterval = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_SHAREMASTERINTERVAL : {0}", stOAMInfo.iShareMasterInterval);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_SHAREREMOTEINTERVAL:
                        stOAMInfo.iShareRemoteInterval = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_SHAREREMOTEINTERVAL : {0}", stOAMInfo.iShareRemoteInterval);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_MAXREGISTEREDACCOUNT:
                        stOAMInfo.iUsableClientAccount = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_MAXREGISTEREDACCOUNT : {0}", stOAMInfo.iUsableClientAccount);
                        break;
                    // 영상 프레임수 조정
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_VIDEOQUALITYSET:
                        // The quality value is stored without a range check, so any integer the
                        // server sends reaches the video settings.
                        stOAMInfo.iVideoQualityValue = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_VIDEOQUALITYSET : {0}", stOAMInfo.iVideoQualityValue);
                        break;

                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_MAXVIDEOCONFPEER:
                        // The video conference, web push and IM peer limits that follow use the
                        // same integer decoding and the same rule that a missing element leaves
                        // the old value.
                        stOAMInfo.iVideoConfPeers = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_MAXVIDEOCONFPEER : {0}", stOAMInfo.iVideoConfPeers);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_MAXWEBPUSHPEER:
                        stOAMInfo.iWebPushPeers = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_MAXWEBPUSHPEER : {0}", stOAMInfo.iWebPushPeers);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_MAXIMPEER:
                        stOAMInfo.iIMPeers = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_MAXIMPEER : {0}", stOAMInfo.iIMPeers);
                        break;
                    // 프로토콜 보강 시작
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_RETRANST1:
                        // The two retransmission values and the buffer size are only recorded
                        // here. This handler does not apply them, so they take effect only where
                        // other code reads stOAMInfo.
                        stOAMInfo.iRetransmission1 = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_RETRANST1 : {0}", stOAMInfo.iRetransmission1);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_RETRANST2:
                        stOAMInfo.iRetransmission2 = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_RETRANST2 : {0}", stOAMInfo.iRetransmission2);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_MSGBUFSIZE:
                        // The buffer size is parsed like any other count. A frame that gives 0
                        // stores 0 without complaint.
                        stOAMInfo.iMsgBuffSize = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_MSGBUFSIZE : {0}", stOAMInfo.iMsgBuffSize);
                        break;
                    // 프로토콜 보강 끝

                    // 작업시간 / 휴무시간 / 근무일 설정
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_WORKTIMESTART:
                        // Time and day settings are turned into text by ConvHexToCharStr and kept
                        // as strings. No format or range check is made, so start and stop values
                        // are stored even if they are out of order.
                        stOAMInfo.strWorkTimeStart = CCommonFunctionsLib.ConvHexToCharStr(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_WORKTIMESTART : {0}", stOAMInfo.strWorkTimeStart);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_WORKTIMESTOP:
                        stOAMInfo.strWorkTimeStop = CCommonFunctionsLib.ConvHexToCharStr(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_WORKTIMESTOP : {0}", stOAMInfo.strWorkTimeStop);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_OFFTIMESTART: // Avaliable Timer Start
                        // The off-time start and stop pair is stored separately from the work-time
                        // pair. Each of the four strings can arrive, or be absent, on its own.
                        stOAMInfo.strOffTimeStart = CCommonFunctionsLib.ConvHexToCharStr(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_OFFTIMESTART : {0}", stOAMInfo.strOffTimeStart);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_OFFTIMESTOP: // Avaliable Timer Stop
                        stOAMInfo.strOffTimeStop = CCommonFunctionsLib.ConvHexToCharStr(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_OFFTIMESTOP : {0}", stOAMInfo.strOffTimeStop);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_WORKINGDAY: // WorkingDay
                        // The working-day and holiday values are free text. Their meaning is left
                        // to whatever code later reads strWorkingDay and strHoliday.
                        stOAMInfo.strWorkingDay = CCommonFunctionsLib.ConvHexToCharStr(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_WORKINGDAY : {0}", stOAMInfo.strWorkingDay);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_HOLIDAY: // Holiday
                        stOAMInfo.strHoliday = CCommonFunctionsLib.ConvHexToCharStr(strMsgData);
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_HOLIDAY : {0}", stOAMInfo.strHoliday);
                        break;

                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_CLIENTCHKINT: // client keep alive check interval
                        // The keep-alive interval lands in iPingInterval. Any timer that uses it
                        // picks up the new value only when it next reads the field.
                        stOAMInfo.iPingInterval = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_CLIENTCHKINT : {0}", stOAMInfo.iPingInterval);
                        break;

                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_VIDEOCONF2FRAME: //  2-session video conf size limit
                        // The frame limits come as five separate elements, one per session count
                        // from 2 to 6. A frame may update only some of them, leaving the rest at
                        // their earlier values.
                        stOAMInfo.iVideoConfFrame2 = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_VIDEOCONF2FRAME : {0}", stOAMInfo.iVideoConfFrame2);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_VIDEOCONF3FRAME: //  3-session video conf size limit
                        stOAMInfo.iVideoConfFrame3 = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_VIDEOCONF3FRAME : {0}", stOAMInfo.iVideoConfFrame3);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_VIDEOCONF4FRAME: //  4-session video conf size limit
                        stOAMInfo.iVideoConfFrame4 = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_VIDEOCONF4FRAME : {0}", stOAMInfo.iVideoConfFrame4);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_VIDEOCONF5FRAME: //  5-session video conf size limit
                        stOAMInfo.iVideoConfFrame5 = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_VIDEOCONF5FRAME : {0}", stOAMInfo.iVideoConfFrame5);
                        break;
                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_VIDEOCONF6FRAME: //  6-session video conf size limit
                        stOAMInfo.iVideoConfFrame6 = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_VIDEOCONF6FRAME : {0}", stOAMInfo.iVideoConfFrame6);
                        break;

                    case (int)CCommonConstValueLib.OAM_PID.MSGID_OAM_ORGAREFRESHINTERVAL:  //  UCClient Organization Refresh Interval
                        // The refresh interval is stored as the raw integer like the other
                        // intervals, with no minimum applied here.
                        stOAMInfo.iOrgRefreshInterval = int.Parse(CCommonFunctionsLib.HexToIntStr(strMsgData));
                        stbDebugForPclint.AppendFormat("[DEBUG_INFO] OAMValueIndMsgReceive() : MSGID_OAM_ORGAREFRESHINTERVAL : {0}", stOAMInfo.iOrgRefreshInterval);
                        break;



                    // IDs not listed above land here. Their data was already removed from
                    // strRcvData, so skipping them does not disturb the walk.
                    default:
                        break;
                }

                // One trace call is made per element. For an unrecognised ID the text is empty,
                // because the builder was cleared and nothing was appended.
                DebugTrace(stbDebugForPclint.ToString());
            }
            
            // The login sequence is advanced only after the whole frame is parsed. That way every
            // OAM value from this frame is already in stOAMInfo when the next step runs. The call
            // happens even when the frame held no elements, but not when a parse above has thrown.
            frmMainFormWnd.DoNextLoginStep(2, true);
            return;
        }
        #endregion
    }
}

/*
 * Handles indication messages that arrive as hexadecimal text, with one public method per message
 * kind in this part of UCClientHandler. Each handler drops a fixed-length header and walks the
 * rest as a chain of records: a 2-byte type, a 2-byte byte count, then that many bytes of value.
 * Only the types a handler knows are used. PICRInfoMsgReceived, PIMMsgReceived and
 * PPictureMsgReceived read a service code after a 44-character prefix and route the message to the
 * matching handler. Some handlers pass the collected values to frmMainFormWnd or its
 * ucsmSessionHandler, while others only walk the records. Every decoded value lives in locals of
 * one call, so nothing carries over from one message to the next.
 */
using System;

using System.Windows.Forms;

using System.Collections.Generic;


using System.Diagnostics;

using ZLib;

using WelroRio.Packet;

using System.Text;



namespace WelroRio

{
    /// <summary>
    /// Client Application Service 대부분의 함수들 구현 Class
    /// </summary>
    public partial class UCClientHandler
    {
        /// <summary>
        /// UCSM SPR Message의 그룹 멤버연결상태 / 그룹명 변경시 통지 메시지입니다
        /// </summary>
        /// <param name="strRcvData"></param>
        public void PreGrpInfoInd(string strRcvData)
        {
            // Collects the result, total, offset, group key and group name records of a group
            // information notice. It traces each record as it is read and reports the group to the
            // main form only when the result is zero. Any record missing from the message leaves
            // its local at the default set below.
            int SpecType, lenInfo;
            int nTotal = 0;
            int nOffset = 0;
            int nGroupKey = 0;
            // Stays zero when no result record is present, so a message without one is still
            // reported after the loop.
            int nReceivedResult = 0;
            string strInfo;
            // Reused for every record and cleared at the top of each pass, so each DebugTrace call
            // prints only the record just read.
            System.Text.StringBuilder stringbuilderDebugMsg = new System.Text.StringBuilder(300);
            // Lives across all passes so the decoded name survives until the report after the
            // loop.
            System.Text.StringBuilder stringbuilderGroupName = new System.Text.StringBuilder(200);

            // Drops the first 12 hex characters, the 6 bytes of command and length fields. A
            // shorter string makes Remove throw ArgumentOutOfRangeException before any record is
            // read.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                // Each record begins with 8 hex characters: 4 for the type and 4 for the value
                // length in bytes. For the text 0005000201F4, the type field is 0005, the length
                // field says 2 bytes, and the value is the 4 characters 01F4. If fewer than 8
                // characters remain, the loop ends and those trailing characters are ignored.
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                // Removing the 8 header characters first puts the value at index 0 for the
                // Substring that follows.
                strRcvData = strRcvData.Remove(0, 8);
                // The value takes two hex characters per byte. A length larger than what remains
                // makes Substring throw, and the exception leaves the method before any report is
                // made.
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                // Removing the value leaves the next record at the front, so every pass reads its
                // header from index 0.
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                // Cleared before the switch, so a record of an unhandled type sends an empty
                // string to DebugTrace.
                stringbuilderDebugMsg.Remove(0, stringbuilderDebugMsg.Length);
                // The name is cleared only when a new name record arrives. With several name
                // records, the last one replaces the earlier ones instead of being appended to
                // them.
                if (SpecType == (int)VccToolConstant.MSGID_DPR_PRESGRPNAME)
                    stringbuilderGroupName.Remove(0, stringbuilderGroupName.Length);
                switch (SpecType)
                {
                    // The last result record read decides the outcome; any nonzero value
                    // suppresses the report after the loop.
                    case (int)VccToolConstant.MSGID_COMMON_INDIRESULT://Spec Type :count1(Bit열)
                        nReceivedResult = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;

                    case (int)VccToolConstant.MSGID_COMMON_TOTAL://Spec Type : Group Total Amount
                        // Total and offset are passed to the form exactly as read; this method
                        // does no paging or range checks with them.
                        nTotal = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        stringbuilderDebugMsg.AppendFormat("[DEBUG_INFO] PreGrpInfoInd() : MSGID_COMMON_TOTAL, {0}", nTotal);
                        break;

                    case (int)VccToolConstant.MSGID_COMMON_OFFSET://Spec Type : Group Offset
                        nOffset = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        stringbuilderDebugMsg.AppendFormat("[DEBUG_INFO] PresenceNotify() : MSGID_COMMON_OFFSET, {0}", nOffset);
                        break;

                    case (int)VccToolConstant.MSGID_DPR_PRESGRPKEY://Spec Type : Group Key
                        nGroupKey = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        stringbuilderDebugMsg.AppendFormat("[DEBUG_INFO] PreGrpInfoInd() : MSGID_DPR_PRESGRPKEY : {0}", nGroupKey.ToString());
                        break;

                    case (int)VccToolConstant.MSGID_DPR_PRESGRPNAME://Spec Type : Group Name
                        // ConvHexToCharStr turns the value bytes into text before it is added to
                        // the name.
                        stringbuilderGroupName.Append(CCommonFunctionsLib.ConvHexToCharStr(strInfo));
                        stringbuilderDebugMsg.AppendFormat("[DEBUG_INFO] PreGrpInfoInd() : MSGID_DPR_PRESGRPNAME : {0}", stringbuilderGroupName.ToString());
                        break;

                    default:
                        break;
                }

                //각각의 정보를 Display
                DebugTrace(stringbuilderDebugMsg.ToString());
            }

            // A message with no result record passes this test, because nReceivedResult starts at
            // zero.
            if (nReceivedResult == 0)
            {
                frmMainFormWnd.OnRcvGroupNameInfo(nTotal, nOffset, nGroupKey, stringbuilderGroupName.ToString());
            }
        }

        /// <summary>
        /// UCSM SPR Message의 그룹생성/그룹명변경/그룹멤버연결끊김 통지 메시지입니다
        /// </summary>
        /// <param name="strRcvData"></param>
        public void PreGrpAddOrDelInd(string strRcvData)
        {
            // Reads a group add or delete notice and reports the result, delete count, group key
            // and group name to the main form. It reports every time, whatever the result value
            // is. A later record of the same type overwrites an earlier one.
            int SpecType, lenInfo;
            string strInfo;
            System.Text.StringBuilder stringbuilderDebugMsg = new System.Text.StringBuilder(200);
            // The defaults sent when a record is missing are result 0, count 0, key 0 and an empty
            // name.
            int nReceivedResult = 0;
            int nGroupKey = 0;
            string strGroupName = String.Empty;
            int nDelCount = 0;

            // Same 12-character command and length header as the other handlers; a shorter string
            // throws here.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                stringbuilderDebugMsg.Remove(0, stringbuilderDebugMsg.Length);
                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_COMMON_INDIRESULT://Spec Type :count1(Bit열)
                        // The result is kept as read and reaches the form even when it is nonzero.
                        nReceivedResult = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        switch (nReceivedResult)
                        {
                            case (int)VccToolConstant.SPR_RESULT_SUCCESS:
                            case (int)VccToolConstant.SPR_RESULT_ADD_EXIST_GROUP:
                            case (int)VccToolConstant.SPR_RESULT_EMPTY_GROUPNAME:
                            case (int)VccToolConstant.SPR_RESULT_CHANGED_DATA_EQUAL_ORIGIN_DATA:
                                break;//group manager가 변경한 정보.

                            default:
                                break;
                        }
                        break;

                    case (int)VccToolConstant.MSGID_DPR_DELCOUNT://Spec Type : Delete Total Amount
                        // The delete count is passed through to the form as read.
                        nDelCount = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;

                    case (int)VccToolConstant.MSGID_DPR_PRESGRPKEY://Spec Type : Group Key
                        nGroupKey = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        stringbuilderDebugMsg.AppendFormat("[DEBUG_INFO] PreGrpInfoInd() : MSGID_DPR_PRESGRPKEY : {0}", nGroupKey.ToString());
                        break;

                    case (int)VccToolConstant.MSGID_DPR_PRESGRPNAME://Spec Type : Group Name
                        // Assignment replaces any earlier name outright, so with several name
                        // records the last one wins.
                        strGroupName = CCommonFunctionsLib.ConvHexToCharStr(strInfo);
                        stringbuilderDebugMsg.AppendFormat("[DEBUG_INFO] PreGrpInfoInd() : MSGID_DPR_PRESGRPNAME : {0}", strGroupName);
                        break;

                    default:
                        break;
                }
            }

            // Runs after every complete walk, so the form receives nonzero results and default
            // values as well as successful ones.
            frmMainFormWnd.OnRcvAddOrDelGroupNameInd(nReceivedResult, nDelCount, nGroupKey, strGroupName);
        }

        /// <summary>
        /// UCSM SPR Message의 그룹명 변경시 통지 메시지입니다
        /// </summary>
        /// <param name="strRcvData"></param>
        public void PreGrpNameChangeInd(string strRcvData)
        {
            // Walks the records of a group name change notice and reads any result code. No value
            // is kept after the loop, and the main form is not called.
            int SpecType, lenInfo;

            string strInfo;

            // Header strip; a string shorter than 12 characters throws
            // ArgumentOutOfRangeException.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                // Records are framed exactly as in PreGrpInfoInd: a 4-character type, a
                // 4-character byte count, then twice that many characters of value.
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                int nReceivedResult;
                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_COMMON_INDIRESULT://Spec Type :count1(Bit열)
                        nReceivedResult = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        switch (nReceivedResult)
                        {
                            case (int)VccToolConstant.SPR_RESULT_SUCCESS://Spec : MSGID_COMMON_INDIRESULT 과 비교. 외부 코드
                                break;

                            default:
                                break;
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// UCSM SPR Message의 그룹멤버 이동 결과 통지 메시지입니다
        /// </summary>
        /// <param name="strRcvData"></param>
        public void PreGrpMemberMovInd(string strRcvData)
        {
            // Collects the result, peer key and group key from a member move notice. It reports
            // them to the main form only when the result is zero.
            int SpecType, lenInfo;
            string strInfo;
            System.Text.StringBuilder stringbuilderDebugMsg = new System.Text.StringBuilder(200);
            int nReceivedResult = 0;
            int nGroupKey = 0;
            // Stays empty when no peer key record arrives; in that case the form receives an empty
            // key.
            string strReceivedPeerKey = string.Empty;

            // Removes the 12-character command and length header before the record walk.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                stringbuilderDebugMsg.Remove(0, stringbuilderDebugMsg.Length);
                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_COMMON_INDIRESULT://Spec Type :count1(Bit열)
                        // The last result record read decides whether the report after the loop
                        // happens.
                        nReceivedResult = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        switch (nReceivedResult)
                        {
                            case (int)VccToolConstant.SPR_RESULT_SUCCESS:
                                break;//group manager가 변경한 정보.

                            default:
                                break;
                        }

                        stringbuilderDebugMsg.AppendFormat("[DEBUG_INFO] PreGrpMemberMovInd() : MSGID_COMMON_INDIRESULT : {0}", nReceivedResult.ToString());
                        break;

                    case (int)VccToolConstant.MSGID_COMMON_PEERKEY://Spec Type : PeerKey
                        // The key is parsed to an int and turned back into text, which gives a
                        // plain decimal string without leading zeros. A value too large for int
                        // makes int.Parse throw OverflowException.
                        strReceivedPeerKey = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo)).ToString();
                        stringbuilderDebugMsg.AppendFormat("[DEBUG_INFO] PreGrpMemberMovInd() : MSGID_COMMON_PEERKEY : {0}", strReceivedPeerKey);
                        break;

                    case (int)VccToolConstant.MSGID_DPR_PRESGRPKEY://Spec Type : Group Key
                        // The group key is parsed to an int and passed to the form unchanged.
                        nGroupKey = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        stringbuilderDebugMsg.AppendFormat("[DEBUG_INFO] PreGrpMemberMovInd() : MSGID_DPR_PRESGRPKEY : {0}", nGroupKey.ToString());
                        break;

                    default:
                        break;
                }
            }

            // Zero is also the value when no result record came, so a message without one is still
            // reported. Inside this branch the result passed on is always 0.
            if (nReceivedResult == 0)
            {
                frmMainFormWnd.OnRcvGroupMemberMoveInd(nReceivedResult, strReceivedPeerKey, nGroupKey);
            }
        }

        /// <summary>
        /// UCSM SPR Message의 내 상태/단말기 정보/그룹 멤버 연결기동 알림
        /// </summary>
        /// <param name="strRcvData"></param>
        public void MemberLoginNotify(string strRcvData)
        {
            // Walks the records of a login notice. The manager name type is matched but not
            // stored, so the only outcome is the record framing check.
            int SpecType, lenInfo;
            string strInfo;

            // A string shorter than the 12-character header throws here.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.


            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                // Types other than the manager name fall through the switch without a default
                // case.
                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_MGR_MANAGERNAME://Spec Type : manager_name
                        break;
                }
            }
        }

        /// <summary>
        /// UCSM SPR Message의 멤버의 상세정보 조회하기
        /// 시나리오에 필요하지 않으므로 Parsing만.
        /// </summary>
        /// <param name="strRcvData"></param>
        public void MonitoringAllowInfInd(string strRcvData)
        {
            // Strips the header and walks the records. Even though no case keeps a value, a record
            // whose length runs past the end still throws from Substring.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                int SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                int lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                string strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);
                // Only four types are matched; any other type is skipped silently.
                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_PEER_ADD_ALLOW_RCV_SMS://Spec Type :RCVSMS
                        break;
                    case (int)VccToolConstant.MSGID_PEER_ADD_ALLOW_RCV_CALL://Spec Type :RCVCALL
                        break;
                    case (int)VccToolConstant.MSGID_COMMON_INDIRESULT://Spec Type :count1(Bit열)
                        break;
                    case (int)VccToolConstant.MSGID_PEER_MONITOR_OPER://Spec Type : monitor_noti
                        break;
                }
            }
        }

        /// <summary>
        /// UCSM SPR Message의 모니터링 허용설정 변경 통지
        /// </summary>
        /// <param name="strRcvData"></param>
        public void MonitoringAllowSetInd(string strRcvData)
        {
            // Same header strip and record walk as MonitoringAllowInfInd. Matched records are
            // consumed without changing any state.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                int SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                int lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                string strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);
                // The result and monitor setting types are matched; all others are skipped.
                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_COMMON_INDIRESULT: /* Spec Type :count1(Bit열)	// 내 통화모니터링 허용 시 삭제 */
                        break;
                    case (int)VccToolConstant.MSGID_PEER_MONITOR_OPER://Spec Type : monitor_noti Y/N 값
                        break;
                }
            }
        }

        /// <summary>
        /// UCSM SPR Message의 그룹멤버 SMS/통화모니터링 정보 조회
        /// </summary>
        /// <param name="strRcvData"></param>
        public void GetMemberRemoteMonitorInfoInd(string strRcvData)
        {
            // Walks a member monitoring information reply. It decodes the SMS and call permission
            // flags and the monitor setting, and logs any record type it does not know.
            int SpecType, lenInfo;
            string strInfo;

            // Header strip; shorter input throws ArgumentOutOfRangeException.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_PEER_ADD_ALLOW_RCV_SMS://Spec Type :RCVSMS
                        // ConvHexToBool turns the value bytes into a flag.
                        CCommonFunctionsLib.ConvHexToBool(strInfo);
                        break;
                    case (int)VccToolConstant.MSGID_PEER_ADD_ALLOW_RCV_CALL://Spec Type :RCVCALL
                        CCommonFunctionsLib.ConvHexToBool(strInfo);
                        break;
                    case (int)VccToolConstant.MSGID_COMMON_INDIRESULT://Spec Type :count1(Bit열)
                        int nReceivedResult = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;
                    case (int)VccToolConstant.MSGID_PEER_MONITOR_OPER://Spec Type : monitor_noti
                        // The monitor value is decoded in three steps: the bytes become text, that
                        // text is read again through HexToChar, and the output goes through
                        // Decrypt with the fixed key argument shown.
                        string receivedAllowMonitorInfo = CCommonFunctionsLib.ConvHexToCharStr(strInfo);
                        // An empty decoded value skips the HexToChar and Decrypt steps.
                        if (receivedAllowMonitorInfo != "")
                        {
                            receivedAllowMonitorInfo = CCommonFunctionsLib.HexToChar(receivedAllowMonitorInfo, false);
                            receivedAllowMonitorInfo = CCommonFunctionsLib.Decrypt(receivedAllowMonitorInfo, 23456);
                        }
                        break;

                    default:
                        // Debug.WriteLine is compiled only when DEBUG is defined, so release
                        // builds skip unknown types without any log line.
                        Debug.WriteLine("[DEBUG_INFO] GetMemberRemoteMonitorInfoInd() - 정의되지 않은 SpecType이 전달되었습니다.");
                        break;
                }
            }
        }

        /// <summary>
        /// UCSM SPR Message의 그룹멤버 이동요청 메시지입니다
        /// </summary>
        /// <param name="strRcvData"></param>
        public void PreGrpMembersMovInd(string strRcvData)
        {
            // Walks a member move request. For the member list record, it steps through fixed-size
            // entries and reads the group number of each one.
            int SpecType, lenInfo;
            string strInfo;

            // Strips the 12-character command and length header.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                int nReceivedResult;
                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_COMMON_INDIRESULT://Spec Type :count1(Bit열)
                        // Reads the result code; the member list case below reuses the same local
                        // for each entry's group number.
                        nReceivedResult = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;//MSGID_COMMON_INDIRESULT 애 대한 내부 처리

                    case (int)VccToolConstant.MSGID_PEER_MEMBERINFO://Spec Type : Spec Type : 가변(그룹멤버정보)
                        int nMemberTotal, nIdx;
                        // Each entry is 6 bytes, or 12 hex characters, and integer division gives
                        // the entry count. A length of 12 yields 2 entries, and a length of 13
                        // also yields 2, with the extra byte never read.
                        nMemberTotal = lenInfo / 6;
                        for (nIdx = 0; nIdx < nMemberTotal; ++nIdx)
                        {
                            // The first 8 characters of an entry are the 4-byte member ID
                            // described in the note.
                            strInfo.Substring(0, 8);//그룹멤버정보->[4Byte]그룹멤버ID , [2Byte]그룹번호

                            // Characters 8 to 11 are the entry's last 2 bytes, the group number in
                            // the layout noted above.
                            nReceivedResult = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo.Substring(8, 4)));
                            // Dropping 12 characters brings the next entry to the front of
                            // strInfo.
                            strInfo = strInfo.Remove(0, 12);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 최근이력 변경 및 생성 통지.
        /// </summary>
        /// <param name="strRcvData"></param>
        public void PRecentHistoryInfoInd(string strRcvData)
        {
            // Walks a recent history change notice. Every listed type has an empty case, so each
            // record is framed and skipped.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                int SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                int lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                string strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);
                // The call start, end, permission, monitor, SMS and status types are all matched
                // the same way; unlisted types fall through.
                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_PH_STADT:          // 통화시작일시 
                        break;
                    case (int)VccToolConstant.MSGID_PH_ENDDT://Spec Type :통화종료일시
                        break;
                    case (int)VccToolConstant.MSGID_PH_ALLOW_MONITOR://Spec Type :모니터링허용
                        break;
                    case (int)VccToolConstant.MSGID_PH_ALLOW_REC://Spec Type :녹취허용
                        break;
                    case (int)VccToolConstant.MSGID_PH_MONITOR:
                        break;
                    case (int)VccToolConstant.MSGID_PH_SMS_ALLOW:
                        break;
                    case (int)VccToolConstant.MSGID_PH_STATUS:
                        break;
                    case (int)VccToolConstant.MSGID_COMMON_INDIRESULT://Spec Type :count1(Bit열)
                        break;
                       
                }
            }
        }

        /// <summary>
        /// 최근이력 삭제 통지
        /// </summary>
        /// <param name="strRcvData"></param>
        public void PRecentHistoryDelInd(string strRcvData)
        {
            // Walks a recent history delete notice and reads any result code without keeping it
            // past the loop.
            int SpecType, lenInfo;
            string strInfo;

            // Shorter input than the 12-character header throws here.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                int nReceivedResult;
                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_COMMON_INDIRESULT://Spec Type :count1(Bit열)
                        nReceivedResult = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;
                }
            }
        }

        #region PICResult

        /// <summary>
        /// UCSM SPR Message의 KT Simple 착신 통지 메시지입니다
        /// </summary>
        /// <param name="strRcvData"></param>
        public void PICRInfoMsgReceived(string strRcvData)
        {
            // Drops a 44-character prefix and leaves the command field at the front. The handler
            // chosen below then strips its own 12-character command and length header.
            strRcvData = strRcvData.Remove(0, 44);//IP와 Port 제거. 36+8

            // The first 4 hex characters after the prefix form the 2-byte service code. Codes not
            // listed below are ignored.
            int servCode = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
            switch (servCode)
            {
                case (int)ServiceCode.SC_INDI_KT_FWD_NOTI:
                    KTSUserFwdInd(strRcvData);
                    break;

                case (int)ServiceCode.SC_INDI_SIMPLE_FWD_INF:
                    SimpleFwdInfInd(strRcvData);
                    break;

                // Registration notices are matched with no action, while cancel notices are sent
                // to SimpleFwdRegInd.
                case (int)ServiceCode.SC_INDI_SIMPLE_FWD_REG:
                    break;

                case (int)ServiceCode.SC_INDI_SIMPLE_FWD_CANCEL:
                    SimpleFwdRegInd(strRcvData);
                    break;
            }
        }

        /// <summary>
        /// UCSM SPR Message의 KT Simple 착신 통지 메시지입니다
        /// </summary>
        /// <param name="strRcvData"></param>
        public void KTSUserFwdInd(string strRcvData)
        {
            // Starts at 0x0101 and keeps that value when no socket result record arrives.
            // ushort.Parse throws OverflowException for values above 65535.
            ushort hWORD = 0x0101;
            int SpecType, lenInfo;
            string strInfo;

            // The form receives -1 when no apply flag record arrives.
            int applyFlag = -1;
            // Stays empty when no target number record arrives.
            string targetPhNo = string.Empty;
            int status = 0;

            // Strips the command and length header that PICRInfoMsgReceived left in place.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_SOCKET_RESULT://Spec Type :Socket_Result
                        hWORD = ushort.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;
                    case (int)VccToolConstant.MSGID_REG_APPLFLAG:// 등록인 경우만
                        applyFlag = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;
                    case (int)VccToolConstant.MSGID_KT_FWD_TONENUM://Spec Type :TargetPhNo
                        // The target number is decoded from bytes to text.
                        targetPhNo = CCommonFunctionsLib.ConvHexToCharStr(strInfo);
                        break;
                    case (int)VccToolConstant.MSGID_KT_FWD_STATUS://Spec Type :Status
                        status = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;
                }
            }

            // Forwarded after every complete walk, defaults included, so the form sees 0x0101, -1,
            // an empty number and status 0 when no records arrive.
            frmMainFormWnd.KTSUserFwdInd(hWORD, applyFlag, targetPhNo, status);

        }

        /// <summary>
        /// UCSM SPR Message의 사용자별설정내역 [알림통지] 통지 메시지입니다
        /// </summary>
        /// <param name="strRcvData"></param>
        public void SimpleFwdInfInd(string strRcvData)
        {
            // Same socket result default as KTSUserFwdInd. It stays in place unless a socket
            // result record arrives.
            ushort hWORD = 0x0101;
            int SpecType, lenInfo;
            string strInfo;

            // 응답 메시지에 대한 정보
            int status = 0;
            // Unlike KTSUserFwdInd, the apply flag defaults to 0 here, while useOption uses -1 for
            // the absent case.
            int applyFlag = 0;
            int useOption = -1;
            string endDateTime = string.Empty;
            string startDateTime = string.Empty;
            string targetPhNo = string.Empty;

            // Strips the 12-character command and length header before the record walk.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_SOCKET_RESULT://Spec Type :Socket_Result
                        hWORD = ushort.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;
                    case (int)VccToolConstant.MSGID_COMMON_STATUS://Spec Type : Status
                        status = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;
                    case (int)VccToolConstant.MSGID_COMMON_APPLFLAG:// 등록인 경우만 전달되나, Message만 들어와도 전달. // Spec Type : Applflag
                        applyFlag = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;
                    case (int)VccToolConstant.MSGID_REG_START:// Spec Type : POSTDATE TIME
                        // Start and end times are decoded from bytes to text and are not parsed as
                        // dates here.
                        startDateTime = CCommonFunctionsLib.ConvHexToCharStr(strInfo);
                        break;
                    case (int)VccToolConstant.MSGID_REG_END:
                        endDateTime = CCommonFunctionsLib.ConvHexToCharStr(strInfo);
                        break;
                    case (int)VccToolConstant.MSGID_REG_TYPE:// Spec Type : 사용종류 - 
                        useOption = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;
                    case (int)VccToolConstant.MSGID_REG_TONENUM://Spec Type :TargetPhNo
                        // The target number is decoded to text in the same way as in
                        // KTSUserFwdInd.
                        targetPhNo = CCommonFunctionsLib.ConvHexToCharStr(strInfo);
                        break;
                }
            }

            // The end time is passed before the start time, so keep this order in step with the
            // parameters of ICRSimpleFwdInfInd.
            frmMainFormWnd.ICRSimpleFwdInfInd(hWORD, status, applyFlag, useOption, 
                                                           endDateTime, startDateTime, targetPhNo);
        }

        /// <summary>
        /// UCSM SPR Message의 간편착신등록/해제 알림 메시지입니다
        /// </summary>
        /// <param name="strRcvData"></param>
        public void SimpleFwdRegInd(string strRcvData)
        {
            // Socket result default, kept when no socket result record arrives.
            ushort hWORD = 0x0101;
            int SpecType, lenInfo;
            string strInfo;

            // 응답 메시지에 대한 정보
            int status = 0;

            // Strips the command and length header.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_SOCKET_RESULT://Spec Type :Socket_Result
                        hWORD = ushort.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;
                    case (int)VccToolConstant.MSGID_COMMON_STATUS://Spec Type :Status
                        status = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;
                }
            }

            // Called after every complete walk, so the default socket result and status 0 reach
            // the form when their records are missing.
            frmMainFormWnd.ICRSimpleFwdRegInd(hWORD, status);
        }

        #endregion

        #region PICResult for Instant Messaging
        /// <summary>
        /// Routes an instant messaging indication to its handler by service code. Each handler
        /// receives the string with the 44-character prefix removed.
        /// </summary>
        public void PIMMsgReceived(string strRcvData)
        {
            // Strips the same 44-character prefix as PICRInfoMsgReceived, so the handlers below
            // still find their 12-character command and length header first.
            strRcvData = strRcvData.Remove(0, 44);//Command, Length 제거.
            int SpecType;
            // Only characters 2 and 3, the second byte of the command field, pick the handler, so
            // the code is compared as a one-byte value. Codes not listed are ignored.
            SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(2, 2)));
            switch (SpecType)
            {
                case (int)VccToolConstant.SERV_CODE_IM_LEAVE_NOTE:
                    IMLeaveNoteInd(strRcvData);
                    break;

                case (int)VccToolConstant.SERV_CODE_IM_REG_CHAT:
                    IMRegMChatInd(strRcvData);
                    break;

                case (int)VccToolConstant.SERV_CODE_IM_CREATE_MCHAT://Spec Type :13
                    IMRegMChatNotify(strRcvData);
                    break;

                case (int)VccToolConstant.SERV_CODE_IM_ACCESS_MCHAT://Spec Type :15 // 대화방 입장
                    IMAccessMChatInd(strRcvData);
                    break;

                case (int)VccToolConstant.SERV_CODE_IM_INFO_MCHAT://Spec Type :16
                    IMAccessMChatNotify(strRcvData);
                    break;

                case (int)VccToolConstant.SERV_CODE_IM_BYE_MCHAT://Spec Type :18
                    IMByeMChatInd(strRcvData);
                    break;

                case (int)VccToolConstant.SERV_CODE_IM_ECHO_MCHAT://Spec Type :19
                    IMByeMChatNotify(strRcvData);
                    break;

                case (int)VccToolConstant.SERV_CODE_IM_INFO_CHAT://Spec Type :21
                    IMChatRoomInfInd(strRcvData);
                    break;

                case (int)VccToolConstant.SERV_CODE_IM_NOTI_GROUP_DEL://Spec Type :23
                    IMChatRoomDelInd(strRcvData);
                    break;

                case (int)VccToolConstant.SERV_CODE_IM_INFO_MEMBER://Spec Type :25
                    IMChatMemberInfInd(strRcvData);
                    break;
            }
        }

        /// <summary>
        /// UCSM SPR Message의 SMART IM 부재중 메시지 알림
        /// </summary>
        /// <param name="strRcvData"></param>
        public void IMLeaveNoteInd(string strRcvData)
        {
            // Walks an away-message notice and reads the socket result without keeping it.
            int SpecType, lenInfo;
            string strInfo;

            // Strips the command and length header.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_SOCKET_RESULT://Spec Type :Socket_Result
                        // short.Parse throws OverflowException for values above 32767.
                        short hWORD = short.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;
                }
            }
        }

        /// <summary>
        /// UCSM SPR Message의 SMART IM 에서 대화방 생성 응답 메시지
        /// </summary>
        /// <param name="strRcvData"></param>
        public void IMRegMChatInd(string strRcvData)
        {
            int SpecType, lenInfo;
            string strInfo;
            // Stays empty when no screen ID record arrives, and the session handler is still
            // called with the empty string.
            string CRID = "";

            // Strips the command and length header before the record walk.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_COMMON_INDIRESULT://Spec Type :count1(Bit열)
                        // The result is read, but no result value stops the call to the session
                        // handler below.
                        int nReceivedResult = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        switch (nReceivedResult)
                        {
                            case (int)VccToolConstant.GTR_CAUSE_SUCCESS://Spec : MSGID_COMMON_INDIRESULT 과 비교. 외부 코드
                                break;
                                // 일치 VccToolConstant.
                            case (int)VccToolConstant.APPL_UTYPE_GROUP_NEE_INVA:
                            case (int)VccToolConstant.APPL_UTYPE_GROUP_INVA_EXCELL:
                            case (int)VccToolConstant.APPL_UTYPE_NEE_INVA_GROUP:
                            case (int)VccToolConstant.APPL_UTYPE_ONLY_1:
                                break;
                        }
                        break;

                    case (int)VccToolConstant.MSGID_PEER_SCREENID://Spec Type : 10 : 대화방 ID
                        // Stored as raw hex text, not decoded to characters like the room ID in
                        // IMAccessMChatInd.
                        CRID = strInfo;
                        break;
                }
            }
 
            // Runs after every complete walk, whatever the result record held.
            frmMainFormWnd.ucsmSessionHandler.IMS_RegMChatInd(CRID);
        }

        /// <summary>
        /// UCSM SPR Message의 3자이상 대화방의 개설 및 초대에 대한 응답을 Inviter에게 성공가능 여부 리턴
        /// </summary>
        /// <param name="strRcvData"></param>
        public void IMRegMChatNotify(string strRcvData)
        {
            // Walks a room creation notice and decodes each text field it matches, but keeps none
            // of them.
            int SpecType, lenInfo;
            string strInfo;

            // Strips the command and length header.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_PEER_SCREENID://Spec Type : 대화방 ID
                        break;
                    case (int)VccToolConstant.MSGID_COMMON_USERNAME://Spec Type : Inviter_NickName
                        CCommonFunctionsLib.ConvHexToCharStr(strInfo);
                        break;
                    case (int)VccToolConstant.MSGID_MGR_MANAGERID:
                        CCommonFunctionsLib.ConvHexToCharStr(strInfo);
                        break;
                    case (int)VccToolConstant.MSGID_MGR_MANAGERNAME:
                        CCommonFunctionsLib.ConvHexToCharStr(strInfo);
                        break;
                    case (int)VccToolConstant.MSGID_NUM_OF_MEMBERS:
                        CCommonFunctionsLib.ConvHexToCharStr(strInfo);
                        break;
                }
            }
        }

        /// <summary>
        /// UCSM SPR Message의 기존 대화방 입장1
        /// </summary>
        /// <param name="strRcvData"></param>
        public void IMAccessMChatInd(string strRcvData)
        {
            int SpecType, lenInfo;
            string strInfo;

            // Stays empty when no room ID record arrives before the walk ends.
            string CRID = "";
            // Stays 0 when no port record arrives.
            int BTID = 0;

            // Strips the command and length header.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_COMMON_INDIRESULT://Spec Type :count1(Bit열)
                        int nReceivedResult = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        switch (nReceivedResult)
                        {
                            case (int)VccToolConstant.GTR_CAUSE_SUCCESS://Spec : MSGID_COMMON_INDIRESULT 과 비교. 외부 코드
                                break;
                            //일치 VccToolConstant.
                            case (int)VccToolConstant.IM_ACCESS_MCHAT_3LINE_OVER:
                            case (int)VccToolConstant.IM_ACCESS_MCHAT_WRONGPWD:
                            case (int)VccToolConstant.IM_ACCESS_MCHAT_NOTEXIST:
                            case (int)VccToolConstant.IM_ACCESS_MCHAT_MAXTRUSION:
                            case (int)VccToolConstant.IM_ACCESS_MCHAT_NOTOPEN:
                            case (int)VccToolConstant.IM_ACCESS_MCHAT_NOTUSER:
                            case (int)VccToolConstant.IM_ACCESS_MCHAT_EXIT:
                                break;
                        }

                        // Any nonzero result returns at once. Later records are not read, values
                        // already read are discarded, and the session handler is not called.
                        if (nReceivedResult != 0)
                        {
                            return;
                        }
                        break;
                        
                    case (int)VccToolConstant.MSGID_IM_CHATROOM_ID://Spec Type :대화방 ID
                        // The room ID is decoded from bytes to text before it is stored.
                        CRID = CCommonFunctionsLib.ConvHexToCharStr(strInfo);
                        break;
                    case (int)VccToolConstant.MSGID_COMMON_TRAN_PORT://Spec Type :TPORT
                        // The port value is parsed to an int.
                        BTID = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;
                }
            }

            // Reached only when every result record was zero or none was present.
            frmMainFormWnd.ucsmSessionHandler.IMR_AccessMChatInd(CRID, BTID);
        }

        /// <summary>
        /// 새로운 대화방 초대 3
        /// </summary>
        /// <param name="strRcvData"></param>
        public void IMAccessMChatNotify(string strRcvData)
        {
            // Walks the records of a room invitation notice without inspecting their types.
            int SpecType, lenInfo;
            string strInfo;

            // Strips the command and length header.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);
            }
        }

        /// <summary>
        /// 대화방 나가기 응답
        /// </summary>
        /// <param name="strRcvData"></param>
        public void IMByeMChatInd(string strRcvData)
        {
            // Walks a leave-room reply; the result type is matched but not read.
            int SpecType, lenInfo;
            string strInfo;

            // Strips the command and length header.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_COMMON_INDIRESULT://Spec Type : MSGID_COMMON_INDIRESULT
                        break;
                }
            }
        }

        /// <summary>
        /// 대화방 나가기 결과 통지
        /// </summary>
        /// <param name="strRcvData"></param>
        public void IMByeMChatNotify(string strRcvData)
        {
            // Walks a leave-room result notice without inspecting record types.
            int SpecType, lenInfo;
            string strInfo;

            // Strips the command and length header.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);
            }
        }

        /// <summary>
        /// 대화방 변경 시 통지
        /// </summary>
        /// <param name="strRcvData"></param>
        public void IMChatRoomInfInd(string strRcvData)
        {
            // Walks a room change notice and reads the socket result into a local.
            int SpecType, lenInfo;
            string strInfo;

            // Strips the command and length header.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_SOCKET_RESULT://Spec Type : Socket_Result
                        int hWORD = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;
                }
            }
        }

        /// <summary>
        /// 대화방 삭제 알림 통지
        /// </summary>
        /// <param name="strRcvData"></param>
        public void IMChatRoomDelInd(string strRcvData)
        {
            // Walks a room delete notice and reads the result code, which is checked against
            // success and two error codes.
            int SpecType, lenInfo;
            string strInfo;

            // Strips the command and length header.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_COMMON_INDIRESULT://Spec Type : Express_Mode
                        int nReceivedResult = int.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        switch (nReceivedResult)
                        {
                            case (int)VccToolConstant.GTR_CAUSE_SUCCESS:
                                break;
                            case (int)VccToolConstant.IM_NOTI_GROUP_DEL_ERROR:
                            case (int)VccToolConstant.IM_NOTI_GROUP_DEL_NOTEXIST:
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 대화방 초대 결과
        /// </summary>
        /// <param name="strRcvData"></param>
        public void IMChatMemberInfInd(string strRcvData)
        {
            // Walks a room invitation result without inspecting record types.
            int SpecType, lenInfo;
            string strInfo;

            // Strips the command and length header.
            strRcvData = strRcvData.Remove(0, 12);//Command, Length 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);
            }
        }
        #endregion

        #region PIC for Simple Picture Mail

        /// <summary>
        /// UCSM SPR Message의 Simple 사진메일 결과 통지
        /// </summary>
        /// <param name="strRcvData"></param>
        public void PPictureMsgReceived(string strRcvData)
        {
            // Reads the service code at offset 44 without removing anything, so each handler
            // receives the full string and must skip the prefix itself. PasswordChangeIndRcv does
            // this by dropping 56 characters.
            int servCode = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(44, 4)));

            switch (servCode)
            {
                case (int)ServiceCode.SC_MEMBER_PW_CHG_IND://Spec Type :524 : PSM_PASSWORD_CHANGE_IND
                    PasswordChangeIndRcv(strRcvData);
                    break;

                case (int)ServiceCode.SC_MEMBER_SUB_LIST_UPDATE_IND://Spec Type :4354 : PSM_SUB_LIST_UPDATE_IND
                    PictureInfoIndRcv(strRcvData);
                    break;

                case (int)ServiceCode.SC_MEMBER_SUB_PIC_DEL_IND://Spec Type :4356 : PSM_SUB_PIC_DEL_IND
                    PictureAddIndRcv(strRcvData);
                    break;

                case (int)ServiceCode.SC_MEMBER_PING://Spec Type :276 : PSM_PING_IND
                    PingIndRcv(strRcvData);
                    break;

                case (int)ServiceCode.SC_MEMBER_OAM_VALUE_SET_TEST_IND://Spec Type :278 : PSM_OAM_VALUE_SET_TEST_IND
                    OAMValueIndMsgReceive(strRcvData);
                    break;

                case (int)ServiceCode.SC_MEMBER_LDAP_GET_ID_IND://Spec Type :2867 : PSM_LDAP_GET_ID_IND
                    LDAPValueIndMsgRcv(strRcvData);
                    break;

                case (int)ServiceCode.SC_MEMBER_OAM_VALUE_SET_NOTIFY://Spec Type :2865 : PSM_OAM_VALUE_SET_NOTIFY
                    OAMValueNotifyMsgRcv(strRcvData);
                    break;

                // 사용자 정보 통지 메시지는 보내기만 한다 응답 메시지는 없다.
                case 277://Spec Type :277 : PSM_PSMUSERINFO_IND
                // Matched together with 277 and 4355 and dropped, as are any codes not listed.
                case 2866://Spec Type :2866 : PSM_LDAP_GET_ID_NOTIFY
                case 4355://Spec Type :4355 : PSM_SUB_LIST_UPDATE_NOTIFY
                    break;
            }
        }

        /// <summary>
        /// UCSM SPR Message의 Simple 사진메일 사용자 비밀번호 변경 메시지
        /// </summary>
        /// <param name="strRcvData"></param>
        public void PasswordChangeIndRcv(string strRcvData)
        {
            // Socket result default, kept when no socket result record arrives.
            ushort hWORD = 0x0101;
            int SpecType, lenInfo;
            string strInfo;

            // The 56 characters are the 44-character prefix plus the 12-character command and
            // length header.
            strRcvData = strRcvData.Remove(0, 56);//Command, Length, Destination 제거.

            //Data 용 data 형성(in format of 16 digit hex string)
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                SpecType = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                lenInfo = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strInfo = strRcvData.Substring(0, lenInfo * 2);
                strRcvData = strRcvData.Remove(0, lenInfo * 2);

                switch (SpecType)
                {
                    case (int)VccToolConstant.MSGID_SOCKET_RESULT://Spec Type : Socket_Result
                        // ushort.Parse throws OverflowException for values above 65535.
                        hWORD = ushort.Parse(CCommonFunctionsLib.HexToIntStr(strInfo));
                        break;
                }
            }

            // Called after every complete walk, so the form receives 0x0101 when the message
            // carries no socket result.
            frmMainFormWnd.MyPswdChgInd(hWORD);
        }

        /// <summary>
        /// UCSM SPR Message의 regInfo 알림 통지 메시지
        /// </summary>
        /// <param name="strRcvData"></param>
        public void PictureInfoIndRcv(string strRcvData)//UpdateList 메시지 응답
        {
            int strRcvNum = 0;
            // Reads a count from the first two hex characters of the string it is given and a
            // number from the next two. It drops those four characters, and a count of zero or
            // less returns at once.
            int sumOfCount = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 2)));
            strRcvNum = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(2, 2)));
            strRcvData = strRcvData.Remove(0, 4);

            if (sumOfCount <= 0) return;
        }

        #endregion
    }
}

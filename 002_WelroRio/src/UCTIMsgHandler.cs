/*
 * Decodes notifications that arrive from a native telephony library through one callback and
 * passes the useful results on to the RensafenDllHandler given at construction. CallBackFunction
 * picks a message family by uiMainMsg and a case by uiSubMsg, reads small results from the three
 * uint parameters, and reads any payload from the native buffer pbData of uiDataSize bytes.
 * Payloads are copied into byte arrays and decoded as text, or mapped onto marshalled structs with
 * Marshal.PtrToStructure, before any handler method is called. Main or sub codes with no matching
 * case are ignored. The only state touched is the handler reference and the handler's SMSMsgCount
 * property.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace WelroRio
{
    /// <summary>
    /// Holds no state of its own beyond the handler reference. Every notification decoded in
    /// CallBackFunction ends as a trace string, a call on that handler, or both.
    /// </summary>
    internal class UCTIMsgHandler
    {
      #region UCTI Define
        // Main Msg와 연관된 매크로 정의
        private const uint UCTI_MAIN_IND_COMMONINFO = 100;
        /// <summary>
        /// The outer switch in CallBackFunction branches on these main codes. Sub-message codes
        /// come from CallFuncWrapper instead. A main code with no case, such as 700, falls through
        /// the outer switch and nothing happens.
        /// </summary>
        private const uint UCTI_MAIN_IND_CALLINFO = 200;
        private const uint UCTI_MAIN_IND_RINGINFO = 300;		//< Call Alert Info Msg로 들어오는 값
        private const uint UCTI_MAIN_IND_MY_PHONE_PRESENCEINFO = 400;	//< My Phone State Info
        private const uint UCTI_MAIN_IND_UI_SETTING_CHANGEINFO = 500;	//< UI Setting Change Info
        /// <summary>
        /// The switch matches this value with the literal case 600, which handles LCD display text.
        /// </summary>
        private const uint UCTI_MAIN_IND_EXTEND_MSG = 600;
        private const uint UCTI_MAIN_IND_CONFROOM_INFO = 800;		//< Conf Room Info
        /// <summary>
        /// Group call member records and group call numbers arrive under this main code.
        /// </summary>
        private const uint UCTI_MAIN_GROUPCALL_INFO = 900;
        #endregion
      
        /// <summary>
        /// Receiver of every forwarded result. It is assigned once in the constructor and used
        /// without a null check in many cases, so it must be non-null before the first callback
        /// arrives.
        /// </summary>
        private RensafenDllHandler m_clsDllHandler;

        /// <summary>
        /// Only stores the handler. No callback is registered here, so whatever registers
        /// CallBackFunction with the native side must construct this object first.
        /// </summary>
        public UCTIMsgHandler(RensafenDllHandler clsDllHandler)
        {
            m_clsDllHandler = clsDllHandler;
        }

        public void DebugTrace(string strMsg)
        {
        }

        /// <summary>
        /// The runtime supplies all seven arguments per notification. uiParam1 usually carries the
        /// result, where 1 means success in most response cases, and pbData points at uiDataSize
        /// readable bytes. Nothing here keeps pbData after returning: each case copies or marshals
        /// what it needs into managed strings and values before calling the handler.
        /// </summary>
        public void CallBackFunction(uint uiMainMsg,
                                            uint uiSubMsg,
                                            uint uiParam1,
                                            uint uiParam2,
                                            uint uiParam3,
                                            uint uiDataSize,
                                            System.IntPtr pbData
                                            )
        {
            // This outer switch has no default section, so unknown families are dropped silently.
            switch (uiMainMsg)
            {
                case UCTI_MAIN_IND_COMMONINFO:	// Common Information Msg
                    {
                        switch (uiSubMsg)
                        {
                            // On success the payload holds this station's number as ASCII bytes.
                            case CallFuncWrapper.UCTI_SI_LOGINRSP: // Login Response Msg
                                // Only exactly 1 counts as success. Any other value, including 0,
                                // takes the failure branch, which only traces the reason in
                                // uiParam2 and does not tell the handler.
                                if (1 == uiParam1) // Login Succeed
                                {
                                    try
                                    {
                                        // Stays empty when the buffer size is 0, so the handler
                                        // still gets a success call, with an empty station number.
                                        string strMyDn = "";
                                        if (uiDataSize > 0)
                                        {
                                            byte[] Data = new byte[uiDataSize];

                                            // Exactly uiDataSize bytes are copied and decoded,
                                            // with no terminator search. A buffer of "1234" plus a
                                            // trailing zero byte and a size of 5 gives a
                                            // five-character string ending in a NUL character.
                                            Marshal.Copy(pbData, Data, 0, (int)uiDataSize);
                                            strMyDn = Encoding.ASCII.GetString(Data, 0, (int)uiDataSize);
                                        }

                                        DebugTrace("My Station Number : " + strMyDn);
                                        // Reached only after decoding succeeded. An exception from
                                        // the copy, the decoding or the handler itself lands in
                                        // the catch below.
                                        m_clsDllHandler.OnRcvLoginResult(true, strMyDn);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Exceptions are swallowed here and the handler gets no
                                        // failure call, so a failed copy looks to the handler like
                                        // a login that never answered.
                                        DebugTrace("Exception occurred " + ex.Message);
                                    }
                                }
                                else // Login Failed
                                {
                                    //Error정보는 IMP Error Code참조
                                    DebugTrace("Login Failed!! Reason:" + uiParam2);
                                }
                                break;
                            case CallFuncWrapper.UCTI_SI_LOGOUTRSP:		// 배치 파일에서 종료시 수신
                                DebugTrace("Log out success");
                                break;
                            // Arrives when the same account logs in elsewhere. The handler is told
                            // after the trace, with no arguments.
                            case CallFuncWrapper.UCTI_SI_FORCEDLOGOUT:		// 다른 전화기에서 로그인 시도시 수신
                                DebugTrace("Logged out by another Rensafen");
                                m_clsDllHandler.OnRcvForcedLogOut();
                                break;
                            // The volume and gain cases below only trace uiParam1 and forward
                            // nothing.
                            case CallFuncWrapper.UCTI_SI_GET_SPEAKER_VOLUME:	// [CTL to PC] 스피커 볼륨 조절 명령 (단말에서 + - 버튼 조절시)
                                DebugTrace("Speaker Volume Level : " + uiParam1);
                                break;
                            case CallFuncWrapper.UCTI_SI_GET_MIC_VOLUME:		// [CTL to PC] 마이크 볼륨 조절 명령 (단말에서 + - 버튼 조절시)
                                DebugTrace("Microphone Volume Level : " + uiParam1);
                                break;
                            case CallFuncWrapper.UCTI_SI_SPEAKER_GAIN:		// [PC to CTL] 스피커 볼륨 조절 명령 (PC용 UI에서 조절시)
                                DebugTrace("Speaker gain Value : " + uiParam1);
                                break;
                            case CallFuncWrapper.UCTI_SI_MIC_GAIN:		// [PC to CTL] 마이크 볼륨 조절 명령 (PC용 UI에서 조절시)
                                DebugTrace("Microphone gain Value: " + uiParam1);
                                break;
                            case CallFuncWrapper.UCTI_SI_PSWD_CHANGE:	/// [PC to IPECS] SET PASSWORD. 비밀번호 변경 응답
                                // The result is only traced. The handler receives no
                                // password-change notification.
                                if (1 == uiParam1)
                                {
                                    DebugTrace("Password Change Success");
                                }
                                else
                                {
                                    DebugTrace("Password Change failed");
                                }
                                break;
                            case CallFuncWrapper.UCTI_SI_SMS_COUNTINFO:
                                DebugTrace(string.Format("Current SMS message count : {0}", uiParam1));
                                // Converts the count to int under the default unchecked
                                // conversion. A value above int.MaxValue, such as 4294967295,
                                // would arrive as -1.
                                m_clsDllHandler.OnRcvSMSMsgCount((int)uiParam1);
                                break;
                            // Success is again exactly 1. The second argument to
                            // OnRcvSendIntSMSResult is always 0 in both branches.
                            case CallFuncWrapper.UCTI_SI_INTERNALSMSSNDACK: // SMS 전송결과 알림 Respone
                                if (1 == uiParam1)
                                {
                                    DebugTrace("Sending SMS message success");
                                    m_clsDllHandler.OnRcvSendIntSMSResult(true, 0);
                                }
                                else
                                {
                                    DebugTrace("Sending SMS message failed");
                                    m_clsDllHandler.OnRcvSendIntSMSResult(false, 0);
                                }
                                break;
                            case CallFuncWrapper.UCTI_SI_INTERNALSMSRCV: /// SMS Messaging Received
                                // PtrToStructure below replaces this value with one built from
                                // pbData. pbData must hold at least a full marshalled UCTISMS,
                                // because the read uses the struct's size and not uiDataSize.
                                UCTI_COMMON_INFO.UCTISMS smsMsg = new UCTI_COMMON_INFO.UCTISMS(32, 255);
                                smsMsg = (UCTI_COMMON_INFO.UCTISMS)Marshal.PtrToStructure(pbData, typeof(UCTI_COMMON_INFO.UCTISMS));
                                // Takes the first uiSenderLength characters of the fixed array.
                                // The length must not exceed the array, or the string constructor
                                // throws, and this case has no try block.
                                string strSender = new string(smsMsg.chSender, 0, (int)smsMsg.uiSenderLength);
                                // Trim drops surrounding whitespace such as padding spaces. It
                                // does not remove NUL characters inside the counted length.
                                strSender = strSender.Trim();
                                string strMsg = new string(smsMsg.chSMSMsg, 0, (int)smsMsg.uiMessageLength);
                                strMsg = strMsg.Trim();

                                // The count is raised before OnRcvInternalSMS runs, so the handler
                                // already sees the new value. For example, a count of 3 becomes 4.
                                int iSMSCount = m_clsDllHandler.SMSMsgCount;
                                m_clsDllHandler.SMSMsgCount = ++iSMSCount;

                                m_clsDllHandler.OnRcvInternalSMS(strSender , strMsg);
                                DebugTrace(string.Format("Sender:{0}, Msg:{1}", strSender , strMsg));
                                break;
                            // Failure traces the raw uiParam1 value so the code can be read in the
                            // log text.
                            case CallFuncWrapper.UCTI_SI_CALLFWD_CFG_RSP:	// out call 시 SET Forward 처리 결과
                                if (1 == uiParam1)
                                {
                                    DebugTrace("Set Forward success");
                                }
                                else
                                {
                                    DebugTrace("Set Forward failed : " + uiParam1);
                                }
                                break;
                            case CallFuncWrapper.UCTI_SI_VERIFY_GRPCALL_ABILITY:	// 대표번호 그룹 콜 가능 여부 수신
                                // Any positive value enables group calls. For example, 2 forwards
                                // true and 0 forwards false. Per the trace text, the value is a
                                // board count.
                                if (uiParam1 > 0)
                                {
                                    m_clsDllHandler.RcvGroupCallPossibility(true);
                                }
                                else
                                {
                                    m_clsDllHandler.RcvGroupCallPossibility(false);
                                }

                                DebugTrace(string.Format("Received MCIM board count:{0}, if more than 0, It is possible Group Call", uiParam1));
                                break;
                            case CallFuncWrapper.UCTI_SI_DNDSET_RSP:	// DND SET 처리 결과
                                if (1 == uiParam1)
                                {
                                    DebugTrace("DND Setting is OK");
                                }
                                else
                                {
                                    DebugTrace("DND Setting failed");
                                }
                                break;
                            // Covers both plain outgoing calls and ad-hoc conference requests.
                            case CallFuncWrapper.UCTI_SI_MAKECALL_RSP:	// OUT CALL/Ad-Hoc Conference CALL Req 성공 여부 수신
                                if (1 == uiParam1)
                                {
                                    DebugTrace("Make Call is OK");
                                }
                                else
                                {
                                    // Failure is shown to the user with the raw code in brackets.
                                    // For example, uiParam1 = 3 gives "Failed to make the
                                    // call.(3)".
                                    m_clsDllHandler.PopupWindowInformation("Fail", "Failed to make the call.(" + uiParam1 + ")");
                                }
                                break;
                            case CallFuncWrapper.UCTI_SI_PICKUP_RSP:	// CALL PICKUP 성공 여부 수신
                                if (1 == uiParam1)
                                {
                                    DebugTrace("Call Pickup result OK");
                                }
                                else
                                {
                                    DebugTrace("Call Pickup result failed");
                                }
                                break;
                            case CallFuncWrapper.UCTI_SI_HOLDCALL_RSP:	// CALL HOLD 성공 여부 수신
                                if (1 == uiParam1)
                                {
                                    DebugTrace("Hold Call result OK");
                                }
                                else
                                {
                                    DebugTrace("Hold Call result failed");
                                }
                                break;
                            case CallFuncWrapper.UCTI_SI_UNHOLDCALL_RSP:	// CALL UNHOLD 성공 여부 수신
                                if (1 == uiParam1)
                                {
                                    DebugTrace("Unhold Call result OK");
                                }
                                else
                                {
                                    DebugTrace("Unhold Call result Failed");
                                }
                                break;
                            case CallFuncWrapper.UCTI_SI_TRANSFERCALL_RSP:	// CALL TRANSFER 성공 여부 수신
                                if (1 == uiParam1)
                                {
                                    DebugTrace("Transfer Call result OK");
                                }
                                else
                                {
                                    // Unlike the make-call popup, this message carries no result
                                    // code.
                                    m_clsDllHandler.PopupWindowInformation("Fail", "Failed to transfer the call.");
                                }
                                break;
                            case CallFuncWrapper.UCTI_SI_ANSWERCALL_RSP:	// CALL ANSWER 성공 여부 수신
                                if (1 == uiParam1)
                                {
                                    DebugTrace("Answer Call result OK");
                                }
                                else
                                {
                                    m_clsDllHandler.PopupWindowInformation("Fail", "Failed to answer the call.");
                                }
                                break;
                            case CallFuncWrapper.UCTI_SI_HANGUPCALL_RSP:	// CALL HANGUP 성공 여부 수신
                                // Declared directly in the switch section, so this name shares the
                                // switch block's declaration space with every other case in this
                                // inner switch.
                                bool bResult = false;

                                if (1 == uiParam1)
                                {
                                    DebugTrace("Hangup Call result OK");
                                    bResult = true;
                                }
                                else
                                {
                                    DebugTrace("Hangup Call result failed");
                                    bResult = false;
                                }

                                // The handler is told in both outcomes and also gets the raw code.
                                // For example, 1 forwards (true, 1) and 4 forwards (false, 4).
                                m_clsDllHandler.OnRcvHangupCallResult(bResult , (int)uiParam1);
                                break;
                            case CallFuncWrapper.UCTI_SI_ADHOCCALL_RSP:	// Ad-Hoc Conference CALL 성공 여부 수신
                                if (1 == uiParam1)
                                {
                                    DebugTrace("Ad-hoc call result OK");
                                }
                                else
                                {
                                    DebugTrace("Ad-hoc call result failed");
                                }
                                break;
                            // This case and the next only trace the outcome. The handler is not
                            // called for ad-hoc remove or complete responses.
                            case CallFuncWrapper.UCTI_SI_ADHOCCALL_REMOVE_CONFERENCE:	// 참여자 리스트에 포함된 사번에 해당하는 사용자를 대화방에서 강제퇴장 요청
                                if (1 == uiParam1)
                                {
                                    DebugTrace("Ad-hoc conference remove result OK");
                                }
                                else
                                {
                                    DebugTrace("Ad-hoc conference remove result failed");
                                }
                                break;
                            case CallFuncWrapper.UCTI_SI_ADHOCCALL_COMPLETE:	// Ad-hoc conference를 기존 Conf Room 정보로 생성
                                if (1 == uiParam1)
                                {
                                    DebugTrace("Ad-hoc conference complete OK");
                                }
                                else
                                {
                                    DebugTrace("Ad-hoc conference complete failed");
                                }
                                break;
                            case CallFuncWrapper.UCTI_SI_FWD_STATUS_INFO_RSP:		// 포워딩 상태 정보 변경 알림 수신 (Src: CTL)
                                {
                                    int iFwdType = (int)uiParam1;
                                    int iFwdCondition = (int)uiParam2;
                                    int iCallType = (int)uiParam3;
                                    // The array is built even when the size is 0. GetString on a
                                    // zero-length range then returns "", so the handler receives
                                    // an empty destination number and no exception occurs.
                                    byte[] Data = new byte[uiDataSize];
                                    if (0 < uiDataSize)
                                        Marshal.Copy(pbData, Data, 0, (int)uiDataSize);
                                    string strDest = Encoding.ASCII.GetString(Data, 0, (int)uiDataSize);

                                    string strFwdInfo = string.Format("ForwdType:{0}, ForwdCondition:{1}, CallType:{2}, DestionNumber:{3}", iFwdType, iFwdCondition, iCallType, strDest);
                                    DebugTrace(strFwdInfo);

                                    // All three parameters are passed as int casts without
                                    // validation, alongside the ASCII destination.
                                    m_clsDllHandler.OnRcvFwdStateInfo(iFwdType , iFwdCondition , iCallType , strDest);
                                }
                                break;
                            case CallFuncWrapper.UCTI_SI_DND_STATUS_INFO_RSP:		// DND 상태 정보 변경 알림 수신
                                // The trace treats any nonzero value as ON.
                                if (0 == uiParam1)
                                {
                                    DebugTrace("DND State OFF");
                                }
                                else
                                {
                                    DebugTrace("DND State ON");
                                }

                                // Only exactly 1 yields true. For example, 2 yields false.
                                bool bDndState = (1 == uiParam1) ? true : false;
                                m_clsDllHandler.OnRcvDNDStateInfo(bDndState);

                                break;
                            case CallFuncWrapper.UCTI_SI_REALSYSINFO_INFO_RSP:		// 연결된 System의 정보 수신 (Src: CTL)
                                // Both strings live in the switch block's shared scope, which is
                                // why the Data array here sits inside its own if block.
                                string strSysVer = "";
                                string strSysType = "";

                                if (0 < uiDataSize)
                                {
                                    byte[] Data = new byte[uiDataSize];
                                    Marshal.Copy(pbData, Data, 0, (int)uiDataSize);
                                    strSysVer = Encoding.ASCII.GetString(Data, 0, (int)uiDataSize);
                                }

                                // The label is used only for the trace. The handler gets the raw
                                // uiParam1, and unlisted values such as 3 leave strSysType empty.
                                switch (uiParam1)
                                {
                                    case 0:
                                        strSysType = "Uknown System";
                                        break;
                                    case 1:
                                        strSysType = "ipLDK System";
                                        break;
                                    case 5:
                                        strSysType = "iPECS-LIK System";
                                        break;
                                    case 7:
                                        strSysType = "iPECS-CM System";
                                        break;
                                    default:
                                        break;
                                }

                                DebugTrace("Receive System Info (Type:" + strSysType + ", Version: " + strSysVer + ")");
                                // The version string is ASCII and is empty when no payload
                                // arrives.
                                m_clsDllHandler.OnRcvCallServerInfo((int)uiParam1 , strSysVer);

                                break;
                            case CallFuncWrapper.UCTI_SI_OFFHOOKGROUP_INFO_RSP:	// Offhook Group 수신 (Src: CTL)
                                {
                                    // For a uint this test is true only at 0. The break then
                                    // leaves the inner switch, so the handler is not called.
                                    if (0 >= uiDataSize)
                                        break;

                                    byte[] Data = new byte[uiDataSize];
                                    Marshal.Copy(pbData, Data, 0, (int)uiDataSize);
                                    string strHuntGrpInfo = Encoding.ASCII.GetString(Data, 0, (int)uiDataSize);
                                    // The payload is split at its first colon. For example,
                                    // "701:1" gives "701" and "1". The text must contain a colon:
                                    // IndexOf returns -1 otherwise, and Substring(0, -1) throws
                                    // with no catch in this case.
                                    int index = strHuntGrpInfo.IndexOf(':');
                                    string strHuntGrp = strHuntGrpInfo.Substring(0, index);
                                    string strState = strHuntGrpInfo.Substring(index + 1);

                                    m_clsDllHandler.OnRcvHuntGroupNumberInfo(strHuntGrp, strState);
                                    DebugTrace(strHuntGrpInfo);
                                }
                                break;
                            case CallFuncWrapper.UCTI_SI_VOICEMAILCOUNT_INFO_RSP:
                                // Voice Mail Service Info Response (0:VSF, 1:VM, 2:UMS)
                                DebugTrace(string.Format("Voice Mail Info => VSF : {0}, VM : {1}, UMS : {2}", uiParam1, uiParam2, uiParam3));
                                // The three mailbox counts are summed into one number, so 2 + 1 +
                                // 0 forwards 3. The sum is computed in uint and then cast to int.
                                int iMsgCount= (int)(uiParam1 + uiParam2 + uiParam3);
                                m_clsDllHandler.OnRcvVoiceMailCount(iMsgCount);
                                break;
                            case CallFuncWrapper.UCTI_SI_GET_CODEC_INFO_RSP:
                                // The codec code is forwarded raw, with no trace and no check of
                                // its range.
                                m_clsDllHandler.OnRcvCurrentCodecType((int)uiParam1);
                                break;
                            // The recording start and stop results are only traced.
                            case CallFuncWrapper.UCTI_SI_REC_START_RSP:		// Call Recording Start Request 의 성공 여부 
                                if (1 == uiParam1)
                                {
                                    DebugTrace("Call Recording start OK");
                                }
                                else
                                {
                                    DebugTrace("Call Recording start Failed");
                                }
                                break;
                            case CallFuncWrapper.UCTI_SI_REC_STOP_RSP:		// Call Recording Stop Request 의 성공 여부 
                                if (1 == uiParam1)
                                {
                                    DebugTrace("Call Recording stop OK");
                                }
                                else
                                {
                                    DebugTrace("Call Recording stop Failed");
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case UCTI_MAIN_IND_CALLINFO:	// Call Information Msg
                    switch (uiSubMsg)
                    {
                        // The payload is an array of UCTI_CALL_INFO records packed back to back,
                        // and uiParam1 claims how many there are.
                        case CallFuncWrapper.UCTI_SI_CALLCONTROL_LIST_INFO://Src: IMP(IMAP), Call List Information
                            // An empty payload means no record is read and the handler hears
                            // nothing, even if uiParam1 is nonzero.
                            if (uiDataSize == 0)
                                break;

                            UCTI_CALL_INFO callinfo = new UCTI_CALL_INFO();
                            // The marshalled size of one record is both the stride between records
                            // and the divisor for the capacity check below.
                            int callinfosize = Marshal.SizeOf(callinfo);
                            int iCallCount = (int)uiParam1;
                            int iMaxCallCount = (int)(uiDataSize / (uint)callinfosize);
                            // Clamps the claimed count to what the buffer can hold. For example,
                            // uiParam1 = 5 with a buffer of three records plus 10 bytes gives 3,
                            // because integer division drops the partial trailing record.
                            if (iCallCount > iMaxCallCount)
                                iCallCount = iMaxCallCount;
                            int tempaddr = 0;
                            try
                            {
                                for (int i = 0; i < iCallCount; i++)
                                {
                                    //Send message data는 pbData에 존재
                                    callinfo = (UCTI_CALL_INFO)Marshal.PtrToStructure(new IntPtr(pbData.ToInt64() + tempaddr), typeof(UCTI_CALL_INFO));
                                    tempaddr += callinfosize;

                                    // Both numbers use their own size fields. A size above the
                                    // array length would make the string constructor throw, and
                                    // the catch below would stop the loop.
                                    string strCounterNum = new string(callinfo.chCounterPartyNum, 0, (int)callinfo.uiCounterPartyNumSize);
                                    string strCoNum = new string(callinfo.chCoNum, 0, (int)callinfo.uiCoNumSize);

                                    // The loop index is passed first so the handler knows each
                                    // record's position in this list. Records delivered before an
                                    // exception stay delivered.
                                    m_clsDllHandler.OnRcvCallInfo(
                                        i,
                                        callinfo.uiCallID, 
                                        callinfo.uiCallType, 
                                        callinfo.uiCallStatus, 
                                        callinfo.uiCallDetailStatus, 
                                        strCounterNum, 
                                        strCoNum);
                                }
                            }
                            catch (Exception ex)
                            {

                                DebugTrace(ex.Message);
                            }

                            break;
                        default:
                            break;
                    }
                    break;
                case UCTI_MAIN_IND_RINGINFO:	// Call Alert Info 
                    switch (uiSubMsg)
                    {
                        // The ring cases are only traced. Per the traces, 1 means an internal
                        // (ICM) ring and 2 a CO ring, and pbData is not read.
                        case CallFuncWrapper.UCTI_EI_RINGING:		// Ringing 시작 (pbData는 Ringing File Name, 현재 파일명은 임시로 하드코딩된 File입니다.)
                            if (1 == uiParam1)
                            {
                                DebugTrace("Ring For ICM Start");
                            }
                            else if (2 == uiParam1)
                            {
                                DebugTrace("Ring For CO Start");
                            }
                            else
                            {
                                DebugTrace("Unknown Case occurred");
                            }
                            break;
                        case CallFuncWrapper.UCTI_EI_STOP_RINGING:	// Ringing 종료
                            DebugTrace("Ring Stop");
                            break;
                        // This case mirrors the ringing case above, but for the muted ring
                        // variant.
                        case CallFuncWrapper.UCTI_EI_CISCO_RINGING:	// Ringing 시작 (pbData는 Ringing File Name, 현재 파일명은 임시로 하드코딩된 File입니다.)
                            if (1 == uiParam1)
                            {
                                DebugTrace("Mute Ring For ICM Start");
                            }
                            else if (2 == uiParam1)
                            {
                                DebugTrace("Mute Ring For CO Start");
                            }
                            else
                            {
                                DebugTrace("Unknown Case occurred");
                            }
                            break;
                        case CallFuncWrapper.UCTI_EI_STOP_CISCO_RINGING:	// Ringing 종료
                            DebugTrace("Mute Ring Stop");
                            break;
                        default:
                            break;
                    }
                    break;
                case UCTI_MAIN_IND_MY_PHONE_PRESENCEINFO:	// My Phone State Info
                    switch (uiSubMsg)
                    {
                        // Per the comment above, uiParam1 is the presence state and uiParam2 the
                        // relay mode. Only uiParam1 is used here.
                        case CallFuncWrapper.UCTI_EI_MY_PHONE_STATE: // My Phone State CHIMP UCTI에서는 본 정보를 이용하여 Idle 상태 체크 및 Lamp Control
                            // paPara1 : Presence State  ( 1 : IDLE , 2 : DND , 3 : Forward , 4 : Busy )
                            // paPara2 : Relay Mode ( Relay 없으면 0 : Auto Mode, 1 : Local Mode , 2 : Remote Mode )
                            int iPhoneStatus = (int)uiParam1;

                            // This inner switch only picks a trace. Values not listed reach the
                            // handler unchanged.
                            switch (uiParam1)
                            {
                                case CallFuncWrapper.UCTI_INVALID_STATE:	//default state
                                    DebugTrace("Presence Info Notify : Invalid State");
                                    break;
                                case CallFuncWrapper.UCTI_IDLE_STATE:		//일반 State
                                    DebugTrace("Presence Info Notify : IDLE State");
                                    break;
                                case CallFuncWrapper.UCTI_DND_STATE:		//방해 금지 State
                                    DebugTrace("Presence Info Notify : DND State");
                                    break;
                                case CallFuncWrapper.UCTI_FWD_STATE:		//Forward State
                                    DebugTrace("Presence Info Notify : Forward State");
                                    break;
                                case CallFuncWrapper.UCTI_BUSY_STATE:		//사용중 State
                                    DebugTrace("Presence Info Notify : Busy State");
                                    break;
                                default:
                                    break;
                            }
                            // Forwarded for every value, including the invalid state.
                            m_clsDllHandler.OnRcvPhonePresenceInfo(iPhoneStatus);

                            break;
                        // The local and remote relay-mode state messages are accepted and ignored.
                        case CallFuncWrapper.UCTI_MY_PHONE_STATE_LOCAL:	/// iPLDK/iPECSLIK에서의 UI 동기화용 정보 (Relay Mode - Local Mode)
                            break;
                        case CallFuncWrapper.UCTI_MY_PHONE_STATE_REMOTE:	/// iPLDK/iPECSLIK에서의 UI 동기화용 정보 (Relay Mode - Remote Mode)
                            break;
                        default:
                            break;
                    }
                    break;
                case UCTI_MAIN_IND_UI_SETTING_CHANGEINFO: // Setting related ID 변경 Notification Message (CHIMP UCTI Manager 내부의 IBLINK Event를 처리하는 주요 메시지 
                    switch (uiSubMsg)
                    {
                            //<-- IP Conneciton  -->>
                        case CallFuncWrapper.UCTI_IP_CHANGENOTI	:///< IP Addr Change Noti	
                                // The trace text comes from CallFuncWrapper.UCTI_GetLastError,
                                // which is called only while building this string.
                                DebugTrace("Error occurred (Error:" + CallFuncWrapper.UCTI_GetLastError() + ")");
                                break;
                        case CallFuncWrapper.UCTI_IP_CHANGEINFO	: ///< IP Addr Change Noti	
                                string strNewIPAddr = "";

                                if (uiDataSize > 0)
                                {
                                    byte[] Data = new byte[uiDataSize];

                                    Marshal.Copy(pbData, Data, 0, (int)uiDataSize);
                                    strNewIPAddr = Encoding.ASCII.GetString(Data, 0, (int)uiDataSize);
                                }

                                DebugTrace("System's IP address is changed to " + strNewIPAddr);
                                break;
                        // Any value other than 0 or 1 is traced as Remote. For example, 2 and 9
                        // both give "Relay Mode is Remote".
                        case CallFuncWrapper.UCTI_RELAYMODE_INFO	: ///< Relay Connection Mode (0:Auto, 1(Local), 2(Remote))
                                switch (uiParam1)
                                {
                                    case 0:
                                        DebugTrace("Relay Mode is Auto");
                                        break;
                                    case 1:
                                        DebugTrace("Relay Mode is Local");
                                        break;
                                    default:
                                        DebugTrace("Relay Mode is Remote");
                                        break;
                                }
                                break;
                        case CallFuncWrapper.UCTI_IPTONE_INFO		: ///< IP Call Tone Bypass Mode (0:On, 1:Off)
                                // The mapping is inverted: 0 means bridge mode on, so 0 forwards
                                // true and 1 forwards false.
                                bool bBridgeMode = (0 == uiParam1) ? true : false;

                                switch (uiParam1)
                                {
                                    case 0:
                                        DebugTrace("Bridge Mode is ON");
                                        break;
                                    default:
                                        DebugTrace("Bridge Mode is OFF");
                                        break;
                                }
                                m_clsDllHandler.OnRcvIPBridgeModeInfo(bBridgeMode);
                                break;
                        case CallFuncWrapper.UCTI_USERID_INFO		: ///< User ID
                                string strUserID = "";
                                if (uiDataSize > 0)
                                {
                                    byte[] Data = new byte[uiDataSize];

                                    Marshal.Copy(pbData, Data, 0, (int)uiDataSize);
                                    strUserID = Encoding.ASCII.GetString(Data, 0, (int)uiDataSize);
                                }

                                DebugTrace("User ID Changed to : " + strUserID);
                                break;
                        // The decoded text is kept out of the trace message, which only reports
                        // that a change happened.
                        case CallFuncWrapper.UCTI_USERPWD_INFO		: ///< User Passwd
                                string strUserPwd = "";
                                if (uiDataSize > 0)
                                {
                                    byte[] Data = new byte[uiDataSize];

                                    Marshal.Copy(pbData, Data, 0, (int)uiDataSize);
                                    strUserPwd = Encoding.ASCII.GetString(Data, 0, (int)uiDataSize);
                                }

                                DebugTrace("User Password Changed");
                                break;
                        // The NIC text and the ring-file and recording-path texts below are
                        // decoded as ASCII and only traced. None of them reaches the handler.
                        case CallFuncWrapper.UCTI_USERNIC_INFO		: ///< My NIC
                                string strMyNIC = "";
                                if (uiDataSize > 0)
                                {
                                    byte[] Data = new byte[uiDataSize];

                                    Marshal.Copy(pbData, Data, 0, (int)uiDataSize);
                                    strMyNIC = Encoding.ASCII.GetString(Data, 0, (int)uiDataSize);
                                }

                                DebugTrace("My NIC Changed to : " + strMyNIC);
                                break;
                            //<-- Ring file  -->>
                        case CallFuncWrapper.UCTI_COINCRINGFILE_INFO	: ///< COIN Call Ring File Change
                        string strCOInRingFile = "";
                        if (uiDataSize > 0)
                        {
                            byte[] Data = new byte[uiDataSize];

                            Marshal.Copy(pbData, Data, 0, (int)uiDataSize);
                            strCOInRingFile = Encoding.ASCII.GetString(Data, 0, (int)uiDataSize);
                        }

                        DebugTrace("CO Ring File changed to : " + strCOInRingFile);
                        break;
                        // This case uses the same trace wording as the incoming ring-file case
                        // above.
                        case CallFuncWrapper.UCTI_COOUTCRINGFILE_INFO	: ///< COOUT(내부발신) Call Ring File Change
                        string strCOOutRingFile = "";
                        if (uiDataSize > 0)
                        {
                            byte[] Data = new byte[uiDataSize];

                            Marshal.Copy(pbData, Data, 0, (int)uiDataSize);
                            strCOOutRingFile = Encoding.ASCII.GetString(Data, 0, (int)uiDataSize);
                        }

                        DebugTrace("CO Ring File changed to : " + strCOOutRingFile);
                        break;
                        case CallFuncWrapper.UCTI_RECORD_FILEPATH	: ///< 녹취파일 저장되는 경로 (CHIMP UCTI 1.0 R2에서 Manager 생성자 인자인 
                        string strRecordPath = "";
                        if (uiDataSize > 0)
                        {
                            byte[] Data = new byte[uiDataSize];

                            Marshal.Copy(pbData, Data, 0, (int)uiDataSize);
                            strRecordPath = Encoding.ASCII.GetString(Data, 0, (int)uiDataSize);
                        }

                        DebugTrace("Recording Folder Path changed to : " + strRecordPath);
                        break;
                        default:
                        break;
                    }
                    break;
                // This literal equals UCTI_MAIN_IND_EXTEND_MSG and carries LCD display lines.
                case 600:
                    switch (uiSubMsg)
                    {
                        case CallFuncWrapper.UCTI_CALL_DISPLAY_INFO     :
                            string strLCDInfo = "";
                            int iLineNo = (int)uiParam1;
                            if (uiDataSize > 0)
                            {
                                byte[] data = new byte[uiDataSize];

                                Marshal.Copy(pbData, data, 0, (int)uiDataSize);
                                // Unlike the ASCII decoding elsewhere, Encoding.Default is used.
                                // It can map bytes above 127 to non-ASCII characters, and the
                                // runtime and system decide which encoding applies.
                                strLCDInfo = Encoding.Default.GetString(data, 0, (int)uiDataSize);
                            }

                            // Sends the line number and text raw. An empty payload sends an empty
                            // string for that line.
                            m_clsDllHandler.SetDisplayInfo(iLineNo , strLCDInfo);
                            DebugTrace(string.Format("LCD Display Line({0}) : {1}" , iLineNo , strLCDInfo));
                            break;
                        default:
                            break;
                    }
                    break;
                case UCTI_MAIN_IND_CONFROOM_INFO:	// Conf Room Info
                    switch (uiSubMsg)
                    {
                        case CallFuncWrapper.UCTI_SI_CONFROOM_INFO:
                            // PtrToStructure below replaces this value. pbData must hold a full
                            // marshalled UCTI_CONFROOM_INFO, and any marshalling error propagates
                            // to the caller because there is no try block here.
                            UCTI_CONFROOM_INFO.UCTI_CONFROOM_INFO cInfo = new UCTI_CONFROOM_INFO.UCTI_CONFROOM_INFO(50 ,
                                                                                                100);
                            cInfo = (UCTI_CONFROOM_INFO.UCTI_CONFROOM_INFO)Marshal.PtrToStructure(pbData, typeof(UCTI_CONFROOM_INFO.UCTI_CONFROOM_INFO));
                            
                            // Both strings are cut to their size fields and then trimmed of
                            // surrounding whitespace.
                            string strConfRoomNo = new string(cInfo.chConfRoomNo , 0 , (int)cInfo.uiConfRoomNoSize);
                            strConfRoomNo = strConfRoomNo.Trim();
                            string strConfRoomCreator = new string(cInfo.chConfRoomCreator , 0 , (int)cInfo.uiConfRoomCreatorSize);
                            strConfRoomCreator = strConfRoomCreator.Trim();

                            string strCfInfo = string.Format("Conf Room Info : {0}, {1}, {2}, {3}" , strConfRoomNo , strConfRoomCreator ,
                                                                cInfo.uiConfRoomStatus , cInfo.uiConfMemberCount);
                            DebugTrace(strCfInfo);

                            // The room status and member count are passed exactly as the native
                            // struct holds them.
                            m_clsDllHandler.OnRcvConfRoomInfo(strConfRoomNo, strConfRoomCreator, cInfo.uiConfRoomStatus, cInfo.uiConfMemberCount);
                            break;
                    }
                    break;
                case UCTI_MAIN_GROUPCALL_INFO:
                    {
                        // This inner switch has no default section, so unknown group-call sub
                        // codes are dropped.
                        switch (uiSubMsg)
                        {
                            case CallFuncWrapper.UCTI_GROUPCALL_INFO:
                                {
                                    try
                                    {
                                        GRPCALL_MEMBER_INFO.GRPCALL_MEMBER_INFO info = new GRPCALL_MEMBER_INFO.GRPCALL_MEMBER_INFO(100, 100);
                                        int infosize = Marshal.SizeOf(info);
                                        // The record is read at the start of pbData. The buffer
                                        // must hold at least the marshalled struct size, whatever
                                        // uiDataSize says.
                                        info = (GRPCALL_MEMBER_INFO.GRPCALL_MEMBER_INFO)Marshal.PtrToStructure(pbData, typeof(GRPCALL_MEMBER_INFO.GRPCALL_MEMBER_INFO));

                                        int iGroupIndex = info.iGrpCallIndex;
                                        int iType = info.iMemberType;
                                        int iStatus = info.iDeviceStatus;
                                        int iUISutataus = info.iCallStatus;
                                        string strName = new string(info.strName, 0, info.iNameSize);
                                        // The name and the number are each cut to their own size
                                        // fields. A size beyond its array throws, and the catch
                                        // below handles it.
                                        string strTelNumber = new string(info.strNumber, 0, info.iNumberSize);

                                        string strMsg = string.Format("Group Call Info => Index:{0}, Type:{1}, Status:{2}, SubStatus{3}, TelNumber:{4}", iGroupIndex, iType, iStatus, iUISutataus, strTelNumber);
                                        DebugTrace(strMsg);

                                        // Only the telephone number is forwarded with the index,
                                        // member type, device status and call status.
                                        m_clsDllHandler.OnRcvGroupCallInfo(iGroupIndex, iType, iStatus, iUISutataus, strTelNumber);
                                    }
                                    catch (Exception ex)
                                    {

                                        DebugTrace(ex.Message);
                                    }

                                    break;
                                }
                            // The group call number is decoded with Encoding.Default and only
                            // traced. The handler is not called.
                            case CallFuncWrapper.UCTI_GROUPCALL_TELNUMBER:
                                {
                                    string strTelNumber = "";

                                    if (uiDataSize > 0)
                                    {
                                        byte[] data = new byte[uiDataSize];

                                        Marshal.Copy(pbData, data, 0, (int)uiDataSize);
                                        strTelNumber = Encoding.Default.GetString(data, 0, (int)uiDataSize);
                                    }

                                    string strMsg = string.Format("Group Call Info => GrouCallTelNumber:{0}", strTelNumber);
                                    DebugTrace(strMsg);
                                    break;
                                }
                        }
                        // Ends the group-call family.
                        break;
                    }
            }
        }

    }
}

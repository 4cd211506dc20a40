/*
 * Builds client requests for the UC server, sends them, and sets up or ends the login session.
 * Request methods fill a SendMsgToUCServer and hand it to UCCToUCSSendMsg. That method lays the
 * frame out as hex text, puts the byte length in front, converts it to bytes and passes them to
 * UCProtocolWrapper.dllPtcToUCSSendMsgBin. UCCToUCSSendMsgMulti does the same for bodies too long
 * for one frame, splitting them into numbered segments. LoginPrepare and LogoutFromServer both
 * read and write login state in stLoginInfo and iLogInSteps, which the class keeps across calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using System.Resources;

namespace WelroRio
{
    public partial class UCClientHandler
    {
        #region Member Functions
        /// <summary>
        /// Answers an incoming SIP invite session through the native wrapper. Both IDs are parsed
        /// before the try block, so a non-numeric string throws to the caller. A zero return from
        /// dllPtcInviteSessionAnswer counts as success and any other value as failure.
        /// </summary>
        public void SendSIPInviteIndMsgSend(string strCallId, string strAppType, string strData)
        {
            Int32 iRetVal = 0;
            Int32 iCallID, iAppType;
            iCallID = Convert.ToInt32(strCallId);
            iAppType = Convert.ToInt32(strAppType);
            try
            {
                iRetVal = UCProtocolWrapper.dllPtcInviteSessionAnswer(iCallID, iAppType, strData);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            if (iRetVal != 0)
            {
                DebugTrace("[DEBUG_ERROR] SendSIPInviteIndMsgSend() failed");
                return;
            }
            else
            {
                DebugTrace("[DEBUG_INFO] SendSIPInviteIndMsgSend() success");
                return;
            }
        }

        #region Global Calendar
        /// <summary>
        /// Each calendar request below creates a new SendMsgToUCServer and returns what
        /// UCCToUCSSendMsg returns. That is true when the native send call did not throw.
        /// </summary>
        public bool SendScheduleFolderListReq()
        {
            SendMsgToUCServer stMsg = new SendMsgToUCServer();
            return UCCToUCSSendMsg(stMsg);
        }
        public bool SendScheduleAddFolderReq(string strFolderName, bool bPublicFlag)
        {
            SendMsgToUCServer stMsg = new SendMsgToUCServer();
            return UCCToUCSSendMsg(stMsg);
        }
        public bool SendScheduleEditFolderReq(int iFolderKey, string strNewFolderName, bool bPublicFlag)
        {
            SendMsgToUCServer stMsg = new SendMsgToUCServer();
            return UCCToUCSSendMsg(stMsg);
        }
        public bool SendScheduleDeleteFolderReq(int iFolderKey)
        {
            SendMsgToUCServer stMsg = new SendMsgToUCServer();
            return UCCToUCSSendMsg(stMsg);
        }
        public bool SendScheduleInfReq(int iFolderKey, string strStartDate, string strEndDate)
        {
            SendMsgToUCServer stMsg = new SendMsgToUCServer();
            return UCCToUCSSendMsg(stMsg);
        }
        public bool SendScheduleAddReq(ParamInfos clsParams)
        {
            SendMsgToUCServer stMsg = new SendMsgToUCServer();
            return UCCToUCSSendMsg(stMsg);
        }
        public bool SendScheduleEditReq(ParamInfos clsParams)
        {
            SendMsgToUCServer stMsg = new SendMsgToUCServer();
            return UCCToUCSSendMsg(stMsg);
        }
        public bool SendScheduleDeleteReq(int iScheduleKey)
        {
            SendMsgToUCServer stMsg = new SendMsgToUCServer();
            return UCCToUCSSendMsg(stMsg);
        }
        public bool SendScheduleMemsScheInfReq(string strMemKey, string strStartDate, string strEndDate)
        {
            SendMsgToUCServer stMsg = new SendMsgToUCServer();
            return UCCToUCSSendMsg(stMsg);
        }
        public bool SendScheduleImportReq(ParamInfos clsParams)
        {
            SendMsgToUCServer stMsg = new SendMsgToUCServer();

            return UCCToUCSSendMsg(stMsg);

        }
        public bool SendScheduleOptInfReq(int iSchFolderKey)
        {
            SendMsgToUCServer stMsg = new SendMsgToUCServer();
            return UCCToUCSSendMsg(stMsg);
        }
        public bool SendScheduleOptChgReq(int iSchFolderKey, bool bOpenToAll)
        {
            SendMsgToUCServer stMsg = new SendMsgToUCServer();
            return UCCToUCSSendMsg(stMsg);
        }
        #endregion
        /// <summary>
        /// Sends the client logout request only while the login flag is set. Returns false when not
        /// logged in, when SendCliLogOutReq reports failure, or when it throws, in which case the
        /// exception text is shown in a message box. The login flag itself is not changed here.
        /// </summary>
        public bool LogoutFromServer()
        {
            bool bResult = (bool)false;
            if (true == stLoginInfo.bLoginResult)
            {
                try
                {
                    if (true == SendCliLogOutReq())
                    {
                        DebugTrace("[DEBUG_INFO] SendCliLogOutReq() success");
                        bResult = (bool)true;
                    }
                    else
                    {
                        DebugTrace("[DEBUG_ERROR] SendCliLogOutReq() error");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            return bResult;
        }
        /// <summary>
        /// Prepares the SIP stack for login in a fixed chain: stack init, then server IP, then best
        /// local IP and MAC, then the From URI. Each step must succeed (a positive return, and for
        /// the IP a non-empty address) before the next one runs. The first failure shows a popup
        /// and leaves the result false.
        /// </summary>
        public bool LoginPrepare(string strServerIP, string strUserID, string strUserPswd)
        {
            bool bResult = (bool)false;

            StringBuilder strMyIPAddr = new StringBuilder();
            // Credentials are stored before the login check, so they are overwritten even when a
            // session is already active. The 6-byte buffer receives the device MAC address from
            // dllGetMyBestIP.
            stLoginInfo.strServerIP = strServerIP;
            stLoginInfo.strUserId = strUserID;
            stLoginInfo.strUserPwd = strUserPswd;
            stLoginInfo.bMyMacAddr = new byte[6];
            // Setup runs only when not logged in yet. Otherwise the method returns false without
            // touching the stack.
            if (false == stLoginInfo.bLoginResult)
            {
                try
                {
                    Int32 iRetVal = 0;
                    if (PtcStackInit(strServerIP) == true)
                    {
                        iRetVal = UCProtocolWrapper.dllSetServerIP(strServerIP, (int)strServerIP.Length);
                        if (iRetVal > 0)
                        {
                            DebugTrace("[DEBUG_INFO] dllSetServerIP() success");
                            iRetVal = UCProtocolWrapper.dllGetMyBestIP(strServerIP, strMyIPAddr, stLoginInfo.bMyMacAddr);
                            if ((iRetVal > 0) && (strMyIPAddr.Length > 0))
                            {
                                string strDebugMsg = string.Format("MyBestIPAddr : {0}", strMyIPAddr);
                                DebugTrace(strDebugMsg);
                                DebugTrace("[DEBUG_INFO] dllGetMyBestIP() success");
                                iRetVal = UCProtocolWrapper.dllSetFromURI("00000000", strMyIPAddr.ToString(), 0, 1);
                                if (iRetVal > 0)
                                {
                                    stLoginInfo.strMyIPAddr = strMyIPAddr.ToString();
                                    DebugTrace("[DEBUG_INFO] dllSetFromURI() success");
                                    // Marks every login step as pending with the full mask 0x1FFF,
                                    // which is the OR of all the LOGIN_PROCESS step flags from
                                    // 0x0001 to 0x1000.
                                    iLogInSteps = (int)LOGIN_PROCESS.PR0C_LOGINALL_STEPS;
                                    bResult = true;
                                }
                                else
                                {
                                    DebugTrace("[DEBUG_ERROR] dllSetFromURI() eror");
                                    frmMainFormWnd.PopupWindowInformation("Fail", "WelroRio failed to initialize URI information in SIP stack");
                                }
                            }
                            else
                            {
                                DebugTrace("[DEBUG_ERROR] dllGetMyBestIP() eror");
                                frmMainFormWnd.PopupWindowInformation("Fail", "WelroRio failed to get device IP address");
                            }
                        }
                        else
                        {
                            DebugTrace("[DEBUG_ERROR] dllSetServerIP() error");
                            frmMainFormWnd.PopupWindowInformation("Fail", "WelroRio failed to get server IP address. Check Network status.");
                        }
                    }
                    else
                    {
                        DebugTrace("[DEBUG_ERROR] dllPtcStackManipulate() invoke error");
                        frmMainFormWnd.PopupWindowInformation("Fail", "WelroRio failed to initialize SIP stack");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            return bResult;
        }

        #region Support function
        /// <summary>
        /// Sends a body that may not fit in one frame by splitting it into segments of 1988 hex
        /// characters (994 bytes). Every segment carries its sequence number and the total count
        /// ahead of the shared header, and only the last one gets the FFFF trailer. The returned
        /// flag reflects only the last segment sent. An empty body sends nothing and returns true.
        /// </summary>
        private bool UCCToUCSSendMsgMulti(SendMsgToUCServer stMsg)
        {
            bool bResult = (bool)true;
            int iMsgCnt = 0;
            int iSeqNo = 0;
            int iLength = 0;
            StringBuilder strMsgHeader = new StringBuilder();
            StringBuilder strMsgBody = new StringBuilder();
            StringBuilder strTotalMsg = new StringBuilder();

            // Uses the same header layout as UCCToUCSSendMsg but without its two leading "01"
            // fields. It is built once and reused for every segment.
            strMsgHeader.Append("00");
            strMsgHeader.Append(string.Format("{0:X2}", Convert.ToInt16(stMsg.iServerID)));
            strMsgHeader.Append(string.Format("{0:X2}", Convert.ToInt16(stMsg.iClientID)));
            strMsgHeader.Append(stMsg.strSelfKey);
            // A peer key equal to DEFAULT_KEY is sent as the all-ones key FFFFFFFF.
            if (stMsg.strPeerKey == DEFAULT_KEY.ToString())
            {
                strMsgHeader.Append("FFFFFFFF");
            }
            else
            {
                strMsgHeader.Append(stMsg.strPeerKey);
            }

            // The cast keeps the low 32 bits of the tick count, so the value may be negative. X8
            // still yields eight hex digits in two's-complement form, and the increment wraps
            // silently in an unchecked context.
            int iAppDatetime = (int)DateTime.Now.Ticks;
            iAppDatetime++;
            strMsgHeader.Append(string.Format("{0:X8}", iAppDatetime));

            strMsgHeader.Append("0000");
            strMsgHeader.Append("000000");
            strMsgHeader.Append(stMsg.strFuncCode);
            strMsgHeader.Append("00000000");

            // The segment count is the body length divided by 1988, rounded up, and is at least
            // one. Example: 5000 characters gives 2 remainder 1024, so 3 segments.
            if (stMsg.strMsgBody.Length <= 1988)
            {
                iMsgCnt = 1;
            }
            else
            {
                iMsgCnt = stMsg.strMsgBody.Length / 1988;
                if (stMsg.strMsgBody.Length % 1988 > 0)
                {
                    iMsgCnt = iMsgCnt + 1;
                }
            }
            int iStrLen = 0;

            // Each pass sends either the whole remainder as the final segment or the next 1988
            // characters. For 5000 characters: 2500 bytes is over 994, so 1988 characters go and
            // 3012 remain. Then 1506 bytes sends another 1988 and leaves 1024. Then 512 bytes
            // becomes the final segment.
            while (stMsg.strMsgBody != string.Empty)
            {
                iStrLen = stMsg.strMsgBody.Length / 2;
                iSeqNo = iSeqNo + 1;
                strMsgBody.Remove(0, strMsgBody.Length);
                strTotalMsg.Remove(0, strTotalMsg.Length);

                // The remainder fits in one segment (at most 994 bytes), so it is sent with the
                // FFFF trailer and the loop ends.
                if (iStrLen <= 994)
                {
                    strTotalMsg.Append(CCommonFunctionsLib.IntToHex(iSeqNo, 2));
                    strTotalMsg.Append(CCommonFunctionsLib.IntToHex(iMsgCnt, 2));
                    strTotalMsg.Append(strMsgHeader);
                    strTotalMsg.Append(stMsg.strMsgBody);
                    strTotalMsg.Append("FFFF");

                    // The length counts bytes, including the 4-hex-digit length field about to be
                    // inserted at the front.
                    iLength = (strTotalMsg.Length + 4) / 2;
                    strTotalMsg.Insert(0, CCommonFunctionsLib.IntToHex(iLength,4));
                    byte[] bMsgBuffer = CCommonFunctionsLib.ConvertStringToHex(strTotalMsg.ToString());
                    try
                    {
                        UCProtocolWrapper.dllPtcToUCSSendMsgBin(bMsgBuffer, (int)bMsgBuffer.Length);
                        bResult = true;
                    }
                    catch (Exception ex)
                    {
                        bResult = false;
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        Array.Clear(bMsgBuffer, 0, bMsgBuffer.Length);
                        strTotalMsg.Remove(0, strTotalMsg.Length);
                    }
                    break;
                }
                else
                {
                    strTotalMsg.Append(CCommonFunctionsLib.IntToHex(iSeqNo, 2));
                    strTotalMsg.Append(CCommonFunctionsLib.IntToHex(iMsgCnt, 2));
                    strTotalMsg.Append(strMsgBody);
                    strTotalMsg.Append(strMsgHeader);
                    strTotalMsg.Append(stMsg.strMsgBody.Substring(0, 1988));
                    // The consumed characters are removed from the body, which moves the loop
                    // toward the final-segment branch.
                    stMsg.strMsgBody = stMsg.strMsgBody.Remove(0, 1988);

                    iLength = (strTotalMsg.Length + 4) / 2;
                    strTotalMsg.Insert(0, CCommonFunctionsLib.IntToHex(iLength, 4));
                    byte[] bMsgBuffer = CCommonFunctionsLib.ConvertStringToHex(strTotalMsg.ToString());
                    try
                    {
                        UCProtocolWrapper.dllPtcToUCSSendMsgBin(bMsgBuffer, (int)bMsgBuffer.Length);
                        bResult = true;
                    }
                    catch (Exception ex)
                    {
                        bResult = false;
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        Array.Clear(bMsgBuffer, 0, bMsgBuffer.Length);
                        strTotalMsg.Remove(0, strTotalMsg.Length);
                    }
                }
            }
            return bResult;
        }
        /// <summary>
        /// Sends one complete frame: header, body and FFFF trailer laid out as hex text, preceded
        /// by the frame's byte length.
        /// </summary>
        private bool UCCToUCSSendMsg(SendMsgToUCServer stMsg)
        {
            bool bResult = false;
            int iLength = 0;
            StringBuilder strMsg = new StringBuilder();

            strMsg.Append("01");    //SIP User Agent.
            strMsg.Append("01");    //Fix.
            strMsg.Append("00");
            // Server and client IDs become two hex digits each. Values above 0xFF widen the field,
            // and values outside the Int16 range throw before the try block.
            strMsg.Append(string.Format("{0:X2}", Convert.ToInt16(stMsg.iServerID)));
            strMsg.Append(string.Format("{0:X2}", Convert.ToInt16(stMsg.iClientID)));
            strMsg.Append(stMsg.strSelfKey);

            if (stMsg.strPeerKey == DEFAULT_KEY.ToString())
            {
                strMsg.Append("FFFFFFFF");
            }
            else
            {
                strMsg.Append(stMsg.strPeerKey);
            }

            // The timestamp field is built the same way as in UCCToUCSSendMsgMulti.
            int iAppDatetime = (int)DateTime.Now.Ticks;
            iAppDatetime++;
            strMsg.Append(string.Format("{0:X8}", iAppDatetime));

            strMsg.Append("0000");
            strMsg.Append("000000");
            strMsg.Append(stMsg.strFuncCode);
            strMsg.Append("00000000");
            strMsg.Append(stMsg.strMsgBody);
            strMsg.Append("FFFF");

            // Hex text uses two characters per byte, and the 4 extra characters are the length
            // field inserted next. Example: 60 characters gives (60 + 4) / 2 = 32, written as
            // 0020.
            iLength = (strMsg.Length + 4) / 2;
            strMsg.Insert(0, string.Format("{0:X4}", iLength));
            byte[] bMsgBuffer = CCommonFunctionsLib.ConvertStringToHex(strMsg.ToString());
            try
            {
                // Only an exception marks failure; the wrapper's return value is not checked.
                UCProtocolWrapper.dllPtcToUCSSendMsgBin(bMsgBuffer, (int)bMsgBuffer.Length);
                bResult = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The byte buffer and the builder are wiped after the send, whether or not it
                // threw.
                Array.Clear(bMsgBuffer, 0, bMsgBuffer.Length);
                strMsg.Remove(0, strMsg.Length);
            }
            return bResult;
        }
        private void DebugTrace(string strMsg)
        {

        }

        #endregion Support function

        #endregion Member Functions

    }
}

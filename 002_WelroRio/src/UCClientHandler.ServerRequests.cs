/*
 * Decodes and builds the hex-text messages exchanged with the server, using one item layout in
 * both directions: a 4-hex-digit ID, a 4-hex-digit byte length, then the body as two hex digits
 * per byte. The receive handlers cut off a fixed header and walk the items in a loop. They copy
 * recognised IDs into a local LDAPInfo or into the shared stOAMInfo field. The send methods append
 * items to a StringBuilder, then wrap the body in SendMsgToUCServer with a function code, server
 * and client IDs and keys. They hand it to UCCToUCSSendMsg and return its result. All senders
 * except login read stLoginInfo.strMyKey, and SendCliLogOutReq and SendMyPresenceChgReq share the
 * bIsFirstPreChgReq flag.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace WelroRio
{    
    public partial class UCClientHandler
    {
        #region LDAPInfo Msg.

        /// <summary>
        /// Parses an LDAP value indication. It fills one LDAPInfo from the items and passes it to
        /// the main window when the search-base item arrives. After the loop it advances the login
        /// when the last offset equals the total.
        /// </summary>
        public void LDAPValueIndMsgRcv(string strRcvData)
        {
            int iSubMsgID, iSubMsgBodyLen;
            string strSubMsgBodyHexData = "";

            StringBuilder sbDebugTrace = new StringBuilder(300);

            // Both start at 0 and are compared after the loop, so a message that carries neither
            // item still satisfies the equality and triggers the login step.
            int iTotalNumber = 0;
            int iOffset = 0;

            // Filled across items of this one message only; fields carried after the search-base
            // item are not part of the OnRcvLDAPServerInfo call made at that item.
            LDAPInfo stLDAPInfo = new LDAPInfo();

            // Skips 56 hex characters (8 + 8 + 40, that is 28 bytes) of header before the first
            // item; a shorter string makes Remove throw ArgumentOutOfRangeException.
            strRcvData = strRcvData.Remove(0, 8 + 8 + 40);

            // Stops once fewer than 8 characters remain, the size of an item's ID and length
            // fields; a shorter tail is ignored.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                // Example item "0402000400000005": ID "0402" gives 0x0402, length "0004" gives 4
                // bytes, so the body is the next 8 characters "00000005" and 16 characters are
                // consumed in total.
                iSubMsgID = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                iSubMsgBodyLen = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                // Each pass removes 8 plus twice the length in characters, so the loop always
                // advances; a zero-length item removes just the 8 header characters and gives an
                // empty body.
                strRcvData = strRcvData.Remove(0, 8);
                // The length counts bytes, so it is doubled to get hex characters; a declared
                // length longer than the remaining data makes Substring throw and ends the method
                // before the login check.
                strSubMsgBodyHexData = strRcvData.Substring(0, iSubMsgBodyLen * 2);
                strRcvData = strRcvData.Remove(0, iSubMsgBodyLen * 2);

                // Cleared for every item so each DebugTrace call carries only that item's line;
                // items without a trace, such as 0x0401 or 0x870B, still call DebugTrace with an
                // empty string.
                sbDebugTrace.Remove(0, sbDebugTrace.Length);


                switch (iSubMsgID)
                {
                    #region comment

                    case 0x0401:
                        break;

                    case 0x0402:
                        // Integer items go through HexToIntStr and then int.Parse; with several
                        // total items in one message, the last one wins.
                        iTotalNumber = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));

                        sbDebugTrace.AppendFormat("[DEBUG_INFO] LDAPValueIndMsgRcv() : MSGID_COMMON_TOTAL : {0}", iTotalNumber);
                        break;

                    case 0x0403:
                        // The offset kept after the loop is the last one in the message, and only
                        // that value is compared with the total.
                        iOffset = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));

                        sbDebugTrace.AppendFormat("[DEBUG_INFO] LDAPValueIndMsgRcv() : MSGID_COMMON_OFFSET : {0}", iOffset);
                        break;

                    case 0x870B:
                        // The serial key is stored without a trace line.
                        stLDAPInfo.iSerialKey = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0D50:
                        // String items are decoded from hex with ConvHexToCharStr; server name and
                        // address are only stored here and travel with the LDAPInfo.
                        stLDAPInfo.strServerName = CCommonFunctionsLib.ConvHexToCharStr(strSubMsgBodyHexData);

                        sbDebugTrace.AppendFormat("[DEBUG_INFO] LDAPValueIndMsgRcv() : MSGID_OAM_LDAPSERVERNAME : {0}", stLDAPInfo.strServerName);
                        break;

                    case 0x0D51:
                        stLDAPInfo.strServerIPAddr = CCommonFunctionsLib.ConvHexToCharStr(strSubMsgBodyHexData);

                        sbDebugTrace.AppendFormat("[DEBUG_INFO] LDAPValueIndMsgRcv() : MSGID_OAM_LDAPSERVERIPADDR : {0}", stLDAPInfo.strServerIPAddr);
					    break;

                    case 0x0129:
                        // Flags are turned into 1 or 0 ints here, unlike the bool fields used for
                        // stOAMInfo.
                        stLDAPInfo.iLoginFlag = (CCommonFunctionsLib.ConvHexToBool(strSubMsgBodyHexData) == true) ? 1 : 0;

                        sbDebugTrace.AppendFormat("[DEBUG_INFO] LDAPValueIndMsgRcv() : MSGID_OAM_LDAPLOGONFLAG : {0}", stLDAPInfo.iLoginFlag);
						break;

                    case 0x012A:
                        stLDAPInfo.iPasswdFlag = (CCommonFunctionsLib.ConvHexToBool(strSubMsgBodyHexData) == true) ? 1 : 0;

                        sbDebugTrace.AppendFormat("[DEBUG_INFO] LDAPValueIndMsgRcv() : MSGID_OAM_LDAPPSWDREQFLAG : {0}", stLDAPInfo.iPasswdFlag);
						break;

                    case 0x044C:
                        // The port, search timeout and max entry items are all plain integers
                        // stored in the same LDAPInfo.
                        stLDAPInfo.iPortNumber = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));

                        sbDebugTrace.AppendFormat("[DEBUG_INFO] LDAPValueIndMsgRcv() : MSGID_OAM_LDAPSERVERIPPORT : {0}", stLDAPInfo.iPortNumber);
						break;

                    case 0x012B:
                        stLDAPInfo.iSocketSecureLayer = (CCommonFunctionsLib.ConvHexToBool(strSubMsgBodyHexData) == true) ? 1 : 0;

                        sbDebugTrace.AppendFormat("[DEBUG_INFO] LDAPValueIndMsgRcv() : MSGID_OAM_LDAPSSLFLAG : {0}", stLDAPInfo.iSocketSecureLayer);
						break;

                    case 0x044D:
                        stLDAPInfo.iSearchTimeOut = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));

                        sbDebugTrace.AppendFormat("[DEBUG_INFO] LDAPValueIndMsgRcv() : MSGID_OAM_LDAPSEARCHTIMEOUT : {0}", stLDAPInfo.iSearchTimeOut);
						break;

                    case 0x044E:
                        stLDAPInfo.iMaxEntry = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                       
                        sbDebugTrace.AppendFormat("[DEBUG_INFO] LDAPValueIndMsgRcv() : MSGID_OAM_LDAPMAXENTRY : {0}", stLDAPInfo.iMaxEntry);
						break;

                    case 0x0D52:
                        stLDAPInfo.strSearchBase = CCommonFunctionsLib.ConvHexToCharStr(strSubMsgBodyHexData);

                        sbDebugTrace.AppendFormat("[DEBUG_INFO] LDAPValueIndMsgRcv() : MSGID_OAM_LDAPSEARCHBASE : {0}", stLDAPInfo.strSearchBase);
                        // Delivery happens at this item, so LDAP items only reach the main window
                        // if they come before it in the message; a message without it never calls
                        // OnRcvLDAPServerInfo.
                        frmMainFormWnd.OnRcvLDAPServerInfo(stLDAPInfo);
						break;
                        
                    #endregion
                }
                
                DebugTrace(sbDebugTrace.ToString());
            }

            // UCSmCnf_k.MSGID_OAM_UCCVALUE_IND 를 수신한 후에, UCSmRc_k.MSGID_RC_LDAPVALUE_IND가 수신되지 않을 수 있어서
            // UCSmRc_k.MSGID_RC_LDAPVALUE_IND 에서 처리(DoNextLoginStep) 한 루틴을 이용할 수 없어서 아래와 같이 명시적으로 호출한다.
            if (iTotalNumber == iOffset)
            {
                // Runs when the final offset equals the total, for example total 3 and offset 3,
                // or when neither item was present; the arguments are passed to DoNextLoginStep
                // unchanged.
                frmMainFormWnd.DoNextLoginStep(64, true);
            }
        }

        #endregion

        #region OAMInfo Msg.

        /// <summary>
        /// OAM Value Indication Msg BODY를 처리 
        /// </summary>
        /// <param name="strRcvData"></param>
        public void OAMValueNotifyMsgRcv(string strRcvData)
        {
            int iSubMsgID, iSubMsgBodyLen;
            string strSubMsgBodyHexData = "";

            // Drops 44 hex characters of header and then 12 more (6 bytes doubled), so the first
            // item starts 56 characters in, the same position as in LDAPValueIndMsgRcv.
            strRcvData = strRcvData.Remove(0, 44);

            strRcvData = strRcvData.Remove(0, (0x0006) * 2);

            // Same item walk as the LDAP handler, but values go straight into the shared stOAMInfo
            // field. Each message therefore overwrites only the fields it carries, and values from
            // earlier messages remain.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                iSubMsgID = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                iSubMsgBodyLen = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strSubMsgBodyHexData = strRcvData.Substring(0, iSubMsgBodyLen * 2);
                strRcvData = strRcvData.Remove(0, iSubMsgBodyLen * 2);


                // IDs without a case match nothing and are skipped, so new server items do no harm
                // until a case is added.
                switch (iSubMsgID)
                {
                    #region comment

                    case 0x0422:
                        // A 4-byte body such as "0000003C" goes through HexToIntStr and int.Parse
                        // and is stored as 60.
                        stOAMInfo.iChatRoomCount = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0423:
                        stOAMInfo.iConLoginCount = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0424:
                        stOAMInfo.iFileSendPeers = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0425:
                        stOAMInfo.iFileSharingPeers = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0426:
                        stOAMInfo.iGrpScheduleFolders = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0427:
                        stOAMInfo.iGrpScheduleItems = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0428:
                        stOAMInfo.iLimCallICRScenarioCnt = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0429:
                        stOAMInfo.iMaxFileSendSize = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x042A:
                        stOAMInfo.iMaxVideoFrame = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x042B:
                        stOAMInfo.iLimDirPrivContCount = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x042D:
                        stOAMInfo.iRecentHistoryItem = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x042E:
                        stOAMInfo.iRemainNotesItem = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x042F:
                        stOAMInfo.iSharedAddress = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0430:
                        stOAMInfo.iShareMasterInterval = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0431:
                        stOAMInfo.iShareRemoteInterval = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0432:
                        stOAMInfo.iUsableClientAccount = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0433:
                        stOAMInfo.iVideoConfPeers = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0434:
                        stOAMInfo.iRetransmission1 = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0435:
                        stOAMInfo.iRetransmission2 = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0436:
                        stOAMInfo.iMsgBuffSize = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x043B:
                        stOAMInfo.iWebPushPeers = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x043C:
                        stOAMInfo.iIMPeers = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0B0B:
                        // Work and off times, working days and holidays are kept as decoded text
                        // and not parsed further here.
                        stOAMInfo.strWorkTimeStart = CCommonFunctionsLib.ConvHexToCharStr(strSubMsgBodyHexData);
                        break;

                    case 0x0B0C:
                        stOAMInfo.strWorkTimeStop = CCommonFunctionsLib.ConvHexToCharStr(strSubMsgBodyHexData);
                        break;

                    case 0x0B0D:
                        stOAMInfo.strOffTimeStart = CCommonFunctionsLib.ConvHexToCharStr(strSubMsgBodyHexData);
                        break;

                    case 0x0B0E:
                        stOAMInfo.strOffTimeStop = CCommonFunctionsLib.ConvHexToCharStr(strSubMsgBodyHexData);
                        break;

                    case 0x0D3F:
                        stOAMInfo.strWorkingDay = CCommonFunctionsLib.ConvHexToCharStr(strSubMsgBodyHexData);
                        break;

                    case 0x0D40:
                        stOAMInfo.strHoliday = CCommonFunctionsLib.ConvHexToCharStr(strSubMsgBodyHexData);
                        break;

                    case 0x0442:
                        stOAMInfo.iPingInterval = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0446:
                        stOAMInfo.iVideoConfFrame2 = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0447:
                        stOAMInfo.iVideoConfFrame3 = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0448:
                        stOAMInfo.iVideoConfFrame4 = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0449:
                        stOAMInfo.iVideoConfFrame5 = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x044A:
                        stOAMInfo.iVideoConfFrame6 = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x032B:
                        stOAMInfo.iVideoQualityValue = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    case 0x0144:
                        // Flag items are stored as bool straight from ConvHexToBool.
                        stOAMInfo.bStatisticFlag = CCommonFunctionsLib.ConvHexToBool(strSubMsgBodyHexData);
                        break;

                    case 0x0149:
                        stOAMInfo.bOrganizationFlag = CCommonFunctionsLib.ConvHexToBool(strSubMsgBodyHexData);
                        break;

                    case 0x045B:
                        stOAMInfo.iOrgRefreshInterval = int.Parse(CCommonFunctionsLib.HexToIntStr(strSubMsgBodyHexData));
                        break;

                    #endregion
                }
            }
        }
        #endregion

        #region UDPSignalTest Msg.
        public void UDPSignalTestMsgInd(string strRcvData)
        {
            int iSubMsgID, iSubMsgBodyLen;
            string strSubMsgBodyHexData = "";


            strRcvData = strRcvData.Remove(0, 44);

            strRcvData = strRcvData.Remove(0, (0x0006) * 2);

            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                iSubMsgID = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                iSubMsgBodyLen = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);
                strSubMsgBodyHexData = strRcvData.Substring(0, iSubMsgBodyLen * 2);
                strRcvData = strRcvData.Remove(0, iSubMsgBodyLen * 2);
            }
        }
        #endregion

        #region New CcR Client Log..

        /// <summary>
        /// Builds the login body as a chain of items and sends it with function 0x0101 to server
        /// and client 1. It uses a fixed self key instead of stLoginInfo.strMyKey, which the later
        /// requests use.
        /// </summary>
        public Boolean SendCliLogInReq()
        {
            StringBuilder sbMsgBody = new StringBuilder();

            // Each item is its ID as 4 hex digits, a 4-digit byte count and the body; here the
            // one-byte body is Convert.ToByte(false), formatted as "00".
            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0103, 4));
            sbMsgBody.Append("0001");
            sbMsgBody.Append(string.Format("{0:X2}", Convert.ToByte(false)));

            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0104, 4));
            sbMsgBody.Append("0001");
            sbMsgBody.Append("00");

            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0301, 4));
            sbMsgBody.Append("0001");
            sbMsgBody.Append("00");

            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0D01, 4));
            // The user ID length is the character count as 4 uppercase hex digits, for example 6
            // characters give "0006"; Convert.ToUInt16 throws OverflowException above 65535.
            sbMsgBody.Append(string.Format("{0:X4}", Convert.ToUInt16(stLoginInfo.strUserId.Length)));
            sbMsgBody.Append(CCommonFunctionsLib.StringToHexValue(stLoginInfo.strUserId));

            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0901, 4));

            // The password is passed through Encrypt and then BinToHexString. The length item
            // counts characters of that result, which StringToHexValue then encodes as the body.
            string strUserEncrPwd = CCommonFunctionsLib.Encrypt(stLoginInfo.strUserPwd, 12345);
            strUserEncrPwd = CCommonFunctionsLib.BinToHexString(strUserEncrPwd, strUserEncrPwd.Length);
            sbMsgBody.Append(string.Format("{0:X4}", Convert.ToUInt16(strUserEncrPwd.Length)));
            sbMsgBody.Append(CCommonFunctionsLib.StringToHexValue(strUserEncrPwd));

            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0501, 4));
            sbMsgBody.Append(string.Format("{0:X4}", stLoginInfo.strMyIPAddr.Length));
            // Address, version, server IP and product name items all use the character count of
            // their string as length.
            sbMsgBody.Append(CCommonFunctionsLib.StringToHexValue(stLoginInfo.strMyIPAddr));

            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0404, 4));
            sbMsgBody.Append("0002");
            sbMsgBody.Append("0000");

            string strClientVersion = "A.0Aa";
            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0D4C, 4));
            sbMsgBody.Append(string.Format("{0:X4}", strClientVersion.Length));
            sbMsgBody.Append(CCommonFunctionsLib.StringToHexValue(strClientVersion));

            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0D73, 4));
            sbMsgBody.Append(string.Format("{0:X4}", stLoginInfo.strServerIP.Length));
            sbMsgBody.Append(CCommonFunctionsLib.StringToHexValue(stLoginInfo.strServerIP));

            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0330, 4));
            sbMsgBody.Append("0001");
            sbMsgBody.Append("02");

            // The product name is read from GetProductName each time a login is sent.
            string strProductName = CCommonFunctionsLib.GetProductName();
            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0D75, 4));
            sbMsgBody.Append(string.Format("{0:X4}", strProductName.Length));
            sbMsgBody.Append(CCommonFunctionsLib.StringToHexValue(strProductName));

            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            // Login addresses server and client 1, while the other requests here use 17, 2 or 3.
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x0101, 4);
            stSendMsgToServer.iServerID = 1;
            stSendMsgToServer.iClientID = 1;
            stSendMsgToServer.strSelfKey = "00000000";
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = sbMsgBody.ToString();

            // Returns UCCToUCSSendMsg's result unchanged, as every sender in this class does.
            return UCCToUCSSendMsg(stSendMsgToServer);
        }

        public Boolean SendCliLogOutReq()
        {
            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x010B, 4);
            stSendMsgToServer.iServerID = 1;
            stSendMsgToServer.iClientID = 1;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = "";

            // Resetting the flag makes the next SendMyPresenceChgReq send 1 in item 0x0143 again.
            bIsFirstPreChgReq = true;
            
            return UCCToUCSSendMsg(stSendMsgToServer);
        }

        public Boolean SendCliProfileChangeReq()
        {
            StringBuilder sbMsgBody = new StringBuilder();

            // The body is a single item ID with no length or value following it.
            sbMsgBody.Append("0D34");

            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x010F, 4);
            stSendMsgToServer.iServerID = 17; 
            stSendMsgToServer.iClientID = 17;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = sbMsgBody.ToString();

            return UCCToUCSSendMsg(stSendMsgToServer);
        }

        public Boolean SendCliPBXInfoChangeReq(string strPBXId, string strPBXPwd, string strPBXMac)
        {
            string strMsgTemp;
            StringBuilder sbMsgBody = new StringBuilder();

            strMsgTemp = CCommonFunctionsLib.IntToHex(0x0D36);
            sbMsgBody.Append(strMsgTemp);
            // Lengths here are Encoding.Default byte counts, so a character that encodes to
            // several bytes adds more than 1.
            sbMsgBody.Append(string.Format("{0:X4}", Encoding.Default.GetByteCount(strPBXId)));
            sbMsgBody.Append(CCommonFunctionsLib.StringToHexValue(strPBXId));

            strMsgTemp = CCommonFunctionsLib.IntToHex(0x0D37);
            sbMsgBody.Append(strMsgTemp);
            sbMsgBody.Append(string.Format("{0:X4}", Encoding.Default.GetByteCount(strPBXPwd)));
            sbMsgBody.Append(CCommonFunctionsLib.StringToHexValue(strPBXPwd));

            strMsgTemp = CCommonFunctionsLib.IntToHex(0x0801);
            sbMsgBody.Append(strMsgTemp);
            sbMsgBody.Append(string.Format("{0:X4}", Encoding.Default.GetByteCount(strPBXMac)));
            sbMsgBody.Append(CCommonFunctionsLib.StringToHexValue(strPBXMac));

            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            // Function 0x0111 to server 17, with the body items in the order ID, password and then
            // MAC.
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x0111, 4);
            stSendMsgToServer.iServerID = 17;
            stSendMsgToServer.iClientID = 17;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = sbMsgBody.ToString();

            return UCCToUCSSendMsg(stSendMsgToServer);
        }

        public Boolean SendCliPingReq()
        {
            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x0113, 4);
            stSendMsgToServer.iServerID = 17;
            stSendMsgToServer.iClientID = 17;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = "";

            return UCCToUCSSendMsg(stSendMsgToServer);
        }

        public void SendCliSIPRegisterReq()
        {
            try
            {
                // The only difference between the branches is the last dllSetFromURI argument, 1
                // with NAT and 0 without.
                if (stLoginInfo.bIsUseNAT == true)
                {
                    UCProtocolWrapper.dllSetFromURI(stLoginInfo.strMyKey, stLoginInfo.strMyIPAddr, 0, 1);
                }
                else
                {
                    UCProtocolWrapper.dllSetFromURI(stLoginInfo.strMyKey, stLoginInfo.strMyIPAddr, 0, 0);
                }

                // Registration starts only after the From URI is set. An exception from either
                // native call is shown in a message box and the method returns normally, so
                // callers get no failure signal.
                UCProtocolWrapper.dllPtcToUCSRegister();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public Boolean SendCliOAMValueReq()
        {
            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x0115, 4);
            stSendMsgToServer.iServerID = 17;
            stSendMsgToServer.iClientID = 17;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = "";

            return UCCToUCSSendMsg(stSendMsgToServer);
        }

        public Boolean SendCliDirInfoReq()
        {
            string strMsgTemp;
            StringBuilder sbMsgBody = new StringBuilder();

            strMsgTemp = CCommonFunctionsLib.IntToHex(0x0303);
            sbMsgBody.Append(strMsgTemp);
            sbMsgBody.Append("0001");
            // IntToHex(2, 2) gives the one-byte body "02", matching the declared length 0001 of
            // item 0x0303.
            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(2, 2));

            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x0201, 4);
            stSendMsgToServer.iServerID = 2;
            stSendMsgToServer.iClientID = 2;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = sbMsgBody.ToString();

            return UCCToUCSSendMsg(stSendMsgToServer);
        }


        public Boolean SendCliUserSearchReq(int iAddrCategory, string strSearchFields, string strKeyString)
        {
            string strMsgTemp;
            StringBuilder sbMsgBody = new StringBuilder();

            strMsgTemp = CCommonFunctionsLib.IntToHex(0x0303);
            sbMsgBody.Append(strMsgTemp);
            sbMsgBody.Append("0001");
            // iAddrCategory is written as two hex digits to match the declared one-byte length, so
            // it has to lie in 0 to 255.
            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(iAddrCategory, 2));

            strMsgTemp = CCommonFunctionsLib.IntToHex(0x0D1D);
            sbMsgBody.Append(strMsgTemp);
            // The search fields and key string use the Encoding.Default byte count as length and
            // ConvCharStrToHex for the body.
            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(Encoding.Default.GetByteCount(strSearchFields), 4));
            sbMsgBody.Append(CCommonFunctionsLib.ConvCharStrToHex(strSearchFields));

            strMsgTemp = CCommonFunctionsLib.IntToHex(0x0D1E);
            sbMsgBody.Append(strMsgTemp);
            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(Encoding.Default.GetByteCount(strKeyString), 4));
            sbMsgBody.Append(CCommonFunctionsLib.ConvCharStrToHex(strKeyString));

            // Two fixed 4-byte integers follow, 400 in item 0x0455 and 100 in item 0x0456, each as
            // 8 hex digits; for example 400 becomes "00000190".
            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0455));
            sbMsgBody.Append("0004");
            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(400, 8));

            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0456));
            sbMsgBody.Append("0004");
            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(100, 8));

            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x0203, 4);
            stSendMsgToServer.iServerID = 2;
            stSendMsgToServer.iClientID = 2;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = sbMsgBody.ToString();

            return UCCToUCSSendMsg(stSendMsgToServer);
        }

        public Boolean SendCliMyPswdChangeReq(string strUserPswd)
        {
            string strMsgTemp;
            StringBuilder sbMsgBody = new StringBuilder();

            strMsgTemp = CCommonFunctionsLib.IntToHex(0x0901, 4);
            sbMsgBody.Append(strMsgTemp);

            strMsgTemp = CCommonFunctionsLib.Encrypt(strUserPswd, 12345);
            strMsgTemp = CCommonFunctionsLib.BinToHexString(strMsgTemp, strMsgTemp.Length);
            // The length is the Encoding.Default byte count of the BinToHexString result, which
            // StringToHexValue then encodes.
            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(Encoding.Default.GetByteCount(strMsgTemp), 4));
            sbMsgBody.Append(CCommonFunctionsLib.StringToHexValue(strMsgTemp));

            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x020B, 4);
            stSendMsgToServer.iServerID = 17;
            stSendMsgToServer.iClientID = 17;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = sbMsgBody.ToString();

            return UCCToUCSSendMsg(stSendMsgToServer);
        }

        public Boolean SendCliAdminMsgInfoReq()
        {
            string strMsgTemp;
            StringBuilder sbMsgBody = new StringBuilder();

            // Same one-item body as SendCliDirInfoReq, but sent with function 0x020F.
            strMsgTemp = CCommonFunctionsLib.IntToHex(0x0303);
            sbMsgBody.Append(strMsgTemp);
            sbMsgBody.Append("0001");
            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(2, 2));

            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x020F, 4);
            stSendMsgToServer.iServerID = 2;
            stSendMsgToServer.iClientID = 2;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = sbMsgBody.ToString();

            return UCCToUCSSendMsg(stSendMsgToServer);
        }

        public Boolean SendCliEditableUserInfoReq()
        {
            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();

            return UCCToUCSSendMsg(stSendMsgToServer);
        }


        public Boolean SendCliLDAPProxySearchReq(OnRcvLdapProxySearchInd delegateLdapSearchResult, int iLDAPServerKey, 
                                                    Boolean bLoginneed, string strLDAPUserID, string strLDAPUserPswd, string  strLDAPSearchStr)
        {
            // The callback is stored in a field before sending, so a second search replaces the
            // handler of one still pending.
            delegateLdapSearchResultHandle = delegateLdapSearchResult;

            StringBuilder sbMsgBody = new StringBuilder();

            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x870B, 4));
            sbMsgBody.Append("0004");
            // The server key goes out as a 4-byte item, 8 hex digits.
            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(iLDAPServerKey,8));

            // User ID and password items are added only when bLoginneed is true; otherwise the
            // search string item follows the server key directly.
            if(bLoginneed == true)
            {
                sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0D5B, 4));
                sbMsgBody.Append(CCommonFunctionsLib.IntToHex(Encoding.Default.GetByteCount(strLDAPUserID), 4));
                sbMsgBody.Append(CCommonFunctionsLib.ConvCharStrToHex(strLDAPUserID));

                sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0D5C, 4));
                sbMsgBody.Append(CCommonFunctionsLib.IntToHex(Encoding.Default.GetByteCount(strLDAPUserPswd), 4));
                sbMsgBody.Append(CCommonFunctionsLib.ConvCharStrToHex(strLDAPUserPswd));
            }

            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0D5D, 4));
            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(Encoding.Default.GetByteCount(strLDAPSearchStr), 4));
            sbMsgBody.Append(CCommonFunctionsLib.ConvCharStrToHex(strLDAPSearchStr));

            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x0213, 4);
            stSendMsgToServer.iServerID = 2;
            stSendMsgToServer.iClientID = 2;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = sbMsgBody.ToString();

            return UCCToUCSSendMsg(stSendMsgToServer);
        }

        public Boolean SendLocalPBXListReq()
        {
            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x0215, 4);
            stSendMsgToServer.iServerID = 2;
            stSendMsgToServer.iClientID = 2;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = "";

            return UCCToUCSSendMsg(stSendMsgToServer);
        }

        public Boolean SendLDAPValueReq()
        {
            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x0B32, 4);
            stSendMsgToServer.iServerID = 17;
            stSendMsgToServer.iClientID = 17;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = "";

            return UCCToUCSSendMsg(stSendMsgToServer);
        }

        #endregion

        // Photo information..
        #region CcR Client Photo...
        public Boolean SendPictureInfoReq(string strOwnKey)
        {
            // strOwnKey is appended as it is after a declared length of 4 bytes, so it has to be
            // exactly 8 hex digits already.
            StringBuilder sbMsgBody = new StringBuilder(100);

            sbMsgBody.Append("0701");
            sbMsgBody.Append("0004");
            sbMsgBody.Append(strOwnKey);

            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x1101, 4);
            stSendMsgToServer.iServerID = 17;
            stSendMsgToServer.iClientID = 17;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = sbMsgBody.ToString();

            return UCCToUCSSendMsg(stSendMsgToServer);
        }

        public Boolean SendChgPictureReq(string strOwnKey, string strPicture)
        {
            StringBuilder sbMsgBody = new StringBuilder();

            sbMsgBody.Append("0701");
            sbMsgBody.Append("0004");
            sbMsgBody.Append(strOwnKey);

            sbMsgBody.Append("0D35");
            // strPicture is already hex text, so its byte length is half its character count; for
            // example 2000 characters give "03E8".
            sbMsgBody.Append(CCommonFunctionsLib.IntToHex(strPicture.Length / 2, 4));
            sbMsgBody.Append(strPicture);

            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x1103, 4);
            stSendMsgToServer.iServerID = 17;
            stSendMsgToServer.iClientID = 17;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = sbMsgBody.ToString();

            // This is the only sender here that uses UCCToUCSSendMsgMulti instead of
            // UCCToUCSSendMsg.
            return UCCToUCSSendMsgMulti(stSendMsgToServer);
        }
        #endregion

        // Note
        #region CcR Client Note
        public Boolean SendSavedNoteReq()
        {
            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x0304, 4);
            stSendMsgToServer.iServerID = 3;
            stSendMsgToServer.iClientID = 3;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = "";

            return UCCToUCSSendMsg(stSendMsgToServer);
        }
        #endregion

        public bool SendMyPresenceChgReq(int iIMStatus, string strIMUserDefined, int iVideoStatus)
        {
            StringBuilder strMsgBody = new StringBuilder();

            strMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0306, 4));
            strMsgBody.Append("0001");
            // iIMStatus and iVideoStatus are each written as two hex digits under a one-byte
            // length, so both must lie in 0 to 255.
            strMsgBody.Append(CCommonFunctionsLib.IntToHex(iIMStatus, 2));

            strMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0D0F, 4));
            // The user-defined status text has its length in Encoding.Default bytes and is encoded
            // with ConvCharStrToHex.
            strMsgBody.Append(CCommonFunctionsLib.IntToHex(Encoding.Default.GetByteCount(strIMUserDefined), 4));
            strMsgBody.Append(CCommonFunctionsLib.ConvCharStrToHex(strIMUserDefined));

            strMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0143, 4));
            strMsgBody.Append("0001");

            // Item 0x0143 carries 1 only while bIsFirstPreChgReq is set (SendCliLogOutReq sets
            // it), then 0. The flag is cleared before the send, so a failed send still uses it up.
            if (bIsFirstPreChgReq == true)
            {
                strMsgBody.Append(CCommonFunctionsLib.IntToHex(1, 2));
                bIsFirstPreChgReq = false;
            }
            else
            {
                strMsgBody.Append(CCommonFunctionsLib.IntToHex(0, 2));
            }

            strMsgBody.Append(CCommonFunctionsLib.IntToHex(0x0325, 4));
            strMsgBody.Append("0001");
            strMsgBody.Append(CCommonFunctionsLib.IntToHex(iVideoStatus, 2));
            
            strMsgBody.Append(CCommonFunctionsLib.IntToHex(0x041F, 4));
            strMsgBody.Append("0001");
            // Item 0x041F always carries 1.
            strMsgBody.Append(CCommonFunctionsLib.IntToHex(1, 2));

            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            // The function code is the same value as the first item ID, 0x0306.
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x0306, 4); 
            stSendMsgToServer.iServerID = 3;
            stSendMsgToServer.iClientID = 3;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = strMsgBody.ToString();

            return UCCToUCSSendMsg(stSendMsgToServer);
        }

        public Boolean SendSavedNoteCountReq()
        {
            SendMsgToUCServer stSendMsgToServer = new SendMsgToUCServer();
            // Empty-body request to server and client 3, like SendSavedNoteReq, but with function
            // 0x030E.
            stSendMsgToServer.strFuncCode = CCommonFunctionsLib.IntToHex(0x030E, 4);
            stSendMsgToServer.iServerID = 3;
            stSendMsgToServer.iClientID = 3;
            stSendMsgToServer.strSelfKey = stLoginInfo.strMyKey;
            stSendMsgToServer.strPeerKey = DEFAULT_KEY.ToString();
            stSendMsgToServer.strMsgBody = "";

            return UCCToUCSSendMsg(stSendMsgToServer);
        }
    }
}

/*
 * Builds request messages for the UC server and sends them. The requests cover presence, member
 * enable and disable, buddy groups, receive history, call-routing scenarios and ICR forwarding,
 * and chat rooms. Most methods assemble a body in a StringBuilder as hex text of tag-length-value
 * fields: a 4-digit hex tag from CProtocol.ECMTagType, a 4-digit hex byte length, then the value,
 * and the order of the appends is the field order in the message. The body goes into a new
 * SendMsgToUCServer with a 4-digit hex function code, a matching server and client ID per area,
 * the self key from stLoginInfo.strMyKey and DEFAULT_KEY as peer key. The message is then passed
 * to UCCToUCSSendMsg, whose bool is returned unchanged, so stLoginInfo must be filled before any
 * of these calls. The last method instead starts a SIP invite through the native protocol wrapper
 * and returns its int result.
 */
using System;
using System.Text;
using System.Windows.Forms;


namespace WelroRio
{
    public partial class UCClientHandler
    {
        /*========================================================================
        SOAP 메세지 전송 함수
        =========================================================================*/
        #region SendPresenceInfChgReq

        /// <summary>
        /// 프리젠스 정보 변경 요청
        /// </summary>
        /// <param name="stPresInfo"> 프리젠스 정보</param>
        /// <returns>전송 성공 여부</returns>
        public bool SendPresenceInfChgReq(PresenceInfo stPresInfo)
        {
            // Builds three tagged fields in a fixed order: the member key, the presence flag and
            // the block flag. The body is then wrapped with F_PRS_PRESENCE_ATTR_MOD. A null
            // stPresInfo would throw on the first member access before anything is sent.
            StringBuilder sbRxBuffer = new StringBuilder();
            // The message object is filled field by field below; a field left unset keeps whatever
            // default SendMsgToUCServer gives it.
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            //PrsKey
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCPRESMEMKEY, 4)); //PresenceKey
            sbRxBuffer.Append("0004"); //4 = Unsigned Int length

            // strKeyValue is not parsed or converted here: its text goes straight into the body,
            // so the caller must supply it already as 8 hex digits to fill the 4-byte length
            // declared just before. The list methods further down take decimal strings and convert
            // them instead.
            sbRxBuffer.Append(stPresInfo.strKeyValue); //KeyValue

            //PrsType
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_PRSTYPE, 4)); //PresenceType
            sbRxBuffer.Append("0001"); //1 = tinyint length
            // The flag becomes the one-byte value that the "0001" length announces, so it adds two
            // hex digits to the body whether it is true or false.
            sbRxBuffer.Append(CCommonFunctionsLib.ConvBoolTo1ByteHex(stPresInfo.bIsPresence)); //bool -> 1byte

            // The block flag follows the presence flag as a separate tagged field with the same
            // 1-byte layout, not as a bit packed into the presence byte.
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_BLOCK, 4)); //Block
            sbRxBuffer.Append("0001"); //1 = tinyint length
            sbRxBuffer.Append(CCommonFunctionsLib.ConvBoolTo1ByteHex(stPresInfo.bIsBlocked)); //bool -> 1byte

            // This function code marks a single-member attribute change; the list variant below
            // uses F_PRS_LST_PRESENCE_ATTR_MOD with an untagged entry layout instead.
            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_PRS_PRESENCE_ATTR_MOD, 4);
            // Presence and group requests in this file use 3 for both IDs; history requests use 4,
            // scenario and ICR requests 5, and chat requests 6.
            stPtcData.iServerID = 3;
            stPtcData.iClientID = 3;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            // Every request that fills its message in this file sets the peer key to DEFAULT_KEY
            // as text; only the self key identifies a user in the header.
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            // The body is read from the builder only after every field is appended, so any field
            // appended after this point would not be sent.
            stPtcData.strMsgBody = sbRxBuffer.ToString();

            // The cast is to the type the variable already has; the bool is whatever
            // UCCToUCSSendMsg reports, with no retry or logging here.
            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendPresenceInfChgReq

        #region SendPresnceInfsChgReq

        /// <summary>
        /// 프리젠스 정보 변경 요청
        /// </summary>
        /// <param name="stPreInfos"> 프리젠스 정보 </param>
        /// <returns>전송 성공 여부</returns>
        public bool SendPresnceInfsChgReq(PresenceInfo[] stPreInfos)
        {
            // Two builders are used so the entries can be collected separately from the list
            // header; the header is written first and the collected entries are copied in after
            // it.
            StringBuilder sbRxBuffer = new StringBuilder();
            StringBuilder sbBodyBuffer = new StringBuilder();
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            // Each entry is key, presence flag and block flag with no per-entry tag or length, so
            // the receiver must split entries by fixed width. An empty array yields a header with
            // length 0 and no entries; a null array throws NullReferenceException on Length.
            for (int i = 0; i < stPreInfos.Length; i++)
            {
                sbBodyBuffer.Append(stPreInfos[i].strKeyValue);
                sbBodyBuffer.Append(CCommonFunctionsLib.ConvBoolTo1ByteHex(stPreInfos[i].bIsPresence));
                sbBodyBuffer.Append(CCommonFunctionsLib.ConvBoolTo1ByteHex(stPreInfos[i].bIsBlocked));
            }

            //PrsInfoList
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_PRSINFLIST));

            //Length
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(6 * stPreInfos.Length, 4));

            // The length written just before counts six bytes per entry, the 4-byte key plus two
            // 1-byte flags. For three entries it is 18, and the appended entries are 36 hex digits
            // long only if every strKeyValue is exactly 8 hex digits.
            sbRxBuffer.Append(sbBodyBuffer.ToString());

            // This list function code tells the receiver to read the untagged entry layout above
            // rather than the three tagged fields of SendPresenceInfChgReq.
            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_PRS_LST_PRESENCE_ATTR_MOD, 4);

            stPtcData.iServerID = 3;
            stPtcData.iClientID = 3;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendPresnceInfsChgReq

        /*========================================================================
        SOAP 메세지 전송 함수
        =========================================================================*/
        #region SendAddEnaPreMemInfReq

        /// <summary>
        /// 인터넷 부재 중 등록 설정 요청
        /// </summary>
        /// <param name="strKeyValue">부재 중 등록 ID</param>
        /// <returns>전송 성공 여부</returns>
        public bool SendAddEnaPreMemReq(string strKeyValue)
        {
            // Sends one member key with F_PRS_PRESENCEMEM_ENABLE. The body is the same single key
            // field that SendDelDisPreMemReq builds, so only the function code distinguishes
            // enabling from disabling.
            StringBuilder sbRxBuffer = new StringBuilder();

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCPRESMEMKEY, 4));
            sbRxBuffer.Append("0004"); //4 = Unsigned Int length

            // The key text is appended unchanged and has to be 8 hex digits already to match the
            // 4-byte length; no parsing happens here, so bad input is sent rather than rejected.
            sbRxBuffer.Append(strKeyValue); //KeyValue

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_PRS_PRESENCEMEM_ENABLE, 4);
            stPtcData.iServerID = 3;
            stPtcData.iClientID = 3;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendAddEnaPreMemInfReq

        #region SendAddEnaPreMemInfsReq

       /// <summary>
       /// 인터넷 부재 중 등록 일괄 설정 요청
       /// </summary>
       /// <param name="strKeys"> 부재 중 등록 KEY 배열</param>
       /// <returns>전송 성공 여부</returns>
        public bool SendAddEnaPreMemsReq(string[] strKeys)
        {
            // Unlike the single-key form, keys here arrive as decimal strings and go through
            // int.Parse. A non-numeric key throws FormatException and one outside Int32 range
            // throws OverflowException, in both cases before UCCToUCSSendMsg is reached.
            StringBuilder sbRxBuffer = new StringBuilder();

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            //IDList
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCPRESMEMKEYLIST, 4));

            //Length
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(strKeys.Length * 4, 4));

            // The length written just before is 4 bytes per key. For keys "10", "20" and "30" it
            // is 12, and this loop then appends three 8-digit hex values, 24 hex digits or 12
            // bytes, matching that length.
            for (int i = 0; i < strKeys.Length; i++)
            {
                sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(int.Parse(strKeys[i]), 8));
            }


            // F_PRS_LST_PRESENCEMEM_ENABLE selects the list form; an empty array still sends a
            // list field with length 0 and no keys.
            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_PRS_LST_PRESENCEMEM_ENABLE, 4);
            stPtcData.iServerID = 3;
            stPtcData.iClientID = 3;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendAddEnaPreMemInfsReq

       /*========================================================================
        SOAP 메세지 전송 함수
        =========================================================================*/
        #region SendDelDisPreMemInfReq

        public bool SendDelDisPreMemReq(string strKeyValue)
        {
            // The body layout matches SendAddEnaPreMemReq field for field, including the
            // unconverted key text, so a change to how that key is encoded has to be made in both
            // methods.
            StringBuilder sbRxBuffer = new StringBuilder();

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCPRESMEMKEY, 4));
            sbRxBuffer.Append("0004"); //4 = Unsigned Int length

            sbRxBuffer.Append(strKeyValue); //KeyValue

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_PRS_PRESENCEMEM_DISABLE, 4);
            stPtcData.iServerID = 3;
            stPtcData.iClientID = 3;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendDelDisPreMemInfReq

        /*========================================================================
        SOAP 메세지 전송 함수
        =========================================================================*/
        #region SendSendMyInfChgReq

        public bool SendMyInfChgReq(ParamInfos clsParams)
        {
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendMyInfChgReq

        #region SendSendTodayUserMsgChgReq

        /// <summary>
        /// Sends the user's note text with F_PRS_PRESENCE_NOTE_MOD as a single variable-length
        /// field whose length is measured in encoded bytes.
        /// </summary>
        public bool SendTodayUserMsgChgReq(string strUserMsg)
        {
            StringBuilder sbRxBuffer = new StringBuilder();

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();
           
            // The length is the byte count under Encoding.Default rather than strUserMsg.Length,
            // so characters that encode to more than one byte are counted at their full width. The
            // hex text from ConvCharStrToHex has to cover the same number of bytes for the
            // receiver to locate the end of the field. An empty message gives length 0 and no
            // value digits; a null message throws ArgumentNullException here.
            int iBufferLen = System.Text.Encoding.Default.GetByteCount(strUserMsg);

            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_PRESNOTE, 4));
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(iBufferLen, 4));
            sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strUserMsg));

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_PRS_PRESENCE_NOTE_MOD, 4);
            stPtcData.iServerID = 3;
            stPtcData.iClientID = 3;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendSendTodayUserMsgChgReq

        /*========================================================================
        SOAP 메세지 전송 함수
        =========================================================================*/
        #region SendSendPreGrpInfoReq

        public bool SendPreGrpInfoReq()
        {
            // Asks for the group list with F_GRP_LIST_SELECT_SERVER; no parameter is needed, so
            // the body is the empty string rather than an empty tagged field.
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_GRP_LIST_SELECT_SERVER, 4);
            stPtcData.iServerID = 3;
            stPtcData.iClientID = 3;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString(); ;
            stPtcData.strMsgBody = "";

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendSendPreGrpInfoReq

        #region SendSendPreGrpAddDelReq

        public bool SendPreGrpAddDelReq(int iAddOrDel, string strGrpKey, string strGrpName)
        {
            // Always sends the add-or-delete field, then the group key and the group name each
            // only when it is non-empty, so a caller leaves a field out by passing an empty
            // string.
            StringBuilder sbRxBuffer = new StringBuilder();

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            //AddOrDel
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_ADDORDEL, 4));
            sbRxBuffer.Append("0001"); //1 = tinyint length

            // Prefixing "0" to the decimal text of iAddOrDel forms the one-byte hex value: 1
            // becomes "01" and 2 becomes "02". This yields exactly two digits only for values 0
            // through 9.
            sbRxBuffer.Append("0");//1 = Add, 2 = Del
            sbRxBuffer.Append(iAddOrDel.ToString());

            // The test compares only with the empty string; null is not equal to "", so a null key
            // enters this branch and Int32.Parse throws ArgumentNullException.
            if (strGrpKey != "")
            {
                //Grp_Key
                sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_GRPKEY, 4));
                sbRxBuffer.Append("0004"); //4 = Unsigned Int length

                // The group key arrives as a decimal string and is converted, so "255" is written
                // as the 4-byte value 255 in 8 hex digits; non-numeric text throws
                // FormatException.
                sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(Int32.Parse(strGrpKey), 8));//Grp_Key
            }

            if (strGrpName != "")
            {
                //Grp_Name
                sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_GRPNAME, 4));
                // The name length is the Encoding.Default byte count, so characters that take two
                // bytes are measured at two each. A length of 0 cannot occur here because the
                // branch requires a non-empty name.
                sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(System.Text.Encoding.Default.GetByteCount(strGrpName), 4)); //가변 Length

                sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strGrpName));//Grp_Name
            }

            // One function code covers both operations; the add-or-delete field at the start of
            // the body is what separates them in the message.
            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_GRP_ADDDEL_SERVER, 4);
            stPtcData.iServerID = 3;
            stPtcData.iClientID = 3;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString(); ;

            stPtcData.strMsgBody = sbRxBuffer.ToString();


            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendSendPreGrpAddDelReq

        #region SendSendPreGrpNameChgReq

        public bool SendPreGrpNameChgReq(string strGrpKey, string strNewGrpName)
        {
            // Both fields are mandatory here: the group key is always parsed and the new name
            // always written. An empty strGrpKey throws FormatException, while an empty name sends
            // a name field of length 0.
            StringBuilder sbRxBuffer = new StringBuilder();

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            //Grp_Key
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_GRPKEY, 4));
            sbRxBuffer.Append("0004"); //4 = Unsigned Int length
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(Int32.Parse(strGrpKey), 8));//Grp_Key

            //New_Grp_Name
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_GRPNAME, 4));
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(System.Text.Encoding.Default.GetByteCount(strNewGrpName), 4)); //가변 Length
            sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strNewGrpName));//Grp_Name

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_GRP_NAME_CHANGE_SERVER, 4);
            stPtcData.iServerID = 3;
            stPtcData.iClientID = 3;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString(); ;

            stPtcData.strMsgBody = sbRxBuffer.ToString();


            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendSendPreGrpNameChgReq

        #region SendSendPreGrpMemMovReq

        public bool SendPreGrpMemMovReq(string strMemKey, string strGrpKey)
        {
            // Moves one member into one group. Both keys are decimal strings converted with
            // Int32.Parse, unlike the member key in SendGetRemoteMonInfReq, which is passed
            // through as preformatted text.
            StringBuilder sbRxBuffer = new StringBuilder();

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            //Mem_Key
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCPRESMEMKEY, 4));
            sbRxBuffer.Append("0004"); //4 = Unsigned Int length
            // Member key comes first and target group key second, each as tag, "0004" and 8 hex
            // digits; swapping the order would swap the meaning of the two keys.
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(Int32.Parse(strMemKey), 8));//Mem_Key

            //Grp_Key
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_GRPKEY, 4));
            sbRxBuffer.Append("0004"); //4 = Unsigned Int length
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(Int32.Parse(strGrpKey), 8));//Grp_Key

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_GRP_MEM_ONE_GROUP_MOVE_SERVER, 4);
            stPtcData.iServerID = 3;
            stPtcData.iClientID = 3;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString(); ;

            stPtcData.strMsgBody = sbRxBuffer.ToString();


            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendSendPreGrpMemMovReq

        #region SendGetRemoteMonInfReq

        public bool SendGetRemoteMonInfReq(string strKey)
        {
            // Reads remote information for one member with F_PRS_REMOTE_INF_READ; the key text is
            // appended unchanged after the 4-byte length, so it must already be 8 hex digits.
            StringBuilder sbRxBuffer = new StringBuilder();

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            //UCPresMemKey
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCPRESMEMKEY, 4));
            sbRxBuffer.Append("0004"); //4 = Unsigned Int length

            sbRxBuffer.Append(strKey); //KeyValue

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_PRS_REMOTE_INF_READ, 4);
            stPtcData.iServerID = 3;
            stPtcData.iClientID = 3;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendGetRemoteMonInfReq

        #region SendSetRemoteMonInfReq
        public bool SendSetRemoteMonInfReq(ParamInfos clsParams)
        {
            StringBuilder sbRxBuffer = new StringBuilder();

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendSetRemoteMonInfReq

        #region SendGetMemRemoteMonInfReq

       /// <summary>
       /// 재실 정보 제공 대상 정보 조회 요청 
       /// </summary>
       /// <param name="strMemkey">조회 대상 MEMber</param>
        public bool SendGetMemRemoteMonInfReq(string strMemkey)
        {
            // Produces the same body and function code as SendGetRemoteMonInfReq, so for the same
            // key the two methods send identical messages.
            StringBuilder sbRxBuffer = new StringBuilder();

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            //UCPresMemKey
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCPRESMEMKEY, 4));
            sbRxBuffer.Append("0004"); //4 = Unsigned Int length

            sbRxBuffer.Append(strMemkey); //KeyValue

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_PRS_REMOTE_INF_READ, 4);
            stPtcData.iServerID = 3;
            stPtcData.iClientID = 3;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendGetMemRemoteMonInfReq

        #region SendSendPreGrpMemsMovReq

        /// <summary>
        /// 회원 목록 이동 처리
        /// </summary>
        /// <param name="strKeys">회원키 리스트</param>
        /// <param name="strGrpKeys">그룹키 리스트</param>
        public bool SendPreGrpMemsMovReq(string[] strKeys, string[] strGrpKeys)
        {
            // Pairs member keys with group keys by index: entry i moves strKeys[i] into
            // strGrpKeys[i]. The loop bound comes from strKeys alone, so strGrpKeys must hold at
            // least as many items, or IndexOutOfRangeException is thrown partway through building.
            StringBuilder sbRxBuffer = new StringBuilder();

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            //IDList
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCPRESMEMKEYLIST, 4));

            //Length
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(strKeys.Length * 4 + strGrpKeys.Length * 4, 4));

            // The length written just before adds 4 bytes per member key and 4 per group key. With
            // two of each it is 16, and this loop writes four 8-digit values, 32 hex digits or 16
            // bytes.
            for (int i = 0; i < strKeys.Length; i++)
            {
                // Pairs are interleaved, member key then group key, rather than written as two
                // separate lists, so the receiver reads them two at a time.
                sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(Int32.Parse(strKeys[i]), 8));
                sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(Int32.Parse(strGrpKeys[i]), 8));
            }

            // This function code is the multi-member counterpart of the single move in
            // SendPreGrpMemMovReq, which sends tagged fields instead of an untagged pair list.
            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_GRP_MEM_MUL_GROUP_MOVE_SERVER, 4);
            stPtcData.iServerID = 3;
            stPtcData.iClientID = 3;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString(); ;

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendSendPreGrpMemsMovReq

        #region SendRHistoryInfReq
        /// <summary>
        /// 수신 이력 정보 제공 요청
        /// </summary>
        public bool SendRHistoryInfReq()
        {
            // Requests the receive history list with F_RHIS_READ and an empty body; history
            // requests use 4 for both IDs instead of the 3 used by presence requests.
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_RHIS_READ, 4);
            stPtcData.iServerID = 4;
            stPtcData.iClientID = 4;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString(); ;

            stPtcData.strMsgBody = "";


            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendRHistoryInfReq

        #region SendRecentLogReq

       /// <summary>
       /// 수신이력정보의 항목 중에서 비고 필드에 해당되는 정보를 DENM-(1027)기본프로토콜에 정의된 SOAP 메시지 
       /// (F_RHIS_ADD_LOG)를 이용하여 U/CS로 전송한다.
       /// </summary>
       /// <param name="iType">이력 구분 Bit Value</param>
       /// <param name="strDate">수신일자</param>
       /// <param name="strTime">수신시간</param>
       /// <param name="strDestNumber">수신번호</param>
       /// <param name="strCoLine">수신회선(MMS 필수)</param>
       /// <param name="strFileName">파일명(PPM 필수)</param>
       /// <param name="iFileSize">파일크기(PPM필수 1024 -> 1KB로 계산)</param>
       /// <param name="iSendResult">모바일 통신</param>
        public bool SendRecentLogReq(
            int iType, string strKey, string strDate, string strTime,
            string strDestNumber, string strCoLine, string strFileName, int iFileSize, int iSendResult
            )
        {
            // Adds one history entry with F_RHIS_ADD_LOG. Common fields come first, then extra
            // fields chosen by iType, all inside the range check below. When iType falls outside 1
            // to 24 no field is appended, and the message is still sent with an empty body.
            StringBuilder sbRxBuffer = new StringBuilder();

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            // Accepts only 1 through 24; for example, 0 or 25 skips every field, leaving
            // strMsgBody empty while the function code stays F_RHIS_ADD_LOG.
            if (iType > 0 && iType < 25)
            {
                // UC이력구분
                sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCLOGTYPE, 4));
                sbRxBuffer.Append("0001");
                // The type goes out as one byte in two hex digits, matching the "0001" length;
                // every accepted value, at most 24, fits in that byte.
                sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(iType, 2)); //CProtocol.ECMUCLogType의 각 타입의 2진수 값

                // UC이력Key
                sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCPRESMEMKEY, 4));
                sbRxBuffer.Append("0004");
                // strKey is appended unchanged under the member key tag, so it must already be 8
                // hex digits to fill the 4-byte length.
                sbRxBuffer.Append(strKey);

                // 수신일자
                sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCLOGDATE, 4));
                // Date and time lengths use string Length, which equals the byte count only while
                // those strings contain single-byte characters such as digits and separators.
                sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(strDate.Length, 4));
                sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strDate));

                // 수신시간
                sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCLOGTIME, 4));
                sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(strTime.Length, 4));
                sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strTime));

                // The four call types take the destination number and the trunk line; each is
                // written only when non-empty, so either can be left out by passing "".
                if (iType == (int)CProtocol.ECMUCLogType.IIKUc_LOG_CALL_SEND ||
                    iType == (int)CProtocol.ECMUCLogType.IIKUc_LOG_CALL_RECV ||
                    iType == (int)CProtocol.ECMUCLogType.IIKUc_LOG_CALL_MISS ||
                    iType == (int)CProtocol.ECMUCLogType.IIKUc_LOG_CALL_RECV_RESERV)
                {
                    if (strDestNumber != "")
                    {
                        // 수신번호
                        sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCDESTNUM, 4));
                        sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(strDestNumber.Length, 4));
                        sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strDestNumber));
                    }

                    if (strCoLine != "")
                    {
                        // 회선번호
                        sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_COLINE, 4));
                        sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(strCoLine.Length, 4));
                        sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strCoLine));
                    }
                }
                else if (iType == (int)CProtocol.ECMUCLogType.IIKUc_LOG_PAGE_SEND ||
                    iType == (int)CProtocol.ECMUCLogType.IIKUc_LOG_PAGE_RECV)
                {
                    // The two page types take only the destination number; strCoLine is ignored
                    // for them.
                    if (strDestNumber != "")
                    {
                        // 수신번호
                        sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCDESTNUM, 4));
                        sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(strDestNumber.Length, 4));
                        sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strDestNumber));
                    }
                }

                // This check stands apart from the call and page chain above, so it is evaluated
                // for every accepted type; only the two MMS types add the file fields.
                if (iType == (int)CProtocol.ECMUCLogType.IIKUc_LOG_MMS_SEND ||
                    iType == (int)CProtocol.ECMUCLogType.IIKUc_LOG_MMS_RECV)
                {
                    if (strFileName != "")
                    {
                        // 파일명
                        sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCLOGTITLE, 4));
                        // The file name length uses the Encoding.Default byte count, unlike the
                        // date, time and number fields, so a name with multi-byte characters is
                        // measured in bytes.
                        sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(System.Text.Encoding.Default.GetByteCount(strFileName), 4));
                        sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strFileName));
                    }
                    // 파일크기
                    sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_SIZE, 4));
                    // The size field is written for both MMS types even when strFileName is empty.
                    // iFileSize goes out as a 4-byte value in 8 hex digits exactly as given: 2048
                    // is sent as 2048, with no conversion to kilobytes in this method.
                    sbRxBuffer.Append("0004");
                    sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(iFileSize, 8));
                }
            }

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_RHIS_ADD_LOG, 4);
            stPtcData.iServerID = 4;
            stPtcData.iClientID = 4;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString(); ;

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendRecentLogReq

        #region SendRHistoryDelReq
        /// <summary>
        /// 수신 이력 정보 삭제 요청 
        /// </summary>
        /// <param name="strRHistoryKey">수신이력KEY</param>
        public bool SendRHistoryDelReq(string strRHistoryKey)
        {
            // Deletes one history entry with F_RHIS_DEL_LOG. The key goes under the UCLOGKEY tag
            // rather than the member key tag used by SendRecentLogReq, and strRHistoryKey is
            // appended as given text.
            StringBuilder sbRxBuffer = new StringBuilder();

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();
            
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCLOGKEY, 4)); //UC 이력 KEY(UCLogKey)
            sbRxBuffer.Append("0004"); //4 = Unsigned Int length

            sbRxBuffer.Append(strRHistoryKey); //KeyValue

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_RHIS_DEL_LOG, 4);
            stPtcData.iServerID = 4;
            stPtcData.iClientID = 4;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendRHistoryDelReq

        #region SendScenarioInfReq

        /// <summary>
        /// 시나리오 정보 조회 요청
        /// </summary>
        /// <param name="strClientKey">해당 사용자 키</param>
        public bool SendScenarioInfReq(string strClientKey)
        {
            // Reads a user's scenario with F_ICR_SCENARIO_READ; the client key uses the CLIENTKEY
            // tag and is appended as preformatted text. Scenario and ICR requests use 5 for both
            // IDs.
            StringBuilder sbRxBuffer = new StringBuilder();
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            // 조회 사용자키
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CLIENTKEY, 4));
            sbRxBuffer.Append("0004"); //4 = Unsigned Int length
            sbRxBuffer.Append(strClientKey); //KeyValue

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_ICR_SCENARIO_READ, 4);
            stPtcData.iServerID = 5;
            stPtcData.iClientID = 5;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion

        #region SendScenarioChgReq
        /// <summary>
        ///  시나리오 정보 변경 요청 
        /// </summary>
        /// <param name="clsParams">파라미터 인포</param>
        public bool SendScenarioChgReq(ParamInfos clsParams)
        {
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendScenarioChgReq

        #region SendScenarioDelReq

        /// <summary>
        /// 시나리오 정보 삭제 요청
        /// </summary>
        /// <param name="strCliKey">사용자KEY</param>
        /// <param name="strScenarioKey">시나리오KEY</param>
        public bool SendScenarioDelReq(string strCliKey, string strScenarioKey)
        {
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendScenarioDelReq

        #region SendICRScenarioValidReq
        public bool SendICRScenarioValidReq(string strCliKey, string strCalledStn, string strDestNumber)
        {
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendICRScenarioValidReq

        #region SendICRUserFwdReq

        /// <summary>
        /// ICR 사용자 착신정보 변경 요청
        /// </summary>
        /// <param name="strCliKey">사용자 키</param>
        /// <param name="strCalledStn">착신전화번호</param>
        /// <param name="iICRFwdType">착신타입</param>
        /// <param name="iICRType">ICR 사용타입</param>
        public bool SendICRUserFwdReq(string strCliKey, string strCalledStn, int iICRFwdType, int iICRType)
        {
            // Fields are client key, called number, forward type and ICR type, in that order. The
            // message object is created only after the body is complete, which does not change
            // what is sent.
            StringBuilder sbRxBuffer = new StringBuilder();

            //KeyValue
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CLIENTKEY, 4)); //ClientKey
            sbRxBuffer.Append("0004"); //4 = Unsigned Int length
            sbRxBuffer.Append(strCliKey); //KeyValue

            //착신전화번호
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CALLEDSTN, 4));
            // The called number's length is its character count, so it is expected to hold only
            // single-byte characters such as digits; an empty number sends length 0.
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(strCalledStn.Length, 4));
            sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strCalledStn));

            //착신타입
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_ICRFWDTYPE, 4));
            sbRxBuffer.Append("0001"); //1 = Unsigned tiny length
            // Each of the two type values goes out as one byte; the two-digit width covers values
            // 0 to 255.
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(iICRFwdType, 2));

            //ICR 사용타입
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_ICRTYPE, 4));
            sbRxBuffer.Append("0001"); //1 = Unsigned tiny length
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(iICRType, 2));

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            // F_ICR_WPN_CALLEDSTN_MOD applies the called number and both types to the user named
            // by strCliKey, which may differ from the self key in the header.
            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_ICR_WPN_CALLEDSTN_MOD, 4);
            stPtcData.iServerID = 5;
            stPtcData.iClientID = 5;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendICRUserFwdReq

        #region SendICRAgentChgReq

        /// <summary>
        /// ICR 대행자 정보 변경 요청
        /// </summary>
        /// <param name="iOptType">추가(1) / 연결(2) 구분</param>
        /// <param name="strOwnerKey">Owner Key</param>
        /// <param name="strAgentKey">대행자 App Key</param>
        public bool SendICRAgentChgReq(int iOptType, string strOwnerKey, string strAgentKey)
        {
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();


            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendICRAgentChgReq

        #region SendICRAgentDelReq

        /// <summary>
        /// ICR 대행자 정보 삭제 요청
        /// </summary>
        /// <param name="strOwnerKey">Owner Key</param>
        /// <param name="strAgentKey">Owner Agent Key</param>
        public bool SendICRAgentDelReq(string strOwnerKey, string strAgentKey)
        {
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendICRAgentDelReq

        #region SendICRAgentInfoReq

        /// <summary>
        /// ICR 대행자 정보 요청
        /// </summary>
        /// <param name="strCliKey">Agent 정보 조회 대상 사용자</param>
        public bool SendICRAgentInfoReq(string strCliKey)
        {
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendICRAgentInfoReq

        #region SendICRScenPriorityChgReq
        /// <summary>
        /// ICR 시나리오우선순위 정보 변경 요청
        /// </summary>
        /// <param name="strCliKey">사용자 키</param>
        /// <param name="clsParams">시나리오 착신정보 class</param>
        public bool SendICRScenPriorityChgReq(string strCliKey, ParamInfos[] clsParams)
        {
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendICRScenPriorityChgReq

        #region SendICRSimpleFwdInfReq

        /// <summary>
        /// ICR 간단착신정보 제공 요청
        /// </summary>
        public bool SendICRSimpleFwdInfReq()
        {
            // Reads the simple forwarding setting with F_ICR_SIMPLE_FWD_READ. There are no body
            // fields, so the only key sent is the self key taken from stLoginInfo.
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_ICR_SIMPLE_FWD_READ, 4);
            stPtcData.iServerID = 5;
            stPtcData.iClientID = 5;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = "";

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendICRSimpleFwdInfReq 

        #region SendICRSimpleFwdRegReq

        /// <summary>
        /// ICR 간단착신 등록 요청
        /// </summary>
        /// <param name="iFwdCondition">착신조건 구분</param>
        /// <param name="iDestType">착신목적지 구분</param>
        /// <param name="strMemKey">회원인 경우 회원키</param>
        /// <param name="strDesNumber">착신목적지에 따른 전화 번호</param>
        public bool SendICRSimpleFwdRegReq(int iFwdCondition, int iDestType, string strMemKey, string strDesNumber)
        {
            // Writes all four fields unconditionally: condition and destination type as one byte
            // each, the member key as given text, and the destination number with its character
            // count as length. The member key field is therefore sent even when the destination is
            // not a member, carrying whatever strMemKey holds.
            StringBuilder sbRxBuffer = new StringBuilder();

            //Fwd_Condition
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_FWDCONDITION, 4));
            sbRxBuffer.Append("0001");
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(iFwdCondition, 2));

            //Dest_Type
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_DESTTYPE, 4));
            sbRxBuffer.Append("0001");
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(iDestType, 2));

            //Mem_Key
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCPRESMEMKEY, 4));
            sbRxBuffer.Append("0004");
            sbRxBuffer.Append(strMemKey);

            //Des_Number
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_DESNUMBER, 4));
            // An empty strDesNumber gives length 0 and no value digits; a null one throws
            // NullReferenceException on Length before the message is built.
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(strDesNumber.Length, 4));
            sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strDesNumber));

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_ICR_SIMPLE_FWD_REG, 4);
            stPtcData.iServerID = 5;
            stPtcData.iClientID = 5;
            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendICRSimpleFwdRegReq

        #region SendICRMyAgentInfReq

        /// <summary>
        /// 자신 대행자 정보 조회 요청
        /// </summary>
        public bool SendICRMyAgentInfReq()
        {
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendICRMyAgentInfReq

        #region SendIMLeaveNoteReq

        public bool SendIMLeaveNoteReq(string strCliKey, string strDateInfo, string strTimeInfo, string strNoteInfo)
        {
            // Leaves a note with F_IM_CHAT_ROOM_NOTE: member key, date, time, then the message
            // text. Chat requests use 6 for both IDs.
            StringBuilder sbRxBuffer = new StringBuilder();
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            //Mem Key
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCPRESMEMKEY, 4));
            sbRxBuffer.Append("0004");
            sbRxBuffer.Append(strCliKey);

            //수신일자(Receive Date)
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCLOGDATE, 4));
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(strDateInfo.Length, 4));
            sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strDateInfo));

            //수신시간(Receive Time)
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCLOGTIME, 4));
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(strTimeInfo.Length, 4));
            sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strTimeInfo));

            //메시지,파일명 (Message, File Name)
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_MSG, 4));
            // Only the note text is measured with Encoding.Default; the date and time before it
            // use their character count.
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(System.Text.Encoding.Default.GetByteCount(strNoteInfo), 4));
            sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strNoteInfo));

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_IM_CHAT_ROOM_NOTE, 4);
            stPtcData.iServerID = 6;
            stPtcData.iClientID = 6;

            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendIMLeaveNoteReq

        #region SendIMRegMChatReq

        public bool SendIMRegMChatReq(IntPtr hWnd)
        {
            // Registers a multi-user chat room with F_IM_REG_M_CHAT_ROOM. strRoom is reused as
            // scratch text for several fields: empty for name, subject and password, then today's
            // date, then empty again.
            StringBuilder sbRxBuffer = new StringBuilder();
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();
            string strRoom = string.Empty;

            //Room Type
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_TYPE, 4));
            sbRxBuffer.Append("0001");
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMChatRoomType.IIKUc_M_CHAT_ROOM, 2));

            //Invite UI Handle
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCIMUIHANDLE, 4));
            sbRxBuffer.Append("0004");
            // The window handle is sent as a 4-byte value through hWnd.ToInt32; in a 64-bit
            // process ToInt32 throws OverflowException for a handle that does not fit in 32 bits.
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(hWnd.ToInt32(), 8));

            //채팅방명
            strRoom = "";
            // Name, subject and password go out with length "0000" and an empty value, so each
            // occupies only its tag and length.
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_NAME, 4));
            sbRxBuffer.Append("0000");
            sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strRoom));

            //채팅방송 제목
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_SUBJECT, 4));
            sbRxBuffer.Append("0000");
            sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strRoom));

            //Device Type
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_DEVICE_TYPE, 4));
            sbRxBuffer.Append("0001");
            // Device type is always 0, sent as one byte.
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(0, 2));

            //Password
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_PASSWORD, 4));
            sbRxBuffer.Append("0000");
            sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strRoom));

            //Member Key
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_SUBJECT, 4));
            sbRxBuffer.Append("0002");
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGProtocolType.MF_UC_IM_UMS_TYPE, 4)); //현재 MF_UC_IM_UMS_TYPE = 6 고정 
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_MEMBKEYLIST, 4));
            sbRxBuffer.Append("0000");
            sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(""));

            //채팅방 개설 일자
            DateTime dtTime = System.DateTime.Now;
            // Month and day are padded to two digits, so a month of 3 becomes 03 and the result is
            // always 10 characters for a four-digit year; that Length becomes the field length.
            strRoom = String.Format("{0}-{1:d2}-{2:d2}", dtTime.Year, dtTime.Month, dtTime.Day);

            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCLOGDATE, 4));
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(strRoom.Length, 4));
            sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strRoom));

            //채팅방 비밀번호 해쉬처리된 데이터(Password)
            strRoom = "";

            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_UCLOGDATE, 4));
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(strRoom.Length, 4));
            sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strRoom));

            //채팅방 소유자 키(Owner Key)
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_OWNER_KEY, 4));
            sbRxBuffer.Append("0004");
            // The owner key is the logged-in user's key appended as stored, the same value that
            // goes into strSelfKey below.
            sbRxBuffer.Append(stLoginInfo.strMyKey);

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_IM_REG_M_CHAT_ROOM, 4);
            stPtcData.iServerID = 6;
            stPtcData.iClientID = 6;

            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendIMRegMChatReq

        #region SendIMAccessMChatReq

        public bool SendIMAccessMChatReq(string strRoomKey, string strMemKey, string strPassword)
        {
            // Joins a multi-user room with F_IM_ACCESS_M_CHAT_ROOM. The room type is fixed to
            // IIKUc_M_CHAT_ROOM, and the room and member keys are appended as given text.
            StringBuilder sbRxBuffer = new StringBuilder();

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            //Room Type
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_TYPE, 4));
            sbRxBuffer.Append("0001");
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMChatRoomType.IIKUc_M_CHAT_ROOM, 2));

            //Room Key
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_KEY, 4));
            sbRxBuffer.Append("0004");
            sbRxBuffer.Append(strRoomKey);

            //Mem Key
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CLIENTKEY, 4));
            sbRxBuffer.Append("0004");
            sbRxBuffer.Append(strMemKey);

            //Password
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_PASSWORD, 4));
            // The password length is its character count; an empty password sends length 0 with no
            // value digits, and a null one throws NullReferenceException.
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(strPassword.Length, 4));
            sbRxBuffer.Append(CCommonFunctionsLib.ConvCharStrToHex(strPassword));


            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_IM_ACCESS_M_CHAT_ROOM, 4);
            stPtcData.iServerID = 6;
            stPtcData.iClientID = 6;

            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendIMAccessMChatReq

        #region SendIMByeMChatReq

        public bool SendIMByeMChatReq(int iIMType, string strRoomKey, string strMemKey)
        {
            // Leaves a room with F_IM_BYE_M_CHAT_ROOM. Unlike the access request, the room type
            // comes from iIMType as one byte, so the caller chooses which kind of room is left.
            StringBuilder sbRxBuffer = new StringBuilder();
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            //Room Type
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_TYPE, 4));
            sbRxBuffer.Append("0001");
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(iIMType, 2));

            //Room Key
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_KEY, 4));
            sbRxBuffer.Append("0004");
            sbRxBuffer.Append(strRoomKey);

            //Mem Key
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CLIENTKEY, 4));
            sbRxBuffer.Append("0004");
            sbRxBuffer.Append(strMemKey);


            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_IM_BYE_M_CHAT_ROOM, 4);
            stPtcData.iServerID = 6;
            stPtcData.iClientID = 6;

            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendIMByeMChatReq

        #region SendIMChatRoomInfReq

        public bool SendIMChatRoomInfReq()
        {
            // Reads the room list with F_IM_CHAT_ROOM_READ and an empty body; it passes stPtcData
            // without the cast the other methods use, which sends the same object.
            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_IM_CHAT_ROOM_READ, 4);
            stPtcData.iServerID = 6;
            stPtcData.iClientID = 6;

            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = "";

            return UCCToUCSSendMsg(stPtcData);
        }
        #endregion SendIMChatRoomInfReq

        #region SendIMChatRoomDelReq

        public bool SendIMChatRoomDelReq(string strRoomKey, string strMemKey)
        {
            // Deletes a room with F_IM_CHAT_ROOM_DEL: the room key, then strMemKey under the
            // CHATROOM_OWNER_KEY tag, both appended as given text.
            StringBuilder sbRxBuffer = new StringBuilder();

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            //Room Key
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_KEY, 4));
            sbRxBuffer.Append("0004");
            sbRxBuffer.Append(strRoomKey);

            //Mem Key
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_OWNER_KEY, 4));
            sbRxBuffer.Append("0004");
            sbRxBuffer.Append(strMemKey);


            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_IM_CHAT_ROOM_DEL, 4);
            stPtcData.iServerID = 6;
            stPtcData.iClientID = 6;

            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendIMChatRoomDelReq

        #region SendIMChatMemberInfReq

        public bool SendIMChatMemberInfReq(string strRoomKey, int iRoomType)
        {
             // Asks for a room's members with F_IM_CHAT_MEMBER_READ. The room type comes first and
             // must fit in one byte, followed by the room key as given text.
             StringBuilder sbRxBuffer = new StringBuilder();

            SendMsgToUCServer stPtcData = new SendMsgToUCServer();

            //Room Type
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_TYPE, 4));
            sbRxBuffer.Append("0001");
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex(iRoomType, 2));

            //Room Key
            sbRxBuffer.Append(CCommonFunctionsLib.IntToHex((int)CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_KEY, 4));
            sbRxBuffer.Append("0004");
            sbRxBuffer.Append(strRoomKey);

            stPtcData.strFuncCode = CCommonFunctionsLib.IntToHex((int)CProtocol.EMMFGFunctionCode.F_IM_CHAT_MEMBER_READ, 4);
            stPtcData.iServerID = 6;
            stPtcData.iClientID = 6;

            stPtcData.strSelfKey = stLoginInfo.strMyKey;
            stPtcData.strPeerKey = DEFAULT_KEY.ToString();

            stPtcData.strMsgBody = sbRxBuffer.ToString();

            return UCCToUCSSendMsg((SendMsgToUCServer)stPtcData);
        }
        #endregion SendIMChatMemberInfReq

        /// <summary>
        /// Starts a SIP invite through UCProtocolWrapper.dllPtcInviteSession instead of the
        /// UCCToUCSSendMsg path used by every other request here. It returns that call's int
        /// result, and values below 1 are logged as failure.
        /// </summary>
        public int SendSIPInviteReqMsgSend(int iAppType, string strPeerKey, string strData)
        {
            int iRet = 0;
            try
            {
                // A "\0" is appended to strData so the native call receives NUL-terminated text;
                // strPeerKey is passed without that addition.
                iRet = UCProtocolWrapper.dllPtcInviteSession(iAppType, strPeerKey, strData + "\0");
            }
            catch (Exception e)
            {
                // Any exception is shown to the user in a message box and then counts as failure,
                // because iRet keeps its initial 0.
                MessageBox.Show(e.Message);
            }

            // Zero and negative results are both logged as failure; the caller still receives the
            // raw value and can tell them apart.
            if (iRet < 1)
            {
                DebugTrace("[DEBUG_ERROR] SendSIPInviteReqMsgSend() failed");
            }
            else
            {
                DebugTrace("[DEBUG_INFO] SendSIPInviteReqMsgSend() success");
            }

            return iRet;
        }
    }
}

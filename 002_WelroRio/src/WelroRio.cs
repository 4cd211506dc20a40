/*
 * Shared vocabulary for the client, with no executable logic: enums for search scope, session
 * kinds, phone states, server result codes and presence-change bit flags; plain value-type records
 * for presence members, notes, voicemail groups and outgoing server messages; and delegate
 * signatures for UI and event callbacks. Callers pass these values between components, so the
 * numeric values of enum members are part of the contract and must not be renumbered casually.
 */
using System;

namespace WelroRio
{
    #region Common Enum types

    /// <summary>
    /// Explicit int base and sequential numbering give SHARED 0, OUTLOOK 1, LDAP 2, so an int cast
    /// yields those exact values.
    /// </summary>
    public enum SEARCH_CATEGORY : int
    {
        CATEGORY_SHARED = 0,
        CATEGORY_OUTLOOK,
        CATEGORY_LDAP
    };

    public enum SEARCH_MEMBER_FORM_TYPE : int
    {
        SEARCH_MEMBER_FORM_DEFALT = 0,
        SEARCH_MEMBER_FORM_IM_OR_FS
    };

    /// <summary>
    /// ONLINE is 0 and ALL is 1, so a zero-initialized field of this type selects the online-only
    /// view.
    /// </summary>
    public enum ViewPresenceType : int
    {
        VIEW_PRESENCE_ONLINE = 0,
        VIEW_PRESENCE_ALL
    };

    /// <summary>
    /// Numbering starts at 1 (CREATE_SEND 1, CREATE_RECV 2), so default(SESSIONTYPE) is 0 and
    /// matches no named member; a field that was never assigned can be told apart from either real
    /// kind.
    /// </summary>
    public enum SESSIONTYPE : int
    {
        CREATE_SEND = 1,
        CREATE_RECV
    };

    /// <summary>
    /// Same scheme as SESSIONTYPE: SESSION_TEXT is 1, SESSION_FILE_BIN is 2, and 0 is the unnamed
    /// default.
    /// </summary>
    public enum SESSIONDATATYPE : int
    {
        SESSION_TEXT = 1,
        SESSION_FILE_BIN
    };

    /// <summary>
    /// Values run from 0 to 15: OUTOFSRV 0, IDLE 1, DND 2, the talk and busy states 3 to 5, FWD 6,
    /// then four plain forward conditions 7 to 10 and their ICR counterparts 11 to 14, each exactly
    /// 4 above its plain partner (FWD_UN 7, FWD_UN_ICR 11). PHONESTS_END is 15, the number of
    /// states before it; inserting a member shifts every later value.
    /// </summary>
    public enum PhoneStatusInfo : int
    {
        PHONESTS_OUTOFSRV = 0
        , PHONESTS_IDLE
        , PHONESTS_DND
        , PHONESTS_ICM_TALK
        , PHONESTS_COL_TALK
        , PHONESTS_BUSY
        , PHONESTS_FWD
        , PHONESTS_FWD_UN
        , PHONESTS_FWD_BUSY
        , PHONESTS_FWD_NOANS
        , PHONESTS_FWD_BUSYNA
        , PHONESTS_FWD_UN_ICR
        , PHONESTS_FWD_BUSY_ICR
        , PHONESTS_FWD_NOANS_ICR
        , PHONESTS_FWD_BUSYNA_ICR
        , PHONESTS_END
    };
    
    /// <summary>
    /// Only RESULTCODE_S_OK is zero, so comparing against it separates success from any failure.
    /// Failures are grouped by their high byte: 0x01xx general, 0x10xx user and numbering checks,
    /// 0x47xx login, 0x48xx members and folders, 0x57xx call and forward, 0x67xx chat rooms.
    /// </summary>
    public enum UCCLIENT_RESULT : int
    {
        RESULTCODE_S_OK = 0x0000,					// Success

        RESULTCODE_F_UNKNOWN = 0x0101,					// Unknown error
        RESULTCODE_F_PARAMERROR = 0x0102,					// Parameter error
        RESULTCODE_F_NOPRIVILEGE = 0x0103,					// Unauthorized
        RESULTCODE_F_2NDNLOGIN = 0x0104,					// Retry login (including retry login to UCServer)
        RESULTCODE_F_LOSTUSER = 0x0105,					// No user
        RESULTCODE_F_2NDLOGIN2 = 0x0106,					// same capids, diff. tel
        RESULTCODE_F_NOTEMPTY = 0x0107,					// Folder is not empty, cannot be deleted
        /// <summary>
        /// Hex literal: 0x0110 is 272, which leaves a gap after 0x0107 (263) rather than following
        /// it directly.
        /// </summary>
        RESULTCODE_F_NODATA = 0x0110,					// There is no information
        RESULTCODE_F_DUPLICATED = 0x0111,					// Existing information
        RESULTCODE_F_FULLDATA = 0x0112,					// Full personal Management folder

        RESULTCODE_F_NOTMATCHED_USERID = 0x1001,					// Not matched User ID
        RESULTCODE_F_NO_UCS_CLIENT = 0x1002,					// Vacant UCS client
        RESULTCODE_F_THEREIS_SAME_LOGNUM = 0x1003,					// Same Login Number exists in the network
        RESULTCODE_F_NUMPLAN_ERROR = 0x1004,					// No User in the selected database for numbering plan transition
        RESULTCODE_F_NOTMATCHED_LINKEDPAIR = 0x1005,					// Not Matched paired user
        RESULTCODE_F_MISSMATCHED_STAND_ALON = 0x1006,					// Mis-matched Stand Alone UCS
        RESULTCODE_F_MATCHED_USER_ID = 0x1007,					// Not matched User Id

        RESULTCODE_F_USERID = 0x4700,					// Invalid User ID
        RESULTCODE_F_PASSWD = 0x4701,					// Invalid password
        RESULTCODE_F_NOLICENSE = 0x4702,					// License limit exceeded
        RESULTCODE_F_VERINCOMPATIBLE = 0x4703,					// Higher UCMessenger version in PC ver. than UCServer ver.
        RESULTCODE_F_USERISONLINE = 0x4704,					// Already logged on

        RESULTCODE_F_NOSCHEFOLDER = 0x4801,					// The folder with the designated name does not exist
        RESULTCODE_F_NOTSHAREDMEMBER = 0x4802,					// Not a shared member
        RESULTCODE_F_NOTPRIVATEMEMBER = 0x4803,					// Not a personal member
        RESULTCODE_F_ENABLED_PRESMEMBER = 0x4804,					// Already registered as a presense member
        RESULTCODE_F_DISABLED_PRESMEMBER = 0x4805,					// Not yet registered as a presense member
        RESULTCODE_F_PRIVMEMBER_FULL = 0x4806,					// Member list of personal group is full
        RESULTCODE_F_MEMKEY_USERKEY_SAME = 0x4807,					// User key and member key are the same
        RESULTCODE_F_LDAPERROR = 0x4808,

        RESULTCODE_F_SCENUSERGROUP = 0x5700, // make_call fail
        RESULTCODE_F_KTSIPERROR = 0x5701,
        RESULTCODE_F_KTSNOTLOGGEDIN = 0x5702,
        RESULTCODE_F_SCHEICRSCENARIO = 0x5703,  // End of ICR fwd setting, due to the ICR scenario is in effect

        RESULTCODE_F_NOCHATSERVER = 0x6700,					//There is no ChatServer
        RESULTCODE_F_NOROOM = 0x6701,					//There is no Chatting ROOM
        RESULTCODE_F_ROOMISNOTEMPTY = 0x6702,					//Try delete but there is some member(s)
        RESULTCODE_F_NOTCREATOR = 0x6703,					//Not room creator
        RESULTCODE_F_ALREADYCREATED = 0x6704,					//Already ROOM created
        RESULTCODE_F_ROOMFULL = 0x6705,					//Room Full ...please, try again after a moment
        RESULTCODE_F_ROOMCONNECTEDMEMBER = 0x6706,					//Enter password when ROOM connected user already have
        RESULTCODE_F_ROOMPASSWD = 0x6707,					//Invalid Room Password
        RESULTCODE_F_ROOMMEMBER = 0x6708					//No Member
    };

    #endregion

    #region Common Structures

    /// <summary>
    /// As a struct, assignment copies all three fields, so changing a copy leaves the original
    /// entry unchanged.
    /// </summary>
    public struct PresenceInfo
    {
        public String strKeyValue;
        public Boolean bIsPresence;   
        public Boolean bIsBlocked;
    }

    /// <summary>
    /// Every string field starts as null and every bool and int as false or 0 until filled in, so
    /// readers must handle null names and phone numbers.
    /// </summary>
    public struct PresMemberInfo
    {
        public bool bIsRegistered;
        public bool bIsBlocked;
        public bool bIsPresence; 
        public bool bIsShared;

        public bool bIsTimeZoneSave;
        public int iTimeZoneOffset;
        public int iPictureId;

        /// <summary>
        /// Same peer key field name as SavedNoteInfo and the peer-key delegates below, which all
        /// take the key as a String.
        /// </summary>
        public String strPeerKey;
        public String strUserID;
        public String strFirstName;
        public String strMiddleName;
        public String strLastName;
        public String strNicName;
        public String strDeskPhone1;
        public String strDeskPhone2;
        public String strDeskPhone3;
        public String strCellPhone;
        public String strEmail;

        // Personal UCS-only field
        public String strHomePhone;
        public String strHomeAddr;

        // Outlook field
        public String strOfficeName;
        public String strOfficeDepart;
        public String strOfficePhone;
        public String strOfficeFax;
        public String strOfficeAddr;

        public String strTimeZoneRegion;
    };

    /// <summary>
    /// Date and time are separate strings, not a DateTime, and appear in the same order as the
    /// parameters of OnReceiveLeaveANoteContent.
    /// </summary>
    public struct SavedNoteInfo
    {
        public String strPeerKey;
        public String strDateInf;
        public String strTimeInf;
        public String strNoteMsg;
    }

    /// <summary>
    /// bIsSelected defaults to false, so a newly created entry is unselected.
    /// </summary>
    public struct VoiceMailInfo
    {
        public String strGroupNumber;
        public String strGroupType;
        public bool bIsSelected;
    }

    /// <summary>
    /// Address and port are held as strings, and all text fields default to null; only the two ids
    /// are numeric.
    /// </summary>
    public struct SendMsgToUCServer
    {
        public int iServerID;
        public int iClientID;
        public String strSelfKey;
        public String strSelfIP;
        public String strSelfPort;
        public String strPeerKey;
        public String strPeerIP;
        public String strFuncCode;
        public String strBodyReserved;
        public String strMsgBody;
    }

    #endregion

    #region SDK dll function call info

    /// <summary>
    /// Each member is a distinct power of two, so several can be combined with OR and tested with
    /// AND; for example ISPRESENCE | PHONESTATUS is 0x9. Without a Flags attribute, ToString on
    /// such a combination returns the number rather than the member names.
    /// </summary>
    public enum PresenceNotifyField : int
    {
        PRESENCE_NOTIFY_ISPRESENCE = 0x00000001,
        PRESENCE_NOTIFY_ISBLOCKED = 0x00000002,
        PRESENCE_NOTIFY_IMSTATUS = 0x00000004,
        PRESENCE_NOTIFY_PHONESTATUS = 0x00000008,
        PRESENCE_NOTIFY_TODAYMSG = 0x00000010,
        PRESENCE_NOTIFY_VIDEOSTATUS = 0x00000020,
        PRESENCE_NOTIFY_REMOTEMON = 0x00000040,
    };

    #endregion

    #region Delegate Definition

    /// <summary>
    /// The payload arrives both as text and as a byte array, with nStreamSize giving the byte count
    /// separately from the array.
    /// </summary>
    public delegate void RcvMessageHandler(MSESSION_EVENT mse, string strMsg, byte[] byteStream, int nStreamSize);
    public delegate void SetPhonePresenceInfo(String strPhoneState);
    public delegate void SetLoginResult(bool bLogInResult, String strMyStnNo);
    public delegate void SetDNDInfo(bool bDNDState);
    /// <summary>
    /// Forward type, condition and destination type are plain ints here, not enum types, so
    /// handlers receive whatever numbers the sender passes.
    /// </summary>
    public delegate void SetFwdSetInfo(int iFwdType, int iFwdCondition, int iFwdDestType, String strDestNumber, String strAccessCode);
    public delegate void SetSendIntSMSResult(bool bResult);
    
    public delegate void OnPresenceMemberChanged(String strPeerKey);
    public delegate void OnDelPresenceMemberInfo(String strPeerKey);
    public delegate void OnChangeMyStatus();
    public delegate void OnLogOutMsgInd(bool bLogOut, int iReason);
    public delegate void OnPopupWindowInformation(String strTitle, String strBody);
    /// <summary>
    /// Hands a tree node from the tree control library to the handler, tying this signature to that
    /// control.
    /// </summary>
    public delegate void OnTreeNodeUpdate(Resco.Controls.AdvancedTree.Node node);

    public delegate void OnRcvConfRoomInfo(String strRoomNo, String strRoomCreator, UInt32 uiConfRoomStatus, UInt32 uiConfMemberCount);
    /// <summary>
    /// Call type and both statuses are passed as raw UInt32 values, as stored in UCTI_CALL_INFO,
    /// rather than as enum types; the counterparty and trunk numbers arrive already as strings.
    /// </summary>
    public delegate void OnRcvCallInfo(int iIndex, UInt32 uiCallID, UInt32 uiCallType, UInt32 uiCallStatus, UInt32 uiCallDetailStatus, String strCounterParty, String strCoLine);
    public delegate void OnRcvGroupCallInfo(int iConfIndex, int iType, int iDevStatus, int iCallStatus, String strTelNumber);
    public delegate void OnRcvHangupCallResult(bool bHangupCallResult, int iReason);
    public delegate void OnMemberJoinedOrLeft(String strPeerKey, bool bJoined);
    public delegate void OnRcvPhoneLCD();
    public delegate void OnFuncMakeCall(String strDialNumber);
    public delegate void OnFuncTransferCall(String strDialNumber);
    public delegate void OnSetScheduledDialTimer(bool bOn);
    public delegate void OnUpdateMissedCallCount(int iMissedCallCount);
    public delegate void OnLoadLogsFromDB(LOGS_DISPLAY_TYPE logDisplayType);

    /// <summary>
    /// The ICR forwarding callbacks report their outcome as a UInt16 result and the peer key as an
    /// int, unlike the String peer keys used elsewhere.
    /// </summary>
    public delegate void OnICRSimpleFwdInfInd(UInt16 usResult, int iFwdCondition, int iDestType, int iPeerKey, String strDestNumber, String strPeerName, String strDestDPhone1);
    public delegate void OnICRSimpleFwdRegInd(UInt16 usResult, int iFwdCondition);
    public delegate void OnKTSUserFwdInd(UInt16 usResult, int iPeerKey, String strCalledNumber, int iICRType);

    public delegate void SetReceiveSMS(String strSender, String strSMSSMsg);
    public delegate void OnReceiveSMSMsgCount(int iSMSMsgCount);
    public delegate void OnReceiveSendSMSResult(bool bResult);
    public delegate void OnUpdateGridWithSearchResult();
    public delegate void OnGetAllUserSearchResult(System.Data.DataSet dbSearchResult);
    public delegate void OnRcvLdapProxySearchInd(int iResult, LDAPSearchInfo stLdapResult);
    public delegate void OnUpdateLDAPSearchedInfoResult();

    public delegate void OnGetPresUserInfoData();
    public delegate void OnGetUserAllPicInfoData();
    /// <summary>
    /// PresMemberInfo is a struct, so each handler receives its own copy of the member record.
    /// </summary>
    public delegate void OnReceiveUserInfoChangeInd(int iUpdateType, PresMemberInfo stPresInfo);
    public delegate void OnRecevieMyInfoFromServer();
    public delegate void OnReceiveMyPictureChgInd(int iResult, String strPictureID);
    public delegate void OnMyPswdChgInd(UInt16 usResult);
    public delegate void OnTodayUserMChgInd(UInt16 usResult);
    public delegate void OnReceiveAddOrDelGroupName(int iResult, int iAddOrDel, int iGroupKey, String strGrpName);
    public delegate void OnReceiveGroupMemberMoveInd(int iResult, String strPeerKey, int iGroupKey);

    /// <summary>
    /// Parameter order matches the fields of SavedNoteInfo: peer key, date, time, message.
    /// </summary>
    public delegate void OnReceiveLeaveANoteContent(String strPeerKey, String strDateInfo, String strTimeInfo, String strNoteMsg);
    public delegate void OnReceiveLeaveNoteCountInd(int iLeaveANoteCnt);
    public delegate void OnUpdateLeaveNoteMsgCount(int iLeaveNoteCount);
    public delegate void OnReceiveVoiceMailCount(int iTotalCount);

	/// <summary>
	/// Separate count callbacks for voicemail and SMS, each carrying a single int total.
	/// </summary>
	public delegate void OnUpdateVMMsgCount(int iVMMsgCount);
	public delegate void OnUpdateSMSMsgCount(int iSMSMsgCount);

    public delegate void OnShowIMWindow();
    public delegate void OnHideIMWindow();
    public delegate void OnShowIMListWindow();
    public delegate void OnClearIMForm();
    public delegate void OnMakeIMTitle();
    /// <summary>
    /// This is the only delegate here with a return value; when several handlers are attached,
    /// invoking it returns the result of the last one only.
    /// </summary>
    public delegate bool OnIsThisSameHwnd(String strHwnd);
    /// <summary>
    /// The Color parameter comes from System.Drawing and is applied to the message text by the
    /// handler.
    /// </summary>
    public delegate void OnShowPeerMessage(String fromPeerKey, String strIMMsg, System.Drawing.Color cr);
    public delegate void OnUpdateIMList(String strSessionIndex, String strDisplayInfo, DateTime dtReceived, bool bBlink);
    public delegate void OnDeleteIMList(String strSessionIndex);
    public delegate void OnUpdateIMAtdList(IM_MEMBER_INFO imInfo);
    public delegate void OnDeleteIMAtdList(String strUserHexKey);

    /// <summary>
    /// The FR group takes no arguments for show and close; progress updates send a preformatted
    /// size string plus an int percent.
    /// </summary>
    public delegate void OnFRShow();
    public delegate void OnFRClose();
    public delegate void OnEnableDisableControlFR(int iControlTag, bool bEnable);
    public delegate void OnUpdateFRFileNameAndSize(String strFileName, String strFileSize);
    public delegate void OnUpdateFRReceiveProgress(String strSizeStatus, int iPercent);
    public delegate void OnUpdateFRSenderName(String strUserInfo);
    public delegate void OnUpdateFRStatus(String strStatus);

    /// <summary>
    /// The FS callbacks mirror the FR ones: an int control tag with a bool enable flag, and
    /// progress as a size string plus an int percent.
    /// </summary>
    public delegate void OnEnableDisableControlFS(int iControlTag, bool bEnable);
    public delegate void OnUpdateFSSedingProgress(String strSizeStatus, int iPercent);
    public delegate void OnUpdateFSSelectFileNameAndSize(String strFileName, String strFileSize);
    public delegate void OnUpdateFSSelectMemberName(String strUserInfo);
    public delegate void OnUpdateFSSelectMemberStatus(String strStatus);
    
    #endregion
}

using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;					// for InitializeCopyData

namespace WelroRio
{
    #region Constant Value

    /// <summary>
    /// Function codes are 16 bits wide, and the high byte mostly groups a feature area, as the
    /// comments show. It is 0x01 for login, 0x02 directory, 0x03 presence, 0x04 history, 0x05
    /// scenario and forwarding, 0x06 IM, 0x07 sharing, 0x08 calendar coverage, 0x09 schedule, 0x0A
    /// meet-me, 0x0B options and LDAP, 0x0C option change and 0x11 pictures. In most areas a
    /// request takes an odd low byte and its indication the next even one, for example 0x0901 and
    /// 0x0902. Events, notifies and the 0x0B31 to 0x0B33 codes do not follow that pairing. Members
    /// are not in numeric order, and C# accepts duplicate values without warning, so check a new
    /// code against the whole list.
    /// </summary>
    public enum FUNCTIONCODE : ushort
    {
        FCODE_CLILOGINREQ		        = 0x0101,       // CLI -> UCS LoginTypeReq
        FCODE_CLILOGININD		        = 0x0102,       // UCS -> CLI LoginTypeInd
        FCODE_STUNREQ			        = 0x0103,       // CLI -> UCS	STUN(Simple Traversal of UDP through NATs NAT)
        FCODE_STUNIND			        = 0x0104,       // UCS -> CLI STUN
        FCODE_UCSLOGINREQ		        = 0x0105,       // UCA -> UCS Login
        FCODE_UCSLOGININD		        = 0x0106,       // UCS -> UCA Login
        FCODE_UCSLOGOUTREQ		        = 0x0107,       // UCA -> UCS Logout
        FCODE_UCSLOGOUTIND		        = 0x0108,       // UCS -> UCA Logout
        FCODE_UCSPINGREQ		        = 0x0109,       // UCA -> UCS Keep Alive
        FCODE_UCSPINGIND		        = 0x010a,       // UCS -> UCA Keep Alive
        FCODE_CLILOGOUTREQ              = 0x010B,
        FCODE_CLILOGOUTIND              = 0x010C,
        FCODE_CLIPROFINFREQ	            = 0x010D, 		// CLI -> UCS PersonalSetupInfReq
        FCODE_CLIPROFINFIND	            = 0x010E,		// UCS -> CLI PersonalSetupInfInd
        FCODE_CLIPROFCHGREQ	            = 0x010F,		// CLI-> UCS PersonalSetupChangeReq
        FCODE_CLIPROFCHGIND	            = 0x0110,		// UCS -> CLI PersonalSetupChangeInd
        FCODE_CLIPBXINFCHGREQ	        = 0x0111,		// CLI-> UCS PersonalPBXInfChangeReq
        FCODE_CLIPBXINFCHGIND	        = 0x0112,		// UCS -> CLI PersonalPBXInfChangeInd
        FCODE_LOGINPINGGREQ             = 0x0113,
        FCODE_LOGINPINGIND              = 0x0114,

        FCODE_DIRINFREQ			        = 0x0201,		// CLI -> UCS Directory
        FCODE_DIRINFIND			        = 0x0202,		// UCS -> CLI Directory
        FCODE_USERSEARCHREQ		        = 0x0203,		// CLI -> UCS UserSearch
        FCODE_USERSEARCHIND		        = 0x0204,		// UCS -> CLI UserSearch
        FCODE_USERINFCHGREQ		        = 0x0205,		// CLI -> UCS UserInfChange
        FCODE_USERINFCHGIND		        = 0x0206,		// UCS -> CLI UserInfChange
        FCODE_USERADDDELREQ		        = 0x0207,		// CLI -> UCS NewUserAdd/UserDel
        FCODE_USERADDDELIND		        = 0x0208,		// UCS -> CLI NewUserAdd/UserDel
        FCODE_PRIMEMADDDELREQ		    = 0x0209,		// CLI -> UCS MyGroupMemberAdd/MemberDel
        FCODE_PRIMEMADDDELIND		    = 0x020A,		// UCS -> CLI MyGroupMemberAdd/MemberDel
        FCODE_ADMINMSGREQ               = 0x020F,		// CLI -> UCS AdminMessageCheck
        FCODE_LDAPPROXYSEARCHREQ        = 0x0213,       // CLI -> UCS LDAP Proxy Search
        FCODE_LOCALPBXLISTREQ           = 0x0215,       // add

        FCODE_PREINFCHGREQ		        = 0x0301,		// CLI -> UCS Edit Key Jack Update
        FCODE_PREINFCHGIND		        = 0x0302,		// UCS -> CLI Edit Key Jack Update
        FCODE_PRENOTIFY			        = 0x0303,		// UCS -> CLI Noti. Key Jack Onhold
        FCODE_SAVEDNOTEREQ		        = 0x0304,		// CLI -> UCS Sets Saved Note
        FCODE_SAVEDNOTEIND		        = 0x0305,		// UCS -> CLI Sets Saved Note
        FCODE_PRECHGREQ			        = 0x0306,		// CLI -> UCS	Basic Jack Setup
        FCODE_PRECHGIND			        = 0x0307,		// UCS -> CLI Basic Jack Setup
        FCODE_PBXPRESSTARTREQ	        = 0x0308,		// CLI -> UCS PBXPadPrefInfStart/Inf/End
        FCODE_PBXPRESSTARTIND	        = 0x0309,		// UCS -> CLI PBXPadPrefInfStart/Inf/End
        FCODE_PBXSTAINFEVENT	        = 0x030A,		// UCS EV -> CLI CLI PBXPadPrefInfStart/Inf/End
        FCODE_PBXPRESEVENT		        = 0x030B,		// UCS EV -> CLI CLI PBXPadPrefInfStart/Inf/End
        FCODE_PBXPRESSTOPREQ	        = 0x030C,		// CLI -> UCS PBXPadPrefInfStart/Inf/End
        FCODE_PBXPRESSTOPIND	        = 0x030D,		// UCS -> CLI PBXPadPrefInfStart/Inf/End
        FCODE_LEAVEAENOTEREQ		    = 0x030E,		// CLI -> UCS LeaveAENote
        FCODE_LEAVEAENOTEIND		    = 0x030F,		// UCS -> CLI LeaveAENote
        FCODE_PRESINFSCHGREQ		    = 0x0311,       // KeyJack Status Ind CLI -> UCS
        FCODE_ADDENPREMEMREQ		    = 0x0313,       // CLI -> UCS AddEnPrePadMember
        FCODE_ADDENPREMEMSREQ           = 0x0315,       // CLI -> UCS AddEnPreJackMembers
        FCODE_DELDISPREMEMREQ           = 0x0317,       // CLI -> UCS DelDisPreJackMembers
        FCODE_CLITODAYMSGCHGREQ         = 0x031F,       // CLI -> UCS CLITodayMsgChange
        FCODE_CLIGROUUPINFREQ           = 0x0321,       // CLI -> UCS CLIGroupInfInd
        FCODE_CLIGROUPADDDELREQ         = 0x0323,       // CLI -> UCS CLIGroupAddDel
        FCODE_CLIGROUPNAMECHGREQ        = 0x0325,       // CLI -> UCS CLIGroupNameChange Old Name & New Name
        FCODE_CLIGROUPMEMMOVEREQ        = 0x0327,       // CLI -> UCS CLIGroupMemberMove SRC & DSt Groupkey & MemKey
        FCODE_PREREMOTEMONINFREQ        = 0x032E,       // CLI -> UCS PreRemoteMonitor Keyjack Member destination removeOrAdd, remove precede add
        FCODE_PREGRPMEMSMOVEREQ         = 0x0330,       // CLI -> UCS Move Keyjack Members 

        FCODE_RHISTORYINFREQ	        = 0x0401,		// CLI -> UCS Call Duration
        FCODE_RHISTORYINFIND	        = 0x0402,		// UCS -> CLI Call Duration
        FCODE_RECENTLOGREQ		        = 0x0403,		// CLI -> UCS Call Log
        FCODE_RECENTDELLOGREQ	        = 0x0405,		// CLI -> UCS Call Log Del

        FCODE_SCENINFREQ		        = 0x0501,		// CLI -> USC Scenario
        FCODE_SCENINFIND		        = 0x0502,		// UCS -> CLI Scenario
        FCODE_SCENCHGREQ		        = 0x0503,		// CLI -> UCS ScenarioChange
        FCODE_SCENCHGIND		        = 0x0504,		// UCS -> CLI ScenarioChange
        FCODE_SCENDELREQ		        = 0x0505,		// CLI -> UCS ScenarioDel
        FCODE_SCENDELIND		        = 0x0506,		// UCS -> CLI ScenarioDel
        FCODE_KTSSCENVALIDREQ	        = 0x0507,		// CLI -> UCS KTSScenValidation
        FCODE_KTSSCENVALIDIND	        = 0x0508,		// UCS -> CLI KTSScenValidation

        FCODE_KTSIMRROUTINGREQ	        = 0x0509,		// CLI ->	UCS    KTSIMRRouting 
        FCODE_KTSIMRROUTINGIND	        = 0x050A,		// UCS -> CLI KTSIMRRouting 
        FCODE_KTSROUTINGREPORTNOTIFY    = 0x050B,		// UCS -> CLI KTSRoutingReport 

        FCODE_USERFWDREQ		        = 0x050C,		// CLI -> UCS UserFwdReq 2008.08.11
        FCODE_USERFWDIND		        = 0x050D,		// UCS -> CLI UserFwdInd 2008.08.11
        FCODE_REGAGENTREQ		        = 0x050E,		// CLI -> UCS KTSRegAgentReq 2008.08.11
        FCODE_REGAGENTIND		        = 0x050F,		// UCS -> CLI KTSRegAgentInd 2008.08.11
        FCODE_DELAGENTREQ		        = 0x0510,		// CLI -> UCS KTSDelAgentReq 2008.08.11
        FCODE_DELAGENTIND		        = 0x0511,		// UCS -> CLI KTSDelAgentInd 2008.08.11
        FCODE_AGENTINFOREQ		        = 0x0512,		// CLI -> UCS KTSAgentInfInd 2008.08.11
        FCODE_AGENTINFIND		        = 0x0513,		// UCS -> CLI KTSAgentInfInd 2008.08.11
        FCODE_SCENPRIORITYREQ	        = 0x0514,		// CLI -> UCS KTSScenPriorityReq 2008.08.11
        FCODE_SCENPRIORITYIND	        = 0x0515,		// UCS -> CLI KTSScenPriorityInd 2008.08.11
        FCODE_SIMPLEFWDINFREQ           = 0x0516,		// CLI -> UCS KTSSimpleFwdInfoReq 
        FCODE_SIMPLEFWDINFIND           = 0x0517,		// UCS -> CLI KTSSimpleFwdInfoInd 
        FCODE_SIMPLEFWDREGREQ           = 0x0518,		// CLI -> UCS KTSRegSimpleFwdReq 
        FCODE_SIMPLEFWDREGIND           = 0x0519,		// UCS -> CLI KTSRegSimpleFwdInd 
        FCODE_MYAGENTINFREQ             = 0x051A,		// CLI -> UCS KTSMyAgentInfoReq 
        FCODE_MYAGENTINFIND             = 0x051B,		// UCS -> CLI KTSMyAgentInfoInd
        FCODE_IMRRESULTNOTIFY	    = 0x051C,		// USC -> CLI NotifyIMRResult    

        FCODE_IMINVITEREQ		        = 0x0603,		// CLI -> UCS	IMInvite
        FCODE_IMINVITEIND		        = 0x0604,		// UCS -> CLI	IMInvite
        FCODE_LEAVENOTEREQ		        = 0x0606,		// CLI -> UCS	LeaveNote
        FCODE_LEAVENOTEIND		        = 0x0607,		// UCS -> CLI	LeaveNote
        FCODE_USERBLKREQ		        = 0x0608,		// CLI -> UCS IMUserBlock
        FCODE_USERBLKIND		        = 0x0609,		// UCS -> CLI IMUserBlock
        FCODE_USERBLKNOTIFY		        = 0x060A,		// UCS -> CLI IMUserBlock
        FCODE_REGMCHATREQ		        = 0x060B,		// CLI -> UCS IMRegMultiChat
        FCODE_REGMCHATIND		        = 0x060C,		// UCS -> CLI IMRegMultiChat
        FCODE_REGMCHATNOTIFY	        = 0x060D,		// UCS -> ALL CLIs IMRegMultiChat
        FCODE_ACCESSMCHATREQ	        = 0x060E,		// CLI -> UCS IMAccessMultiChat
        FCODE_ACCESSMCHATIND	        = 0x060F,		// UCS -> CLI IMAccessMultiChat
        FCODE_ACCESSMCHATNOTIFY	        = 0x0610,		// UCS -> CLI&ALL CLIs IMAccessMultiChat
        FCODE_BYEMCHATREQ		        = 0x0611,		// CLI -> UCS IMByeMultiChat
        FCODE_BYEMCHATIND		        = 0x0612,	    // UCS -> CLI IMByeMultiChat
        FCODE_BYEMCHATNOTIFY	        = 0x0613,		// UCS -> CLI IMByeMultiChat
        FCODE_CHATROOMINFREQ	        = 0x0614,		// CLI -> UCS IMChatRoomInf
        FCODE_CHATROOMINFIND	        = 0x0615,		// UCS -> CLI IMChatRoomInf
        FCODE_CHATROOMDELREQ	        = 0x0616,		// CLI -> UCS IMChatRoomDel
        FCODE_CHATROOMDELIND	        = 0x0617,		// UCS -> CLI IMChatRoomDel
        FCODE_CHATMEMBERINFREQ	        = 0x0618,		// CLI -> UCS IMChatMemberInf
        FCODE_CHATMEMBERINFIND	        = 0x0619,		// UCS -> CLI IMChatMemberInf

        FCODE_SCHEFOLDLISTREQ		    = 0x0901,		// CLI -> UCS SCDFolderList
        FCODE_SCHEFOLDLISTIND		    = 0x0902,		// UCS -> CLI SCDFolderList
        FCODE_SCHEADDFOLDREQ		    = 0x0903,		// CLI -> UCS SCDAddFolder
        FCODE_SCHEADDFOLDIND		    = 0x0904,		// UCS -> CLI SCDAddFolder
        FCODE_SCHEEDTFOLDREQ		    = 0x0905,		// CLI -> UCS SCDEditFolder
        FCODE_SCHEEDTFOLDIND		    = 0x0906,		// UCS -> CLI SCDEditFolder
        FCODE_SCHEDELFOLDREQ		    = 0x0907,		// CLI -> UCS SCDDeleteFolder
        FCODE_SCHEDELFOLDIND		    = 0x0908,		// UCS -> CLI SCDDeleteFolder
        FCODE_SCHEINFREQ		        = 0x0909,		// CLI -> UCS SCISchedule
        FCODE_SCHEINFIND		        = 0x090A,		// UCS -> CLI SCISchedule
        FCODE_SCHEADDREQ		        = 0x090B,		// CLI -> UCS SCIAdd
        FCODE_SCHEADDIND		        = 0x090C,		// UCS -> CLI SCIAdd
        FCODE_SCHEEDTREQ		        = 0x090D,		// CLI -> UCS SCIEdit
        FCODE_SCHEEDTIND		        = 0x090E,		// UCS -> CLI SCIEdit
        FCODE_SCHEDELREQ		        = 0x090F,		// CLI -> UCS SCIDelete
        FCODE_SCHEDELIND		        = 0x0910,		// UCS -> CLI SCIDelete

        FCODE_SHAREINVREQ		        = 0x0703,		// CLI -> UCS ASInvite
        FCODE_SHAREINVIND		        = 0x0704,		// UCS -> CLI ASInvite
        FCODE_SHAREMESSAGE		        = 0x0705,		// CLI -> UCS ASShareMsg
        FCODE_SHAREBYE			        = 0x0706,		// CLI -> UCS ASBye

        FCODE_REGMEETMEREQ		        = 0x0A01,		// CLI -> UCS MMRRegMeetMe
        FCODE_REGMEETMEIND		        = 0x0A02,		// UCS -> CLI MMRRegMeetMe
        FCODE_REGMEETMENOTIFY	        = 0x0A03,		// UCS -> ALL CLI MMRRegMeetMe

        FCODE_OPTIONCHGREQ		        = 0x0C01,		// CLI -> UCS OptionChange
        FCODE_OPTIONCHGIND		        = 0x0C02,		// UCS -> CLI OptionChange
 
        FCODE_CTRLCOVERREQ		        = 0x0819,		// CLI -> UCS CalendarCoverage
        FCODE_CTRLCOVERIND		        = 0x081A,		// UCS -> CLI CalendarCoverage


        FCODE_OPTCHGREQ                 = 0x0B01,       // CLI -> UCS GeneralOption2
        FCODE_OPTCHGIND                 = 0x0B02,       // UCS -> CLI GeneralOption2

        FCODE_PICGETREQ                 = 0x1101,       // CLI -> UCS PictureGet2
        FCODE_PICGETIND                 = 0x1102,       // UCS -> CLI PictureGet2
        FCODE_PICADDREQ                 = 0x1103,       // CLI -> UCS PictureAdd2
        FCODE_PICADDIND                 = 0x1104,       // UCS -> CLI PictureAdd2
        FCODE_PICDELREQ                 = 0x1105,       // CLI -> UCS PictureDel2
        FCODE_PICDELIND                 = 0x1106,       // UCS -> CLI PictureDel2

        FCODE_PWDCHGREQ                 = 0x020B,       // CLI -> UCS Pwd Change
        FCODE_PWDCHGIND                 = 0x020C,       // UCS -> CLI Pwd Change

        FCODE_OAMINFOREQ                = 0x0115,       // CLI -> OAM OAM
        FCODE_OAMINFIND                 = 0x0116,       // OAM -> CLI OAM

        FCODE_LDAPINFIND                = 0x0B33,       // UCS -> CLI LDAPInfNotify
        FCODE_OAMNOTIFYIND              = 0x0B31,       // UCS -> CLI OAMに変更あり CLI -> OAMにてOAM情報取得
        FCODE_LDAPVALUEREQ              = 0x0B32,       // CLI -> UCS LDAPInfReq

       
    }
    /// <summary>
    /// Values are not contiguous: 7 is unused, and 61 and 62 follow TYPE_VIDEO at 6. MSGAPPTYPE
    /// copies these numbers, so they cannot move without moving there too.
    /// </summary>
    public enum APP_TYPE
    {
        TYPE_FILESEND                   = 2,
        TYPE_APPSHARE                   = 3,
        TYPE_IM                         = 4,
        TYPE_WEBPUSH                    = 5,
        TYPE_VIDEO                      = 6,
        TYPE_VIDEO_IM                   = 61,
        TYPE_VIDEO_SHARE                = 62,
        TYPE_DESTOPSHARE                = 8,
        TYPE_WBOARD                     = 9,
        TYPE_VIDEOPTMODE                = 10,
        TYPE_VIDEOMONITOR               = 11
    }
    /// <summary>
    /// Each member is cast from APP_TYPE, so changing an APP_TYPE value changes the matching one
    /// here. TYPE_VIDEOPTMODE has no member here, so (MSGAPPTYPE)10 has no name.
    /// </summary>
    public enum MSGAPPTYPE : uint
    {
        APP_FILESEND                    = (uint)APP_TYPE.TYPE_FILESEND,
        APP_APPSHARE                    = (uint)APP_TYPE.TYPE_APPSHARE,
        APP_IM                          = (uint)APP_TYPE.TYPE_IM,
        APP_VIDEO                       = (uint)APP_TYPE.TYPE_VIDEO,
        APP_VIDEO_IM                    = (uint)APP_TYPE.TYPE_VIDEO_IM,
        APP_VIDEO_SHARE                 = (uint)APP_TYPE.TYPE_VIDEO_SHARE,
        APP_DESKTOPSHARE                = (uint)APP_TYPE.TYPE_DESTOPSHARE,
        APP_WHITEBOARD                  = (uint)APP_TYPE.TYPE_WBOARD,
        APP_VIDEO_REMOTEMONITOR         = (uint)APP_TYPE.TYPE_VIDEOMONITOR,
        APP_WEBPUSH                     = (uint)APP_TYPE.TYPE_WEBPUSH
    }
    /// <summary>
    /// Values come from LOG_TYPE, not from the order listed here. LOG_SHARE is 5 and LOG_FSEND is
    /// 6, although they are listed last and fifth.
    /// </summary>
    public enum LogType : uint
    {
        LOG_IC                          = (uint)LOG_TYPE.LOG_IC,
        LOG_OG                          = (uint)LOG_TYPE.LOG_OG,
        LOG_CONF                        = (uint)LOG_TYPE.LOG_CONF,
        LOG_IM                          = (uint)LOG_TYPE.LOG_IM,
        LOG_FSEND                       = (uint)LOG_TYPE.LOG_FSEND,
        LOG_VIDEO                       = (uint)LOG_TYPE.LOG_VIDEO,
        LOG_CHATROOM                    = (uint)LOG_TYPE.LOG_CHATROOM,
        LOG_FRECEIVE                    = (uint)LOG_TYPE.LOG_FRECEIVE,
        LOG_SHARE                       = (uint)LOG_TYPE.LOG_SHARE
    }
    /// <summary>
    /// NUM_OF_LANG is 2, the number of languages, and it only stays correct while it is last.
    /// </summary>
    public enum LanguageType : int
    {
        LANG_ENG = 0,
        LANG_LOCAL,
        NUM_OF_LANG
    }
    /// <summary>
    /// Numbering starts at 1, so 0 matches neither value.
    /// </summary>
    public enum DLL_HANDLE_VALUE
    {
        SHUTDOWN        = 1,                        // SIPスタックのシャットダウンリクエスト
        INVOKE          = 2                         // ハンドル処理起動
    }
    /// <summary>
    /// Members are numbered implicitly from 1, so inserting or reordering one renumbers every later
    /// member, and LogType with it. LOG_ALL ends up at 25.
    /// </summary>
    public enum LOG_TYPE
    {
        LOG_IC = 1,
        LOG_OG,
        LOG_CONF,
        LOG_IM,
        LOG_SHARE,
        LOG_FSEND,
        LOG_WEBPUSH,
        LOG_VIDEO,
        LOG_CHATROOM,
        LOG_FRECEIVE,
        LOG_SMSSEND,
        LOG_SMSRECEIVE,
        LOG_NOTE_SEND,
        LOG_NOTE_RCV,
        LOG_MISSED_CALL,
        LOG_ADMIN_MSG,
        LOG_ICR,
        LOG_ICR_FAIL,
        LOG_WHITE_BOARD,
        LOG_SHARE_DESK,
        LOG_PRESENTATION,
        LOG_RMONITOR_RCV,
        LOG_RMONITOR_SEND,
        LOG_MEMO,
        LOG_ALL,
        // Names FormMain.11 uses for the same entries.
        LOG_NOTE_RECEIVE = LOG_NOTE_RCV,
        LOG_FILE_SEND_RESULT = LOG_FSEND,
        LOG_FILE_RECEIVED_RESULT = LOG_FRECEIVE
    }

    /// <summary>
    /// INVALID is -1, so the valid forms start at 0. They follow IM_TYPE's MEETME, ADHOC, P2P
    /// numbering.
    /// </summary>
    public enum IM_FORM_TYPE
    {
        FORM_TYPE_INVALID = -1,                     // フォーム番号 無効
        FORM_TYPE_MEETME,                           // フォーム番号 MeetMe Chat
        FORM_TYPE_ADHOC,                            // フォーム番号 Ad hoc Chat
        FORM_TYPE_P2P                               // フォーム番号 P2P Chat
    }

    /// <summary>
    /// Values are implicit, from 0 to 11 in the listed order. ICON_UNKNOWN at 0 is also what an
    /// unset field reads as.
    /// </summary>
    public enum LOGS_ICON_TYPE
    {
        ICON_UNKNOWN = 0,                           // 外部アイコン Unknown
        ICON_IM,                                    // 外部アイコン IM
        ICON_CALL_IN,                               // 外部アイコン C着
        ICON_CALL_OUT,                              // 外部アイコン C発
        ICON_GROUPCALL,                             // 外部アイコン Cグループコール
        ICON_CALL_MISS,                             // 外部アイコン C不在
        ICON_NOTE_IN,                               // 外部アイコン メモ受信
        ICON_NOTE_OUT,                              // 外部アイコン メモ送信
        ICON_SMS_IN,                                // 外部アイコン SMSメッセージ受信
        ICON_SMS_OUT,                               // 外部アイコン SMSメッセージ送信
        ICON_FSEND_IN,                              // 外部アイコン ファイル受信
        ICON_FSEND_OUT                              // 外部アイコン ファイル送信
    }

    /// <summary>
    /// FWD_CLEAR is 0, so an unset FWD_COND field reads as FWD_CLEAR. Values run from 0 to 4 in the
    /// listed order.
    /// </summary>
    public enum FWD_COND
    {
        FWD_CLEAR = 0,
        FWD_UNCOND,
        FWD_BUSY,
        FWD_NOANS,
        FWD_BUSYNOANS
    }

    /// <summary>
    /// FWD_DEST_CELL is 0, what an unset field reads as. Values run to 5 in the listed order.
    /// </summary>
    public enum FWD_DEST_TYPE
    {
        FWD_DEST_CELL = 0,
        FWD_DEST_HOME,
        FWD_DEST_INT,
        FWD_DEST_EXT,
        FWD_DEST_HUNT,
        FWD_DEST_CONTACT
    }

    #endregion Constant Value

    #region Data Structure 

    /// <summary>
    /// As a value type, assigning a CallInfo copies every field, so changing the copy leaves the
    /// original unchanged.
    /// </summary>
    public struct CallInfo		// for CM												
    {
        public UInt32 uiCallID							;		// CallID of the owner party
        public UInt32 uiCallType						;		// values of CALL_TYPE_ (refer to STypedef.h)		
        public UInt32 uiCallStatus 						;		// one of values of CALL_STS_ (refer to STypedef.h)
        public UInt32 uiCallDetailStatus				;		// the user app. can set this field with desired value.
        public String strCounterPartyNo			;		// owner's phone number
        public String strCoLineNo					;		// 0 for general line-kind or co-line-number for trunkKind	
    }

    /// <summary>
    /// A value type: assignment copies every field, and a default instance has null strings and
    /// zero integers.
    /// </summary>
    public struct DialRuleInfo {
        public string   strCOAcsCode;
        public string   strPBXCode;
        public string   strCountryCode;
        public string   strAreaCode;
        public string   strIntnlCode;
        public string   strLongDistCode;
        public int      iEnbEnblockDial;
        public string   strFilter1;
        public string   strFilter2;
        public string   strFilter3;
        public string   strEqualDgts;
        public int      iPauseTime;
        public int      iEnbDialSameArea;
        public int      iEnbNonstdCoCall;
        public int      iEnbCoCallWithPrfxDgt;
        public string   strPrefix1;
        public string   strPrefix2;
        public string   strPrefix3;
        public string   strPrefix4;
        public string   strPrefix5;
        public int      iEnbFollowNumOfDgt;
        public int      iNumOfDgts;
    }

    /// <summary>
    /// ICONTYPE_END is 4, one past the last icon.
    /// </summary>
    public enum ICON_TYPE
    {
        ICONTYPE_ALERT = 0,
        ICONTYPE_CHECK,
        ICONTYPE_QUESTION,
        ICONTYPE_WARNING,
        ICONTYPE_END
    }

    public enum LcdDisplayLine
    {
        LCD_LINE_DISPLAY1 = 0,
        LCD_LINE_DISPLAY2 = 1
    }

    public struct LDAPSearchInfo {
        public int      iTotalNum;                          // recordSet26                  LDAP検索総結果件数
        public int      iCurOffset;                         // recordSet26                  LDAP検索次のオフセット
        public string   strName;                            // recordSet26                  username
        public string   strNicname;                         // recordSet26                  nickname
        public string   strOfficeName;                      // recordSet26                  officename
        public string   strOfficePhone;                     // recordSet26                  telephonenumber       
        public string   strOfficeDepart;                    // recordSet26                  departmentname
        public string   strCellPhone;                       // recordSet26                  mobile
        public string   strEmail;                           // recordSet26                  mail
    }

    public struct LDAPInfo {
        public int      iSerialKey;                         // serialkey
        public string   strServerName;                      // servername
        public string   strServerIPAddr;                    // serveripaddress
        public int      iLoginFlag;                         // loginflag
        public int      iPasswdFlag;                        // passwordflag
        public int      iPortNumber;                        // portnumber
        public int      iSocketSecureLayer;                 // secureauthmode
        public int      iSearchTimeOut;                     // searchtime
        public int      iMaxEntry;                          // maxsearch
        public string   strSearchBase;                      // searchkey
        public string   strLoginID;                         // loginid
        public string   strLoginPswd;                       // loginpswd
    }

    /// <summary>
    /// DISPLAY_ALL is 0, so an unset filter reads as showing everything. Values run to 6 in the
    /// listed order.
    /// </summary>
    public enum LOGS_DISPLAY_TYPE
    {
        DISPLAY_ALL = 0,                            // すべて表示
        DISPLAY_CALL,                               // Call 表示
        DISPLAY_IM,                                 // IM 表示
        DISPLAY_FILESEND,                           // ファイル転送 表示
        DISPLAY_SMS,                                // SMS 表示
        DISPLAY_NOTE,                               // メモ 表示
        DISPLAY_MISSEDCALL                          // 不在着信 表示
    }

    /// <summary>
    /// NO_OF_STATUS is 10, the number of states above it, and it must stay last.
    /// </summary>
    public enum GOUPCALL_TARGET_STATE
    {
        S_INVALID = 0,
        S_IDLE,
        S_RINGING,
        S_RINGBACK,
        S_BUSY,
        S_CONNECT,
        S_DISCONNECT,
        S_ACCEPT,
        S_REJECT,
        S_INJECT_INTO_CONF,
        NO_OF_STATUS
    }

    /// <summary>
    /// Numbering starts at 1, so 0 is not a valid target type. CONF_TARGET_ENUMMAX, at 4, is one
    /// past the last real type.
    /// </summary>
    public enum GROUPCALL_TARGET_TYPE
    {
        CONF_TARGET_STN             = 1,				    // type Stn
        CONF_TARGET_CO              = 2,           		// type Co, who has line-no
	    CONF_TARGET_TRANSIT         = 3,    				// type line, who has no line-no
	    CONF_TARGET_ENUMMAX         = 4
    }

    /// <summary>
    /// Each value equals the number in its name. For 4 to 13, the first comment column names the
    /// group-call state entered and the second the previous state it applies to. For example, 7
    /// leads to disconnected from ringing or connected.
    /// </summary>
    public enum GROUPCALL_STATUS
    {
        COMMON_VP_RES_REASON_00 = 0,                	// value           == status      privious status
        COMMON_VP_RES_REASON_01 = 1,            		// COMMON_VP_RES_REASON_01 reason
        COMMON_VP_RES_REASON_02 = 2,            		// COMMON_VP_RES_REASON_02 reason          
        COMMON_VP_RES_REASON_03 = 3,            		// COMMON_VP_RES_REASON_03 reason      
        COMMON_VP_RES_ICMACK_04 = 4,            		// GCS_RINGING             none
        COMMON_VP_RES_ICMNACK_05 = 5,           		// GCS_REJECT              GCS_RINGING
        COMMON_VP_RES_ICMANSWER_06 = 6,         		// GCS_CONNECTED           GCS_RINGING
        COMMON_VP_RES_ICMREL_07 = 7,            		// GCS_DISCONNECTED        GCS_RINGING or GCS_CONNECTED
        COMMON_VP_RES_COACK_08 = 8,             		// GCS_RINGING             none
        COMMON_VP_RES_CONACK_09 = 9,            		// GCS_RINGBACK            none
        COMMON_VP_RES_COANSWER_10 = 10,         		// GCS_CONNECTED           GCS_RINGING or GCS_RINGBACK
        COMMON_VP_RES_COREL_11 = 11,            		// GCS_DISCONNECTED        GCS_RINGING or GCS_RINGBACK  
        COMMON_VP_RES_INVALID_12 = 12,          		// GCS_DISCONNECTED        GCS_RINGING or GCS_RINGBACK    
        COMMON_VP_RES_CONFEND_13 = 13,          		// End of Confenrence recieved form UCS.
        COMMON_VP_RES_STN_OUT_OF_SERVICE_STATE_14 = 14,	// COMMON_VP_RES_STN_OUT_OF_SERVICE_STATE_14
        COMMON_VP_RES_STN_IDLE_STATE_15 = 15,  			// COMMON_VP_RES_STN_IDLE_STATE_15
        COMMON_VP_RES_STN_RINGING_STATE_16 = 16,         	// COMMON_VP_RES_STN_RINGING_STATE_16
        COMMON_VP_RES_STN_WAIT_DSS_ANSWER_STATE_17 = 17,// COMMON_VP_RES_STN_WAIT_DSS_ANSWER_STATE_17
        COMMON_VP_NO_NEW_VM_MESSAGE_18 = 18,   		    // COMMON_VP_NO_NEW_VM_MESSAGE_18
        COMMON_VP_NO_VM_DEVICE_MESSAGE_19 = 19,         	// COMMON_VP_NO_VM_DEVICE_MESSAGE_19
        COMMON_VP_NEW_VSF_MESSAGE_20 = 20,  		    // COMMON_VP_NEW_VSF_MESSAGE_20
        COMMON_VP_NEW_E_VM_MESSAGE_21 = 21,  		    // COMMON_VP_NEW_E_VM_MESSAGE_21
        COMMON_VP_NEW_UMS_MESSAGE_22 = 22,  		    // COMMON_VP_NEW_UMS_MESSAGE_22
        COMMOM_VP_RES_CO_OUT_OF_SERVICE_STATE_23 = 23,  // COMMOM_VP_RES_CO_OUT_OF_SERVICE_STATE_23
        COMMOM_VP_RES_CO_IDLE_STATE_24 = 24,  		    // COMMOM_VP_RES_CO_IDLE_STATE_24
        COMMOM_VP_RES_CO_RINGING_STATE_25 = 25,  	    // COMMOM_VP_RES_CO_RINGING_STATE_25
        COMMOM_VP_RES_CO_TALK_STATE_26 = 26,  		    // COMMOM_VP_RES_CO_TALK_STATE_26
        COMMOM_VP_RES_STN_TALK_STATE_27 = 27,  		    // COMMOM_VP_RES_STN_TALK_STATE_27
        COMMON_VP_RES_CONFGROUP_CANCEL_28 = 28  		// COMMON_VP_RES_CONFGROUP_CANCEL_28
    }

    public struct IM_MEMBER_INFO
    {
        public string  strUserKey;                        // ユーザキー
        public string  strUserID;                         // ユーザID
        public string  strUserName;                       // ユーザ名
        public string  strPhoneNumber;                    // 代表番号
    }

    /// <summary>
    /// STATE_IDLE is 0, so a new or unset state reads as idle.
    /// </summary>
    public enum CONTROL_STATE
    {
        STATE_IDLE      = 0,
        STATE_BINARY        ,
        STATE_STREAM,
        STATE_STRING,
        STATE_IPINFO
    }

    //	Specify bool dwData member of COPYDATASTRUCT 
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct COPYDATASTRUCT
    {
        /// <summary>
        /// Field order and sizes must match the Win32 COPYDATASTRUCT used with WM_COPYDATA: dwData
        /// first, then cbData as the byte count of the block at lpData. An int for dwData fits a
        /// 32-bit device, where pointer-sized values are 4 bytes. Reordering the fields breaks the
        /// marshalled layout.
        /// </summary>
        public int dwData;
        public int cbData;
        public IntPtr lpData;

    };

    /// <summary>
    /// Values are implicit, from 0 to 2, so reordering changes the number each codec is stored as.
    /// </summary>
    public enum CodecTypeValue {
        CODECTYPE_SYSTEM,
        CODECTYPE_G711,
        CODECTYPE_G729
    }
    
    public enum ENCRYPT_VALUE
    {
        C1  = 0x0000ce8d,       // 52845
        C2  = 0x0000589f        // 22719
    }

    /// <summary>
    /// IMSTS_END is 8, one past the user-defined status, and it must stay last.
    /// </summary>
    public enum IMStatusInfo {
        IMSTS_OFFLINE = 0,                          // オフライン
        IMSTS_ONLINE,                               // オンライン
        IMSTS_BUSY,                             // 手が離せない
        IMSTS_AWAY,                             // 不在
        IMSTS_BE_RIGHTBACK,                     // 戻り次第連絡します
        IMSTS_OUT_TO_LUNCH,                     // 昼食中
        IMSTS_ON_THE_PHONE,                     // 電話中
        IMSTS_USER_DEF_STATUS,                  // ユーザー定義ステータス
        IMSTS_END
    }

    public struct GeneralOption {        
        public int      iLanguageType;              // after restart
        public int      iPresenceViewType;          // after restart
        public string   strRcvFileFolder;   
        public string   strICMRingFile;             // ICMリング音ファイル             Available after restart
        public string   strCORingFile; 	            // CO着信リング音ファイル           Available after restart
        public string   strSelectedLDAPServer;      // LDAP サーバ
    }

    public enum EFFECT_SOUND_TYPE
    {
        SOUND_PGMSTART  = 0,
        SOUND_PGMEND    = 1,
        SOUND_LOGIN     = 2,
        SOUND_IMNOTIFY  = 3,
        SOUND_ADMMSG    = 4,
    }

    public enum IM_COMMAND
    {
        COMMAND_SHOW = 0,
        COMMAND_HIDE = 1,
    }

    public enum IM_ROOM_STATUS
    {
        ROOM_STATUS_INVALID = 0,
        ROOM_STATUS_SHOWED  = 1,
    }

    /// <summary>
    /// Same order and values as IM_FORM_TYPE, without its -1 entry.
    /// </summary>
    public enum IM_TYPE
    {
        IM_MEETME = 0,
        IM_ADHOC  = 1,
        IM_P2P    = 2,
    }

    public enum FillDirection {
        LeftToRight = 0,
        TopToBottom = 1,
    }

    /// <summary>
    /// Each step is a separate bit from 0x0001 to 0x1000, so steps combine with OR and are tested
    /// with AND. PR0C_LOGINALL_STEPS, 0x1FFF, is the OR of all thirteen. A new step at 0x2000 would
    /// need it raised to 0x3FFF. Without a Flags attribute, ToString on a combination prints a
    /// number, not names.
    /// </summary>
    public enum LOGIN_PROCESS {
        PROC_LOGINREQ           = 0x0001,               // Continious ordered steps.
        PROC_OAMREQ             = 0x0002,               //      An error will occur if not following specified order.
        PROC_PREMEMREQ          = 0x0004,

        PROC_ORGLISTREQ         = 0x0008,  

        PROC_SCHEFOLDERREQ      = 0x0010,
        PROC_NOTEREQ            = 0x0020,
        PROC_NOTELDAP           = 0x0040,
        PROC_PRECHGIMREQ        = 0x0080,
        PROC_PRECHGWEBREQ       = 0x0100,

        PROC_CALLSRVLOGINREQ    = 0x0200,

        PROC_ALLPICTUREREQ      = 0x0400,               // Initiated by OAM when Picture     becomes updated
        PROC_GETMYPICTURREQ     = 0x0800,               // Initiated by OAM when MyPicture   becomes updated
        PROC_GETMYGRPINFOREQ    = 0x1000,               // Initiated by OAM when MyGroupInfo becomes updated

        PR0C_LOGINALL_STEPS     = 0x1FFF                // ALL
    }
    #endregion Data Structure

    #region FunctionCode Request-Indication Response Sequence

    /*/
        APP_SIP			:		 SIP Protocol Layer
        CLI				:		 Client W55HVE Device
        UCS				:		 UCS Server

    *** Login Procedures ***
        1) Initial
            CLI(UdpPort)		->	UCS(5060) : STR_MSG_KTS_CLILOGININDREQ

        2) After Successful Indication of Login Request
            CLI(UdpPort) 		-> UCS(5060) : STR_MSG_KTS_UCSLOGINREQ

        3) After Successful Indication of Login Request
            UCS(5060) 		-> CLI(UdpPort) : STR_MSG_KTS_UCSLOGININDREQ

        4) After receiving SIP REGISTER from CLI
            CLI(DynaPort)    -> UCS(5060) : STR_SIPREGISTERREQ (send by SIP)
            UCS(5060)        -> CLI(DynaPort) : STR_SIPREGISTERIND (send by SIP)

        5) After Successful Indication of Login Request
            CLI(UdpPort) 		-> UCS(5060) : STR_MSG_KTS_CALLSVRLOGINREQ

    *** Logout Procedures ***
        1) Initial
            CLI(UdpPort) 		-> UCS(5060) : STR_MSG_KTS_CLILOGOUTREQ

        2) After Successful Indication of Login Request
            UCS(5060) 		-> CLI(UdpPort) : STR_MSG_KTS_CLILOGOUTINDREQ


    *** Login Ping Procedures ***
        1) CLI -->UCS
            CLI(UdpPort) 		-> UCS(5060) : STR_MSG_KTS_LOGINPINGGREQ

        2) UCS-->CLI
            UCS(5060) 		      -> CLI(UdpPort) : STR_MSG_KTS_LOGINPINGIND

    /*/

    #endregion FunctionCode Request-Indication Response Sequence
}

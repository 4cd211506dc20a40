/*
 * Declares the data types the WelroRio namespace shares: value types for login, server option,
 * log, text display and network adapter records, four callback delegate types, and enumerations
 * for message field ids, value kinds, buffer sizes, session modes, send kinds and session events.
 * None of these types has methods or constructors, so callers fill and read the public fields
 * directly. Every struct here is a value type: assigning one or passing it without ref copies its
 * fields, while array, Font and string fields stay references shared by the copies. A default
 * instance holds null for every reference field, false for every bool and 0 for every int or enum
 * field.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using WelroRio;

namespace WelroRio
{
	/// <summary>
	/// Gathers the signed-in user's connection addresses, credentials, profile text, PBX details,
	/// display settings and current status values in one mutable value type. It has more than fifty
	/// fields, so each assignment or by-value parameter copies all of them, and a change made to a
	/// copy never reaches the original. Code that updates the user's state therefore has to write
	/// back to the stored instance or pass it by ref.
	/// </summary>
	public struct LogInInfo
	{
		public string	strServerIP;	
		public string	strMyIPAddr;
		/// <summary>
		/// A plain byte array with no marshaling attribute, unlike bMacAddr in NicCardInfo, so this
		/// type fixes neither its length nor its non-null state, and struct copies share the same
		/// array object.
		/// </summary>
		public byte[]	bMyMacAddr;
		public string	strUserId;
		public string	strUserPwd;
		public string	strMyKey;
		/// <summary>
		/// Defaults to false, so this field alone cannot tell a struct that was never filled in
		/// from one that records a failed login.
		/// </summary>
		public	bool	bLoginResult;
		public	bool	bIsUseNAT;
		public	int		iUserClass;
		public	int		iAdminLevel;
		public	int		iVideoResolution;
		/// <summary>
		/// Kept as a plain int beside a separate bool flag and a separate region string further
		/// down; nothing in this type keeps the three in step.
		/// </summary>
		public	int		iTimeZoneOffSet;
		public	bool	bTimeZoneSaveFlag;
		public	int		iWebLinkViewType;
		public	int		iWebLinkRefreshInt;	
		public string	strFirstName;
		public	string	strNickName;
		public string	strDeskPhone1;
		public string	strDeskPhone2;
		public string	strDeskPhone3;
		/// <summary>
		/// A separate string from strDeskPhone1 to strDeskPhone3; the type does not require it to
		/// equal any of them.
		/// </summary>
		public string	strFirstDskPhone;
		public string	strCelPhone;
		public string	strEmail1;
		public string	strEmail2;
		public string	strHomePhone;
		public string	strHomeAddr;
		public string	strOfficeName;
		public string	strOfficePart;
		public string	strOfficePhone;
		public string	strOfficeFax;
		public string	strOfficeAddr;								
		public	string	strHomePage;	
		public	string	strPictureID;
		public	string	strPicutrePath;
		/// <summary>
		/// The PBX fields from here through strPBXFireIP are independent strings, and
		/// bConnectedToFirewallIP further down is a separate bool that nothing here ties to them.
		/// </summary>
		public	string	strPBXID;
		public	string	strPBXPWD;
		public	string	strPBXMAC;	
		public	string	strPBXIP;			
		public	string	strPBXSystemKey;
		public	string	strPBXLocalIP;
		public	string	strPBXFireIP;			
		public	string	strTimeZoneRegion;
		public	string	strWebLinkTitle;
		public	string	strWebLinkUrl;
		public	string	strWebServerIP;
		public	string	strChatServerIP;
		public	bool	bConnectedToFirewallIP;
		/// <summary>
		/// The status fields are plain ints rather than enum types, so any int value fits and this
		/// type sets no range; iMyTempIMStatus is a second slot kept beside iMyIMStatus.
		/// </summary>
		public	int		iMyIMStatus;	
		public	int		iMyTempIMStatus;							
		public	int		iMyVideoStatus;	
		public	int		iMyPhoneStatus;	
		public string	strMyTodayMsg;
    	
	}
	/// <summary>
	/// Groups numeric limits and intervals, permission flags, work-time strings and one LDAP string
	/// in a flat value type. A field that is never assigned reads 0 or false, and a string field
	/// reads null, so code reading this struct cannot tell an unset value from a real zero or
	/// false.
	/// </summary>
	public	struct	OAMInfo
	{
		public	int		iChatRoomCount;
		public	int		iConLoginCount;
		public	int		iFileSendPeers;
		public	int		iFileSharingPeers;
		public	int		iGrpScheduleFolders;
		public	int		iGrpScheduleItems;
		public	int		iIMRScenarioItemCount;
		public	int		iMaxFileSendSize;
		public	int		iMaxVideoFrame;
		public	int		iRecentHistoryItem;
		public	int		iRemainNotesItem;
		public	int		iSharedAddress;
		public	int		iShareMasterInterval;
		public	int		iShareRemoteInterval;
		public	int		iUsableClientAccount;
		public	int		iVideoConfPeers;
		public	int		iWebPushPeers;
		public	int		iIMPeers;
		/// <summary>
		/// Two separate retransmission values, held as ints with no unit or range defined in this
		/// type.
		/// </summary>
		public	int		iRetransmission1;
		public	int		iRetransmission2;
		public	int		iMsgBuffSize;
		public	int		iMaxChatRoomAdhoc;
		public	int		iPingInterval;
		public	int		iMaxVideoConfRoom;
		/// <summary>
		/// One field each for the numbers 2 through 6 rather than an array, so code that picks a
		/// value by number has to map the number to a field itself; there is no field for 1 or for
		/// any number above 6.
		/// </summary>
		public	int		iVideoConfFrame2;
		public	int		iVideoConfFrame3;
		public	int		iVideoConfFrame4;
		public	int		iVideoConfFrame5;
		public	int		iVideoConfFrame6;

		public	int		iVideoQualityValue;
		public	int		iOrgRefreshInterval;
		public	int		iLimPresenceCount;
		public	int		iLimDirPrivContCount;
		public	int		iLimCallICRScenarioCnt;
		public	int		iLimScheduleCount;

		/// <summary>
		/// Each permission is an independent bool, so the type allows any mix, and every flag
		/// starts false in a default instance.
		/// </summary>
		public	bool	bStatisticFlag;
		public	bool	bOrganizationFlag;
		public	bool	bAllowPresenceVideo;
		public	bool	bAllowPresenceSchedule;
		public	bool	bAllowPresenceMonitoring;
		public	bool	bAllowCallICR;
		public	bool	bAllowRemoteCallFwd;
		public	bool	bAllowGroupCall;
		public	bool	bAllowMeetmeConf;
		public	bool	bAllowScheduledDial;
		public	bool	bAllowRecordCall;
		public	bool	bAllowFlexBtn;
		public	bool	bAllowVoiceMail;
		public	bool	bAllowStepCall;
		public	bool	bAllowPlayBkWavFile;
		public	bool	bAllowSendSMS;
		public	bool	bAllowCallMemo;
		public	bool	bAllowCallPickup;
		public	bool	bAllowMeetmeChatRoom;
		public	bool	bAllowAppSharing;
		public	bool	bAllowWhiteboard;
		public	bool	bAllowFileSend;
		public	bool	bAllowDesktopSharing;
		public	bool	bAllowNormalVideo;
		/// <summary>
		/// The three video format flags are separate bools, so all three may be false or several
		/// may be true at once; the type enforces neither.
		/// </summary>
		public	bool	bAllowVideoFmtQCIF;
		public	bool	bAllowVideoFmtCIF;
		public	bool	bAllowVideoFmtVGA;
		public	bool	bAllowPresentationMode;
		
		public	bool	bAllowRemoteMonitoring;
		public	bool	bAllowViewType;		
		/// <summary>
		/// Times, working days and holidays are kept as raw strings; nothing here parses or checks
		/// their format.
		/// </summary>
		public	string	strWorkTimeStart;
		public	string	strWorkTimeStop;
		public	string	strOffTimeStart;
		public	string	strOffTimeStop;
		public	string	strWorkingDay;
		public	string	strHoliday;	

		public	string	strLDAPInfo;
	}    

	/// <summary>
	/// One record type serves three views, with each field's trailing comment naming the view that
	/// reads it, so a given instance normally fills only part of its fields and the rest keep their
	/// default values.
	/// </summary>
	public	struct LogsInfo
	{
		public	int		iHistoryKey;		 // for Recent Sessions view
		public	LOG_TYPE 	logtypeServiceType;		 // for Recent Sessions view
		public	LOGS_ICON_TYPE 	logtypeIconType;		 // for Recent Sessions view
		public	string	strDateInf;		 // for Recent Sessions view
		public	string	strTimeInf;		 // for Recent Sessions view
		public	string	strNumberInf;   // for Recent Sessions view
		public	int		iPeerKey;		 // for Rem Monitoring view
		public	string	strCoLineNo;	 // for Rem Monitoring view
		public	string	strPeerName;	 // for Rem Monitoring view
		public	string	strFileName;	 // for File Sharing view
		/// <summary>
		/// As an int this holds at most 2,147,483,647; larger sizes do not fit.
		/// </summary>
		public	int		iFileSize;		 // for File Sharing view
		public	int		iFSResult;   // for File Sharing view
		public	string	strDateTime;   // for File Sharing view
		public	string	strMsg;			 // for Rem Monitoring view

	}
	/// <summary>
	/// This delegate and OnAppendTextToListSays have the same signature but are distinct delegate
	/// types, so an instance of one cannot be assigned to a variable of the other without wrapping
	/// it. The MyIMCtrlAttribute argument arrives as a copy, but its Font is still the caller's
	/// object.
	/// </summary>
	public delegate void OnAppendTextToList(MyIMCtrlAttribute myCtrlAttr);
	public delegate void OnAppendTextToListSays(MyIMCtrlAttribute myCtrlAttr);
	/// <summary>
	/// Both parameters are strings, so the compiler cannot catch a call that passes the phone
	/// before the name; callers must keep the name, phone order.
	/// </summary>
	public delegate void OnAddTargetNumberInfo(string strName, string strPhone);
	public delegate void OnAddPresencememberInfo(PresMemberInfo stPresInfo);
	//===========================
	// for Message ID
	//===========================
	public	enum MSG_INDEX 
	{
		//========================================
		//        COMMON MESSAGE DEFINITION
		//========================================
		MSGID_COMMON_DATEINF                    = 513,
		/// <summary>
		/// Members of MSG_INDEX are grouped under banner comments by area but are not sorted by
		/// value within a group, and a value in one group may equal a value in another. Code that
		/// casts a received int to MSG_INDEX gets a named member only when the number is listed
		/// here; any other int still converts but matches no name.
		/// </summary>
		MSGID_COMMON_STARTDATE                  = 514,
		MSGID_COMMON_ENDDATE                    = 515,
		MSGID_COMMON_INDIRESULT                 = 1025,
		MSGID_COMMON_TOTAL                      = 1026,
		MSGID_COMMON_OFFSET                     = 1027,
		MSGID_COMMON_OWNKEY                     = 1793,
		MSGID_COMMON_PEERKEY                    = 1794,
		MSGID_COMMON_USERPSWD                   = 2305,
		MSGID_COMMON_TIMEINF                    = 2817,
		MSGID_COMMON_USERID                     = 3329,
		MSGID_COMMON_SEQNO						= 1105,
		//========================================
		//        LOGIN MESSAGE DEFINITION
		//========================================
		MSGID_LOGIN_SECCONNECT                  = 259,
		MSGID_LOGIN_NATUSE                      = 260,
		MSGID_LOGIN_LOCALREMOTE                 = 769,
		MSGID_LOGIN_USERCLASS                   = 770,
		MSGID_LOGIN_PRIVATEPORT                 = 1028,
		MSGID_LOGIN_SYSTEMPORT                  = 1029,
		MSGID_LOGIN_PUBLICPORT                  = 1030,
		MSGID_LOGIN_ADMINLEVEL                  = 1031,
		MSGID_LOGIN_PBXMAXCAP                   = 1048,
		/// <summary>
		/// Shares the value 1055 with MSGID_DPR_GETMEMBERSTATUS, so the two names compare equal, a
		/// switch on MSG_INDEX cannot hold case labels for both, and turning 1055 back into a name
		/// yields only one of them.
		/// </summary>
		MSGID_LOGIN_PBXRESETCOUNT               = 1055,
		MSGID_LOGIN_PBXTYPE						= 1086,
		MSGIDNEX_LOGIN_PINGREPEAT				= 1114,	// new
		MSGID_LOGIN_WEBLINK_REFINTERVAL			= 1116,
		MSGID_LOGIN_WEBLINK_VIEWTYPE			= 1121,
		MSGID_LOGIN_PRIVATEIP                   = 1281,
		MSGID_LOGIN_SYSTEMIP                    = 1282,
		MSGID_LOGIN_PUBLICIP                    = 1283,

		MSGID_LOGIN_MACADDR                     = 2049,
		MSGID_LOGIN_PBXVOICENETCODE             = 3375,
		MSGID_LOGIN_PBXNATIONCODE               = 3376,
		MSGID_LOGIN_PBXLOCALCODE                = 3377,
		MSGID_LOGIN_PBXVERSION                  = 3378,
		MSGID_LOGIN_UCLICENSE					= 3379,
		MSGID_LOGIN_PROFILEDATA                 = 3380,
		MSGID_LOGIN_UCSSERVERIP                 = 3443,
		MSGID_LOGIN_CLIENTDEVICETYPE			= 816,
		MSGID_LOGIN_OSPRODUCT_NAME				= 3445,
		MSGID_LOGIN_ACTUAL_WEBSERVER_IP			= 3441,
		MSGID_LOGIN_ACTUAL_CHATSERVER_IP		= 3442,
		MSGID_LOGIN_CONNECTED_FW_IP_FLAG		= 359,
		MSGID_LOGIN_UCSMACADDR					= 3585,
		MSGID_LOGIN_UCSIPADDR					= 3586,
		MSGID_LOGIN_UCSIPPORT					= 3587,
		MSGID_LOGIN_PBXIPADDR					= 3387,
		MSGID_LOGIN_PBXUSERID					= 3382,
		MSGID_LOGIN_PBXUSERPSWD					= 3383,
		/// <summary>
		/// Shares the value 3397 with MSGID_OAM_SYNCTYPE, with the same effects on equality, switch
		/// case labels and name lookup as any other duplicated enum value.
		/// </summary>
		MSGID_LOGIN_PBXSITENAME					= 3397,
		MSGID_LOGIN_2NDCLIPUBIP					= 3401,
		MSGID_LOGIN_2NDCLIPRIIP					= 3402,
		MSGID_LOGIN_UCSCLIVERSION               = 3404,
		MSGID_LOGIN_PBXLOCALIPADDR              = 3417,
		MSGID_LOGIN_PBXFIREWALLIPADDR           = 3418,
		MSGID_LOGIN_WEBLINK_TITLE				= 3424,
		MSGID_LOGIN_WEBLINK_URL_BASE			= 3425,
		MSGID_LOGIN_WEBLINK_URL_USER			= 3426,
		MSGID_LOGIN_PBXLICENSEINFO				= 3588,
		MSGID_LOGIN_PBXSITEKEY					= 34564,
		//========================================
		//        OAM MESSAGE DEFINITION
		//========================================
		MSGID_OAM_SPEAKVOL                      = 271,
		MSGID_OAM_CALLPOPUP                     = 272,
		MSGID_OAM_FILESENDALERT                 = 273,
		MSGID_OAM_IMCHANGEOPTION                = 274,
		MSGID_OAM_PRERECMSGUSE                  = 275,
		MSGID_OAM_IMLOGINALERT                  = 276,
		MSGID_OAM_IMONLINEALERT                 = 277,
		MSGID_OAM_IMMSGALERT                    = 278,
		MSGID_OAM_LDAPLOGONFLAG					= 297,
		MSGID_OAM_LDAPPSWDREQFLAG				= 298,
		MSGID_OAM_LDAPSSLFLAG					= 299,
		MSGID_OAM_STATISTICSFLAG                = 324,
		MSGID_OAM_ORGAFLAG                      = 329,
		MSGID_OAM_PRESVIDEOSTATUSFLAG			= 331,
		MSGID_OAM_PRESSCHESTATUSFLAG			= 332,
		MSGID_OAM_PRESREMMONSTATUSFLAG			= 333,
		MSGID_OAM_CALLICRFLAG					= 334,
		MSGID_OAM_CALLREMCALLFLAG				= 335,
		MSGID_OAM_CALLGRPCALLFLAG				= 336,
		MSGID_OAM_CALLMTMECONFFLAG				= 337,
		MSGID_OAM_CALLSCHEDIALFLAG				= 338,
		MSGID_OAM_CALLRECCALLFLAG				= 339,
		MSGID_OAM_CALLFLEXBTNFLAG				= 340,
		MSGID_OAM_CALLVOICEMAILSELFLAG			= 341,
		MSGID_OAM_CALLSTEPCALLFLAG				= 342,
		MSGID_OAM_CALLPLAYWAVFLAG				= 343,
		MSGID_OAM_CALLSMSFLAG					= 344,
		MSGID_OAM_CALLMEMOFLAG					= 345,
		MSGID_OAM_CALLPICKUPFLAG				= 346,
		MSGID_OAM_CHATMTMEFLAG					= 347,
		MSGID_OAM_SHARAPPFLAG					= 348,
		MSGID_OAM_SHARWHBRDFLAG					= 349,
		MSGID_OAM_SHARFILESENDFLAG				= 350,
		MSGID_OAM_SHARDSKTOPFLAG				= 351,
		MSGID_OAM_VIDEONORMALFLAG				= 352,
		MSGID_OAM_VIDEOFMTQCIFFLAG				= 353,
		MSGID_OAM_VIDEOFMTCIFFLAG				= 354,
		MSGID_OAM_VIDEOFMTVGAFLAG				= 355,
		MSGID_OAM_VIDEOPRESMODEFLAG				= 356,
		MSGID_OAM_VIDEOREMMONFLAG				= 357,
		MSGID_OAM_INVIFLAG						= 358,
		MSGID_OAM_DIRECTORYFIELDS               = 33025,
		MSGID_OAM_CALLDIRECTFIELDS              = 33026,
		MSGID_OAM_VOICECODECTYPE                = 793,
		MSGID_OAM_VIDEOCODECTYPE                = 794,
		MSGID_OAM_VIDEOSENDMETHOD               = 795,
		MSGID_OAM_CALLINFOPOPREF                = 796,
		MSGID_OAM_CALLDIRECTION					= 797,
		MSGID_OAM_CALLBOUNDARY                  = 798,
		MSGID_OAM_SHAREIMGRESOL                 = 799,
		MSGID_OAM_UPDATEDDB						= 807,
		MSGID_OAM_VIDEOQUALITYSET               = 811,
		MSGID_OAM_SPEAKMICVOLUME                = 1039,
		MSGID_OAM_IMCHANGEINTERVAL              = 1040,
		MSGID_OAM_IMWINDTRANS                   = 1041,
		MSGID_OAM_MAXCHATROOM                   = 1058,
		MSGID_OAM_MAXCONCLOGIN                  = 1059,
		MSGID_OAM_MAXFILESENDPEER               = 1060,
		MSGID_OAM_MAXFILESHAREPEER              = 1061,
		MSGID_OAM_MAXGROUPSCHEFOLDER            = 1062,
		MSGID_OAM_MAXGROUPSCHEITEM              = 1063,
		MSGID_OAM_MAXIMRSCENARIO                = 1064,
		MSGID_OAM_MAXFILESENDSIZE               = 1065,
		MSGID_OAM_MAXVIDEOFRAME                 = 1066,
		MSGID_OAM_MAXPRIVPHONEITEM              = 1067,
		MSGID_OAM_MAXPRIVSCHEITEM               = 1068,
		MSGID_OAM_MAXRHISTORYITEM               = 1069,
		MSGID_OAM_MAXREMAINNOTEITEM             = 1070,
		MSGID_OAM_MAXSHAREADDRITEM              = 1071,
		MSGID_OAM_SHAREMASTERINTERVAL           = 1072,
		MSGID_OAM_SHAREREMOTEINTERVAL           = 1073,
		MSGID_OAM_MAXREGISTEREDACCOUNT			= 1074,
		MSGID_OAM_MAXVIDEOCONFPEER              = 1075,
		MSGID_OAM_RETRANST1                     = 1076,
		MSGID_OAM_RETRANST2                     = 1077,
		MSGID_OAM_MSGBUFSIZE                    = 1078,
		MSGIDNEX_OAM_SPEC						= 1079,
		MSGIDNEX_OAM_LIMITATION					= 1080,
		MSGID_OAM_SEQNUMBER						= 1081,
		MSGID_OAM_MAXWEBPUSHPEER                = 1083,
		MSGID_OAM_MAXIMPEER                     = 1084,
		MSGID_OAM_PBXSTATUS                     = 1085,
		MSGID_OAM_MAXCHATROOMADHOC              = 1088,
		MSGID_OAM_SYNCSERIALNO                  = 1089,
		MSGID_OAM_CLIENTCHKINT                  = 1090,
		MSGID_OAM_PROCESSCHKINT                 = 1091,
		MSGID_OAM_SYSTEMCHKINT                  = 1092,
		MSGID_OAM_VIDEOCONFROOM					= 1093,
		MSGID_OAM_VIDEOCONF2FRAME				= 1094,
		MSGID_OAM_VIDEOCONF3FRAME				= 1095,
		MSGID_OAM_VIDEOCONF4FRAME				= 1096,
		MSGID_OAM_VIDEOCONF5FRAME				= 1097,
		MSGID_OAM_VIDEOCONF6FRAME				= 1098,
		MSGID_OAM_LDAPSERVERIPPORT				= 1100,
		MSGID_OAM_LDAPSEARCHTIMEOUT				= 1101,
		MSGID_OAM_LDAPMAXENTRY				    = 1102,
		MSGID_OAM_ORGAREFRESHINTERVAL           = 1115,
		MSGID_OAM_WEBLINKPARA_NO				= 1117,
		MSGID_OAM_WEBLINKPARA_VALUE				= 1118,
		MSGID_OAM_TESTPKTDURATION				= 1119,
		MSGID_OAM_TESTPKTSPAN					= 1120,
		MSGID_OAM_DBACCESSRESULT                = 293,
		MSGID_OAM_LOGMSG_CODE                   = 3393,
		MSGID_OAM_LOGMSG_TYPE                   = 3394,
		MSGID_OAM_LOGMSG_LOC                    = 3395,
		MSGID_OAM_LOGMSG_INF                    = 3396,
		MSGID_OAM_CALLCON_RESULT				= 1099,
		MSGID_OAM_CONNECTED_NUMBER			    = 3403,
		/// <summary>
		/// Shares the value 2825 with MSGID_IMR_ENDTIME, so the two cannot appear as separate case
		/// labels in one switch, and Enum.ToString of 2825 returns just one of the two names.
		/// </summary>
		MSGID_OAM_CALLINFOPOPTIME               = 2825,
		MSGID_OAM_WORKTIMESTART                 = 2827,
		MSGID_OAM_WORKTIMESTOP					= 2828,
		MSGID_OAM_OFFTIMESTART					= 2829,
		MSGID_OAM_OFFTIMESTOP					= 2830,
		MSGID_OAM_PRERECORDMSG					= 3356,
		MSGID_OAM_PROPERTY						= 3390,
		MSGID_OAM_WORKINGDAY					= 3391,
		MSGID_OAM_HOLIDAY						= 3392,
		/// <summary>
		/// Same value as MSGID_LOGIN_PBXSITENAME (3397); code that switches on MSG_INDEX has to
		/// tell the two apart by context rather than by the enum value.
		/// </summary>
		MSGID_OAM_SYNCTYPE                      = 3397,
		MSGID_OAM_PROCESSNAME                   = 3398,
		MSGID_OAM_ADMINMSGDESTTYPE				= 806,
		MSGID_OAM_LDAPSERVERNAME				= 3408,
		MSGID_OAM_LDAPSERVERIPADDR			    = 3409,
		MSGID_OAM_LDAPSEARCHBASE				= 3410,
		MSGID_OAM_ADMINMSGSUBJECT               = 3411,
		MSGID_OAM_ADMINMSGCONTENTS				= 3412,
		MSGID_OAM_DIAGSTRING                    = 3413,
		MSGID_OAM_WEBLINKPARA_NAME				= 3427,
		MSGID_OAM_WEBLINKPARA_COLNAME			= 3428,
		MSGID_OAM_OPTIONKEY                     = 34565,
		MSGID_OAM_ADMINMSGKEY                   = 34568,
		MSGID_OAM_LDAPSERIALKEY				    = 34571,
		//========================================
		//        COLLABORATION MESSAGE DEFINITION
		//========================================
		MSGID_COLLAB_NOTIFYFLAG                 = 266,
		MSGID_COLLAB_PUBLICFLAG                 = 267,
		MSGID_COLLAB_RECYCLEFLAG                = 268,
		MSGID_COLLAB_ALLOW                      = 269,
		MSGID_COLLAB_ALERTTYPE                  = 270,
		MSGID_COLLAB_PUBLICSCHEDATAFLAG			= 296,
		MSGID_COLLAB_HIGHVIDEO                  = 322,
		MSGID_COLLAB_SCHEOPENTOALL              = 330,
		MSGID_COLLAB_UPDATETYPE                 = 784,
		MSGID_COLLAB_NOTIFYTYPE                 = 785,
		MSGID_COLLAB_TIMEGAP                    = 786,
		MSGID_COLLAB_TYPE                       = 787,
		MSGID_COLLAB_STATUS                     = 788,
		MSGID_COLLAB_SHARETYPE                  = 789,
		MSGID_COLLAB_SHARETYPE2                 = 790,
		MSGID_COLLAB_VIEWMODE                   = 791,
		MSGID_COLLAB_CONTROLMODE                = 792,
		MSGID_COLLAB_FILESIZE                   = 1037,
		MSGID_COLLAB_RECORDNUM                  = 1038,
		MSGID_COLLAB_FILECOUNT                  = 1043,
		MSGID_COLLAB_TIMEGAPINT					= 1104,
		MSGID_COLLAB_CREATOR                    = 1799,
		MSGID_COLLAB_STARTTIME                  = 2821,
		MSGID_COLLAB_CREATETIME                 = 2822,
		MSGID_COLLAB_ENDTIME                    = 2823,
		MSGID_COLLAB_FILENAME                   = 3348,
		MSGID_COLLAB_FOLDERNAME                 = 3349,
		MSGID_COLLAB_LOCATION                   = 3350,
		MSGID_COLLAB_RECYCLEINF					= 3351,
		MSGID_COLLAB_DATA                       = 3352,
		MSGID_COLLAB_FILEINFO                   = 3353,
		MSGID_COLLAB_SHARENAME                  = 3354,
		MSGID_COLLAB_SHAREUSERID                = 3355,
		MSGID_COLLAB_CALLERNATUSE				= 279,
		MSGID_COLLAB_CALLEENATUSE				= 280,
		MSGID_COLLAB_OLDFOLDERNAME              = 3359,
		MSGID_COLLAB_NEWFOLDERNAME              = 3360,
		MSGID_COLLAB_SCHSUBJECT	                = 3361,
		MSGID_COLLAB_SCHLOCATION				= 3362,
		MSGID_COLLAB_SCHCONTENTS                = 3385,
		MSGID_COLLAB_SCHECOWORKKEYS			    = 3386,
		MSGID_COLLAB_OUTLOOKSCHEID              = 3407,
		MSGID_COLLAB_SCHSERIALNO                = 1044,
		MSGID_COLLAB_SCHFOLDERKEY               = 1082,
		MSGID_COLLAB_SCHFOLDERPRIV              = 1087,
		//========================================
		//        IM MESSAGE DEFINITION
		//========================================
		MSGID_IM_BLOCKED                        = 265,
		MSGID_IM_SERVICETYPE                    = 782,
		MSGID_IM_ACCESSRIGHT                    = 783,
		MSGID_IM_PORTNO                         = 1034,
		MSGID_IM_ROOMNO                         = 1802,
		MSGID_IM_MAXNUMBER                      = 1036,
		MSGID_IM_IPADDR                         = 1284,
		MSGID_IM_NOTIFYMEMBERKEY                = 1797,
		MSGID_IM_CREATORKEY                     = 1798,
		MSGID_IM_CONNECTKEYS                    = 34562,
		MSGID_IM_MEMBERKEYS                     = 34561,
		MSGID_IM_PASSWORD                       = 2306,
		MSGID_IM_TIME                           = 2820,
		MSGID_IM_ROOMNAME                       = 3346,
		MSGID_IM_SUBJECT                        = 3347,
		MSGID_IM_MEETMEORADHOC					= 804,
		MSGID_IM_UCCWNDHANDLE                   = 1054,
		MSGID_IM_SERVERPORT                     = 1056,
		/// <summary>
		/// The only member set to 0, which is also the value of any MSG_INDEX field or variable
		/// that has not been assigned, so an uninitialized message id reads as this member.
		/// </summary>
		MSGID_IM_CONNECTIPADDRS                 = 0,
		MSGID_IM_CREATORNAME                    = 3400,
		MSGID_IM_ROOMACTIVE						= 295,
		MSGID_IM_ATTENDEE_COUNT					= 1107, //new
		//========================================
		//        CALL MESSAGE DEFINITION
		//========================================
		MSGID_CALL_CALLTYPE                     = 801,
		MSGID_CALL_ISCONNECTED                  = 802,
		MSGID_CALL_DURATIONTIME                 = 2826,
		MSGID_CALL_ROOMINFO						= 3363,
		MSGID_CALL_CONFMEMBER					= 3364,
		//========================================
		//        IM RELATED MESSAGE DEFINITION
		//========================================
		MSGID_IMR_FWDTYPE                       = 264,
		MSGID_IMR_SCENUSED                      = 282,
		MSGID_IMR_ALLCALL                       = 283,
		MSGID_IMR_IFMONDAY                      = 284,
		MSGID_IMR_IFTUESDAY                     = 285,
		MSGID_IMR_IFWEDNESDAY                   = 286,
		MSGID_IMR_IFTHURSDAY                    = 287,
		MSGID_IMR_IFFRIDAY                      = 288,
		MSGID_IMR_IFSATURDAY                    = 289,
		MSGID_IMR_IFSUNDAY                      = 290,
		MSGID_IMR_CALLERTYPE					= 776,
		MSGID_IMR_OPERTYPE                      = 777,
		MSGID_IMR_CALLERGROUP					= 778,
		MSGID_IMR_DESTTYPE                      = 780,
		MSGID_IMR_TYPEID						= 781,
		MSGID_IMR_TODAYCOND                     = 803,
		MSGID_IMR_FWDCONDITION                  = 808,
		MSGID_IMR_DESTTYPE2                     = 809,
		MSGID_IMR_IMRTYPE                       = 812,
		MSGID_IMR_SCENTYPE                      = 813,
		MSGID_IMR_OWNERKEYS                     = 34563,
		MSGID_IMR_SCENARIOID                    = 1042,
		MSGID_IMR_PRIORITY                      = 1045,
		MSGID_IMR_COMMENT                       = 1046,
		MSGID_IMR_PBXIPADDR                     = 1285,
		MSGID_IMR_SCENARIONAME                  = 3365,
		MSGID_IMR_CALLERNUMBER                  = 3373,
		MSGID_IMR_CALLEDNUMBER                  = 3374,
		MSGID_IMR_CALLINGNUMBER                 = 3389,
		MSGID_IMR_STANUMBERS                    = 3416,
		MSGID_IMR_TIMEINFO                      = 2819,
		MSGID_IMR_STARTTIME						= 2824,
		/// <summary>
		/// Same value (2825) as MSGID_OAM_CALLINFOPOPTIME; comparing against either name matches
		/// both.
		/// </summary>
		MSGID_IMR_ENDTIME						= 2825,
		MSGID_IMR_DESTINATIONID				    = 3345,
		MSGID_IMR_CALLERORDEST                  = 291,
		MSGID_IMR_PRIORITYINFO					= 3384,
		MSGID_IMR_ISHOLIDAY                     = 294,
		//========================================
		//        USER INF RELATED MESSAGE
		//========================================
		MSGID_DPR_ISREGISTERED                  = 261,
		MSGID_DPR_ISPRESENCE                    = 262,
		MSGID_DPR_ISBLOCKED                     = 263,
		MSGID_DPR_ISSHARED                      = 281,
		MSGID_DPR_ISAGENT                       = 292,
		MSGID_DPR_EDITUSERID                    = 301,
		MSGID_DPR_EDITFIRSTNAME                 = 302,
		MSGID_DPR_EDITMIDNAME                   = 303,
		MSGID_DPR_EDITLASTNAME                  = 304,
		MSGID_DPR_EDITNICKNAME                  = 305,
		MSGID_DPR_EDITDESKPHONE1                = 306,
		MSGID_DPR_EDITDESKPHONE2                = 307,
		MSGID_DPR_EDITDESKPHONE3                = 308,
		MSGID_DPR_EDITMASTERPHONE               = 309,
		MSGID_DPR_EDITCELPHONE                  = 310,
		MSGID_DPR_EDITEMAILADDR1                = 311,
		MSGID_DPR_EDITHOMEPHONE                 = 312,
		MSGID_DPR_EDITHOMEADDR                  = 313,
		MSGID_DPR_EDITOFFICENAME                = 314,
		MSGID_DPR_EDITOFFICEDEPART				= 315,
		MSGID_DPR_EDITOFFICEPHONE                = 316,
		MSGID_DPR_EDITOFFICEFAX                 = 317,
		MSGID_DPR_EDITOFFICEADDR                = 318,
		MSGID_DPR_EDITEMAILADDR2                = 319,
		MSGID_DPR_EDITHOMEPAGE                  = 320,
		MSGID_DPR_ISEDITTABLE                   = 321,
		MSGID_DPR_SETMYSELFONLINE               = 323,
		MSGID_DPR_REMOTEMONUSGFLAG				= 326,
		MSGID_DPR_REMOTEMONPWFLAG				= 327,
		MSGID_DPR_TIMEZONESAVINGFLAG			= 328,
		MSGID_DPR_VIDEOSTATUS                   = 805,
		MSGID_DPR_STANDALONETYPE                = 810,
		MSGID_DPR_REMOTEMONPRES					= 814,
		MSGID_DPR_RECENTHISTKEY					= 1800,
		MSGID_DPR_ADDRCATEGORY					= 771,
		MSGID_DPR_INFOCATEGORY					= 772,
		MSGID_DPR_ADDORDELETE					= 773,
		MSGID_DPR_IMSTATUS						= 774,
		MSGID_DPR_SERVICETYPE                   = 775,
		MSGID_DPR_PHONESTATUS                   = 800,
		MSGID_DPR_FIRSTDESKPHONE				= 1032,
		MSGID_DPR_PICTUREID                     = 1033,
		MSGID_DPR_STAINFFORMAT                  = 1049,
		MSGID_DPR_STAIDENCODETYPE				= 1050,
		MSGID_DPR_STANOENCODETYPE				= 1051,
		MSGID_DPR_STATIONINFO                   = 1052,
		MSGID_DPR_PRESENCEINFO                  = 1053,
		/// <summary>
		/// Same value (1055) as MSGID_LOGIN_PBXRESETCOUNT, so a handler keyed on MSG_INDEX sees
		/// these two as one id.
		/// </summary>
		MSGID_DPR_GETMEMBERSTATUS               = 1055,
		MSGID_DPR_FILESENDRESULT				= 1103,
		MSGID_DPR_SCHEPRESENCE					= 1106,
		MSGID_DPR_LDAPRETURNVAL					= 1108,
		MSGID_DPR_SEARCHBASE					= 1109,
		MSGID_DPR_SEARCHLIMIT					= 1110,
		MSGID_DPR_SEARCHWHOLE					= 1111,
		MSGID_DPR_TIMEZONEOFFSET                = 1112,
		MSGID_DPR_PHYNOOFFSET                   = 1113,
		MSGID_DPR_NOTEFROMKEY					= 1795,
		MSGID_DPR_PEERMEMBERKEY					= 1796,
		MSGID_DPR_CELPHONE                      = 3366,
		MSGID_DPR_EMAIL1                        = 3367,
		MSGID_DPR_EMAIL2						= 3368,
		MSGID_DPR_HOMEPHONE                     = 3369,
		MSGID_DPR_OFFICEPHONE					= 3370,
		MSGID_DPR_OFFICEFAX                     = 3371,
		MSGID_DPR_DESTINATIONNUMBER             = 3372,
		MSGID_DPR_TIME                          = 2818,
		MSGID_DPR_HOMEPAGE                      = 3073,
		MSGID_DPR_FIRSTNAME                     = 3330,
		MSGID_DPR_MIDDLENAME                    = 3331,
		MSGID_DPR_LASTNAME                      = 3332,
		MSGID_DPR_NICKNAME                      = 3333,
		MSGID_DPR_DESKPHONE1                    = 3334,
		MSGID_DPR_DESKPHONE2                    = 3335,
		MSGID_DPR_DESKPHONE3                    = 3336,
		MSGID_DPR_HOMEADDRESS                   = 3337,
		MSGID_DPR_OFFICENAME                    = 3338,
		MSGID_DPR_OFFICEDEPART                  = 3339,
		MSGID_DPR_OFFICEADDR                    = 3340,
		MSGID_DPR_NOTEMESSAGE                   = 3342,
		MSGID_DPR_IMUSERDEFSTRING			    = 3343,
		MSGID_DPR_SEARCHFIELDNAMES				= 3357,
		MSGID_DPR_SEARCHFIELDVALUES             = 3358,
		MSGID_DPR_COLINENUMBER                  = 3388,
		MSGID_DPR_PRESGRPNAME                   = 3405,
		MSGID_DPR_TODAYUSERMSG                  = 3414,
		MSGID_DPR_EDITFIELDNAME                 = 3415,
		MSGID_DPR_LDAPUSERID					= 3419,
		MSGID_DPR_LDAPUSERPASSWD				= 3420,
		MSGID_DPR_LDAPSEARCHSTR                 = 3421,
		MSGID_DPR_REMOTEMONPASSWD				= 3422,
		MSGID_DPR_TIMEZONEREGION				= 3423,
		MSGID_DPR_MULTIKEY                      = 34566,
		MSGID_DPR_MULTIKEY1DATA					= 34567,
		MSGID_DPR_PRESGRPKEY					= 34569,
		MSGID_DPR_EDITFIELDKEY				    = 34572,
		MSGID_DPR_REMOTEMONALLOWKEYS        	= 34573,
		MSGID_DPR_REMOTEMONNOTALLOWKEYS			= 34574,
		//========================================
		//        PIC MESSAGE DEFINITION
		//========================================
		MSGID_PIC_PICDATA                       = 3381
	}
    
	/// <summary>
	/// Names the three kinds of value a field can carry. Because MSG_TYPE_BOOL is 0, an unassigned
	/// MSG_TYPE reads as bool rather than as an invalid kind.
	/// </summary>
	public enum MSG_TYPE
	{
		MSG_TYPE_BOOL           = 0,
		MSG_TYPE_INT            = 1,
		MSG_TYPE_STR            = 2
	}
    
	/// <summary>
	/// Used as a holder for size constants; each member must be cast to int before it can be used
	/// in arithmetic or array sizes.
	/// </summary>
	public enum MAXVALUE
	{
		MAX_FILE                = 3,
		/// <summary>
		/// Evaluated at compile time: 65499 - 500 gives 64999.
		/// </summary>
		MAX_BUFFER              = 65499 - 500,
		/// <summary>
		/// MAX_MEM_BUFFER and MAX_BIN_BUFFER are both 8192 but are separate members, so changing
		/// one does not change the other.
		/// </summary>
		MAX_MEM_BUFFER          = 8192,
		MAX_BIN_BUFFER          = 8192,
		/// <summary>
		/// Built from MAX_BIN_BUFFER: 8192 + 8 * 1024 = 16384. Changing MAX_BIN_BUFFER moves this
		/// value with it, while MAX_MEM_BUFFER has no effect on it.
		/// </summary>
		MAX_SESSION_BUF_SIZE    = (MAX_BIN_BUFFER + 8 * 1024),
		MAX_GROUPCALL = 5,
	}

	/// <summary>
	/// UNKNOWN_MODE is 0, so a mode field that was never set reads as unknown rather than as
	/// receiver or sender.
	/// </summary>
	public enum MFSSESSION_MODE
	{
		UNKNOWN_MODE            = 0,
		RECEIVER_MODE           = 1,
		SENDER_MODE             = 2
	}

	/// <summary>
	/// As with the file session modes, 0 is UNKNOWN_MODE and is what an unassigned field holds;
	/// ADHOC_CLIENT_MODE is a third mode besides the invitee and invitor values.
	/// </summary>
	public enum MIMSESSION_MODE
	{
		UNKNOWN_MODE            = 0,
		INVITEE_MODE            = 1,
		INVITOR_MODE            = 2,
		ADHOC_CLIENT_MODE       = 3
	}

	/// <summary>
	/// For values 0 to 5, each even value is the WRITELN form and the next odd value the WRITE form
	/// of the same payload kind (binary, string, stream); IPINFO_WRITELN at 6 has no WRITE partner.
	/// </summary>
	public enum MSEND_MSG_TYPE
	{
		MSMT_BINARY_WRITELN     = 0,
		MSMT_BINARY_WRITE       = 1,
		MSMT_STRING_WRITELN     = 2,
		MSMT_STRING_WRITE       = 3,
		MSMT_STREAM_WRITELN     = 4,
		MSMT_STREAM_WRITE       = 5,
		MSMT_IPINFO_WRITELN     = 6
	}

	/// <summary>
	/// The connection and read events take 0 to 4, and the error events start at 10, so the values
	/// 5 to 9 belong to no member.
	/// </summary>
	public enum MSESSION_EVENT
	{
		MS_CONNECT              = 0,
		MS_DISCONNECT           = 1,
		MS_READ_STRING          = 2,
		MS_READ_BINSTR          = 3,
		MS_READ_STREAM          = 4,
		MS_ERROR_TRY_CONNECT    = 10,
		MS_ERROR_TRY_xxxx       = 11,
		MS_ERROR_THREAD_xxxx    = 12
	}

	public enum MSESSION_MODE
	{
		/// <summary>
		/// INIT_MODE below is defined as this member, so both names are the value 0: a check
		/// against either one matches both, and converting 0 back to a name gives only one of them.
		/// </summary>
		UNKNOWN_MODE            = 0,
		SERVER_MODE             = 1,
		CLIENT_MODE             = 2,
		// A session never opened (MSession.Close has nothing to stop).
		INIT_MODE               = UNKNOWN_MODE
	}

	/// <summary>
	/// Carries the width, color, font and original text for one entry passed to the append
	/// delegates. Color is a value type and is copied with the struct, but Font is a reference
	/// type, so every copy points to the same Font object and disposing it through one copy affects
	/// all of them.
	/// </summary>
	public	struct	MyIMCtrlAttribute
	{
		public	int	iWidth;
		public	Color				cr;
		public	Font				ft;
		/// <summary>
		/// Holds the message text as it was before any display handling; a default instance has it
		/// null, not empty.
		/// </summary>
		public	string			strOriginMsg;
	};


	public struct	NicCardInfo
	{
		/// <summary>
		/// This attribute only governs marshaling to unmanaged memory, where the field is laid out
		/// inline as exactly six bytes. Managed code can still assign any array, or null, to the
		/// field; the fixed size applies only when the struct is marshaled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
		public byte[] bMacAddr;
		/// <summary>
		/// The adapter name and IP address are plain strings with no format checks in this type,
		/// and both are null in a default instance.
		/// </summary>
		public string	strAdapterName;
		public string	strIPAddr;
	};
}

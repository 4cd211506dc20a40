using System;
using System.Runtime.InteropServices;

namespace WelroRio
{
	/// <summary>
	/// Digit enumeration
	/// </summary>
	public enum _UCTI_DIGIT : byte
	{
		/// <summary>
		/// Keypad members reuse the ASCII code of their key, so '5' and DGT_5 are both 53 and a
		/// dialed char converts with a plain cast. All keypad values lie below 58.
		/// </summary>
		DGT_POUND = (byte)'#',
		DGT_STAR = (byte)'*',
		DGT_0 = (byte)'0',
		DGT_1 = (byte)'1',
		DGT_2 = (byte)'2',
		DGT_3 = (byte)'3',
		DGT_4 = (byte)'4',
		DGT_5 = (byte)'5',
		DGT_6 = (byte)'6',	
		DGT_7 = (byte)'7',
		DGT_8 = (byte)'8',
		DGT_9 = (byte)'9',
		/// <summary>
		/// Extended keys are numbered from 96 upward in declaration order, so DGT_EX_VOLUP is 97
		/// and DGT_EX_HOLD is 111. Inserting or reordering members shifts every later value, and
		/// none of them may fall back into the keypad range.
		/// </summary>
		DGT_EX_VOLDOWN = 96,        /// Volume'-' downkey inputed
		DGT_EX_VOLUP,               /// Volume'+' upkey inputed
		DGT_EX_TRANS,               /// Transfer key inputed
		DGT_EX_REDIAL,              /// Redial key inputed
		DGT_EX_FWD,                 /// Forward key inputed
		DGT_EX_CONF,                /// Conference key inputed
		DGT_EX_DND,                 /// Do not Disturb key inputed
		DGT_EX_CALLBK,              /// Call back key inputed
		DGT_EX_MUTE,                /// Mute key inputed
		DGT_EX_FLASH,               /// Flash key inputed
		DGT_EX_ICM,                 /// ICM key inputed
		DGT_EX_PGM,                 /// Program key inputed
		DGT_EX_SPEED,               /// Speed key inputed
		DGT_EX_SAVE,                /// Save key inputed
		DGT_EX_SPK,                 /// Speaker key inputed
		DGT_EX_HOLD                 /// Hold key inputed
	};

	/// <summary>
	/// Ring action types
	/// </summary>
	public enum _UCTI_RINGINFO_SUB
	{
		/// <summary>
		/// Members run 1 to 4 with the same numbers as _UCTI_RING_ACTION, so keep both in step if
		/// values are converted between them.
		/// </summary>
		RING_SHOULD_START = 1,
		RING_SHOULD_STOP,
		MUTE_RING_SHOULD_START,
		MUTE_RING_SHOULD_STOP
	}

	/// <summary>
	/// DLL type enumeration
	/// </summary>
	public enum _DLL_TYPE
	{
		DLL_TYPE_MOBILE_UCTI = 0,
		DLL_TYPE_MOBILE_UCSCLIENT = 1,
		DLL_TYPE_MOBILE_RENSAFEN = 2,
		/// <summary>
		/// Kept last so its value, 3, is the count of DLL types. New types go above it.
		/// </summary>
		NUM_OF_DLL_TYPE
	}

	/// <summary>
	/// Number input purpose types
	/// </summary>
	public enum _INPUT_TYPE
	{
		INPUT_TYPE_MAKE_CALL = 0,
		INPUT_TYPE_TRANS_CALL,
		INPUT_TYPE_ADHOC_CONF,
		INPUT_TYPE_RMV_CONF,
		INPUT_TYPE_PICKUP_CALL,
		INPUT_TYPE_PASSWORD,
		/// <summary>
		/// Count sentinel, 6 while it stays last. It is not a valid input purpose.
		/// </summary>
		NO_OF_INPUT_TYPE
	}

	/// <summary>
	/// Target number types of input
	/// </summary>
	public enum _INPUT_TARGETNUM_TYPE
	{
		/// <summary>
		/// ICM is 0 and CO is 1 here and in _UCTI_CALL_TYPE, but _UCTI_RING_TYPE numbers them 1 and
		/// 2.
		/// </summary>
		TARGET_NUM_TYPE_ICM = 0,
		TARGET_NUM_TYPE_CO,
		NO_OF_TARGET_NUM_TYPE
	}

    /// <summary>
    /// function result return value(synchronous)
    /// </summary>
    public enum _UCTI_FUNC_RETURN_RESULT
    {
        /// <summary>
        /// Zero means success here. This is the opposite of _UCTI_FUNC_CALLBACK_RESULT, where zero
        /// is RESULT_FAILED.
        /// </summary>
        UCTI_SUCCESS = 0,
        UCTI_FAILED = -1
    };

    /// <summary>
    ///  common info types
    /// </summary>
    public enum _UCTI_COMMONINFO_SUB
    {
        /// <summary>
        /// Numbering starts at 1 and every later member is implicit, so position is the value:
        /// CALL_MAKE is 15 and the last member is 32. Add new members only at the end.
        /// </summary>
        UCTI_COMMONINFO_SUB_IND_LOGIN = 1,          /// login
		UCTI_COMMONINFO_SUB_IND_LOGOUT,             /// logout
		UCTI_COMMONINFO_SUB_IND_FORCED_LOGOUT,      /// forced logout
		UCTI_COMMONINFO_SUB_IND_SPK_VOL,            /// speaker volunm
		UCTI_COMMONINFO_SUB_IND_MIC_VOL,            /// mic volum
        UCTI_COMMONINFO_SUB_IND_SPK_OUTPUT_GAIN,    /// speaker gain
        UCTI_COMMONINFO_SUB_IND_MIC_INPUT_GAIN,     /// mic gain
		UCTI_COMMONINFO_SUB_IND_CHANGE_PASSWORD,    /// change password
        UCTI_COMMONINFO_SUB_IND_SEND_SMS,		    /// send SMS
		UCTI_COMMONINFO_SUB_IND_ARRIVED_SMS,	    /// arrived SMS,
        UCTI_COMMONINFO_SUB_IND_RECORDING_STARTED,	/// Recording started
		UCTI_COMMONINFO_SUB_IND_RECORDING_STOPED,	/// Recording stoped
        UCTI_COMMONINFO_SUB_IND_SET_FORWARD,		/// set forward
        UCTI_COMMONINFO_SUB_IND_SET_DND,			/// set dnd
        UCTI_COMMONINFO_SUB_IND_CALL_MAKE,			/// make call
        UCTI_COMMONINFO_SUB_IND_CALL_PICKUP,		/// pickup call
        UCTI_COMMONINFO_SUB_IND_CALL_HOLD,			/// hold call
        UCTI_COMMONINFO_SUB_IND_CALL_UNHOLD,		/// unhold call
        UCTI_COMMONINFO_SUB_IND_CALL_TRANSFER,		/// transfer call
        UCTI_COMMONINFO_SUB_IND_CALL_ANSWER,		/// answer call
		UCTI_COMMONINFO_SUB_IND_CALL_HANGUP,		/// hangup call
        UCTI_COMMONINFO_SUB_IND_CALL_AD_HOC_NEW_CONF,			/// new ad-hoc conference
        UCTI_COMMONINFO_SUB_IND_CALL_AD_HOC_REMOVE_MEM,			/// member remove from ad-hoc conference
        UCTI_COMMONINFO_SUB_IND_CALL_AD_HOC_NEW_CONF_COMPLETE,	/// complete ad-hoc conference
        UCTI_COMMONINFO_SUB_IND_FORWARD_INFO,		/// forward information
        UCTI_COMMONINFO_SUB_IND_DND_INFO,			/// dnd information (by ACD status)
        UCTI_COMMONINFO_SUB_IND_SYSTEM_INFO,		/// extension, system type, system ver information
        UCTI_COMMONINFO_SUB_IND_VOICEMAIL_INFO,      /// voicemail information
        UCTI_COMMONINFO_SUB_IND_STNGROUP_INFO,       /// station group information
        UCTI_COMMONINFO_SUB_IND_CURRENT_CODEC_INFO,      /// current codec information
        UCTI_COMMONINFO_USB_IND_SMS_MSG_COUNT_INFO,  /// SMS message count information
        UCTI_COMMONINFO_SUB_IND_MCIM_COUNT_INFO      /// VM count information
    };

    /// <summary>
    /// ChangeInfo sub info types
    /// </summary>
	public enum _UCTI_CHANGINFO_SUB
	{
		/// <summary>
		/// Unlike the common info subtypes this list starts at 0, so RECORDING_FOLDER_PATH is 11.
		/// </summary>
		UCTI_CHANGEINFO_SUB_IND_RAISE_LAST_ERROR = 0,		/// raise error
		UCTI_CHANGEINFO_SUB_IND_SYSTEM_IP,					/// system ip
		UCTI_CHANGEINFO_SUB_IND_RELAY_MODE,					/// relay mode
		UCTI_CHANGEINFO_SUB_IND_IP_BRIDGE_ON_OFF,			/// ip bridge
		UCTI_CHANGEINFO_SUB_IND_USER_ID,					/// user id
		UCTI_CHANGEINFO_SUB_IND_USER_PW,					/// user id password
		UCTI_CHANGEINFO_SUB_IND_MY_NIC_IP,					/// my client ip
		UCTI_CHANGEINFO_SUB_IND_AUDIO_INDEX,				/// audio card number
		UCTI_CHANGEINFO_SUB_IND_BEEP_RING_ON_OFF,			/// using ring/key tone of remote phone
		UCTI_CHANGEINFO_SUB_IND_STATION_RING_FILE_NAME,		/// mp3 file name of internal call
		UCTI_CHANGEINFO_SUB_IND_TRUNK_RING_FILE_NAME,		/// mp3 file name of incoming call
		UCTI_CHANGEINFO_SUB_IND_RECORDING_FOLDER_PATH,		/// path of conversation recording file saving
		/// <summary>
		/// The reserved members take the values 12, 13 and 14 that their names carry. Keep them so
		/// those numbers stay taken.
		/// </summary>
		UCTI_CHANGEINFO_SUB_IND_12,							/// reserved(SRTP Mode)
        UCTI_CHANGEINFO_SUB_IND_13,                         /// reserved
        UCTI_CHANGEINFO_SUB_IND_14                          /// reserved
    };


    /// <summary>
    /// Ext message types
    /// </summary>
    public enum _UCTI_EXTEND_MSG_SUB
    {
        UCTI_EXTEND_MSG_SUB_LCD_INFO = 0,							/// LCD information (phone logo, date, time , number of missed call, voice mail, extension name etc.)
    };

    /// <summary>
    /// conference room info types
    /// </summary>
    public enum _UCTI_CONFROOM
    {
        UCTI_COMMONINFO_SUB_IND_CONFROOM_INFO = 0
    };

    /// <summary>
    /// call info types
    /// </summary>
    public enum _UCTI_CALLINFO_SUB
    {
        /// <summary>
        /// Numbering starts at 1, so the second member is 2 and 0 matches no member.
        /// </summary>
        UCTI_CALLINFO_SUB_IND_NOTIFY = 1,
        UCTI_CALLINFO_SUB_IND_XXXXXXXXX
    };

    
    /// <summary>
    /// group call types
    /// </summary>
    public enum _UCTI_GROUPCALL_SUB_INFO
    {
        UCTI_GROUPCALL_SUB_CALLINFO = 0,           /// call info
        UCTI_GROUPCALL_SUB_ACCEPTREJECT = 1,       /// accept/reject
    };

    /// <summary>
    /// 0 marks an invalid status. The same states have other numbers in PhoneStatusInfo, where busy
    /// is 5 and forward is 6, so the two do not convert by cast.
    /// </summary>
    public enum _UCTI_PHONE_STATUS
    {
        PHONE_PRESENCE_INVALID = 0,   /// invalid
        PHONE_PRESENCE_IDLE = 1,       /// idle
        PHONE_PRESENCE_DND = 2,         /// dnd
        PHONE_PRESENCE_FWD = 3,         /// fwd
        PHONE_PRESENCE_BUSY = 4             /// busy
    };
	
    
    /// <summary>
    /// Same values 1 to 4 as the public _UCTI_RINGINFO_SUB.
    /// </summary>
    internal enum _UCTI_RING_ACTION
    {
	    RING_SHOULD_START = 1,
        RING_SHOULD_STOP = 2,
        MUTE_RING_SHOULD_START = 3,
        MUTE_RING_SHOULD_STOP = 4
    };

    /// <summary>
    /// Starts at 1, one above _UCTI_CALL_TYPE for the same ICM/CO split: RING_FOR_CO is 2 while
    /// CALL_TYPE_CO is 1.
    /// </summary>
    internal enum _UCTI_RING_TYPE
    {
        RING_FOR_ICM = 1,
		RING_FOR_CO = 2
    };

    internal enum _UCTI_CALL_TYPE
    {
        CALL_TYPE_ICM = 0,
        CALL_TYPE_CO = 1
    };

    /// <summary>
    /// Implicit values 0 to 4 in declaration order. IDLE is 0, so a zeroed status reads as idle.
    /// </summary>
    internal enum _UCTI_CALL_STATUS
    {
        CALL_STATUS_IDLE = 0,
        CALL_STATUS_DIALTONE,
        CALL_STATUS_RINGING,
        CALL_STATUS_RINGBACK,
        CALL_STATUS_CONNECTED,
        // Names FormMain.RcvCallInfo uses: outgoing (dialing), ring back, incoming, connected.
        UCTI_CALL_IDLE = CALL_STATUS_IDLE,
        UCTI_CALL_CONNECTED = CALL_STATUS_DIALTONE,
        UCTI_CALL_ALERTING = CALL_STATUS_RINGBACK,
        UCTI_CALL_RINGING = CALL_STATUS_RINGING,
        UCTI_CALL_ESTABLISHED = CALL_STATUS_CONNECTED
    };

    internal enum _UCTI_CALL_DETAIL_STATUS
    {
        CALL_DETAIL_STATUS_NO_INFO = 0,
        CALL_DETAIL_STATUS_BLOCK,
        CALL_DETAIL_STATUS_CP_BUSY,
        CALL_DETAIL_STATUS_I_AM_HELD,
        CALL_DETAIL_STATUS_I_AM_IN_CONF,
        CALL_DETAIL_STATUS_CP_DND,
        DISCONNECT_NO_REASON = CALL_DETAIL_STATUS_NO_INFO,
        CONFERENCECALL = CALL_DETAIL_STATUS_I_AM_IN_CONF
    };
    
    /// <summary>
    /// Zero means failure here, unlike _UCTI_FUNC_RETURN_RESULT where zero is success. Check which
    /// of the two a value belongs to before testing it against 0.
    /// </summary>
    public enum _UCTI_FUNC_CALLBACK_RESULT
    {
	    RESULT_FAILED = 0,
	    RESULT_OK,
    };

    /// <summary>
    /// Values are explicit and sparse. Numbers such as 2 or 6 cast to this type without error but
    /// match no named member.
    /// </summary>
    internal enum _UCTI_SYSTEM_TYPE
    {
        SYSTEM_UNKNOWN = 0,
        SYSTEM_LDK = 1,
        SYSTEM_IPECS_LIK = 5,
        SYSTEM_IPECS_CM = 7
    };

    /// <summary>
    /// 0 clears forwarding. Conditions 1 to 4 follow in the same order as the PHONESTS_FWD_UN to
    /// PHONESTS_FWD_BUSYNA states.
    /// </summary>
    internal enum _UCTI_FOWARD_CONDITION
    {
        FWD_CLEAR = 0,
        FWD_UNCONDITION = 1,
        FWD_BUSY,
        FWD_NO_ANSWER,
        FWD_BUSY_NO_ANSWER
    };

    internal enum _UCTI_DND_TYPE
    {
        DND_TYPE_NORMAL = 0,
        DND_TYPE_ONE_TIME = 1
    };

    internal enum _UCTI_FORWARD_TYPE
    {
        NORMAL_TYPE_FWD = 0,
        REMOTE_TYPE_FWD = 1
    };
    
    internal enum _UCTI_RELAY_MODE
    {
        RELAY_MODE_AUTO = 0,
	    RELAY_MODE_LOCAL,
	    RELAY_MODE_REMOTE
    };
    
    internal enum _UCTI_CONF_JOIN_MODE
    {
	    CONF_AUTO_JOIN = 0,
        CONF_MANUAL_JOIN = 1
    };

    /// <summary>
    /// DND_OFF is 0, so an unset field of this type reads as off.
    /// </summary>
    internal enum _UCTI_DND_ON_OFF
    {
	    DND_OFF = 0,
        DND_ON = 1
    };
    
    internal enum _UCTI_PRESENCEINFO_SUB
    {
        UCTI_PRESENCEINFO_SUB_IND_NOTIFY = 1,
        UCTI_PRESENCEINFO_SUB_IND_XXXXXXXXX
    };

    #region Delegate

    /// <summary>
    /// pbData is a raw pointer, so its bytes are reachable only by copying them explicitly out of
    /// unmanaged memory.
    /// </summary>
    public delegate void UCTI_CallBackFunc(UInt32 uiMainMsg, UInt32 uiSubMsg, UInt32 uiParam1, UInt32 uiParam2, UInt32 uiParam3, UInt32 uiDataSize, IntPtr pbData);

    #endregion

    /// <summary>
    /// call information structure
    /// </summary>
    /// 

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
    public struct UCTI_CALL_INFO
    {
        /// <summary>
        /// Sequential layout: field order and types fix the marshaled byte layout. With Unicode
        /// chars, which CharSet.Auto gives on Windows CE, the struct is 152 bytes: four 4-byte
        /// fields, then 4 + 64 for each number block.
        /// </summary>
        public UInt32 uiCallID;
        public UInt32 uiCallType;
        public UInt32 uiCallStatus;
        public UInt32 uiCallDetailStatus;

        public UInt32 uiCounterPartyNumSize;
        /// <summary>
        /// Marshaled inline as exactly 32 chars, so the managed array needs 32 elements when this
        /// struct goes to native code.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] chCounterPartyNum;

        public UInt32 uiCoNumSize;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] chCoNum;
    }
    
    /// <summary>
    /// mobile current status structure
    /// </summary>

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
    public struct UCTISTATUS
    {
        /// <summary>
        /// Sequential layout, so member order is part of the marshaled form and reordering changes
        /// it.
        /// </summary>
        public Boolean bIsSpkOn;
        public Boolean bFixedSMSInstalled;
        public Boolean bDisplayMyStnInConf;
        public Boolean bDNDOn;
        public Boolean bIPBridgeMode;
        public Boolean bSRTPMode;
        public Int32 iCodecType;
        public Int32 iPhonePresence;
        public Int32 iPhonePresenceSub;
        public Int32 iTypeOfSystem;
        public Int32 iRecStatus;
        public Int32 iForwardType;         /// normal; remote forward status
        public Int32 iForwardCondition;    /// forward condition
        public Int32 iForwardCallType;     /// unconditional, busy forward call type
        public String strForwardDest;        /// forward destination
        public String strFwdAccessCode;       /// forward destination slot Number
        public String strSystemVersion;      /// system version of LIK
        public String strMyStnNo;            /// extension number
    };
}

// Stand-in for the UC server ("gateway"): the numbers of its frames. Numbers a caller fixes are named
// after that caller; numbers no file fixes are chosen here, once, and marked "Chosen".
namespace UCServer
{
    public static class Protocol
    {
        // Frame header (UCServerInterface.MakeAdminMsgHead, the client's UCCToUCSSendMsg): 30 bytes,
        // sender id at 5, receiver id at 6, main function code (MFC) at 24, sub function code (SFC) at 25.
        public const int HeaderSize = 30;
        public const int SenderId = 5, ReceiverId = 6, Mfc = 24, Sfc = 25;

        // Function codes the web site sends: Connect's init request 0/0; events 243/SFC (m2_1 phone
        // change 6, r2_5 SIP stack resources 9, m25 presence registration 11, m28_1 mobile audio 12).
        public const byte InitMfc = 0, InitSfc = 0;
        public const byte EventMfc = 243;
        public const byte PhoneChange = 6, SipStack = 9, PresenceRegistration = 11, MobileAudio = 12;
        // The administrative message of s3 and s3_1: chosen by the site (Constants.cs MSGID.ADMIN_MSG).
        public const byte AdminMessageMfc = 244;

        // Field ids (the site's Constants.cs MSGID and globalAdminClass, and the pages' literals).
        public const ushort DateInf = 513, TimeInf = 2817, Subject = 3411, Contents = 3412,
            ToLoggedInUsers = 806, SenderKey = 1793, UserKey = 1794, NewDeskPhone = 3334,
            Result = 1025, Count = 1026, MessageKey = 34568, ResourceMatrix = 3589;

        // Chosen: a reply has its request's header with sender and receiver ids swapped and SFC + 1,
        // as the client's requests and indications pair (0x0101/0x0102, 0x0113/0x0114).
        // Chosen: RESULT is 2 bytes (the site reads it with GetAdminMsgParaInt16): 0 done; 1 refused
        // (no such user, a field missing, an unknown request); 2 failed (the database did not answer).
        public const ushort ResultOk = 0, ResultRefused = 1, ResultFailed = 2;

        // Chosen: an administration connection that sends no whole frame for this long is closed (the
        // pages send at once; u3's connection test only waits for what comes).
        public const int AdminIdleMs = 5000;
        // Chosen: connections held at once (what the SIP stack query reports as allocated).
        public const int MaxConnections = 64;

        // ---- The client's port (ClientService), reached through UCProtocolMobile.dll's stand-in
        // (stubs/native/UCProtocolMobile.c, whose UCS_PORT says the same). Chosen: 5060, the port of
        // the client's comment "CLI(UdpPort) -> UCS(5060)" (CommonTypeDef.cs).
        public const int ClientPort = 5060;

        // Service ids (header bytes 5 and 6, where the client routes what it receives) and function
        // codes (MFC << 8 | SFC), as the client's senders write them; every answer is the request's
        // code + 1 in the same service (the client's FUNCTIONCODE and Constants.cs pairs).
        public const byte LoginService = 1, UserService = 2, PresenceService = 3, HistoryService = 4, ImService = 6, MemberService = 17;
        // Service 5: the user's forward (FormStatusChange, FormForwardSetting): switched on or off, the simple
        // forward read and registered.
        public const ushort UserForward = 0x050C, SimpleForwardRead = 0x0516, SimpleForwardRegister = 0x0518;
        public const ushort Login = 0x0101, Logout = 0x010B, Ping = 0x0113, OamValues = 0x0115, PasswordChange = 0x020B,
            LdapValues = 0x0B32, PictureChange = 0x1103,
            PresenceAttribute = 0x0301, SavedNotes = 0x0304, MyPresence = 0x0306, SavedNoteCount = 0x030E,
            MemberAdd = 0x0313, MemberDelete = 0x0317, TodayMessage = 0x031F,
            GroupAddDelete = 0x0323, GroupRename = 0x0325, GroupMemberMove = 0x0327,
            RecentLog = 0x0403, LeaveNote = 0x0606, ChatRoomRegister = 0x060B, ChatRoomAccess = 0x060E, ChatRoomBye = 0x0611;
        // Notices the server starts: a member's presence (DPR_PRESENCE_NOTIFY), a saved note
        // (DPR_CHANGE_NOTE, as the answer to SavedNotes).
        public const ushort PresenceNotify = 0x0303, SavedNote = 0x0305;
        // An administrative message (DPR_ADMIN_NOTE_IND, chosen in the client's Constants.cs).
        public const ushort AdminNote = 0x0342;

        // Field ids (the client's MSG_INDEX).
        public const ushort LoginUserId = 0x0D01, LoginPassword = 0x0901, PrivateIp = 0x0501, DeviceType = 0x0330,
            OsProductName = 0x0D75, LoginKey = 0x0701, NatUse = 0x0104, UserClass = 0x0302, AdminLevel = 0x0407,
            FirstName = 0x0D02, Nickname = 0x0D05, DeskPhone1 = 0x0D06, DeskPhone2 = 0x0D07, DeskPhone3 = 0x0D08,
            CellPhone = 0x0D26, Email1 = 0x0D27, Email2 = 0x0D28, HomePhone = 0x0D29, HomeAddress = 0x0D09,
            OfficeName = 0x0D0A, OfficeDepartment = 0x0D0B, OfficePhone = 0x0D2A, OfficeFax = 0x0D2B,
            OfficeAddress = 0x0D0C, HomePage = 0x0C01, PictureId = 0x0409, PbxIp = 0x0D59, WebServerIp = 0x0D71,
            ChatServerIp = 0x0D72, WeblinkTitle = 0x0D60, WeblinkUrl = 0x0D62, WeblinkViewType = 0x0461,
            Total = 1026, Offset = 1027, OwnKey = 1793, PeerKey = 1794, IsRegistered = 261, IsPresence = 262,
            IsBlocked = 263, ImStatus = 774, PhoneStatus = 800, ServiceType = 775, TodayUserMessage = 3414,
            ImUserDefined = 0x0D0F, GetMemberStatus = 0x041F, AddOrDelete = 773, GroupKey = 34569, GroupName = 3405,
            NoteMessage = 3342, UserId = 3329, MemberFirstName = 3330, MemberNickname = 3333,
            MemberDeskPhone1 = 3334, MemberDeskPhone2 = 3335, MemberDeskPhone3 = 3336, MemberCellPhone = 3366,
            MemberEmail = 3367, MemberHomePhone = 3369, MemberHomeAddress = 3337, MemberOfficeName = 3338,
            MemberOfficePhone = 3370, MemberOfficeFax = 3371, MemberOfficeAddress = 3340, MemberPictureId = 1033,
            PictureData = 0x0D35, DestinationNumber = 3372, CoLine = 3388, FileName = 3348, FileSize = 1037,
            ClientCheckInterval = 1090, FileSendFlag = 350, RoomKey = 1802, ChatServerAddress = 1284, ChatServerPort = 1056,
            LdapSerial = 0x870B, LdapName = 0x0D50, LdapIp = 0x0D51, LdapLoginFlag = 0x0129, LdapPasswordFlag = 0x012A,
            LdapSslFlag = 0x012B, LdapPort = 0x044C, LdapTimeout = 0x044D, LdapMaxEntry = 0x044E, LdapSearchBase = 0x0D52;
        // Chosen in the client's Constants.cs (VccToolConstant): groups deleted by a group request
        // (0 = the group was made); a block answer's action (presence) and position (1 = blocked).
        public const ushort DeletedGroups = 0x0F45, PositionAction = 0x0F2A, PositionAlt = 0x0F2B;
        // The forward's fields: those the client sends (MSG_INDEX), and those its reader of the simple forward
        // (UCClientHandler.4, SimpleFwdInfInd) takes, in the order it hands them on to FormMain.ICRSimpleFwdInfInd:
        // Status the condition, ApplyFlag the destination type, ForwardType the member key, EndTime the number,
        // StartTime the member's name, DestinationNumber the member's desk phone.
        public const ushort ForwardType = 264, IcrType = 812, ForwardCondition = 808, DestinationType = 780,
            CalledNumber = 3374, StartTime = 2824, EndTime = 2825, Status = 0x0F43, ApplyFlag = 0x0F44;

        // Result codes the client reads (its UCCLIENT_RESULT; 0x4706 is chosen in its Constants.cs as
        // RESULTCODE_F_ACCOUNTLOCKED, 0x4705 as RESULTCODE_F_ANOTHERPRIVATELOGIN).
        public const ushort ClientOk = 0, ParamError = 0x0102, LostUser = 0x0105, NoData = 0x0110, Duplicated = 0x0111,
            WrongUserId = 0x4700, WrongPassword = 0x4701, AnotherPrivateLogin = 0x4705, AccountLocked = 0x4706,
            EnabledPresenceMember = 0x4804, DisabledPresenceMember = 0x4805, PresenceMembersFull = 0x4806,
            MemberIsUser = 0x4807, NoRoom = 0x6701;
        // The key the client's password cipher uses (CCommonFunctionsLib.Encrypt(pwd, 12345), sent as hex).
        public const int ClientCipherKey = 12345;

        // Chosen, with UCProtocolMobile.c: SIP signalling as frames of service SipService; their SFCs
        // (request, then the indication the server relays) and fields.
        public const byte SipService = 0x20;
        public const byte SipRegister = 0x01, SipInvite = 0x03, SipInviteInd = 0x04, SipAnswer = 0x05, SipAnswerInd = 0x06,
            SipBye = 0x07, SipByeInd = 0x08;
        public const ushort SipCallId = 0x2101, SipAppType = 0x2102, SipKey = 0x2103, SipIp = 0x2104, SipPort = 0x2105, SipData = 0x2106;
    }
}

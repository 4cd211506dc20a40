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
    }
}

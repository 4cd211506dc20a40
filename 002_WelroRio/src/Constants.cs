/*
 * Gathers the numbers the client and the UCS server share: frame and field header sizes, service
 * groups, the SFC codes of each group's indications, result codes, TLV field ids, request tags and
 * function codes, and the enums for login steps, presence, IM and phone states. Most values are
 * cast from MSG_INDEX, FUNCTIONCODE, UCCLIENT_RESULT, LOG_TYPE, LOGIN_PROCESS, APP_TYPE or
 * PresenceNotifyField, so they stay compile-time constants that follow those enums; the rest are
 * plain literals. Several names share one value, and C# rejects two case labels with the same
 * constant in one switch, so only one such alias can label a given switch. Nothing here holds
 * state or runs code.
 */
using System;

namespace WelroRio
{
    // Constant classes and enums the code calls and no file of the first commit defines. Each value
    // is taken from the enum or comment that already holds it (MSG_INDEX, FUNCTIONCODE,
    // UCCLIENT_RESULT, PresenceNotifyField, LOG_TYPE, LOGIN_PROCESS, APP_TYPE, the _UCTI_* enums of
    // Common.cs, the "Spec Type" comments of UCClientHandler.GroupICRAndIMIndications.cs). A value marked "chosen" is not
    // fixed by anything in the code: it only keeps the case labels that use it distinct.

    /// <summary>
    /// UCS message API: header sizes, service groups (the MFC byte), the SFC codes of service groups
    /// 2, 3 and 4, result codes and TLV ids read by UCClientHandler.ProfileDirectoryAndPresenceIndications.cs.
    /// </summary>
    public static class CUCMSGAPI
    {
        // A received frame lacks its 2-byte length, so its header is 28 bytes (Remove(0, 56) hex
        // characters elsewhere); a TLV header is 2 bytes id and 2 bytes length.
        public const int HEADERSIZE = 28;
        /// <summary>
        /// A field carrying n value bytes takes FIELDHEADERSIZE + n bytes, so a 6-byte value spans
        /// 10 bytes, or 20 hex characters of the received string; a parser that advances by any
        /// other amount reads every later field from the wrong offset.
        /// </summary>
        public const int FIELDHEADERSIZE = 4;

        // Service groups equal the service ids the client sends (UCClientHandler.6/7.cs).
        public const int SERVICEGROUP_USER = 2;
        /// <summary>
        /// The group byte has to be checked before the SFC byte because the SFC constants below
        /// reuse small numbers across groups: 0x02 is both DPR_DIRINFO_IND in group 2 and
        /// DPR_PRESENCE_INF_CHG_IND in group 3.
        /// </summary>
        public const int SERVICEGROUP_PRESENCE = 3;
        public const int SERVICEGROUP_RECENTHISTORY = 4;
        /// <summary>
        /// Group 6 shares its indication number 0x07 with DPR_SAVEINF_IND below and with
        /// VccToolConstant.SERV_CODE_IM_LEAVE_NOTE, all three resting on FCODE_LEAVENOTEIND.
        /// </summary>
        public const int SERVICEGROUP_IMNOTE = 6;                  // FCODE_LEAVENOTEIND 0x0607

        // Group 2: the indication that answers each FUNCTIONCODE request (request + 1).
        public const int DPR_DIRINFO_IND = 0x02;                   // FCODE_DIRINFIND
        public const int DPR_SEARCH_IND = 0x04;                    // FCODE_USERSEARCHIND
        public const int DPR_MYINFO_EDIT_IND = 0x06;               // FCODE_USERINFCHGIND
        /// <summary>
        /// From here on the group 2 codes are literals written as request + 1, not casts.
        /// Renumbering the request in FUNCTIONCODE or CProtocol.EMMFGFunctionCode does not move
        /// them, so they have to be edited by hand.
        /// </summary>
        public const int DPR_MYADMINNOTE_IND = 0x10;               // FCODE_ADMINMSGREQ + 1
        public const int DPR_LDAPPROXY_SEARCH_IND = 0x14;          // FCODE_LDAPPROXYSEARCHREQ + 1
        public const int DPR_LOCALPBXLIST_INF_IND = 0x16;          // FCODE_LOCALPBXLISTREQ + 1

        // Group 3.
        public const int DPR_PRESENCE_INF_CHG_IND = 0x02;          // FCODE_PREINFCHGIND
        /// <summary>
        /// Group 3 mixes FUNCTIONCODE-derived codes (0x02, 0x03, 0x05, 0x07, 0x0F) with request + 1
        /// literals. Check both sources before reusing any number in this group.
        /// </summary>
        public const int DPR_PRESENCE_NOTIFY = 0x03;               // FCODE_PRENOTIFY
        public const int DPR_CHANGE_NOTE = 0x05;                   // FCODE_SAVEDNOTEIND
        public const int DPR_IMSTATUS_CHANGE_IND = 0x07;           // FCODE_PRECHGIND
        public const int DPR_NOTEMSGCNT_IND = 0x0F;                // FCODE_LEAVEAENOTEIND
        public const int DPR_PRESENCE_INFS_CHG_IND = 0x12;         // FCODE_PRESINFSCHGREQ + 1
        public const int DPR_PRESENCE_ADD_IND = 0x14;              // FCODE_ADDENPREMEMREQ + 1
        public const int DPR_PRESENCE_ADDS_IND = 0x16;             // FCODE_ADDENPREMEMSREQ + 1
        public const int DPR_PRESENCE_DEL_IND = 0x18;              // FCODE_DELDISPREMEMREQ + 1
        /// <summary>
        /// 0x1A is 26, between DPR_PRESENCE_DEL_IND (24) and DPR_TODAYUSER_IND (32). Moving it to
        /// 0x1E (30) would clash with the literal case 30 in the same group 3 switch.
        /// </summary>
        public const int DPR_PRESENCE_DELS_IND = 0x1A;             // chosen, next free even code
        public const int DPR_TODAYUSER_IND = 0x20;                 // FCODE_CLITODAYMSGCHGREQ + 1
        public const int DPR_PREGROUP_INFO_IND = 0x22;             // FCODE_CLIGROUUPINFREQ + 1
        public const int DPR_PREGROUP_ADDDEL_IND = 0x24;           // FCODE_CLIGROUPADDDELREQ + 1
        public const int DPR_CHG_GROUPNAME = 0x26;                 // FCODE_CLIGROUPNAMECHGREQ + 1
        public const int DPR_PREGROUP_MOV_IND = 0x28;              // FCODE_CLIGROUPMEMMOVEREQ + 1
        /// <summary>
        /// 0x2F (47) and 0x31 (49) are odd, unlike the even request + 1 codes around them; the one
        /// value left between them in this group is 0x30 (48).
        /// </summary>
        public const int DPR_REMOTE_MONPRES_SET_IND = 0x2F;        // FCODE_PREREMOTEMONINFREQ + 1
        public const int DPR_PREGROUP_MOVS_IND = 0x31;             // FCODE_PREGRPMEMSMOVEREQ + 1
        // Chosen: no request code pairs with these notifies (30 = 0x1E is a literal case there).
        public const int DPR_PRESENCE_INF_CHG_NOTIFY = 0x40;
        public const int DPR_PRESENCE_INFS_CHG_NOTIFY = 0x41;
        /// <summary>
        /// This admin note code sits in the group 3 block at 0x42, while DPR_MYADMINNOTE_IND is
        /// 0x10 in group 2; only the group byte tells the two apart.
        /// </summary>
        public const int DPR_ADMIN_NOTE_IND = 0x42;
        public const int DPR_USERINFO_CHG_NOTIFY = 0x43;
        public const int DPR_MEMBER_LOGIN_NOTIFY = 0x44;
        public const int DPR_REMOTE_ALLOW_INFO_IND = 0x45;
        public const int DPR_REMOTE_ALLOW_SET_IND = 0x46;

        // Group 4.
        public const int DPR_RECENTHISTORY_INF_IND = 0x02;         // FCODE_RHISTORYINFIND
        /// <summary>
        /// Group 4 has no constant at 0x04. Only the read indication (0x02) and the delete
        /// indication (0x06) are named, matching CProtocol's F_RHIS_READ and F_RHIS_DEL_LOG;
        /// F_RHIS_ADD_LOG has no indication constant in this class.
        /// </summary>
        public const int DPR_RECENTHISTORY_DEL_IND = 0x06;         // FCODE_RECENTDELLOGREQ + 1

        // Group 6.
        public const int DPR_SAVEINF_IND = 0x07;                   // FCODE_LEAVENOTEIND

        // Presence notify field mask bits.
        public const int PRESENCE_INFO_ISBLOCKED = (int)PresenceNotifyField.PRESENCE_NOTIFY_ISBLOCKED;
        /// <summary>
        /// Each mask constant is the PresenceNotifyField value itself. A test such as (mask &amp;
        /// PRESENCE_INFO_IMSTATUS) != 0 isolates one field only while every member used here is a
        /// distinct single bit.
        /// </summary>
        public const int PRESENCE_INFO_IMSTATUS = (int)PresenceNotifyField.PRESENCE_NOTIFY_IMSTATUS;
        public const int PRESENCE_INFO_PHONESTATUS = (int)PresenceNotifyField.PRESENCE_NOTIFY_PHONESTATUS;
        public const int PRESENCE_INFO_TODAYUSERMSG = (int)PresenceNotifyField.PRESENCE_NOTIFY_TODAYMSG;
        public const int PRESENCE_INFO_VIDEOSTATUS = (int)PresenceNotifyField.PRESENCE_NOTIFY_VIDEOSTATUS;
        public const int PRESENCE_INFO_REMOTE_MON_PRESENCE = (int)PresenceNotifyField.PRESENCE_NOTIFY_REMOTEMON;

        // Result codes.
        public const int RESULTCODE_SUCCESS = (int)UCCLIENT_RESULT.RESULTCODE_S_OK;
        /// <summary>
        /// Each RESULTCODE_* equals the UCCLIENT_RESULT member it is cast from, so a result read as
        /// int from MSGID_COMMON_INDIRESULT compares equal to either form.
        /// VccToolConstant.SPR_RESULT_SUCCESS and UCSM_SignalDefinition.UCSM_RESULT_SUCCESS hold
        /// the same number as RESULTCODE_SUCCESS.
        /// </summary>
        public const int RESULTCODE_F_PARAMERROR = (int)UCCLIENT_RESULT.RESULTCODE_F_PARAMERROR;
        public const int RESULTCODE_F_NOPRIVILEGE = (int)UCCLIENT_RESULT.RESULTCODE_F_NOPRIVILEGE;
        public const int RESULTCODE_F_NODATA = (int)UCCLIENT_RESULT.RESULTCODE_F_NODATA;
        public const int RESULTCODE_F_LDAPERROR = (int)UCCLIENT_RESULT.RESULTCODE_F_LDAPERROR;
        // Chosen, in the login-error block 0x47xx after RESULTCODE_F_USERISONLINE.
        public const int RESULTCODE_F_ANOTHERPRIVATELOGIN = 0x4705;
        /// <summary>
        /// 0x4705 to 0x4707 are 18181 to 18183. LOGOUT_REASON.LOGOUT_REASON_LOGOUT_OTHER_CLIENT
        /// takes 0x4705 from here, so renumbering it changes the value LogOutMsgInd receives for
        /// that reason.
        /// </summary>
        public const int RESULTCODE_F_ACCOUNTLOCKED = 0x4706;
        public const int RESULTCODE_F_PWDEXPIRED = 0x4707;

        // TLV ids: the MSG_INDEX value of the same name; the ids MSG_INDEX lacks are chosen in the
        // unused block 0x0Fxx (they belong to indications the client parses and then ignores).
        public const int MSGID_COMMON_DATEINF = (int)MSG_INDEX.MSGID_COMMON_DATEINF;
        /// <summary>
        /// These ids equal the MSG_INDEX members of the same name. If MSG_INDEX is renumbered they
        /// move with it, and a field built with MSG_INDEX still matches a case written with these
        /// names.
        /// </summary>
        public const int MSGID_COMMON_INDIRESULT = (int)MSG_INDEX.MSGID_COMMON_INDIRESULT;
        public const int MSGID_COMMON_OFFSET = (int)MSG_INDEX.MSGID_COMMON_OFFSET;
        public const int MSGID_COMMON_PEERKEY = (int)MSG_INDEX.MSGID_COMMON_PEERKEY;
        public const int MSGID_COMMON_SEQNO = (int)MSG_INDEX.MSGID_COMMON_SEQNO;
        public const int MSGID_COMMON_TIMEINF = (int)MSG_INDEX.MSGID_COMMON_TIMEINF;
        public const int MSGID_COMMON_TOTAL = (int)MSG_INDEX.MSGID_COMMON_TOTAL;
        public const int MSGID_DPR_CELPHONE = (int)MSG_INDEX.MSGID_DPR_CELPHONE;
        public const int MSGID_DPR_EMAIL1 = (int)MSG_INDEX.MSGID_DPR_EMAIL1;
        public const int MSGID_DPR_FIRSTNAME = (int)MSG_INDEX.MSGID_DPR_FIRSTNAME;
        public const int MSGID_DPR_IMSTATUS = (int)MSG_INDEX.MSGID_DPR_IMSTATUS;
        public const int MSGID_DPR_ISBLOCKED = (int)MSG_INDEX.MSGID_DPR_ISBLOCKED;
        public const int MSGID_DPR_ISPRESENCE = (int)MSG_INDEX.MSGID_DPR_ISPRESENCE;
        public const int MSGID_DPR_LDAPRETURNVAL = (int)MSG_INDEX.MSGID_DPR_LDAPRETURNVAL;
        public const int MSGID_DPR_MIDDLENAME = (int)MSG_INDEX.MSGID_DPR_MIDDLENAME;
        public const int MSGID_DPR_NOTEMESSAGE = (int)MSG_INDEX.MSGID_DPR_NOTEMESSAGE;
        public const int MSGID_DPR_OFFICEDEPART = (int)MSG_INDEX.MSGID_DPR_OFFICEDEPART;
        public const int MSGID_DPR_OFFICENAME = (int)MSG_INDEX.MSGID_DPR_OFFICENAME;
        public const int MSGID_DPR_OFFICEPHONE = (int)MSG_INDEX.MSGID_DPR_OFFICEPHONE;
        public const int MSGID_DPR_PHONESTATUS = (int)MSG_INDEX.MSGID_DPR_PHONESTATUS;
        public const int MSGID_DPR_REMOTEMONPRES = (int)MSG_INDEX.MSGID_DPR_REMOTEMONPRES;
        public const int MSGID_DPR_TODAYUSERMSG = (int)MSG_INDEX.MSGID_DPR_TODAYUSERMSG;
        public const int MSGID_DPR_VIDEOSTATUS = (int)MSG_INDEX.MSGID_DPR_VIDEOSTATUS;
        public const int MSGID_LOGIN_2NDCLIPRIIP = (int)MSG_INDEX.MSGID_LOGIN_2NDCLIPRIIP;
        public const int MSGID_LOGIN_2NDCLIPUBIP = (int)MSG_INDEX.MSGID_LOGIN_2NDCLIPUBIP;
        /// <summary>
        /// This block holds 48 ids, 0x0F01 (3841) through 0x0F30 (3888), each one above the last.
        /// VccToolConstant continues at 0x0F41, so the next id free for this class is 0x0F31, and
        /// anything from 0x0F41 up reuses a number VccToolConstant already takes.
        /// </summary>
        public const int MSGID_COMMON_DIRLIST = 0x0F01;
        public const int MSGID_COMMON_DLEXTTYPE = 0x0F02;
        public const int MSGID_COMMON_DLHAVEEXT = 0x0F03;
        public const int MSGID_COMMON_DLISKEY = 0x0F04;
        public const int MSGID_COMMON_DLNAME = 0x0F05;
        public const int MSGID_COMMON_GROUPKEY = 0x0F06;
        public const int MSGID_COMMON_LOCKKEY = 0x0F07;
        public const int MSGID_COMMON_N1KEY = 0x0F08;
        public const int MSGID_COMMON_N2KEY = 0x0F09;
        public const int MSGID_COMMON_N3KEY = 0x0F0A;
        public const int MSGID_COMMON_N4KEY = 0x0F0B;
        public const int MSGID_COMMON_N5KEY = 0x0F0C;
        public const int MSGID_COMMON_N6KEY = 0x0F0D;
        public const int MSGID_COMMON_NODEPATH = 0x0F0E;
        public const int MSGID_COMMON_NODETYPE = 0x0F0F;
        public const int MSGID_COMMON_NOTELIMITDATE = 0x0F10;
        public const int MSGID_COMMON_SEARCHSTR = 0x0F11;
        public const int MSGID_COMMON_SEARCHTYPE = 0x0F12;
        public const int MSGID_COMMON_SUBSCRIBETYPE = 0x0F13;
        public const int MSGID_COMMON_UICATEGORY = 0x0F14;
        public const int MSGID_COMMON_UIDEPTNAME = 0x0F15;
        public const int MSGID_COMMON_UILIST = 0x0F16;
        public const int MSGID_COMMON_UIMOBILEPHONE = 0x0F17;
        public const int MSGID_COMMON_UINAME = 0x0F18;
        public const int MSGID_COMMON_UINUMBER = 0x0F19;
        public const int MSGID_COMMON_UISTATUS = 0x0F1A;
        public const int MSGID_COMMON_UITITLE = 0x0F1B;
        public const int MSGID_COMMON_UIWORKPHONE = 0x0F1C;
        /// <summary>
        /// Values in this block follow the alphabetical order of the names, for example
        /// MSGID_DPR_DEPTCODE 0x0F1D right after MSGID_COMMON_UIWORKPHONE 0x0F1C. Slotting a new
        /// name in alphabetically would shift every later id, so new ids go at the end.
        /// </summary>
        public const int MSGID_DPR_DEPTCODE = 0x0F1D;
        public const int MSGID_DPR_FEATURECODE = 0x0F1E;
        public const int MSGID_DPR_FEATURENAME = 0x0F1F;
        public const int MSGID_DPR_MYINFOEDIT_ADDRESS = 0x0F20;
        public const int MSGID_DPR_MYINFOEDIT_COMPANYKEY = 0x0F21;
        public const int MSGID_DPR_MYINFOEDIT_EXTFAX = 0x0F22;
        public const int MSGID_DPR_MYINFOEDIT_EXTMAIL = 0x0F23;
        public const int MSGID_DPR_MYINFOEDIT_EXTMOBILE = 0x0F24;
        public const int MSGID_DPR_MYINFOEDIT_EXTTEL = 0x0F25;
        public const int MSGID_DPR_MYINFOEDIT_EXTWEBADDR = 0x0F26;
        public const int MSGID_DPR_MYINFOEDIT_ORGKEY = 0x0F27;
        public const int MSGID_DPR_MYINFOEDIT_TELFAX = 0x0F28;
        public const int MSGID_DPR_MYNOTEMSG = 0x0F29;
        public const int MSGID_DPR_POSITIONACTION = 0x0F2A;
        public const int MSGID_DPR_POSITIONALT = 0x0F2B;
        public const int MSGID_DPR_RINGONEDIT = 0x0F2C;
        public const int MSGID_DPR_TODAYUSERMSGEDIT = 0x0F2D;
        public const int MSGID_DPR_USERMOBILEEDIT = 0x0F2E;
        public const int MSGID_DPR_USERNAME = 0x0F2F;
        public const int MSGID_DPR_USERSUBCKEY = 0x0F30;
    }

    /// <summary>
    /// Field ids, service codes and result codes of UCClientHandler.GroupICRAndIMIndications.cs.
    /// </summary>
    public static class VccToolConstant
    {
        /// <summary>
        /// These first four have the same values as the CUCMSGAPI constants of the same name, since
        /// both read MSG_INDEX. MSGID_SOCKET_RESULT below is also the MSGID_COMMON_INDIRESULT
        /// number, so one switch over field ids can label a case with only one of the two names.
        /// </summary>
        public const int MSGID_COMMON_INDIRESULT = (int)MSG_INDEX.MSGID_COMMON_INDIRESULT;
        public const int MSGID_COMMON_TOTAL = (int)MSG_INDEX.MSGID_COMMON_TOTAL;
        public const int MSGID_COMMON_OFFSET = (int)MSG_INDEX.MSGID_COMMON_OFFSET;
        public const int MSGID_COMMON_PEERKEY = (int)MSG_INDEX.MSGID_COMMON_PEERKEY;
        public const int MSGID_DPR_PRESGRPKEY = (int)MSG_INDEX.MSGID_DPR_PRESGRPKEY;
        public const int MSGID_DPR_PRESGRPNAME = (int)MSG_INDEX.MSGID_DPR_PRESGRPNAME;
        // The "Socket_Result" of the route 5/6/17 replies is the common result field.
        public const int MSGID_SOCKET_RESULT = (int)MSG_INDEX.MSGID_COMMON_INDIRESULT;
        // Chat room replies: the room key (kept as raw hex), the chat server address and port,
        // the inviter and room owner.
        public const int MSGID_PEER_SCREENID = (int)MSG_INDEX.MSGID_IM_ROOMNO;
        /// <summary>
        /// MSGID_PEER_SCREENID above shares its value with
        /// CProtocol.ECMTagType.SIGTRAN_TAGNAME_CHATROOM_KEY (both MSGID_IM_ROOMNO).
        /// MSGID_IM_CHATROOM_ID reads the MSGID_IM_IPADDR field and MSGID_COMMON_TRAN_PORT the
        /// MSGID_IM_SERVERPORT field, so a case on these names receives an address and a port.
        /// </summary>
        public const int MSGID_IM_CHATROOM_ID = (int)MSG_INDEX.MSGID_IM_IPADDR;
        public const int MSGID_COMMON_TRAN_PORT = (int)MSG_INDEX.MSGID_IM_SERVERPORT;
        public const int MSGID_COMMON_USERNAME = (int)MSG_INDEX.MSGID_DPR_NICKNAME;
        public const int MSGID_MGR_MANAGERID = (int)MSG_INDEX.MSGID_IM_CREATORKEY;
        public const int MSGID_MGR_MANAGERNAME = (int)MSG_INDEX.MSGID_IM_CREATORNAME;
        public const int MSGID_NUM_OF_MEMBERS = (int)MSG_INDEX.MSGID_IM_ATTENDEE_COUNT;
        // Forward registration replies: the fields the forward requests send (CProtocol).
        public const int MSGID_REG_TYPE = (int)MSG_INDEX.MSGID_IMR_FWDTYPE;
        public const int MSGID_REG_START = (int)MSG_INDEX.MSGID_IMR_STARTTIME;
        public const int MSGID_REG_END = (int)MSG_INDEX.MSGID_IMR_ENDTIME;
        /// <summary>
        /// MSGID_REG_TONENUM and MSGID_KT_FWD_TONENUM are both MSGID_DPR_DESTINATIONNUMBER, as are
        /// CProtocol's SIGTRAN_TAGNAME_UCDESTNUM and SIGTRAN_TAGNAME_DESNUMBER. A destination
        /// number therefore arrives under one id whichever reply carries it, and the two names
        /// cannot both be cases of one switch.
        /// </summary>
        public const int MSGID_REG_TONENUM = (int)MSG_INDEX.MSGID_DPR_DESTINATIONNUMBER;
        public const int MSGID_KT_FWD_TONENUM = (int)MSG_INDEX.MSGID_DPR_DESTINATIONNUMBER;
        // Chosen, unused block 0x0Fxx.
        public const int MSGID_REG_APPLFLAG = 0x0F41;
        /// <summary>
        /// 0x0F41 (3905) to 0x0F50 (3920) are sixteen consecutive ids, clear of CUCMSGAPI's 0x0F01
        /// to 0x0F30; the next free one here is 0x0F51.
        /// </summary>
        public const int MSGID_KT_FWD_STATUS = 0x0F42;
        public const int MSGID_COMMON_STATUS = 0x0F43;
        public const int MSGID_COMMON_APPLFLAG = 0x0F44;
        public const int MSGID_DPR_DELCOUNT = 0x0F45;
        public const int MSGID_PEER_ADD_ALLOW_RCV_SMS = 0x0F46;
        public const int MSGID_PEER_ADD_ALLOW_RCV_CALL = 0x0F47;
        public const int MSGID_PEER_MONITOR_OPER = 0x0F48;
        public const int MSGID_PEER_MEMBERINFO = 0x0F49;
        /// <summary>
        /// The seven MSGID_PH_* ids take 0x0F4A through 0x0F50 in order, ending the block.
        /// </summary>
        public const int MSGID_PH_STADT = 0x0F4A;
        public const int MSGID_PH_ENDDT = 0x0F4B;
        public const int MSGID_PH_ALLOW_MONITOR = 0x0F4C;
        public const int MSGID_PH_ALLOW_REC = 0x0F4D;
        public const int MSGID_PH_MONITOR = 0x0F4E;
        public const int MSGID_PH_SMS_ALLOW = 0x0F4F;
        public const int MSGID_PH_STATUS = 0x0F50;

        // IM service codes (the SFC byte); the numbers in the comments of PIMMsgReceived.
        public const int SERV_CODE_IM_LEAVE_NOTE = 0x07;           // FCODE_LEAVENOTEIND
        /// <summary>
        /// These codes are written in hex up to 0x0C and in decimal after it: 13 is 0x0D, 15 is
        /// 0x0F, 16 is 0x10, 18 is 0x12, 19 is 0x13, 21 is 0x15, 23 is 0x17 and 25 is 0x19. This
        /// matters when matching them against a hex dump of the SFC byte.
        /// </summary>
        public const int SERV_CODE_IM_REG_CHAT = 0x0C;             // FCODE_REGMCHATIND
        /// <summary>
        /// Each IND is paired with a NOTIFY one above it (12 and 13, 15 and 16, 18 and 19). A case
        /// on SERV_CODE_IM_CREATE_MCHAT therefore receives FCODE_REGMCHATNOTIFY, and
        /// SERV_CODE_IM_ECHO_MCHAT receives FCODE_BYEMCHATNOTIFY.
        /// </summary>
        public const int SERV_CODE_IM_CREATE_MCHAT = 13;           // FCODE_REGMCHATNOTIFY
        public const int SERV_CODE_IM_ACCESS_MCHAT = 15;           // FCODE_ACCESSMCHATIND
        public const int SERV_CODE_IM_INFO_MCHAT = 16;             // FCODE_ACCESSMCHATNOTIFY
        public const int SERV_CODE_IM_BYE_MCHAT = 18;              // FCODE_BYEMCHATIND
        public const int SERV_CODE_IM_ECHO_MCHAT = 19;             // FCODE_BYEMCHATNOTIFY
        /// <summary>
        /// SERV_CODE_IM_INFO_CHAT, SERV_CODE_IM_NOTI_GROUP_DEL and SERV_CODE_IM_INFO_MEMBER step by
        /// two with no notify between them, leaving 22 and 24 without a name in this class.
        /// </summary>
        public const int SERV_CODE_IM_INFO_CHAT = 21;              // FCODE_CHATROOMINFIND
        public const int SERV_CODE_IM_NOTI_GROUP_DEL = 23;         // FCODE_CHATROOMDELIND
        public const int SERV_CODE_IM_INFO_MEMBER = 25;            // FCODE_CHATMEMBERINFIND

        // Result codes compared with MSGID_COMMON_INDIRESULT: success is 0 as everywhere else.
        public const int SPR_RESULT_SUCCESS = (int)UCCLIENT_RESULT.RESULTCODE_S_OK;
        /// <summary>
        /// SPR_RESULT_SUCCESS and GTR_CAUSE_SUCCESS are the same number, so only one of them may
        /// label a case in a given switch.
        /// </summary>
        public const int GTR_CAUSE_SUCCESS = (int)UCCLIENT_RESULT.RESULTCODE_S_OK;
        /// <summary>
        /// These reuse the generic duplicated, parameter-error and no-data results, so one number
        /// reads differently by context: RESULTCODE_F_PARAMERROR is SPR_RESULT_EMPTY_GROUPNAME here
        /// and CUCMSGAPI.RESULTCODE_F_PARAMERROR elsewhere.
        /// </summary>
        public const int SPR_RESULT_ADD_EXIST_GROUP = (int)UCCLIENT_RESULT.RESULTCODE_F_DUPLICATED;
        public const int SPR_RESULT_EMPTY_GROUPNAME = (int)UCCLIENT_RESULT.RESULTCODE_F_PARAMERROR;
        public const int SPR_RESULT_CHANGED_DATA_EQUAL_ORIGIN_DATA = (int)UCCLIENT_RESULT.RESULTCODE_F_NODATA;
        public const int IM_ACCESS_MCHAT_NOTOPEN = (int)UCCLIENT_RESULT.RESULTCODE_F_NOCHATSERVER;
        /// <summary>
        /// IM_ACCESS_MCHAT_NOTEXIST and IM_NOTI_GROUP_DEL_NOTEXIST both equal RESULTCODE_F_NOROOM,
        /// so they cannot both label cases of one switch.
        /// </summary>
        public const int IM_ACCESS_MCHAT_NOTEXIST = (int)UCCLIENT_RESULT.RESULTCODE_F_NOROOM;
        public const int IM_ACCESS_MCHAT_MAXTRUSION = (int)UCCLIENT_RESULT.RESULTCODE_F_ROOMFULL;
        public const int IM_ACCESS_MCHAT_WRONGPWD = (int)UCCLIENT_RESULT.RESULTCODE_F_ROOMPASSWD;
        public const int IM_ACCESS_MCHAT_NOTUSER = (int)UCCLIENT_RESULT.RESULTCODE_F_ROOMMEMBER;
        public const int IM_NOTI_GROUP_DEL_NOTEXIST = (int)UCCLIENT_RESULT.RESULTCODE_F_NOROOM;
        public const int IM_NOTI_GROUP_DEL_ERROR = (int)UCCLIENT_RESULT.RESULTCODE_F_ROOMISNOTEMPTY;
        // Chosen, after the chat room block of UCCLIENT_RESULT.
        public const int IM_ACCESS_MCHAT_3LINE_OVER = 0x6709;
        /// <summary>
        /// 0x6709 is 26377 and 0x670A is 26378. If either ever equalled a UCCLIENT_RESULT member
        /// used as a case in the same switch, that switch would stop compiling.
        /// </summary>
        public const int IM_ACCESS_MCHAT_EXIT = 0x670A;
        // Chosen.
        public const int APPL_UTYPE_GROUP_NEE_INVA = 1;
        /// <summary>
        /// The four values run from 1 to 4 and none is 0, so a flag field holding 0 matches none of
        /// them.
        /// </summary>
        public const int APPL_UTYPE_GROUP_INVA_EXCELL = 2;
        public const int APPL_UTYPE_NEE_INVA_GROUP = 3;
        public const int APPL_UTYPE_ONLY_1 = 4;
    }

    /// <summary>
    /// Request tags and function codes of UCClientHandler.PresenceGroupAndICRRequests.cs.
    /// </summary>
    public static class CProtocol
    {
        /// <summary>
        /// Each tag carries its MSG_INDEX number, so a request field and the indication constants
        /// in CUCMSGAPI and VccToolConstant meet on the same id. SIGTRAN_TAGNAME_UCDESTNUM and
        /// SIGTRAN_TAGNAME_DESNUMBER share one value. For duplicate enum values, ToString and
        /// Enum.GetName may return either name, so logs can show the other one.
        /// </summary>
        public enum ECMTagType
        {
            SIGTRAN_TAGNAME_UCPRESMEMKEY = (int)MSG_INDEX.MSGID_COMMON_PEERKEY,
            SIGTRAN_TAGNAME_CLIENTKEY = (int)MSG_INDEX.MSGID_COMMON_OWNKEY,
            SIGTRAN_TAGNAME_PRSTYPE = (int)MSG_INDEX.MSGID_DPR_ISPRESENCE,
            SIGTRAN_TAGNAME_BLOCK = (int)MSG_INDEX.MSGID_DPR_ISBLOCKED,
            SIGTRAN_TAGNAME_PRSINFLIST = (int)MSG_INDEX.MSGID_DPR_MULTIKEY1DATA,
            SIGTRAN_TAGNAME_UCPRESMEMKEYLIST = (int)MSG_INDEX.MSGID_DPR_MULTIKEY,
            SIGTRAN_TAGNAME_PRESNOTE = (int)MSG_INDEX.MSGID_DPR_TODAYUSERMSG,
            SIGTRAN_TAGNAME_ADDORDEL = (int)MSG_INDEX.MSGID_DPR_ADDORDELETE,
            SIGTRAN_TAGNAME_GRPKEY = (int)MSG_INDEX.MSGID_DPR_PRESGRPKEY,
            SIGTRAN_TAGNAME_GRPNAME = (int)MSG_INDEX.MSGID_DPR_PRESGRPNAME,
            SIGTRAN_TAGNAME_UCLOGTYPE = (int)MSG_INDEX.MSGID_DPR_SERVICETYPE,
            SIGTRAN_TAGNAME_UCLOGDATE = (int)MSG_INDEX.MSGID_COMMON_DATEINF,
            SIGTRAN_TAGNAME_UCLOGTIME = (int)MSG_INDEX.MSGID_COMMON_TIMEINF,
            SIGTRAN_TAGNAME_UCDESTNUM = (int)MSG_INDEX.MSGID_DPR_DESTINATIONNUMBER,
            SIGTRAN_TAGNAME_COLINE = (int)MSG_INDEX.MSGID_DPR_COLINENUMBER,
            /// <summary>
            /// The log title and size go out under the collaboration file name and file size ids,
            /// so a recent-history field and a file transfer field use the same numbers.
            /// </summary>
            SIGTRAN_TAGNAME_UCLOGTITLE = (int)MSG_INDEX.MSGID_COLLAB_FILENAME,
            SIGTRAN_TAGNAME_SIZE = (int)MSG_INDEX.MSGID_COLLAB_FILESIZE,
            SIGTRAN_TAGNAME_UCLOGKEY = (int)MSG_INDEX.MSGID_DPR_RECENTHISTKEY,
            SIGTRAN_TAGNAME_CALLEDSTN = (int)MSG_INDEX.MSGID_IMR_CALLEDNUMBER,
            SIGTRAN_TAGNAME_ICRFWDTYPE = (int)MSG_INDEX.MSGID_IMR_FWDTYPE,
            SIGTRAN_TAGNAME_ICRTYPE = (int)MSG_INDEX.MSGID_IMR_IMRTYPE,
            SIGTRAN_TAGNAME_FWDCONDITION = (int)MSG_INDEX.MSGID_IMR_FWDCONDITION,
            SIGTRAN_TAGNAME_DESTTYPE = (int)MSG_INDEX.MSGID_IMR_DESTTYPE,
            SIGTRAN_TAGNAME_DESNUMBER = (int)MSG_INDEX.MSGID_DPR_DESTINATIONNUMBER,
            SIGTRAN_TAGNAME_MSG = (int)MSG_INDEX.MSGID_DPR_NOTEMESSAGE,
            SIGTRAN_TAGNAME_CHATROOM_TYPE = (int)MSG_INDEX.MSGID_IM_MEETMEORADHOC,
            SIGTRAN_TAGNAME_UCIMUIHANDLE = (int)MSG_INDEX.MSGID_IM_UCCWNDHANDLE,
            SIGTRAN_TAGNAME_CHATROOM_NAME = (int)MSG_INDEX.MSGID_IM_ROOMNAME,
            SIGTRAN_TAGNAME_CHATROOM_SUBJECT = (int)MSG_INDEX.MSGID_IM_SUBJECT,
            SIGTRAN_TAGNAME_CHATROOM_PASSWORD = (int)MSG_INDEX.MSGID_IM_PASSWORD,
            SIGTRAN_TAGNAME_MEMBKEYLIST = (int)MSG_INDEX.MSGID_IM_MEMBERKEYS,
            SIGTRAN_TAGNAME_CHATROOM_OWNER_KEY = (int)MSG_INDEX.MSGID_IM_CREATORKEY,
            SIGTRAN_TAGNAME_CHATROOM_KEY = (int)MSG_INDEX.MSGID_IM_ROOMNO,
            SIGTRAN_TAGNAME_CHATROOM_DEVICE_TYPE = (int)MSG_INDEX.MSGID_LOGIN_CLIENTDEVICETYPE
        }

        /// <summary>
        /// Each request keeps its FUNCTIONCODE value, so casting a member to int gives the code
        /// FUNCTIONCODE already gives. The CUCMSGAPI indications that answer these requests are
        /// separate literals, so renumbering FUNCTIONCODE moves these members but not those
        /// indications.
        /// </summary>
        public enum EMMFGFunctionCode
        {
            F_PRS_PRESENCE_ATTR_MOD = (int)FUNCTIONCODE.FCODE_PREINFCHGREQ,
            F_PRS_LST_PRESENCE_ATTR_MOD = (int)FUNCTIONCODE.FCODE_PRESINFSCHGREQ,
            F_PRS_PRESENCEMEM_ENABLE = (int)FUNCTIONCODE.FCODE_ADDENPREMEMREQ,
            F_PRS_LST_PRESENCEMEM_ENABLE = (int)FUNCTIONCODE.FCODE_ADDENPREMEMSREQ,
            F_PRS_PRESENCEMEM_DISABLE = (int)FUNCTIONCODE.FCODE_DELDISPREMEMREQ,
            /// <summary>
            /// Its answer in group 3 is CUCMSGAPI.DPR_TODAYUSER_IND, 0x20, written there as this
            /// request + 1.
            /// </summary>
            F_PRS_PRESENCE_NOTE_MOD = (int)FUNCTIONCODE.FCODE_CLITODAYMSGCHGREQ,
            F_GRP_LIST_SELECT_SERVER = (int)FUNCTIONCODE.FCODE_CLIGROUUPINFREQ,
            F_GRP_ADDDEL_SERVER = (int)FUNCTIONCODE.FCODE_CLIGROUPADDDELREQ,
            F_GRP_NAME_CHANGE_SERVER = (int)FUNCTIONCODE.FCODE_CLIGROUPNAMECHGREQ,
            F_GRP_MEM_ONE_GROUP_MOVE_SERVER = (int)FUNCTIONCODE.FCODE_CLIGROUPMEMMOVEREQ,
            F_PRS_REMOTE_INF_READ = (int)FUNCTIONCODE.FCODE_PREREMOTEMONINFREQ,
            F_GRP_MEM_MUL_GROUP_MOVE_SERVER = (int)FUNCTIONCODE.FCODE_PREGRPMEMSMOVEREQ,
            F_RHIS_READ = (int)FUNCTIONCODE.FCODE_RHISTORYINFREQ,
            F_RHIS_ADD_LOG = (int)FUNCTIONCODE.FCODE_RECENTLOGREQ,
            F_RHIS_DEL_LOG = (int)FUNCTIONCODE.FCODE_RECENTDELLOGREQ,
            F_ICR_SCENARIO_READ = (int)FUNCTIONCODE.FCODE_SCENINFREQ,
            F_ICR_WPN_CALLEDSTN_MOD = (int)FUNCTIONCODE.FCODE_USERFWDREQ,
            F_ICR_SIMPLE_FWD_READ = (int)FUNCTIONCODE.FCODE_SIMPLEFWDINFREQ,
            /// <summary>
            /// This has the same value as ServiceCode.SC_INDI_SIMPLE_FWD_REG: both are
            /// FCODE_SIMPLEFWDREGREQ, so that indication case matches the request code itself
            /// rather than an IND code.
            /// </summary>
            F_ICR_SIMPLE_FWD_REG = (int)FUNCTIONCODE.FCODE_SIMPLEFWDREGREQ,
            F_IM_CHAT_ROOM_NOTE = (int)FUNCTIONCODE.FCODE_LEAVENOTEREQ,
            F_IM_REG_M_CHAT_ROOM = (int)FUNCTIONCODE.FCODE_REGMCHATREQ,
            F_IM_ACCESS_M_CHAT_ROOM = (int)FUNCTIONCODE.FCODE_ACCESSMCHATREQ,
            F_IM_BYE_M_CHAT_ROOM = (int)FUNCTIONCODE.FCODE_BYEMCHATREQ,
            F_IM_CHAT_ROOM_READ = (int)FUNCTIONCODE.FCODE_CHATROOMINFREQ,
            F_IM_CHAT_ROOM_DEL = (int)FUNCTIONCODE.FCODE_CHATROOMDELREQ,
            F_IM_CHAT_MEMBER_READ = (int)FUNCTIONCODE.FCODE_CHATMEMBERINFREQ
        }

        /// <summary>
        /// Recent-history types; SendRecentLogReq receives a LOG_TYPE, so each maps onto one.
        /// </summary>
        public enum ECMUCLogType
        {
            /// <summary>
            /// A member converts with (LOG_TYPE)(int)member; for example, IIKUc_LOG_CALL_MISS
            /// becomes LOG_TYPE.LOG_MISSED_CALL. IIKUc_LOG_CALL_RECV_RESERV reaches
            /// SendRecentLogReq as LOG_CONF, the PAGE members as the SMS types, and the MMS members
            /// as LOG_FSEND and LOG_FRECEIVE.
            /// </summary>
            IIKUc_LOG_CALL_RECV = (int)LOG_TYPE.LOG_IC,
            IIKUc_LOG_CALL_SEND = (int)LOG_TYPE.LOG_OG,
            IIKUc_LOG_CALL_MISS = (int)LOG_TYPE.LOG_MISSED_CALL,
            IIKUc_LOG_CALL_RECV_RESERV = (int)LOG_TYPE.LOG_CONF,        // chosen
            IIKUc_LOG_PAGE_SEND = (int)LOG_TYPE.LOG_SMSSEND,
            IIKUc_LOG_PAGE_RECV = (int)LOG_TYPE.LOG_SMSRECEIVE,
            IIKUc_LOG_MMS_SEND = (int)LOG_TYPE.LOG_FSEND,
            IIKUc_LOG_MMS_RECV = (int)LOG_TYPE.LOG_FRECEIVE
        }

        /// <summary>
        /// Holds IM_TYPE.IM_ADHOC's number, so a request built with IIKUc_M_CHAT_ROOM carries the
        /// same room type as one built with IM_TYPE.IM_ADHOC.
        /// </summary>
        public enum ECMChatRoomType
        {
            IIKUc_M_CHAT_ROOM = (int)IM_TYPE.IM_ADHOC
        }

        /// <summary>
        /// The value 6 is a plain literal, not a cast from another enum, so it does not follow any
        /// renumbering elsewhere.
        /// </summary>
        public enum EMMFGProtocolType
        {
            MF_UC_IM_UMS_TYPE = 6                                  // "MF_UC_IM_UMS_TYPE = 6" (UCClientHandler.PresenceGroupAndICRRequests.cs)
        }
    }

    /// <summary>
    /// Field ids of UCClientHandler.PictureAndOAMIndications.cs: every name is the MSG_INDEX member of the same name.
    /// </summary>
    public static class CCommonConstValueLib
    {
        /// <summary>
        /// Each member has the value of the MSG_INDEX member of the same name, so an OAM field id
        /// read as int can be compared with an OAM_PID member after a cast. The list is
        /// alphabetical rather than by value; since every value is explicit, the order has no
        /// effect.
        /// </summary>
        public enum OAM_PID
        {
            MSGID_OAM_CALLFLEXBTNFLAG = (int)MSG_INDEX.MSGID_OAM_CALLFLEXBTNFLAG,
            MSGID_OAM_CALLGRPCALLFLAG = (int)MSG_INDEX.MSGID_OAM_CALLGRPCALLFLAG,
            MSGID_OAM_CALLICRFLAG = (int)MSG_INDEX.MSGID_OAM_CALLICRFLAG,
            MSGID_OAM_CALLMEMOFLAG = (int)MSG_INDEX.MSGID_OAM_CALLMEMOFLAG,
            MSGID_OAM_CALLMTMECONFFLAG = (int)MSG_INDEX.MSGID_OAM_CALLMTMECONFFLAG,
            MSGID_OAM_CALLPICKUPFLAG = (int)MSG_INDEX.MSGID_OAM_CALLPICKUPFLAG,
            MSGID_OAM_CALLPLAYWAVFLAG = (int)MSG_INDEX.MSGID_OAM_CALLPLAYWAVFLAG,
            MSGID_OAM_CALLRECCALLFLAG = (int)MSG_INDEX.MSGID_OAM_CALLRECCALLFLAG,
            MSGID_OAM_CALLREMCALLFLAG = (int)MSG_INDEX.MSGID_OAM_CALLREMCALLFLAG,
            MSGID_OAM_CALLSCHEDIALFLAG = (int)MSG_INDEX.MSGID_OAM_CALLSCHEDIALFLAG,
            MSGID_OAM_CALLSMSFLAG = (int)MSG_INDEX.MSGID_OAM_CALLSMSFLAG,
            MSGID_OAM_CALLSTEPCALLFLAG = (int)MSG_INDEX.MSGID_OAM_CALLSTEPCALLFLAG,
            MSGID_OAM_CALLVOICEMAILSELFLAG = (int)MSG_INDEX.MSGID_OAM_CALLVOICEMAILSELFLAG,
            MSGID_OAM_CHATMTMEFLAG = (int)MSG_INDEX.MSGID_OAM_CHATMTMEFLAG,
            MSGID_OAM_CLIENTCHKINT = (int)MSG_INDEX.MSGID_OAM_CLIENTCHKINT,
            MSGID_OAM_HOLIDAY = (int)MSG_INDEX.MSGID_OAM_HOLIDAY,
            MSGID_OAM_MAXCHATROOM = (int)MSG_INDEX.MSGID_OAM_MAXCHATROOM,
            MSGID_OAM_MAXCONCLOGIN = (int)MSG_INDEX.MSGID_OAM_MAXCONCLOGIN,
            MSGID_OAM_MAXFILESENDPEER = (int)MSG_INDEX.MSGID_OAM_MAXFILESENDPEER,
            MSGID_OAM_MAXFILESHAREPEER = (int)MSG_INDEX.MSGID_OAM_MAXFILESHAREPEER,
            MSGID_OAM_MAXGROUPSCHEFOLDER = (int)MSG_INDEX.MSGID_OAM_MAXGROUPSCHEFOLDER,
            MSGID_OAM_MAXIMPEER = (int)MSG_INDEX.MSGID_OAM_MAXIMPEER,
            MSGID_OAM_MAXREGISTEREDACCOUNT = (int)MSG_INDEX.MSGID_OAM_MAXREGISTEREDACCOUNT,
            MSGID_OAM_MAXREMAINNOTEITEM = (int)MSG_INDEX.MSGID_OAM_MAXREMAINNOTEITEM,
            MSGID_OAM_MAXRHISTORYITEM = (int)MSG_INDEX.MSGID_OAM_MAXRHISTORYITEM,
            MSGID_OAM_MAXVIDEOCONFPEER = (int)MSG_INDEX.MSGID_OAM_MAXVIDEOCONFPEER,
            MSGID_OAM_MAXVIDEOFRAME = (int)MSG_INDEX.MSGID_OAM_MAXVIDEOFRAME,
            MSGID_OAM_MAXWEBPUSHPEER = (int)MSG_INDEX.MSGID_OAM_MAXWEBPUSHPEER,
            MSGID_OAM_MSGBUFSIZE = (int)MSG_INDEX.MSGID_OAM_MSGBUFSIZE,
            MSGID_OAM_OFFTIMESTART = (int)MSG_INDEX.MSGID_OAM_OFFTIMESTART,
            MSGID_OAM_OFFTIMESTOP = (int)MSG_INDEX.MSGID_OAM_OFFTIMESTOP,
            MSGID_OAM_ORGAFLAG = (int)MSG_INDEX.MSGID_OAM_ORGAFLAG,
            MSGID_OAM_ORGAREFRESHINTERVAL = (int)MSG_INDEX.MSGID_OAM_ORGAREFRESHINTERVAL,
            MSGID_OAM_PRESREMMONSTATUSFLAG = (int)MSG_INDEX.MSGID_OAM_PRESREMMONSTATUSFLAG,
            MSGID_OAM_PRESSCHESTATUSFLAG = (int)MSG_INDEX.MSGID_OAM_PRESSCHESTATUSFLAG,
            MSGID_OAM_PRESVIDEOSTATUSFLAG = (int)MSG_INDEX.MSGID_OAM_PRESVIDEOSTATUSFLAG,
            MSGID_OAM_RETRANST1 = (int)MSG_INDEX.MSGID_OAM_RETRANST1,
            MSGID_OAM_RETRANST2 = (int)MSG_INDEX.MSGID_OAM_RETRANST2,
            MSGID_OAM_SHARAPPFLAG = (int)MSG_INDEX.MSGID_OAM_SHARAPPFLAG,
            MSGID_OAM_SHARDSKTOPFLAG = (int)MSG_INDEX.MSGID_OAM_SHARDSKTOPFLAG,
            MSGID_OAM_SHAREMASTERINTERVAL = (int)MSG_INDEX.MSGID_OAM_SHAREMASTERINTERVAL,
            MSGID_OAM_SHAREREMOTEINTERVAL = (int)MSG_INDEX.MSGID_OAM_SHAREREMOTEINTERVAL,
            MSGID_OAM_SHARFILESENDFLAG = (int)MSG_INDEX.MSGID_OAM_SHARFILESENDFLAG,
            MSGID_OAM_SHARWHBRDFLAG = (int)MSG_INDEX.MSGID_OAM_SHARWHBRDFLAG,
            MSGID_OAM_STATISTICSFLAG = (int)MSG_INDEX.MSGID_OAM_STATISTICSFLAG,
            MSGID_OAM_VIDEOCONF2FRAME = (int)MSG_INDEX.MSGID_OAM_VIDEOCONF2FRAME,
            MSGID_OAM_VIDEOCONF3FRAME = (int)MSG_INDEX.MSGID_OAM_VIDEOCONF3FRAME,
            MSGID_OAM_VIDEOCONF4FRAME = (int)MSG_INDEX.MSGID_OAM_VIDEOCONF4FRAME,
            MSGID_OAM_VIDEOCONF5FRAME = (int)MSG_INDEX.MSGID_OAM_VIDEOCONF5FRAME,
            MSGID_OAM_VIDEOCONF6FRAME = (int)MSG_INDEX.MSGID_OAM_VIDEOCONF6FRAME,
            MSGID_OAM_VIDEOFMTCIFFLAG = (int)MSG_INDEX.MSGID_OAM_VIDEOFMTCIFFLAG,
            MSGID_OAM_VIDEOFMTQCIFFLAG = (int)MSG_INDEX.MSGID_OAM_VIDEOFMTQCIFFLAG,
            MSGID_OAM_VIDEOFMTVGAFLAG = (int)MSG_INDEX.MSGID_OAM_VIDEOFMTVGAFLAG,
            MSGID_OAM_VIDEONORMALFLAG = (int)MSG_INDEX.MSGID_OAM_VIDEONORMALFLAG,
            MSGID_OAM_VIDEOPRESMODEFLAG = (int)MSG_INDEX.MSGID_OAM_VIDEOPRESMODEFLAG,
            MSGID_OAM_VIDEOQUALITYSET = (int)MSG_INDEX.MSGID_OAM_VIDEOQUALITYSET,
            MSGID_OAM_VIDEOREMMONFLAG = (int)MSG_INDEX.MSGID_OAM_VIDEOREMMONFLAG,
            MSGID_OAM_WORKINGDAY = (int)MSG_INDEX.MSGID_OAM_WORKINGDAY,
            MSGID_OAM_WORKTIMESTART = (int)MSG_INDEX.MSGID_OAM_WORKTIMESTART,
            MSGID_OAM_WORKTIMESTOP = (int)MSG_INDEX.MSGID_OAM_WORKTIMESTOP
        }

        /// <summary>
        /// Holds only the result field id, the same number as CUCMSGAPI.MSGID_COMMON_INDIRESULT and
        /// VccToolConstant.MSGID_COMMON_INDIRESULT.
        /// </summary>
        public enum MSG_D2M_DPRSPHEADER_T
        {
            MSGID_COMMON_INDIRESULT = (int)MSG_INDEX.MSGID_COMMON_INDIRESULT
        }

        /// <summary>
        /// Holds only the picture id field, the MSGID_DPR_PICTUREID number.
        /// </summary>
        public enum MSG_D2M_DPR_T
        {
            MSGID_DPR_PICTUREID = (int)MSG_INDEX.MSGID_DPR_PICTUREID
        }
    }

    /// <summary>
    /// Two-byte function codes of routes 5 and 17; the SC_MEMBER_* numbers are the "Spec Type"
    /// comments of PPictureMsgReceived.
    /// </summary>
    public enum ServiceCode
    {
        /// <summary>
        /// The trailing decimal values read more easily in hex: 524 is 0x020C, 276 is 0x0114, 278
        /// is 0x0116, 2865 is 0x0B31, 2867 is 0x0B33, 4354 is 0x1102 and 4356 is 0x1104.
        /// </summary>
        SC_MEMBER_PW_CHG_IND = (int)FUNCTIONCODE.FCODE_PWDCHGIND,                     // 524
        /// <summary>
        /// Go by the values: SC_MEMBER_SUB_LIST_UPDATE_IND is the FCODE_PICGETIND code and
        /// SC_MEMBER_SUB_PIC_DEL_IND the FCODE_PICADDIND code, so a case on either name fires for
        /// that FUNCTIONCODE message.
        /// </summary>
        SC_MEMBER_SUB_LIST_UPDATE_IND = (int)FUNCTIONCODE.FCODE_PICGETIND,            // 4354
        SC_MEMBER_SUB_PIC_DEL_IND = (int)FUNCTIONCODE.FCODE_PICADDIND,                // 4356
        SC_MEMBER_PING = (int)FUNCTIONCODE.FCODE_LOGINPINGIND,                        // 276
        SC_MEMBER_OAM_VALUE_SET_TEST_IND = (int)FUNCTIONCODE.FCODE_OAMINFIND,         // 278
        SC_MEMBER_LDAP_GET_ID_IND = (int)FUNCTIONCODE.FCODE_LDAPINFIND,               // 2867
        SC_MEMBER_OAM_VALUE_SET_NOTIFY = (int)FUNCTIONCODE.FCODE_OAMNOTIFYIND,        // 2865
        SC_INDI_KT_FWD_NOTI = (int)FUNCTIONCODE.FCODE_USERFWDIND,
        SC_INDI_SIMPLE_FWD_INF = (int)FUNCTIONCODE.FCODE_SIMPLEFWDINFIND,
        /// <summary>
        /// SC_INDI_SIMPLE_FWD_REG holds the request code FCODE_SIMPLEFWDREGREQ, while the
        /// FCODE_SIMPLEFWDREGIND indication is handled under the SC_INDI_SIMPLE_FWD_CANCEL name.
        /// These four values move with FUNCTIONCODE.
        /// </summary>
        SC_INDI_SIMPLE_FWD_REG = (int)FUNCTIONCODE.FCODE_SIMPLEFWDREGREQ,
        SC_INDI_SIMPLE_FWD_CANCEL = (int)FUNCTIONCODE.FCODE_SIMPLEFWDREGIND           // goes to SimpleFwdRegInd
    }

    /// <summary>
    /// Application type of a SIP session event (TucSession.AppType): the type the inviter passed
    /// to dllPtcInviteSession, so file send and IM take APP_TYPE's numbers. The others are chosen.
    /// </summary>
    public enum UCCollab_SIP
    {
        /// <summary>
        /// STATUS_AV_PHONE carries the file-send application type, so a session event whose AppType
        /// is APP_TYPE.TYPE_FILESEND matches it.
        /// </summary>
        STATUS_AV_PHONE = (int)APP_TYPE.TYPE_FILESEND,
        STATUS_MESSAGE = (int)APP_TYPE.TYPE_IM,
        /// <summary>
        /// The members after STATUS_BUSY count up from 20: STATUS_PDA is 21, STATUS_AV_OFFICE is 23
        /// and STATUS_VIDEO_GUEST_OUT is 30. Inserting a member in the middle renumbers everything
        /// after it.
        /// </summary>
        STATUS_BUSY = 20,
        STATUS_PDA,
        STATUS_HYBRID_PDA,
        STATUS_AV_OFFICE,
        STATUS_AV_GUEST_IN,
        STATUS_AV_GUEST_OUT,
        STATUS_AVIM_OFFICE,
        STATUS_AVIM_GUEST,
        STATUS_VIDEO_OFFICE,
        STATUS_VIDEO_GUEST_IN,
        STATUS_VIDEO_GUEST_OUT
    }

    /// <summary>
    /// Application types passed to the SIP invite and its answer (the number goes on the wire).
    /// </summary>
    public static class NotifySubType
    {
        /// <summary>
        /// Both names resolve through UCCollab_SIP to APP_TYPE, so FILE_SEND equals
        /// APP_TYPE.TYPE_FILESEND and INSTANT_MESSAGE equals APP_TYPE.TYPE_IM. Changing either
        /// UCCollab_SIP member changes the number these carry.
        /// </summary>
        public const int FILE_SEND = (int)UCCollab_SIP.STATUS_AV_PHONE;
        public const int INSTANT_MESSAGE = (int)UCCollab_SIP.STATUS_MESSAGE;
        public const int FILE_REJECT_RECEIVE = -1;                 // chosen, only a return value
    }

    /// <summary>
    /// Login steps, the bits of UCClientHandler.LoginSetps (0x1FFF at start). These are the
    /// LOGIN_PROCESS bits: 1, 2, 0x40 and 0x80 are fixed by literals in UCClientHandler.
    /// </summary>
    public enum LOGIN_STEP_SETPS
    {
        /// <summary>
        /// 0x1FFF is 8191, the thirteen low bits 0x0001 through 0x1000, so a step whose
        /// LOGIN_PROCESS bit lies above 0x1000 is not in the starting mask. Each member must be a
        /// single bit so that a mask test on LoginSetps checks exactly one step.
        /// </summary>
        LOGIN_STEP_CLI_LOGIN_REQ = (int)LOGIN_PROCESS.PROC_LOGINREQ,
        LOGIN_STEP_CLI_OAM_VALUE = (int)LOGIN_PROCESS.PROC_OAMREQ,
        LOGIN_STEP_GROUP_INFO = (int)LOGIN_PROCESS.PROC_GETMYGRPINFOREQ,
        LOGIN_STEP_GET_ALL_USERS = (int)LOGIN_PROCESS.PROC_PREMEMREQ,
        LOGIN_STEP_SELF_PICTURE = (int)LOGIN_PROCESS.PROC_GETMYPICTURREQ,
        LOGIN_STEP_GET_LDAP = (int)LOGIN_PROCESS.PROC_NOTELDAP,
        LOGIN_STEP_SAVED_NOTE_CNT = (int)LOGIN_PROCESS.PROC_NOTEREQ,
        LOGIN_STEP_MY_PRES_INFO = (int)LOGIN_PROCESS.PROC_PRECHGIMREQ,
        LOGIN_STEP_ALL_USERS_PICTURE = (int)LOGIN_PROCESS.PROC_ALLPICTUREREQ,
        LOGIN_STEP_CALL_SERVER = (int)LOGIN_PROCESS.PROC_CALLSRVLOGINREQ,
        LOGIN_STEP_SHOW_MAIN = (int)LOGIN_PROCESS.PROC_PRECHGWEBREQ             // chosen, a free bit
    }

    /// <summary>
    /// LOGINPROC_WAIT_SAVEDNOTE_COUNT is the same bit as LOGIN_STEP_SAVED_NOTE_CNT, that is
    /// LOGIN_PROCESS.PROC_NOTEREQ, so it tests the same position in the step mask.
    /// </summary>
    public static class LoginProcID
    {
        public const int LOGINPROC_WAIT_SAVEDNOTE_COUNT = (int)LOGIN_STEP_SETPS.LOGIN_STEP_SAVED_NOTE_CNT;
    }

    /// <summary>
    /// WM_SET_DEFAULT_SETTING takes the number of the call-server login step bit,
    /// LOGIN_PROCESS.PROC_CALLSRVLOGINREQ, so it changes whenever that bit does.
    /// </summary>
    public enum eImportantMsgDefine
    {
        WM_SET_DEFAULT_SETTING = (int)LOGIN_STEP_SETPS.LOGIN_STEP_CALL_SERVER
    }

    /// <summary>
    /// Reasons LogOutMsgInd receives: the ping result code that logs the user out.
    /// </summary>
    public enum LOGOUT_REASON
    {
        /// <summary>
        /// The other-client reason is CUCMSGAPI's 0x4705 (18181) and the other-PC reason is
        /// UCCLIENT_RESULT.RESULTCODE_F_USERISONLINE. A ping result matches a reason only when it
        /// equals one of these two numbers.
        /// </summary>
        LOGOUT_REASON_LOGOUT_OTHER_CLIENT = (int)CUCMSGAPI.RESULTCODE_F_ANOTHERPRIVATELOGIN,
        LOGOUT_REASON_LOGOUT_OTHER_PC = (int)UCCLIENT_RESULT.RESULTCODE_F_USERISONLINE
    }

    /// <summary>
    /// IM status numbers, from the comment of FormMain.LoadLanguageText: offline, available, busy,
    /// away, away, away, busy.
    /// </summary>
    public enum IM_STATUSES
    {
        /// <summary>
        /// Several numbers share one meaning: 3, 4 and 5 all mean away, and 2 and 6 both mean busy.
        /// Code that groups statuses must test every number of a group, not just one.
        /// </summary>
        IM_STATUS_OFFLINE = 0,
        IM_STATUS_AVAILABLE = 1,
        IM_STATUS_BUSY = 2,
        IM_STATUS_ABSENT = 3,
        IM_STATUS_AWAY = 4,
        IM_STATUS_OUTTODINNER = 5,
        IM_STATUS_DO_NOT_DISTURB = 6
    }

    /// <summary>
    /// ST_OFFLINE is 0, like IM_STATUS_OFFLINE and PRESENCE_TYPE.PRES_OFFLINE, so a default enum
    /// value of 0 reads as offline under all three enums.
    /// </summary>
    public enum MY_IM_STATUS
    {
        ST_OFFLINE = (int)IM_STATUSES.IM_STATUS_OFFLINE
    }

    /// <summary>
    /// IM presence: the image indexes of FormMain.imgListIM (offline 0, online 1, busy 2, away 3,
    /// the online icon at 7, blocked 8). NA and INVISIBLE are chosen.
    /// </summary>
    public enum PRESENCE_TYPE
    {
        /// <summary>
        /// Index 6 has no member, so the named indexes are 0 to 5, 7 and 8. Because the numbers
        /// double as image positions, changing one must move the matching image in imgListIM as
        /// well.
        /// </summary>
        PRES_OFFLINE = 0,
        PRES_ONLINE = 1,
        PRES_BUSY = 2,
        PRES_AWAY = 3,
        PRES_NA = 4,
        PRES_INVISIBLE = 5,
        PRES_FREECHAT = 7,
        PRES_BLOCKED = 8
    }

    /// <summary>
    /// Phone states in the order FormMain switches on them; ANSWER, RINGING and TRYING must be
    /// positions of the status form's phone list (0 to 2), the rest only need to be distinct.
    /// </summary>
    public enum PHONE_TYPE
    {
        /// <summary>
        /// Values count up from ANSWER = 0: RINGING is 1, TRYING is 2, HOLD is 11 and OFFLINE is
        /// 15. Inserting a member before TRYING would shift the three list positions the status
        /// form depends on.
        /// </summary>
        ANSWER = 0,
        RINGING,
        TRYING,
        BUSY,
        DO_NOT_DISTURB,
        AWAY,
        NO_ANSWER,
        NOT_FOUND,
        UNAVAIL,
        UNKWON,
        TERMINATED,
        HOLD,
        CHAT,
        VIDEO_CHAT,
        OUT_DIALING,
        OFFLINE
    }

    /// <summary>
    /// SMS destination categories for FormSMS.SetCategory (chosen).
    /// </summary>
    public static class SMSCATEGORY
    {
        public const int SMSCATEGORY_SINGLE_DSK = 0;
        public const int SMSCATEGORY_SINGLE_CELLULAR = 1;
    }

    /// <summary>
    /// Presence tree strings. The statuses are image indexes as strings (BLOCKED goes through
    /// int.Parse): not available shows the offline and phone-off images (0), blocked the blocked
    /// image (8), unsubscribed the unknown image (9). The group label is the one FormMain.6 writes.
    /// </summary>
    public static class SmClientConst
    {
        /// <summary>
        /// As numbers, BLOCKED "8" parses to PRESENCE_TYPE.PRES_BLOCKED's 8 and NOTAVAILABLE "0"
        /// matches PRES_OFFLINE's 0, while UNSUBSCRIBED "9" has no PRESENCE_TYPE member. The
        /// strings carry no spaces or signs, so int.Parse returns exactly those numbers.
        /// </summary>
        public const string LABEL_GROUPNAME = "Group Not Assigned";
        public const string SM_PRESENCEINFO_STATUS_NOTAVAILABLE = "0";
        public const string SM_PRESENCEINFO_STATUS_BLOCKED = "8";
        public const string SM_PRESENCEINFO_STATUS_UNSUBSCRIBED = "9";
    }

    public static class UCSM_SignalDefinition
    {
        /// <summary>
        /// This is the same success value as CUCMSGAPI.RESULTCODE_SUCCESS and
        /// VccToolConstant.SPR_RESULT_SUCCESS, all taken from UCCLIENT_RESULT.RESULTCODE_S_OK.
        /// </summary>
        public const int UCSM_RESULT_SUCCESS = (int)UCCLIENT_RESULT.RESULTCODE_S_OK;
    }
}

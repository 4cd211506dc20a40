using System;
using System.Text;

namespace jalreren
{
    /// <summary>
    /// Results of CheckUserClass on master, m18 and m28: Y = the page may be used, N = the user's
    /// class is too low (class error page), ERROR = no usable session (master compares with -1).
    /// USER_CLASS_SL is a session class number; no file fixes it, 2 (the class that other pages
    /// restrict) only keeps it a distinct case label.
    /// </summary>
    public enum GlobalVar
    {
        USER_CLASS_ERROR = -1,
        USER_CLASS_N = 0,
        USER_CLASS_Y = 1,
        USER_CLASS_SL = 2
    }

    /// <summary>
    /// UC server message field ids of the administrative message (s3_1), the same numbers as the
    /// client's MSG_INDEX (MSGID_COMMON_DATEINF, _TIMEINF, MSGID_OAM_ADMINMSGSUBJECT, _CONTENTS,
    /// _DESTTYPE, MSGID_COMMON_OWNKEY, _INDIRESULT, MSGID_OAM_ADMINMSGKEY).
    /// </summary>
    public class MSGID
    {
        // Main function code of the administrative message request. No file fixes it; it is the
        // same code s3 sends (globalAdminClass.Admin_message_type.SEND_ADMINISTRATIVE_MSG_REQ).
        public const byte ADMIN_MSG = 244;

        public const ushort DATEINF = 513;
        public const ushort TIMEINF = 2817;
        public const ushort SUBJECT = 3411;
        public const ushort CONTENTS = 3412;
        public const ushort AU_DESTINATION = 806;
        public const ushort USERKEY = 1793;
        public const ushort RESULT = 1025;
        public const ushort A_MSG_KEY = 34568;
    }

    /// <summary>
    /// The administrative message request of s3: its function code and field ids (the same as
    /// MSGID; AD_COUNT, the number of users reached, is MSGID_COMMON_TOTAL of the client).
    /// </summary>
    public class globalAdminClass
    {
        public enum Admin_message_type
        {
            SEND_ADMINISTRATIVE_MSG_REQ = MSGID.ADMIN_MSG
        }

        public enum Admin_field_type
        {
            AD_DATE = MSGID.DATEINF,
            AD_TIME = MSGID.TIMEINF,
            AD_SUBJECT = MSGID.SUBJECT,
            AD_CONTENT = MSGID.CONTENTS,
            AD_SEND_TO_LOGIN_USER = MSGID.AU_DESTINATION,
            AD_SENDER_KEY = MSGID.USERKEY,
            AD_RESULT = MSGID.RESULT,
            AD_COUNT = 1026
        }
    }

    /// <summary>
    /// Field ids of UC server events sent by the pages: the user key, 1794 as m2_1 and m28_1 send it.
    /// </summary>
    public enum AdminEventClass
    {
        AE_USERKEY = 1794
    }

    // m25: the starting form class (replaced by the stored one before use; no file fixes it).
    public enum FORM_CLASS { ADMIN = 1 }

    // m25's CheckUserClass results besides 1 (allowed): 0 = class error page, -1 = session closed,
    // as the other pages return them.
    public enum ERROR { NO_AUTHORIZED = 0, ISNOT_NORMAl = -1 }

    // Session class numbers m25 tells apart: 1 administrator, 2 the class that may only view.
    public enum USER_CLASS { ADMIN = 1, GROUP_ADMIN = 2 }

    /// <summary>
    /// Column indices of m25's DataGrid1, in this order in its markup: check box, login id, name,
    /// presence entries, private members, allow-visible, user key.
    /// </summary>
    public enum Field_Type
    {
        FIELD_CHECK = 0,
        FIELD_LOGINID,
        FIELD_FIRSTNAME,
        FIELD_PRESENCE_ENTRY_NO,
        FIELD_PRIVATE_MEMBER_NO,
        FIELD_ALLOWVISIBLE,
        FIELD_KEY
    }

    /// <summary>
    /// Bytes as hex text, two upper-case digits a byte (as the client's ConvBufToHex), the form in
    /// which pictures are stored.
    /// </summary>
    public class HexEncoding
    {
        public static string ToString(byte[] bytes)
        {
            StringBuilder hex = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                hex.AppendFormat("{0:X2}", b);
            return hex.ToString();
        }
    }
}

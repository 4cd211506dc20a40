using System;

namespace WelroRio
{
    // Constants and the group-call member entry that RensafenDllHandler uses and no file defines.
    public partial class RensafenDllHandler
    {
        // Call slots indexed by the callback's call index, and voice-mail group slots (chosen).
        public enum eMaxCallCnt
        {
            MAX_CALLCOUNT = 8
        }

        public enum eMaxVoiceMailCnt
        {
            MAX_VM_COUNT = 10
        }

        // The two LCD lines, as LcdDisplayLine numbers them.
        public enum eLCDIndex
        {
            UPPER_LCD = (int)LcdDisplayLine.LCD_LINE_DISPLAY1,
            LOWER_LCD = (int)LcdDisplayLine.LCD_LINE_DISPLAY2
        }

        // UDP port of the engine's trace output (chosen; it must fit UCTI_SetOutPutInfo's UInt16).
        public enum eTraceDataInfo
        {
            TRACE_PORT_NO = 5070
        }

        // The DLL type UCTI_Initialize receives.
        public enum eRecordFileType
        {
            RECORD_FILE_TYPE = (int)_DLL_TYPE.DLL_TYPE_MOBILE_RENSAFEN
        }

        public enum eReturnResult
        {
            UCTI_RET_SUCCESS = (int)_UCTI_FUNC_RETURN_RESULT.UCTI_SUCCESS
        }

        // A conference member given by telephone number is a CO target: it needs a CO line.
        public enum eTargetType
        {
            TARGET_TYPE_TELNO = (int)GROUPCALL_TARGET_TYPE.CONF_TARGET_CO
        }

        public enum eConferenceType
        {
            IMMEDIATE = (int)_UCTI_CONF_JOIN_MODE.CONF_AUTO_JOIN
        }

        // Paging is FormMain's phone mode: the one whose digit display shows the LCD lines (RcvPhoneLCD).
        public enum eCallMode
        {
            PAGING = (int)FormMain.CALLMODE.CALLMODE_PHONEMODE
        }

        /// <summary>
        /// One member of the group call being built (listGroupCallInfo).
        /// </summary>
        public struct GRPCALL_MEMBER_INFO
        {
            public GROUPCALL_TARGET_TYPE eTargetType;
            public int iIndex;
            public string strName;
            public string strNumber;

            public GRPCALL_MEMBER_INFO(GROUPCALL_TARGET_TYPE eTargetType, int iIndex, string strName, string strNumber)
            {
                this.eTargetType = eTargetType;
                this.iIndex = iIndex;
                this.strName = strName;
                this.strNumber = strNumber;
            }
        }
    }
}

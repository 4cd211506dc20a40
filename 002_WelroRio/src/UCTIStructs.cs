using System;
using System.Runtime.InteropServices;

// Structures the RensafenDll callback hands over (UCTIMsgHandler marshals them from pbData). Like
// UCTI_CALL_INFO in Common.cs, each text field is a size followed by a fixed char array; the sizes
// of the arrays are the numbers UCTIMsgHandler passes to the constructors.
namespace WelroRio
{
    public static class UCTI_COMMON_INFO
    {
        // Main message 100, sub-message UCTI_SI_INTERNALSMSRCV: a received SMS.
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct UCTISMS
        {
            public UInt32 uiSenderLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public char[] chSender;
            public UInt32 uiMessageLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
            public char[] chSMSMsg;

            public UCTISMS(int iSenderSize, int iMessageSize)
            {
                uiSenderLength = 0;
                chSender = new char[iSenderSize];
                uiMessageLength = 0;
                chSMSMsg = new char[iMessageSize];
            }
        }
    }
}

namespace WelroRio.UCTI_CONFROOM_INFO
{
    // Main message 800: conference room information.
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct UCTI_CONFROOM_INFO
    {
        public UInt32 uiConfRoomNoSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] chConfRoomNo;
        public UInt32 uiConfRoomCreatorSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public char[] chConfRoomCreator;
        public UInt32 uiConfRoomStatus;
        public UInt32 uiConfMemberCount;

        public UCTI_CONFROOM_INFO(int iRoomNoSize, int iCreatorSize)
        {
            uiConfRoomNoSize = 0;
            chConfRoomNo = new char[iRoomNoSize];
            uiConfRoomCreatorSize = 0;
            chConfRoomCreator = new char[iCreatorSize];
            uiConfRoomStatus = 0;
            uiConfMemberCount = 0;
        }
    }
}

namespace WelroRio.GRPCALL_MEMBER_INFO
{
    // Main message 900, sub-message UCTI_GROUPCALL_INFO: one group call member's state.
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct GRPCALL_MEMBER_INFO
    {
        public int iGrpCallIndex;
        public int iMemberType;
        public int iDeviceStatus;
        public int iCallStatus;
        public int iNameSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public char[] strName;
        public int iNumberSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public char[] strNumber;

        public GRPCALL_MEMBER_INFO(int iNameLength, int iNumberLength)
        {
            iGrpCallIndex = 0;
            iMemberType = 0;
            iDeviceStatus = 0;
            iCallStatus = 0;
            iNameSize = 0;
            strName = new char[iNameLength];
            iNumberSize = 0;
            strNumber = new char[iNumberLength];
        }
    }
}

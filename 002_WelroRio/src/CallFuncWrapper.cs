/*
 * Declares the P/Invoke surface of RensafenDll.dll for a telephony client: network adapter
 * queries, initialization and login, basic call control, conference, forwarding, do-not-disturb,
 * SMS, password change and group-call functions. Each declaration passes its arguments straight to
 * the native export, with no managed logic between. Strings and StringBuilders are marshaled as
 * UTF-16 per the existing class note. Output arrives in three forms: caller-sized StringBuilder or
 * byte buffers, and IntPtr addresses that the native side writes through. Because every
 * declaration sets SetLastError, the runtime saves the Win32 error code after each call, and
 * Marshal.GetLastWin32Error can read it.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace WelroRio
{
    /// <summary>
    /// Every member is a static extern entry point into RensafenDll.dll and returns an Int32. On
    /// Windows CE, CharSet.Auto marshals strings as UTF-16. The class is unsafe so callers can hand
    /// fixed addresses to the IntPtr out parameters.
    /// </summary>
    public unsafe partial class CallFuncWrapper
    {
        ///////////////////////// common /////////////////////////

        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_GetLastError(); 

        /// <summary>
        /// The port is a UInt16, so it travels as a 16-bit unsigned value; a managed int must be
        /// cast, and values above 65535 cannot be expressed.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_SetOutPutInfo(String strIPAddr, UInt16 usPort);
        
        ///////////////////////// Network /////////////////////////
       
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_GetNetNicNum();

        /// <summary>
        /// For each [Out] StringBuilder, the marshaler hands the native side a buffer sized by its
        /// current Capacity and copies the text back up to the first null. Callers must therefore
        /// create both builders with enough capacity before the call. The byte array is passed as
        /// an existing block and must also be allocated at the right size beforehand.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_GetAdapterInfo(Int32 iIndex, [Out] StringBuilder strIPAddr, [Out] StringBuilder strAdapterName, [Out] byte[] bMacAddr);

        /// <summary>
        /// The length argument is passed unchanged and is not computed from the string by the
        /// marshaler, so the caller keeps it consistent with strMac.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_TypeTest([In] String strMac, Int32 iLength);


        ///////////////////////// Utility /////////////////////////
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_Initialize(UCTI_CallBackFunc CallBack, [In]String strLocalIP, [In] byte[] bMacAddr, Int32 iDllType); 

        /// <summary>
        /// Takes no arguments and returns only the Int32 status; any cleanup happens inside the
        /// DLL.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_Terminate();

        /// <summary>
        /// All four strings are [In] only, so nothing the native side writes to them comes back.
        /// The three mode flags and the desired number are sent exactly as given.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_Login(
							           [In]String strCallServerIP,
                                       [In]String strCallServerFireIP,
                                       [In]String strUserId,
                                       [In]String strUserPass,
                                       Int32 iBridgeMode,
                                       Int32 iSRTPMode,
                                       Int32 iRelayMode,
                                       [In]String strDesireNum);

        /// <summary>
        /// Like the other parameterless calls, its only result is the Int32 return code, plus the
        /// saved Win32 error.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_Logout();

        /// <summary>
        /// These StringBuilders are marked [In], so they act like input strings: their text is
        /// copied to the native side and no changes are copied back.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_SetDirectoryInfo(
											[In]StringBuilder strPgmFileDir,
											[In]StringBuilder strRcdFileDir,
											[In]StringBuilder strRingFileDir);

        /// <summary>
        /// Both ring file names are sent as input-only text, in the same way as the directory paths
        /// above.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_SetRingFileInfo([In]StringBuilder strIntRingFile, [In]StringBuilder strExtRingFile);
        
        
        ///////////// Basic Call Function ////////////////
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_MakeCall([In]StringBuilder strNumber);

        /// <summary>
        /// Acts on no call handle, so it works only through whatever current-call state the DLL
        /// holds.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_AnswerCall();

        /// <summary>
        /// Passes no call identifier; the native side decides which call to release.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_HangupCall();

        /// <summary>
        /// The target number is input-only text, and the builder's contents are not modified on
        /// return.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_TransferCall([In]StringBuilder strNumber);

        /// <summary>
        /// Parameterless, like AnswerCall and HangupCall; the call it acts on is chosen inside the
        /// DLL.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_HoldCall();

        /// <summary>
        /// Parameterless; the return code is the only feedback.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_UnHoldCall();

        /// <summary>
        /// The number is passed as input-only text.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_PickupCall([In]StringBuilder strNumber);



        /////////////// OnHook Dialing ///////////////////
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_SendEnblocDialDigits([In]StringBuilder strNumber);



        ///////////// Processing FlexBtn ////////////////

        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_ProcessFlexBtnEvent([In]byte bKeyValue);

        

        /////////////// Manual Conference Call /// 
        
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_AddNewForConferenceCall([In]StringBuilder strNumber, [In]Int32 iJoinOption);

        /// <summary>
        /// Takes no arguments and carries only a status back to the caller.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_AddNewForConferenceCallComplete();

        /// <summary>
        /// The call type is a raw Int32 and both numbers are input-only text.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_RemoveMemberFromConf(
                                                 [In]Int32 nCallType,
                                                 [In]StringBuilder strNumber,
                                                 [In]StringBuilder strCoNum);    

     
        
        

        /////////// Feature Function //// 
       
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_SetCallForward(
						                    [In]Int32 iFwdType,
                                            [In]Int32 iFwdCondition,
                                            [In]StringBuilder strData,
                                            [In]StringBuilder strAccessCode);

        /// <summary>
        /// Each IntPtr must hold the address of writable memory that stays valid and pinned for the
        /// call, for example a fixed Int32 local in unsafe code or a Marshal.AllocHGlobal block.
        /// The strData builder needs its capacity set in advance, as with the adapter query.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_GetCallForwardInfo(
                                            [Out] IntPtr piFwdType,
                                            [Out] IntPtr piFwdCondition,
                                            [Out] StringBuilder strData,
                                            [Out] IntPtr piDataSize);

        /// <summary>
        /// The flag is a plain Int32, so no bool conversion is applied; the caller chooses the
        /// integer value sent.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_SetDND([In]Int32 bDNDOn);

        /// <summary>
        /// As with the forwarding query, the caller supplies the address of an Int32 for the native
        /// side to fill.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_GetDNDInfo([Out] IntPtr piDNDOn);

        /// <summary>
        /// The digit is a single byte, not a C# char, which is 16 bits wide, so a char must be cast
        /// before passing.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_PressDigitButton(
                                            [In]Int32 iMode,
                                            [In]byte bDigit);

        /// <summary>
        /// Parameterless; only the Int32 status comes back.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_PressSpeakerButton();




        //////////////////////////////////////////////////////////////////////////
        /////////////////////////  SMS Service   /////////////////////////////////
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_SendSMSRetrieveMsgReq();
		
        /// <summary>
        /// The target number and message body are both input-only UTF-16 text.
        /// </summary>
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_SendSMS(
								[In]StringBuilder strTargetNumber,
								[In]StringBuilder strSMSData);
        
        /////////////////////////  Password  /////////////////////////////////
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_ChangeCallServerLoginPassword(
							[In]StringBuilder strCurUserId,
							[In]StringBuilder strCurPW,
							[In]StringBuilder strNewPW);


        /////////////////////////  Conference Room  /////////////////////////////////
        [DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern Int32 UCTI_GetConfRoomInfo();




        /////////////////// Group Call /////////////////[2009/08/06]/
		//그룹 설정
		[DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern Int32 UCTI_AddGroupCallMember(Int32 iIndex, StringBuilder strTelNumber);
        
		/// <summary>
		/// Declared without [In] or [Out], so the StringBuilder takes the default marshaling for
		/// StringBuilder parameters. This is the same signature as AddGroupCallMember above it.
		/// </summary>
		[DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern Int32 UCTI_AddGroupCallMemberToCurrentGroupCall(Int32 iIndex, StringBuilder strTelNumber);
        
		/// <summary>
		/// Takes no arguments and returns the Int32 status.
		/// </summary>
		[DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern Int32 UCTI_DeleteAllGroupCallMember();

		//그룹 단위 기능
		[DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern Int32 UCTI_StartConfGroupCall();

		/// <summary>
		/// Like StartConfGroupCall, it takes no member list, so it uses whatever membership the DLL
		/// already holds.
		/// </summary>
		[DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern Int32 UCTI_StartPushToTalk();

		/// <summary>
		/// Parameterless; the return code is the only result.
		/// </summary>
		[DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern Int32 UCTI_AddMemberToCallReq();

		/// <summary>
		/// The accept value is a raw Int32 sent unchanged to the DLL.
		/// </summary>
		[DllImport("RensafenDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern Int32 UCTI_ResponseForGroupCallReq([In]Int32 iAccept);
				///////////////////////////////////////////
    }
}

/*
 * Connects a Windows Forms phone client to a native call-control library reached through
 * CallFuncWrapper. Outbound methods copy their string arguments into StringBuilder buffers, call
 * the matching UCTI_ function, and compare the result with UCTI_RET_SUCCESS. On failure they trace
 * the library's last error, and any exception is shown in a message box instead of being thrown.
 * Inbound OnRcv methods store what the server reports in shared fields, such as stMyStatus, the
 * call and voice-mail slots and the LCD lines, and pass events on to FormMain. The library is
 * handed a delegate to UCTIMsgHandler.CallBackFunction, and that handler is built around this
 * object. Mode options such as IP bridge and SRTP are only cached, and they reach the library at
 * the next LoginCallServer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace WelroRio
{
    public partial class RensafenDllHandler
    {
        /// <summary>
        /// Form that the handlers forward events and display updates to; it is set once in the
        /// constructor.
        /// </summary>
        FormMain frmMainWnd;

        /// <summary>
        /// True only between a successful UCTI_Initialize and a successful UCTI_Terminate; a failed
        /// terminate leaves it true.
        /// </summary>
        bool bDllInitState = false;
        /// <summary>
        /// Set from the server's answer in OnRcvLoginResult, not by LoginCallServer itself; cleared
        /// by an accepted logout request or by a forced logout.
        /// </summary>
        bool bCallLoginState = false;
        /// <summary>
        /// Written by RcvGroupCallPossibility and exposed read-only through IsEnableGroupCall.
        /// </summary>
        bool bPossibleGrpCall = false;

        /// <summary>
        /// Stays -1 until GetSelectedNicInfo records a choice. The one-argument
        /// RensafenDllInitialize does nothing but tracing while it is negative, so call
        /// GetTotalNicNum, then GetSelectedNicInfo, then initialize.
        /// </summary>
        int iMyNicIndex = -1;
        /// <summary>
        /// Cached phone status: presence, DND, forwarding, server info and the IP bridge, SRTP and
        /// codec options. LoginCallServer reads the bridge and SRTP flags, so changes to them only
        /// take effect at the next login.
        /// </summary>
        UCTISTATUS stMyStatus;
        /// <summary>
        /// Filled by GetTotalNicNum with one entry per adapter the library reports;
        /// GetNicAdapterName, GetSelectedNicInfo and the one-argument initializer index into it.
        /// </summary>
        NicCardInfo[] stNicInfo;
        int iTotalNicNo = 0;
        /// <summary>
        /// Built with this instance in the constructor; its CallBackFunction becomes the native
        /// callback in RensafenDllInitialize.
        /// </summary>
        UCTIMsgHandler clsMsgHandler;    
        string strCallServerIP = "";
        string strMyUserID = "";
        string strMyPswd = "";
        /// <summary>
        /// Holds a requested new password until OnRcvChangePswdResult reports success, when it
        /// replaces strMyPswd; on failure strMyPswd keeps its old value.
        /// </summary>
        string strTempPswd = "";

        string strICMRingFilePath = "";
        string strCORingFilePath = "";
        string strPgmFolder = "";
        string strRcdFileFolder = "";
        string strRingFileFolder = "";

        /// <summary>
        /// Created on first initialization and reused by every later one. Keeping it in a field
        /// keeps the delegate reachable while this object lives. Without a managed reference, a
        /// delegate passed to native code can be garbage-collected while native code may still hold
        /// its pointer.
        /// </summary>
        UCTI_CallBackFunc fncCallBack;  // for Delegate

        /// <summary>
        /// One slot per call, MAX_CALLCOUNT long; OnRcvCallInfo overwrites the slot at the index it
        /// is given, and InitValues blanks every slot.
        /// </summary>
        CallInfo[] stCallInfo;
        /// <summary>
        /// Voice-mail group slots, MAX_VM_COUNT long; their group number strings start as null and
        /// only become empty strings when InitValues runs.
        /// </summary>
        VoiceMailInfo[] stVMInfo;

        int iTotalVMMsgCount = 0;
        int iSMSMsgCount = 0;

        /// <summary>
        /// Local record of group call members in the order they were added; each member's index is
        /// the list count at the moment it was added.
        /// </summary>
        List<GRPCALL_MEMBER_INFO> listGroupCallInfo;
        /// <summary>
        /// Callback from the most recent OnSendInternalSMS; it is not cleared after use, so every
        /// later send result goes to it.
        /// </summary>
        OnReceiveSendSMSResult delegateRcvSendSMSResult;

        /// <summary>
        /// Two LCD text lines indexed by eLCDIndex; SetDisplayInfo writes them and
        /// GetLcdDisplayInfo reads them.
        /// </summary>
        StringBuilder[] strLcdString;
        #region Public Property

        public bool DllInitState
        {
            get { return bDllInitState; }
        }

        public bool CallLoginState
        {
            get { return bCallLoginState; }
        }

        public string CallServerIPAddr
        {
            set { strCallServerIP = value; }
            get { return strCallServerIP; }
        }

        public string MyUserID
        {
            set { strMyUserID = value; }
            get { return strMyUserID; }
        }

        public string MyUserPassword
        {
            set { strMyPswd = value; }
            get { return strMyPswd; }
        }

        public string ICMRingFilePath
        {
            set { strICMRingFilePath = value; }
            get { return strICMRingFilePath; }
        }

        public string CORingFilePath
        {
            set { strCORingFilePath = value; }
            get { return strCORingFilePath; }
        }

        public string ProgramFileFolder
        {
            set { strPgmFolder = value; }
            get { return strPgmFolder; }
        }

        public string RecordFileFolder
        {
            set { strRcdFileFolder = value; }
            get { return strRcdFileFolder; }
        }

        public string RingFileFolder
        {
            set { strRingFileFolder = value; }
            get { return strRingFileFolder; }
        }

        public VoiceMailInfo[] VMInfo
        {
            set { stVMInfo = value; }
            get { return stVMInfo; }
        }

        public int TotalVMMsgCount
        {
            set { iTotalVMMsgCount = value; }
            get { return iTotalVMMsgCount; }
        }

        public int SMSMsgCount
        {
            // Assigning through the property also pushes the count to the form; InitValues writes
            // the field directly, so its reset to 0 sends no UI update.
            set
            {
                iSMSMsgCount = value;

                // Update UI
                OnRcvSMSMsgCount(iSMSMsgCount);
            }

            get { return iSMSMsgCount; }
        }

        public bool IsEnableGroupCall
        {
            get { return bPossibleGrpCall; }
        }

        /// <summary>
        /// Cached only; LoginCallServer samples this flag, so a new value is used from the next
        /// login on.
        /// </summary>
        public bool IPBridgeMode
        {
            set { stMyStatus.bIPBridgeMode = value; }
            get { return stMyStatus.bIPBridgeMode; }
        }

        /// <summary>
        /// Cached only, like IPBridgeMode; it reaches the library as 0 or 1 at the next
        /// LoginCallServer.
        /// </summary>
        public bool SRTPMode
        {
            set { stMyStatus.bSRTPMode = value; }
            get { return stMyStatus.bSRTPMode; }
        }

        public int CodecType
        {
            set { stMyStatus.iCodecType = value; }
            get { return stMyStatus.iCodecType; }
        }

        public int MyPhonePrensence
        {
            get { return stMyStatus.iPhonePresence; }
        }

        public int TypeOfSystem
        {
            get { return stMyStatus.iTypeOfSystem; }
        }

   
        /// <summary>
        /// True only when the last presence value stored by OnRcvPhonePresenceInfo is 1, which that
        /// method traces as IDLE; DND, FORWARD, BUSY and unknown values all give false.
        /// </summary>
        public bool IsPossibleMakeCall
        {
            get
            {
                if (stMyStatus.iPhonePresence == 1)	// Only IDLE State
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

        #region Public method

		/// <summary>
		/// Allocates the fixed-size call and voice-mail arrays, the empty group list and two LCD
		/// buffers. The buffers get an initial capacity of 33 characters, which is not a limit, so
		/// longer text still fits. Nothing is sent to the library here.
		/// </summary>
		public RensafenDllHandler(FormMain frmMain)
		{
			frmMainWnd = frmMain;
			clsMsgHandler = new UCTIMsgHandler(this);
			stCallInfo = new CallInfo[(int)eMaxCallCnt.MAX_CALLCOUNT];

			strLcdString = new StringBuilder[2];
			strLcdString[(int)eLCDIndex.UPPER_LCD] = new StringBuilder(33);
			strLcdString[(int)eLCDIndex.LOWER_LCD] = new StringBuilder(33);
			stVMInfo = new VoiceMailInfo[(int)eMaxVoiceMailCnt.MAX_VM_COUNT];
			listGroupCallInfo = new List<GRPCALL_MEMBER_INFO>();
		}

        /// <summary>
        /// Returns the library's last error code, or 0 when the call throws, after the exception
        /// message has been shown.
        /// </summary>
        public int GetLastError()	
        {		
			int iLastError = 0;

			try
			{
				// UCTIDLL
				iLastError = CallFuncWrapper.UCTI_GetLastError();
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}

			return iLastError;
		}
		

		public void DebugTrace(string strMsg)
		{
		}

		/// <summary>
		/// Asks the library for the adapter count, sizes stNicInfo to it, and fills each entry's
		/// adapter name, IP address and six-byte MAC. The loop counter doubles as the adapter index
		/// passed to UCTI_GetAdapterInfo. If one lookup fails the loop stops: that entry keeps a
		/// fresh MAC array with nothing copied into it, and later entries stay unfilled. The full
		/// count is still returned. If the count call throws, the count from any earlier run is
		/// returned.
		/// </summary>
		public int GetTotalNicNum()
		{
			int iResult = 0;
			// Scratch buffer for the library's MAC output; its bytes are copied into a separate
			// array per entry, so entries never share this buffer.
			byte[] bMacAddr = new byte[6];
			StringBuilder strIPAddr = new StringBuilder(50);
			StringBuilder strDescription = new StringBuilder(50);
			StringBuilder strAdapterName = new StringBuilder(100);

			try
			{
				// UCTIDLL
				iTotalNicNo = CallFuncWrapper.UCTI_GetNetNicNum();				
				stNicInfo = new NicCardInfo[iTotalNicNo];
			
				for (iResult = 0; iResult < iTotalNicNo; iResult++)
				{
					// The three output buffers are reused for every adapter, so each is emptied
					// before the next lookup.
					strIPAddr.Remove(0, strIPAddr.Length);
					strDescription.Remove(0, strDescription.Length);
					strAdapterName.Remove(0, strAdapterName.Length);
					stNicInfo[iResult].bMacAddr = new byte[6];

					// UCTIDLL
					if (CallFuncWrapper.UCTI_GetAdapterInfo(iResult, strIPAddr, strAdapterName, bMacAddr) == (int)eReturnResult.UCTI_RET_SUCCESS)
					{
						stNicInfo[iResult].strAdapterName = strAdapterName.ToString();
						stNicInfo[iResult].strIPAddr = strIPAddr.ToString();
						Array.Copy(bMacAddr, stNicInfo[iResult].bMacAddr, bMacAddr.Length);
					}
					else
					{
						string strMsg = String.Format("[DEBUG_ERROR] UCTI_GetAdapterInfo() Error{0}", CallFuncWrapper.UCTI_GetLastError());
						DebugTrace(strMsg);
						break;
					}
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
			
			return iTotalNicNo;
		}

		/// <summary>
		/// Needs GetTotalNicNum to have filled stNicInfo first. Only negative indexes are refused
		/// here. An index at or above the adapter count is not checked, and the array access throws
		/// an exception that this method does not catch.
		/// </summary>
		public bool GetNicAdapterName(int iIndex, ref string strAdapterName)
		{
			bool bResult = false;

			if (iIndex >= 0 && iTotalNicNo >= 0)
			{
				strAdapterName = stNicInfo[iIndex].strAdapterName;
				bResult = true;
			}

			return bResult;
		}

		/// <summary>
		/// Same index rules as GetNicAdapterName: the index must be below the count returned by
		/// GetTotalNicNum.
		/// </summary>
		public bool GetSelectedNicInfo(int iIndex, ref string strIPAddr, ref string strMacAddr)
		{
			bool bResult = false;

			if (iIndex >= 0 && iTotalNicNo >= 0)
			{
				strIPAddr = stNicInfo[iIndex].strIPAddr;
				// Bytes are written in hex with no zero padding, so a MAC of 00 1A 2B 03 4C 05
				// comes out as "0:1A:2B:3:4C:5".
				strMacAddr = String.Format("{0:X}:{1:X}:{2:X}:{3:X}:{4:X}:{5:X}", stNicInfo[iIndex].bMacAddr[0], stNicInfo[iIndex].bMacAddr[1],
													stNicInfo[iIndex].bMacAddr[2], stNicInfo[iIndex].bMacAddr[3], stNicInfo[iIndex].bMacAddr[4], stNicInfo[iIndex].bMacAddr[5]);
				// This is where the chosen adapter is remembered for the later
				// RensafenDllInitialize(string) call.
				iMyNicIndex = iIndex;
				bResult = true;
			}

			return bResult;
		}

        /// <summary>
        /// Sends the program, record and ring folders to the library in that order. The
        /// ProgramFileFolder, RecordFileFolder and RingFileFolder properties are not changed by
        /// this call. It returns true unless the library reports failure or an exception occurs.
        /// </summary>
        public bool SetDirInfo(string strAppPath, string strRcdFileFoler, string strRingFileFolder)
        {	
			bool bResult = true;
			StringBuilder strProgramFolder = new StringBuilder(strAppPath);
			StringBuilder strRecordFileFolder = new StringBuilder(strRcdFileFoler);
			StringBuilder strRingFilefolder = new StringBuilder(strRingFileFolder);

			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_SetDirectoryInfo(strProgramFolder, strRecordFileFolder, strRingFilefolder) == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_SetDirectoryInfo() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
					bResult = false;
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
				bResult = false;
			}
			
			return bResult;
        }

		/// <summary>
		/// Sends the internal ring file first and the external one second; the ICMRingFilePath and
		/// CORingFilePath properties are left untouched.
		/// </summary>
		public bool SetRingFileInfo(string strInternalRing, string strExternalRing)
		{
			bool bResult = true;
			StringBuilder str1 = new StringBuilder(strInternalRing);
			StringBuilder str2 = new StringBuilder(strExternalRing);

			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_SetRingFileInfo(str1, str2) == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
				}
				else
				{
					DebugTrace(String.Format("[DEBUG_ERROR] UCTI_SetRingFileInfo() Error{0}", CallFuncWrapper.UCTI_GetLastError()));
					bResult = false;
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
				bResult = false;
			}
			
			return bResult;
		}

		/// <summary>
		/// True here means only that the login request was accepted; the login outcome arrives
		/// later in OnRcvLoginResult, which sets CallLoginState.
		/// </summary>
		public bool LoginCallServer(string strCallServIP, string strCallServFireIP, string strUserID, string strUserPswd, string strDesireNum)
        {
			bool bResult = true;

			try
			{
				// Credentials are stored before the request, so they stay set even when the
				// request fails; OnChangeUserPassword later relies on the stored user ID.
				strCallServerIP = strCallServIP;
				strMyUserID = strUserID;
				strMyPswd = strUserPswd;

				// UCTIDLL
				InitValues();		// initialize important global variables
				// The bridge and SRTP flags are read only at this point, which is why
				// OnSetIPBridgeMode and OnSetSRTPMode say their change applies at the next login.
				int iIPBridge = stMyStatus.bIPBridgeMode ? 1 : 0;
				int iSRTPMode = stMyStatus.bSRTPMode ? 1 : 0;

				if (CallFuncWrapper.UCTI_Login(strCallServIP, strCallServFireIP, strUserID, strUserPswd, iIPBridge, iSRTPMode, 0, strDesireNum) == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
					DebugTrace("UCTI_Login() Success");
				}
				else
				{
					DebugTrace(String.Format("[DEBUG_ERROR] UCTI_Login() Error{0}", CallFuncWrapper.UCTI_GetLastError()));
					bResult = false;
				}
			}			
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
				bResult = false;
			}
			
			return bResult;
        }

        /// <summary>
        /// The login flag is cleared as soon as the library accepts the logout request;
        /// OnRcvLogoutResult does not touch it.
        /// </summary>
        public bool LogOutCallServer()
        {	
			bool bResult = true;

			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_Logout() ==  (int)eReturnResult.UCTI_RET_SUCCESS)
				{
					bCallLoginState = false;
					DebugTrace("[DEBUG_INFO] UCTI_Logout() Success");
				}
				else
				{
					DebugTrace(String.Format("[DEBUG_ERROR] UCTI_Logout() Error{0}", CallFuncWrapper.UCTI_GetLastError()));
					bResult = false;
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
				bResult = false;
			}
			
            return bResult;
        }

		/// <summary>
		/// Tracing is optional. An empty trace IP skips trace setup, and a failed trace setup is
		/// only traced, so initialization still goes ahead. A null string argument throws inside
		/// the try and ends in the message box with a result of false.
		/// </summary>
		public bool RensafenDllInitialize(string strTraceIP, string strMyIPAddr, byte[] bMyMacAddr)
        {
            bool bResult = false;

			try
			{
				// UCTIDLL SetAPITraceLogIP
				if (strTraceIP.Length > 0)
				{
					if (CallFuncWrapper.UCTI_SetOutPutInfo(strTraceIP, (int)eTraceDataInfo.TRACE_PORT_NO) == (int)eReturnResult.UCTI_RET_SUCCESS)
					{
					}
					else
					{
						string strMsg = String.Format("[DEBUG_ERROR] UCTI_SetOutPutInfo() Error{0}", CallFuncWrapper.UCTI_GetLastError());
						DebugTrace(strMsg);
					}
				}
				
				// Initialize CallBack Function Delegate
				if (strMyIPAddr.Length > 0)
				{
					if (fncCallBack == null)
					{
						fncCallBack = new UCTI_CallBackFunc(clsMsgHandler.CallBackFunction);
					}

					// UCTIDLL	
					if (CallFuncWrapper.UCTI_Initialize(fncCallBack, strMyIPAddr, bMyMacAddr, (int)eRecordFileType.RECORD_FILE_TYPE) == (int)eReturnResult.UCTI_RET_SUCCESS)
					{
						bDllInitState = true;
						bResult = true;
					}
					else
					{
						string strMsg = String.Format("[DEBUG_ERROR] UCTI_Initialize() Error{0}", CallFuncWrapper.UCTI_GetLastError());
						DebugTrace(strMsg);
					}
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
			
			return bResult;
        }

		public bool RensafenDllInitialize(string strTraceIP)
		{
			bool bResult = false;

			try
			{
				// UCTIDLL SetAPITraceLogIP
				if (strTraceIP.Length > 0)
				{
					if (CallFuncWrapper.UCTI_SetOutPutInfo(strTraceIP, (int)eTraceDataInfo.TRACE_PORT_NO) == (int)eReturnResult.UCTI_RET_SUCCESS)
					{
					}
					else
					{
						string strMsg = String.Format("[DEBUG_ERROR] UCTI_SetOutPutInfo() Error{0}", CallFuncWrapper.UCTI_GetLastError());
						DebugTrace(strMsg);
					}
				}

				// The MAC is copied into a new array, so the library gets a buffer separate from
				// the one stored in stNicInfo.
				byte[] bMyMacAddr = new byte[6];
				string strMyIPAddr = "";

				if (iMyNicIndex >= 0)
				{
					Array.Copy(stNicInfo[iMyNicIndex].bMacAddr, bMyMacAddr, stNicInfo[iMyNicIndex].bMacAddr.Length);
					strMyIPAddr = stNicInfo[iMyNicIndex].strIPAddr;
					
					// Initialize CallBack Function Delegate
					if (strMyIPAddr.Length > 0)
					{
						if (fncCallBack == null)
						{
							fncCallBack = new UCTI_CallBackFunc(clsMsgHandler.CallBackFunction);
						}

						// UCTIDLL	
						if (CallFuncWrapper.UCTI_Initialize(fncCallBack, strMyIPAddr, bMyMacAddr, (int)eRecordFileType.RECORD_FILE_TYPE) == (int)eReturnResult.UCTI_RET_SUCCESS)
						{
							bDllInitState = true;
							bResult = true;
						}
						else
						{
							string strMsg = String.Format("[DEBUG_ERROR] UCTI_Initialize() Error{0}", CallFuncWrapper.UCTI_GetLastError());
							DebugTrace(strMsg);
						}
					}
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
			
			return bResult;
		}

		/// <summary>
		/// Resets per-session state and is called by LoginCallServer before each login. The
		/// voice-mail slots get empty group strings here, and OnRcvHuntGroupNumberInfo needs those
		/// to find free slots.
		/// </summary>
		public void InitValues()
		{
			int i;

			for (i = 0; i < (int)eMaxCallCnt.MAX_CALLCOUNT; i++)
			{
				stCallInfo[i].strCoLineNo = string.Empty;
				stCallInfo[i].strCounterPartyNo = string.Empty;
				stCallInfo[i].uiCallDetailStatus = 0;
				stCallInfo[i].uiCallID = 0;
				stCallInfo[i].uiCallStatus = 0;
				stCallInfo[i].uiCallType = 0;
			}

			for (i = 0; i < (int)eMaxVoiceMailCnt.MAX_VM_COUNT; i++)
			{
				stVMInfo[i].bIsSelected = false;
				stVMInfo[i].strGroupNumber = string.Empty;
				stVMInfo[i].strGroupType = string.Empty;
			}

			strLcdString[(int)eLCDIndex.UPPER_LCD].Remove(0, strLcdString[(int)eLCDIndex.UPPER_LCD].Length);
			strLcdString[(int)eLCDIndex.LOWER_LCD].Remove(0, strLcdString[(int)eLCDIndex.LOWER_LCD].Length);

			// The counters are written through their fields, so the SMSMsgCount setter and its UI
			// update do not run here.
			iTotalVMMsgCount = 0;
			iSMSMsgCount = 0;
		}

        /// <summary>
        /// Clears the initialized flag only when the library confirms termination, then pauses the
        /// thread for 50 ms before returning true. On failure the flag stays set and false is
        /// returned.
        /// </summary>
        public bool RensafenDllTerminate()
        {
            bool bResult = false;
			
			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_Terminate() == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
					bDllInitState = false;
					System.Threading.Thread.Sleep(50);
					bResult = true;
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_Terminate() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);			
			}
			
			return bResult;
        }

		/// <summary>
		/// The parameter shadows the iTotalVMMsgCount field, and this method does not change that
		/// field; the count only goes to the form.
		/// </summary>
		public void OnRcvVoiceMailCount(int iTotalVMMsgCount)
		{
			frmMainWnd.ReceiveVMMsgCount(iTotalVMMsgCount);
		}

		/// <summary>
		/// Records a hunt group in the first free voice-mail slot unless its number is already in a
		/// slot. If all MAX_VM_COUNT slots hold other numbers, the group is dropped without notice.
		/// An empty strGrpNumber matches the first free slot in the duplicate search, so it is
		/// never stored.
		/// </summary>
		public void OnRcvHuntGroupNumberInfo(string strGrpNumber, string strGrpName)
		{
            bool bSameNumber = false;
            int i = 0;

            for (i = 0; i < (int)eMaxVoiceMailCnt.MAX_VM_COUNT; i++)
            {
                if (stVMInfo[i].strGroupNumber == strGrpNumber)
                {
                    bSameNumber = true;
                    break;
                }
            }

            if (bSameNumber != true)
            {
                for (i = 0; i < (int)eMaxVoiceMailCnt.MAX_VM_COUNT; i++)
                {
                    // A free slot is one with an empty number. A slot still null because
                    // InitValues has not run throws on Length, and this method does not catch
                    // that.
                    if (stVMInfo[i].strGroupNumber == string.Empty || stVMInfo[i].strGroupNumber.Length == 0)
                    {
                        stVMInfo[i].strGroupNumber = strGrpNumber;
                        stVMInfo[i].strGroupType = strGrpName;
                        break;
                    }
                }
            }
		}

		public void OnRcvSMSMsgCount(int iSMSMsgCount)
		{
			// Update UI
			frmMainWnd.ReceiveSMSMsgCount(iSMSMsgCount);
		}

		/// <summary>
		/// Only sends the retrieve request: nothing is returned to the caller, and a failure is
		/// only traced.
		/// </summary>
		public void GetRcvedSMSMsgFromServer()
		{
			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_SendSMSRetrieveMsgReq() == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_SendSMSRetrieveMsgReq() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
		}

		/// <summary>
		/// Stores the codec the server reports, overwriting any value set through CodecType or
		/// SetCallOption.
		/// </summary>
		public void OnRcvCurrentCodecType(int iCurrentCodecType)
		{
			this.stMyStatus.iCodecType = iCurrentCodecType;
		}

		/// <summary>
		/// Passes the mode and digit to the library as they are; returns true only on
		/// UCTI_RET_SUCCESS, and false on failure or exception.
		/// </summary>
		public bool OnPressDigitButton(int iMode, byte bDigit)
		{
			bool bResult = false;

			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_PressDigitButton(iMode, bDigit) == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
					bResult = true;
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_PressDigitButton() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}

			return bResult;
		}

		/// <summary>
		/// Sends the key value through UCTI_ProcessFlexBtnEvent and returns true only when the
		/// library reports success.
		/// </summary>
		public bool OnPressFixedButton(byte bKeyValue)
		{
			bool bResult = false;

			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_ProcessFlexBtnEvent(bKeyValue) == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
					bResult = true;
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_ProcessFlexBtnEvent() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			} 
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
			return bResult;
		}

        public void OnMakeCall(string strNumber)
        {
			try
			{
				StringBuilder strTargetNumber = new StringBuilder(strNumber);

				// An empty number is ignored with no library call and no trace. A null number
				// gives an empty StringBuilder and is ignored the same way.
				if (strTargetNumber.Length > 0)
				{
					// UCTIDLL
					if (CallFuncWrapper.UCTI_MakeCall(strTargetNumber) == (int)eReturnResult.UCTI_RET_SUCCESS)
					{
					}
					else
					{
						string strMsg = String.Format("[DEBUG_ERROR] UCTI_MakeCall() Error{0}", CallFuncWrapper.UCTI_GetLastError());
						DebugTrace(strMsg);
					}
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
        }

        public void OnAnswerCall()
        {
			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_AnswerCall() == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_AnswerCall() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
        }

        public void OnHangupCall()
        {
			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_HangupCall() == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_HangupCall() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
        }
        
        public void OnTransferCall(string strNumber)
        {
			try
			{
				StringBuilder strTransferNumber = new StringBuilder(strNumber);

				// As in OnMakeCall, an empty or null target number is dropped before any library
				// call.
				if (strTransferNumber.Length > 0)
				{
					// UCTIDLL
					if (CallFuncWrapper.UCTI_TransferCall(strTransferNumber) == (int)eReturnResult.UCTI_RET_SUCCESS)
					{
					}
					else
					{
						string strMsg = String.Format("[DEBUG_ERROR] UCTI_TransferCall() Error{0}", CallFuncWrapper.UCTI_GetLastError());
						DebugTrace(strMsg);
					}
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
        }
        
        public void OnPickupCall(string strNumber)
        {
			try
			{
				// Unlike OnMakeCall and OnTransferCall, this method passes an empty number on to
				// UCTI_PickupCall.
				StringBuilder strPickupNumber = new StringBuilder(strNumber);
				// UCTIDLL
				if (CallFuncWrapper.UCTI_PickupCall(strPickupNumber) == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_PickupCall() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
        }

        public void OnHoldCall()
        {
			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_HoldCall() == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_HoldCall() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
        }

        public void OnUnHoldCall()
        {
			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_UnHoldCall() == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_UnHoldCall() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
        }

        public void OnSetDNDState(bool bIsDNDState)
        {
            // A request is sent only when the wanted state differs from the cached one. The cache
            // is not updated here; it follows OnRcvDNDStateInfo. So asking twice before the server
            // reports back sends two requests.
            if (stMyStatus.bDNDOn != bIsDNDState)
            {
				try
				{
					int iDNDState = bIsDNDState ? 1 : 0;

					// UCTIDLL
					if (CallFuncWrapper.UCTI_SetDND(iDNDState) == (int)eReturnResult.UCTI_RET_SUCCESS)
					{
					}
					else
					{
						string strMsg = String.Format("[DEBUG_ERROR] UCTI_SetDND() Error{0}", CallFuncWrapper.UCTI_GetLastError());
						DebugTrace(strMsg);
					}
				}
				catch (Exception e)
				{
					System.Windows.Forms.MessageBox.Show(e.Message);	
				}
            }
        }

        public void OnRcvSetDNDResult(bool bSetDNDResult)
        {
        }
        
        public void OnRcvDNDStateInfo(bool bDNDState)
        {
			// Updates the cache that OnSetDNDState compares against.
			stMyStatus.bDNDOn = bDNDState;

            if (frmMainWnd.InvokeRequired)
            {
            }
            else
            {
            }
        }

        /// <summary>
        /// Reads the forwarding settings from the status cache. Type, condition, call type and
        /// destination come from the last OnRcvFwdStateInfo, so they can lag a request just made
        /// through OnEnableCallForward.
        /// </summary>
        public void GetCallFwordInfo(ref int iFwdType, ref int iFwdCondigion, ref int iFwdCallType, ref string strDestNumber, ref string strAccessCode)
		{
			iFwdType = this.stMyStatus.iForwardType;
			iFwdCondigion = this.stMyStatus.iForwardCondition;
			iFwdCallType = this.stMyStatus.iForwardCallType;
			strDestNumber = this.stMyStatus.strForwardDest;
			strAccessCode = this.stMyStatus.strFwdAccessCode;
		}

        /// <summary>
        /// The status cache is not updated here; it changes only when the server reports through
        /// OnRcvFwdStateInfo.
        /// </summary>
        public void OnEnableCallForward(int iFwdType, int iFwdCondition, string strDestNumber, string strAccessCode)
        {
			StringBuilder strDestNum = new StringBuilder(strDestNumber);
			StringBuilder strAccCode = new StringBuilder(strAccessCode);

			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_SetCallForward(iFwdType, iFwdCondition, strDestNum, strAccCode) == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_SetCallForward() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
        }
        
        public void OnDisableCallForward()
        {
			try
			{
				// Disabling uses the same UCTI_SetCallForward as enabling, with type 0, condition
				// 0 and an empty destination and access code.
				int nNoFwding = 0;
                int nAllcalls = 0;
                StringBuilder strDestNum = new StringBuilder();
                StringBuilder strAccCode = new StringBuilder();

                // UCTIDLL
				if (CallFuncWrapper.UCTI_SetCallForward(nNoFwding, nAllcalls, strDestNum, strAccCode) == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_SetCallForward() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
        }
        
        public void OnSetIPBridgeMode(bool bIsIPBridgeMode)
        {
            // Only the cache changes, and the user is told; setting the value it already has shows
            // no message.
            if (stMyStatus.bIPBridgeMode != bIsIPBridgeMode)
            {
				stMyStatus.bIPBridgeMode = bIsIPBridgeMode;
                System.Windows.Forms.MessageBox.Show("This value will be reflected on next login");
            }
        }

        public void OnRcvIPBridgeModeInfo(bool bIPBridgeMode)
        {
			// Overwrites the cached flag with the server's value and shows no message, unlike
			// OnSetIPBridgeMode.
			stMyStatus.bIPBridgeMode = bIPBridgeMode;
        }

        public void OnSetSRTPMode(bool bIsSRTPMode)
        {
            // Same pattern as OnSetIPBridgeMode, for the SRTP flag sampled by LoginCallServer.
            if (stMyStatus.bSRTPMode != bIsSRTPMode)
            {
                stMyStatus.bSRTPMode = bIsSRTPMode;
                System.Windows.Forms.MessageBox.Show("This value will be reflected on next login");
            }
        }

        public bool OnSendInternalSMS(OnReceiveSendSMSResult delegateSMSResultCallback, string strNumber, string strMessage)
        {
            bool bResult = false;

            // The callback is stored before the send so OnRcvSendIntSMSResult can reach it. A true
            // result means only that the request was accepted.
            delegateRcvSendSMSResult = delegateSMSResultCallback;

			StringBuilder strDestNumber = new StringBuilder(strNumber);
			StringBuilder strMsg = new StringBuilder(strMessage);

			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_SendSMS(strDestNumber, strMsg) == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
					bResult = true;
				}
				else
				{
					string strInfo = String.Format("[DEBUG_ERROR] UCTI_SendSMS() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strInfo);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}

            return bResult;
        }

        public bool OnAdhocConf(string strNumber)
        {
            bool bResult = false;

			try
			{
				StringBuilder strDestNumber = new StringBuilder(strNumber);

				// UCTIDLL
				// iConfType       0 : IMMEDIATE, 1 : SETUP, 2 : WAIT
				if (CallFuncWrapper.UCTI_AddNewForConferenceCall(strDestNumber, (int)eConferenceType.IMMEDIATE) == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
					bResult = true;
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_AddNewForConferenceCall() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
            return bResult;
        }

		public bool OnConfComplete()
		{
			bool bResult = false;

			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_AddNewForConferenceCallComplete() == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
					bResult = true;
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_AddNewForConferenceCallComplete() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}

			return bResult;
		}
        
        public bool OnRemoveMemberFromConf(int iTargetType, string strNumber, string strCoLine)
        {
            bool bResult = false;
			
			try
			{
				// create variables
				StringBuilder strCntPty = new StringBuilder(strNumber);
				StringBuilder strCoLineNo = new StringBuilder(strCoLine);

				// A telephone-number target needs a CO line, so TARGET_TYPE_TELNO with an empty
				// strCoLine returns false before any library call. With that target type a null
				// strCoLine throws here and ends in the message box. Other target types are sent
				// even when the CO line is empty.
				if (iTargetType == (int)eTargetType.TARGET_TYPE_TELNO && strCoLine.Length <= 0)
				{
					return false;
				}
				else
				{
					// UCTIDLL
					if (CallFuncWrapper.UCTI_RemoveMemberFromConf(iTargetType, strCntPty, strCoLineNo) == (int)eReturnResult.UCTI_RET_SUCCESS)
					{
						bResult = true;
					}
					else
					{
						string strMsg = String.Format("[DEBUG_ERROR] UCTI_RemoveMemberFromConf() Error{0}", CallFuncWrapper.UCTI_GetLastError());
						DebugTrace(strMsg);
					}
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
			
			return bResult;
        }

        #endregion

        #region retrieve Msg Handler function

        /// <summary>
        /// Stores the server's verdict, true or false, together with the station number. It then
        /// moves the form to its WM_SET_DEFAULT_SETTING step whether or not the login succeeded.
        /// </summary>
        public void OnRcvLoginResult(bool bIsLoginOK, string strMyNumber)
        {
            bCallLoginState = bIsLoginOK;
            stMyStatus.strMyStnNo = strMyNumber;
			frmMainWnd.DoNextLoginStep((int)eImportantMsgDefine.WM_SET_DEFAULT_SETTING, true);
        }

        public void OnRcvLogoutResult(bool bIsLogoutOK)
        { 
        }
        
        /// <summary>
        /// Drops the login flag and station number after the server ends the session; the
        /// initialized state set by RensafenDllInitialize is left as it is.
        /// </summary>
        public void OnRcvForcedLogOut()
        {
            bCallLoginState = false;
            stMyStatus.strMyStnNo = "";

            if (frmMainWnd.InvokeRequired)
            	{
            	}
            else
            	{
				}
        	}
        
        /// <summary>
        /// Uses the user ID stored by LoginCallServer. The new password waits in strTempPswd until
        /// the result callback arrives, even when this request fails.
        /// </summary>
        public void OnChangeUserPassword(string strCurPassword, string strNewPassword)
        {
			StringBuilder strUserID = new StringBuilder(strMyUserID);
			StringBuilder strCurPasswd = new StringBuilder(strCurPassword);
			StringBuilder strNewPasswd = new StringBuilder(strNewPassword);

			strTempPswd = strNewPassword;
			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_ChangeCallServerLoginPassword(strUserID, strCurPasswd, strNewPasswd) == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_ChangeCallServerLoginPassword() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
        }
        
        /// <summary>
        /// On success, commits the password stashed by OnChangeUserPassword; on failure it shows a
        /// message box, and strMyPswd keeps its old value.
        /// </summary>
        public void OnRcvChangePswdResult(bool bIsChangePwdOK, int iReason)
        {
            if (bIsChangePwdOK == true)
            {
                strMyPswd = strTempPswd;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Password Change failed");
            }			
        }

        /// <summary>
        /// With no callback registered by OnSendInternalSMS the result is dropped, and the trace
        /// calls are skipped as well.
        /// </summary>
        public void OnRcvSendIntSMSResult(bool bSendSMSResult, int iReason)
        {
            if (delegateRcvSendSMSResult != null)
            {
                if (bSendSMSResult == true)
                {
                    string strInfo = "OnRcvSendIntSMSResult()=> SendSMS success";
                    DebugTrace(strInfo);
                }
                else
                {
                    string strError = "[DEBUG_ERROR] OnRcvSendIntSMSResult()=> SendSMS fail";
                    DebugTrace(strError);
                }

                delegateRcvSendSMSResult(bSendSMSResult);
            }			
        }

        public void OnRcvInternalSMS(string strSender, string strSMSMsg)
        {
            // When called off the form's UI thread, the message is marshalled with Invoke, which
            // waits until the form has handled it; on the UI thread it is delivered directly.
            if(frmMainWnd.InvokeRequired)
            {
                frmMainWnd.Invoke(new SetReceiveSMS(frmMainWnd.SetRcvSMSInfo), new Object[] { strSender, strSMSMsg });
            }
            else
            {
                frmMainWnd.SetRcvSMSInfo(strSender, strSMSMsg);
            }
        }

        public void RcvGroupCallPossibility(bool bPossibleGroupCall)
        {
            bPossibleGrpCall = bPossibleGroupCall;
        }
        
        public void OnRcvSetFwdResult(bool bSetFwdResult, int iReason)
        {
        }
        
        public void OnRcvMakeCallResult(bool bMakeCallResult, int iReason)
        {
        }
        
        public void OnRcvPickupCallResult(bool bPickupCallResult, int iReason)
        {
        }
        
        public void OnRcvHoldCallResult(bool bHoldCallResult, int iReason)
        {
        }
        
        public void OnRcvUnHoldCallResult(bool bUnHoldResult, int iReason)
        {	
        }
        
        public void OnRcvTransferCallResult(bool bTransferCallResult, int iReason)
        {
        }
        
        public void OnRcvAnswerCallResult(bool bAnswerCallResult, int iReason)
        {
        }
        
        public void OnRcvHangupCallResult(bool bHangupCallResult, int iReason)
        {
            frmMainWnd.RcvHangupCallResult(bHangupCallResult, iReason);
        }
        
        public void OnRcvAddhocCallResult(bool bAddhocCallResult, int iReason)
        {
        }
        
        public void OnRcvRmvMemFromConfResult(bool bRmvMemCofResult, int iReason)
        {
        }
        
        public void OnRcvAdhocConfCompleteResult(bool bAdhocConfCompleteResult, int iReason)
        {
        }
        
        /// <summary>
        /// Access code is not part of this report, so GetCallFwordInfo keeps returning the access
        /// code the cache held before.
        /// </summary>
        public void OnRcvFwdStateInfo(int iFwdType, int iFwdCondition, int iCallType, string strDestNumber)
        {
            stMyStatus.iForwardType = iFwdType;
            stMyStatus.iForwardCondition = iFwdCondition;
            stMyStatus.iForwardCallType = iCallType;
            stMyStatus.strForwardDest = strDestNumber;
        }
        
        /// <summary>
        /// Fills the cache read by the TypeOfSystem property.
        /// </summary>
        public void OnRcvCallServerInfo(int iSystemType, string strSystemVersion)
        {
            stMyStatus.strSystemVersion = strSystemVersion;
            stMyStatus.iTypeOfSystem = iSystemType;
        }
        
        public void OnRcvStartRecordResult(bool bStartRecordResult, int iReason)
        {
        }
        
        public void OnRcvStopRecordResult(bool bStopRecordResult, int iReason)
        {
        }
        
        /// <summary>
        /// iIndex must lie between 0 and MAX_CALLCOUNT minus one; it picks the slot to overwrite
        /// and is passed to the form unchanged. An index outside that range throws, and this method
        /// does not catch it.
        /// </summary>
        public void OnRcvCallInfo(int iIndex, uint uiCallID, uint uiCallType, uint uiCallStatus, uint uiCallDetailStatus, string strCounterParty, string strCoLine)
        {
            string strInfo;

            this.stCallInfo[iIndex].uiCallID = uiCallID;
            this.stCallInfo[iIndex].uiCallType = uiCallType;
            this.stCallInfo[iIndex].uiCallStatus = uiCallStatus;
            this.stCallInfo[iIndex].uiCallDetailStatus = uiCallDetailStatus;
            this.stCallInfo[iIndex].strCounterPartyNo = strCounterParty;
            this.stCallInfo[iIndex].strCoLineNo = strCoLine;

			strInfo = String.Format("CallID : {0}, CallType : {1}, CallStatus : {2}, CallDetailStatus : {3}, CounterPartyNo : {4}, CoLine : {5}", uiCallID, uiCallType, uiCallStatus, uiCallDetailStatus, strCounterParty, strCoLine);
            DebugTrace(strInfo);

            frmMainWnd.RcvCallInfo(iIndex, uiCallID, uiCallType, uiCallStatus, uiCallDetailStatus, strCounterParty, strCoLine);
        }
        
        /// <summary>
        /// Caches the value that IsPossibleMakeCall tests. Values 0 to 4 are traced by name, and
        /// any other value is traced as Unknown.
        /// </summary>
        public void OnRcvPhonePresenceInfo(int iPresenceInfo)
        {
			this.stMyStatus.iPhonePresence = iPresenceInfo;

			string strID = "";

			switch (iPresenceInfo)
			{
				case 0: strID = "MyPhoneState : INVALID";	break;
				case 1: strID = "MyPhoneState : IDLE";		break;
				case 2: strID = "MyPhoneState : DND";			break;
				case 3: strID = "MyPhoneState : FORWARD";	break;
				case 4: strID = "MyPhoneState : BUSY";		break;

				default: strID = "MyPhoneState : Unknown";
					break;
			}

			DebugTrace(strID);

			if (frmMainWnd.InvokeRequired)
			{
			}
			else
			{
			}
        }

		/// <summary>
		/// Sets all three call options at once. As with the separate properties, the bridge and
		/// SRTP values are used from the next login on.
		/// </summary>
		public void SetCallOption(bool bIPBridge, int iCodecType, bool bSRTP)
		{
			this.stMyStatus.bIPBridgeMode = bIPBridge;
			this.stMyStatus.bSRTPMode = bSRTP;
			this.stMyStatus.iCodecType = iCodecType;
		}

        /// <summary>
        /// iLineIndex must be UPPER_LCD or LOWER_LCD, and any other value throws. The text replaces
        /// the whole line. The form is only asked to redraw when its CallMode is PAGING; in other
        /// modes the text is just stored for GetLcdDisplayInfo.
        /// </summary>
        public void SetDisplayInfo(int iLineIndex, string strDisplayInfo)
        {
            this.strLcdString[iLineIndex].Remove(0, strLcdString[iLineIndex].Length);
            this.strLcdString[iLineIndex].Append(strDisplayInfo);

            if( frmMainWnd.CallMode == (int)eCallMode.PAGING)
            {
                frmMainWnd.RcvPhoneLCD();
            }
        }

        /// <summary>
        /// Returns the current text of one line as a new string; same index rule as SetDisplayInfo.
        /// </summary>
        public string GetLcdDisplayInfo(int iLineIndex)
        {
            return this.strLcdString[iLineIndex].ToString();
        }

        public void OnRcvConfRoomInfo(string strRoomNo, string strRoomCreator, uint uiConfRoomStatus, uint uiConfMemberCount)
        {
            frmMainWnd.RcvConfRoomInfo(strRoomNo, strRoomCreator, uiConfRoomStatus, uiConfMemberCount);
        }

        #endregion

        #region group call Handler function

        /// <summary>
        /// A new member's index is the list count before the add, so members are numbered 0, 1, 2
        /// in order. For example, with two members already listed, the new one gets index 2 both
        /// locally and in UCTI_AddGroupCallMember. It is stored as CONF_TARGET_STN whatever
        /// eTargetType is.
        /// </summary>
        public void AddGroupCallMember(GROUPCALL_TARGET_TYPE eTargetType, string strName, string strNumber)
        {
            int nCount = 0;
            nCount = listGroupCallInfo.Count;

            GRPCALL_MEMBER_INFO stMemberInfo;
            stMemberInfo = new GRPCALL_MEMBER_INFO(GROUPCALL_TARGET_TYPE.CONF_TARGET_STN, nCount, strName, strNumber);

            // The local list is updated before the library call, so a failed call still leaves the
            // member listed.
            listGroupCallInfo.Add(stMemberInfo);

			StringBuilder strDstTelNumber = new StringBuilder(strNumber);

			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_AddGroupCallMember(nCount, strDstTelNumber) == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_AddGroupCallMember() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
        }

        /// <summary>
        /// Uses the same index numbering and target type as AddGroupCallMember, but only updates
        /// the local list; nothing is sent to the library.
        /// </summary>
        public void AddGroupCallMemberToCurrentGrpCall(GROUPCALL_TARGET_TYPE eTargetType, string strName, string strNumber)
        {
            int nCount = listGroupCallInfo.Count;

            GRPCALL_MEMBER_INFO stMemberInfo;
            stMemberInfo = new GRPCALL_MEMBER_INFO(GROUPCALL_TARGET_TYPE.CONF_TARGET_STN, nCount, strName, strNumber);

            listGroupCallInfo.Add(stMemberInfo);
        }

        /// <summary>
        /// Clears the local list and the library's members together. The library's result is not
        /// checked, and with no try block here any exception reaches the caller.
        /// </summary>
        public void DeleteGroupCallMember()
        {
            listGroupCallInfo.Clear();
            CallFuncWrapper.UCTI_DeleteAllGroupCallMember();
        }
        
        /// <summary>
        /// Sends the start request only; a failure is traced and not reported to the caller.
        /// </summary>
        public void StartGroupCall()
        {
			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_StartConfGroupCall() == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_StartConfGroupCall() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
        }
        
        public void StartPushToTalk(bool bAnnounce, string strGrpName, string strPswd, ref GRPCALL_MEMBER_INFO[] stGrpCallInfo, int iGrpCallMemberNo)
        {
			try
			{
				// UCTIDLL
				if (CallFuncWrapper.UCTI_StartPushToTalk() == (int)eReturnResult.UCTI_RET_SUCCESS)
				{
				}
				else
				{
					string strMsg = String.Format("[DEBUG_ERROR] UCTI_StartPushToTalk() Error{0}", CallFuncWrapper.UCTI_GetLastError());
					DebugTrace(strMsg);
				}
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);	
			}
        }
        
        public void AddToGroupCall(bool bAnnounce, string strGrpName, string strPswd, ref GRPCALL_MEMBER_INFO[] stGrpCallInfo, int iGrpCallMemberNo)
        {
        }

        /// <summary>
        /// Passes each group member status report to the form unchanged.
        /// </summary>
        public void OnRcvGroupCallInfo(int iConfIndex, int iType, int iDevStatus, int iCallStatus, string strTelNumber)
        {
            frmMainWnd.RcvGroupCallInfo(iConfIndex, iType, iDevStatus, iCallStatus, strTelNumber);
        }

		/// <summary>
		/// Lets other components show a popup through the form without holding a reference to it.
		/// </summary>
		public void PopupWindowInformation(string strTitle, string strBody)
		{
			frmMainWnd.PopupWindowInformation(strTitle, strBody);
		}

        #endregion		
    }
}

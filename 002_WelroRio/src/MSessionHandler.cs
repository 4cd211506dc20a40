/*
 * Coordinates a device's peer-to-peer file transfers and instant-message sessions between the main
 * window, the client signalling handler, and the per-transfer forms and sessions. An outgoing file
 * starts in FS_Prepare and FS_InviteReqSend; when the peer's accept code arrives,
 * FS_InviteReqSendResult opens an MFileSendSession as sender. An incoming file goes through
 * FR_Prepare, which asks the user, opens a receiving session and then replies. Chat runs in a
 * fixed pool of three FormIM windows, each known by the string form of its window handle, and
 * moves from point-to-point to server rooms through two shared index fields. Chat text is wrapped
 * in a colour-and-text envelope, compressed, byte-shifted by a SHA-1-derived key and
 * Base64-encoded before sending, and unwrapped in reverse order on receipt.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Drawing;
using Resco.Controls.AdvancedComboBox;
using Resco.Controls.AdvancedList;
using UcsmMDICommon;
using System.Data;
using Microsoft.WindowsMobile.PocketOutlook;
using System.Windows.Forms;
using zlib;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using Resco.Controls.CommonControls;
using Resco.SmartGrid;
using Resco.Controls.OutlookControls;

namespace WelroRio
{
	/// <summary>
	/// Holds one send form and session, one receive form and session, and the three chat forms, all
	/// as shared fields. Most public methods are entry points called from the client handler, the
	/// forms or the session objects, and they act directly on that shared state.
	/// </summary>
	public class MSessionHandler
	{
		//////////////////////////////////////////////////////////////////////////
		// INDEX
		//		1. FILE SEND / RECEIVE
		//			a. MAIN Processing
		//			b. UI Update
		//			c. Misc for file send / receive
		//		2. IM
		//			a. MAIN Processing
		//			b. UI Update
		//			c. Misc for IM
		//		V. Utility Functions
		//
		// 2008.04.24
		//////////////////////////////////////////////////////////////////////////

        private const string RTF_OBJECT = "{\\object\\";
        /// <summary>
        /// These are the RTF group openers that IM_GetSimpleDescribe looks for to tell whether a
        /// received RTF body carries an embedded picture or object.
        /// </summary>
        private const string RTF_PICTURE = "{\\pict\\";
        /// <summary>
        /// These are the two-character result codes carried back in SIP invite indications: "11"
        /// accept, "01" reject, "02" no authority. FS_InviteReqSendResult switches on them, and
        /// DEF_FS_ACCEPT is also used as the acceptance reply when joining an ad hoc chat.
        /// </summary>
        private const string DEF_FS_ACCEPT = "11";
        private const string DEF_FS_REJECT = "01";
        private const string DEF_FS_NO_AUTHORITY = "02";

        /// <summary>
        /// The main window supplies the web-service user lookup, the call logs and the IM list. The
        /// client handler sends SIP invites and chat-room requests and holds the login information.
        /// </summary>
        public FormMain						m_frmMainWnd;
		public UCClientHandler				m_mClientHandler;

		// [File Sender Section]
		public FormFileSend					m_frmFileSend;
		/// <summary>
		/// There is at most one outgoing transfer session at a time. It is replaced on each
		/// accepted invite and released by FS_Terminate.
		/// </summary>
		private MFileSendSession			m_mFileSendSessionSender;
		/// <summary>
		/// Holds the value returned when the file invite is sent. It is kept until the accept
		/// result arrives, so that OpenAsSender opens on that same port.
		/// </summary>
		private int							m_iPortForSender;

		// [File Receiver Section]
		public FormFileReceive				m_frmFileReceive;
		/// <summary>
		/// There is one incoming transfer session, replaced on every accepted file and released by
		/// FR_Terminate. The receive form itself is built once in the constructor and reused for
		/// every transfer.
		/// </summary>
		private MFileSendSession			m_mFileSendSessionReceiver;

		// [IM Section]
		public FormIM[]						m_frmIM = new FormIM[3];
		/// <summary>
		/// Runs parallel to m_frmIM: slot i holds the decimal text of form i's window handle,
		/// captured once in the constructor. That text travels as the chat invite payload, and
		/// IM_GetExistedIMFormIndexByHwnd uses it to map a reply back to its slot.
		/// </summary>
		public string[]						m_strHwndForIM = new string[3];
		/// <summary>
		/// Index of the chat form waiting for an AccessMChat indication, or -1 when none is
		/// waiting. The join paths set it and IMR_AccessMChatInd reads it. Only one pending request
		/// is tracked, so a second request made before the first indication arrives overwrites it.
		/// </summary>
		public int							m_iIndexOfFormAccessMChatReq = -1;
		/// <summary>
		/// Index of the point-to-point form that asked the server to register a room.
		/// IMS_RegMChatInd reads it when the room key comes back and hands it on to
		/// m_iIndexOfFormAccessMChatReq.
		/// </summary>
		public int							m_iIndexOfFormReqMChatReg = -1;

		//////////////////////////////////////////////////////////////////////////
		public MSessionHandler(FormMain frmMain, UCClientHandler handlerClient)
		{
			this.m_frmMainWnd = frmMain;
			this.m_mClientHandler = handlerClient;

			//////////////////////////////////////////////////////////////////////////
			this.m_frmFileReceive = new FormFileReceive(this);
			// Its window is made here, on the UI thread, as the device makes a form's window with the
			// form: FR_Prepare shows it from the SIP event thread, and Invoke then needs this thread.
			IntPtr hFileReceive = this.m_frmFileReceive.Handle;

            // All three chat forms are created, cleared and given a window here. Every slot
            // therefore has a fixed handle string before any invite is sent or received.
            for (int ixx = 0; ixx < m_frmIM.Length; ixx++)
            {
                this.m_frmIM[ixx] = new FormIM(this);
                this.IM_ClearIMForm(ixx);
                m_strHwndForIM[ixx] = m_frmIM[ixx].Handle.ToString();
            }
            // m_frmIMAtdList is a field initializer, so it already exists when the constructor
            // body runs. This call gives it its back-reference to the handler.
            m_frmIMAtdList.SetMainWindow(this);
			//////////////////////////////////////////////////////////////////////////
		}
        // 2010.10.27 added
        public char STR_DELIMITER = '\x000b';
        /// <summary>
        /// Cache for GetMyFirstNameFrom. An empty string means the name has not been looked up yet,
        /// so a lookup that itself returns an empty string is repeated on every call.
        /// </summary>
        public string m_myFirstNameFrom = "";
        /// <summary>
        /// Converts the hex key to a decimal string and asks the web service for that user. The
        /// first_name is returned only when exactly one row comes back. A failed call, no rows or
        /// several rows all give an empty string.
        /// </summary>
        public string GetUserNameFromHexKey(string strHexKey)
        {
            DataSet ds = new DataSet();
            string strIntKey = CCommonFunctionsLib.HexToIntStr(strHexKey);
            if (m_frmMainWnd.ucsWebService.GetUserInfoFromKey(strIntKey, ref ds))
            {
                DataRow[] drResult = ds.Tables[0].Select();
                if (drResult.Length == 1)
                {
                    return drResult[0]["first_name"].ToString();
                }
            }
            return "";
        }
        public string GetMyFirstNameFrom()
        {
            // Only the first successful lookup reaches the web service; later calls return the
            // cached name.
            if (m_myFirstNameFrom != "") return m_myFirstNameFrom;
            m_myFirstNameFrom = GetUserNameFromHexKey(m_mClientHandler.MyLoginInfo.strMyKey);
            return m_myFirstNameFrom;
        }

		/// <summary>
		/// The body is empty, so the trace calls throughout this class produce no output.
		/// </summary>
		private void DebugTrace(string strMsg)
		{
		}

		//////////////////////////////////////////////////////////////////////////
		// 1. FILE SEND / RECEIVE
		//////////////////////////////////////////////////////////////////////////

		/************************************************************************/
		/* File Receiver                                                        */
		/* 1. FR_Prepare : knock from peer -> prepare to receive                */
		/* 2. FR_UpdateFRSenderName                                             */
		/* 3. FR_UpdateFRStatus                                                 */
		/* 4. FR_UpdateFRFileNameAndSize                                        */
		/* 5. FR_UpdateFRReceiveProgress                                        */
		/* 6. FR_EnableDisableControl                                           */
		/* 7. FR_Show                                                           */
		/* 8. FR_Close                                                          */
		/* 9. FR_HereIsReceivedFile                                             */
		/* 10.FR_CancelSending                                                  */
		/* 11.FR_Terminate                                                      */
		/************************************************************************/

		//////////////////////////////////////////////////////////////////////////
		public int FS_Prepare(DataRow drPeerUser)
		{
            // When file sending is not allowed, this only traces and carries on, so the send form
            // is still shown. The no-authority reply is produced on the receiving side by
            // FR_Prepare.
            if (this.m_mClientHandler.stOAMInfo.bAllowFileSend == false)
            {
                DebugTrace("[DEBUG_INFO] bAllowFileSend == false");
            }
            // Any earlier send form is disposed before a new one is made, so exactly one send form
            // exists afterwards.
            if (this.m_frmFileSend != null)
            {
                this.m_frmFileSend.Dispose();
                this.m_frmFileSend = null;
            }
            this.m_frmFileSend = new FormFileSend(this);
            // A peer row comes with the call when the send starts from a chosen contact. Its
            // decimal user_key is turned into the hex form that the rest of the handler uses.
            // Without a row, the form starts with empty peer details.
            if (drPeerUser != null) // from PC
            {
                string strKey = CCommonFunctionsLib.IntToHex(Int32.Parse(drPeerUser["user_key"].ToString()), 8);
                string strFirstName = drPeerUser["first_name"].ToString();
                string strUserID = drPeerUser["user_id"].ToString();

                m_frmFileSend.SetPeerUserInfo(strKey, strFirstName, strUserID);
            }
            else
            {
                m_frmFileSend.SetPeerUserInfo("", "", "");
            }
			this.m_frmFileSend.Show();
			// Always returns 0; failures further along show up through status updates, not through
			// this value.
			return 0;
		}

		//////////////////////////////////////////////////////////////////////////
		public int FS_InviteReqSend(string strPeerKey)
		{
            // 2010.11.06 modified
            string strCallingParam;
            // The payload is "userId;firstName;TYPE:P2P;". FR_Prepare splits incoming payloads on
            // ';' and reads fields 0 and 1, which is why the id comes first and the name second.
            strCallingParam = m_mClientHandler.MyLoginInfo.strUserId + ";" + m_mClientHandler.MyLoginInfo.strFirstName + ";" + "TYPE:P2P;";
            
			// Returns -1 when the invite could not be sent. Otherwise the value is kept for the
			// sender session and also returned to the caller.
			m_iPortForSender = this.m_mClientHandler.SendSIPInviteReqMsgSend(NotifySubType.FILE_SEND, strPeerKey, strCallingParam);

			if(m_iPortForSender == -1) 
				return -1;

			// The status is set to Ready only after the invite has gone out.
			this.FS_UpdateFSSelectMemberStatus("Ready");

			return m_iPortForSender;
		}

		//////////////////////////////////////////////////////////////////////////
		public void FS_InviteReqSendResult(string strResult, string strPeerIPAddr, int nPeerPortNum)
		{
			// strResult is the two-character code sent back by the peer; the IP address and port
			// are where the peer is listening.
			switch(strResult) 
			{
				case DEF_FS_ACCEPT:
					// Any earlier sender session is closed and disposed before the new one, so
					// only one outgoing session ever exists.
					if(this.m_mFileSendSessionSender != null) 
					{
						this.m_mFileSendSessionSender.Close();
						this.m_mFileSendSessionSender.Dispose();
						this.m_mFileSendSessionSender = null;
					}
					this.m_mFileSendSessionSender = new MFileSendSession(this, this.m_mClientHandler.MyLoginInfo.strMyIPAddr);
					// Connects from the port saved by FS_InviteReqSend to the peer's address and
					// port, sending the file chosen on the send form. This needs m_frmFileSend to
					// still exist when the accept arrives.
					this.m_mFileSendSessionSender.OpenAsSender(this.m_iPortForSender, strPeerIPAddr, nPeerPortNum, this.m_frmFileSend.m_strFullFileName);
                    // The send is logged as soon as the peer accepts, before any bytes have been
                    // sent.
                    FS_LogForSender();
                    break;

				case DEF_FS_REJECT:
					this.FS_UpdateFSSelectMemberStatus("Rejected");
					break;

				case DEF_FS_NO_AUTHORITY:
					this.FS_UpdateFSSelectMemberStatus("No Right");
					break;

				// Any code other than the three known ones, including an empty or garbled result,
				// is shown as Failed.
				default:
					this.FS_UpdateFSSelectMemberStatus("Failed");
					break;
			}
			return;
		}

        // 2010.10.27 added
        public void FS_LogForSender()
        {
            LogsInfo liItem = new LogsInfo();

            liItem.logtypeServiceType = LOG_TYPE.LOG_FSEND;
            liItem.logtypeIconType = LOGS_ICON_TYPE.ICON_FSEND_OUT;
            liItem.iPeerKey = (int)CCommonFunctionsLib.HexToInt(m_frmFileSend.m_strPeerKey);
            liItem.strFileName = m_frmFileSend.m_strDisplayFileName;
            liItem.iFileSize = m_frmFileSend.m_iDisplayFileSize;
            liItem.strPeerName = m_frmFileSend.m_strUserName;

            m_frmMainWnd.AddLogs(ref liItem);
            m_frmMainWnd.LoadLogsFromDB(LOGS_DISPLAY_TYPE.DISPLAY_ALL);
        }
        public void FS_LogForReceiver()
        {
            LogsInfo liItem = new LogsInfo();

            liItem.logtypeServiceType = LOG_TYPE.LOG_FRECEIVE;
            liItem.logtypeIconType = LOGS_ICON_TYPE.ICON_FSEND_IN;
            liItem.iPeerKey = (int)CCommonFunctionsLib.HexToInt(m_frmFileReceive.m_strPeerKey);
            liItem.strFileName = m_frmFileReceive.m_strDisplayFileName;
            liItem.iFileSize = m_frmFileReceive.m_iDisplayFileSize;
            liItem.strPeerName = m_frmFileReceive.m_strPeerName;

            m_frmMainWnd.AddLogs(ref liItem);
            m_frmMainWnd.LoadLogsFromDB(LOGS_DISPLAY_TYPE.DISPLAY_ALL);
        }

		//////////////////////////////////////////////////////////////////////////
		public void FS_UpdateFSSelectFileNameAndSize(string strFileName, string strFileSize)
		{
			// Unlike FS_UpdateFSSelectMemberStatus, this and the other FS_ forwarders below do not
			// check for a null form. They may only be called while a send form is open.
			this.m_frmFileSend.UpdateFSSelectFileNameAndSize(strFileName, strFileSize);
		}

		//////////////////////////////////////////////////////////////////////////
		public void FS_UpdateFSSelectMemberStatus(string strStatus)
		{
			// Status updates that arrive after FS_Terminate has cleared the form are dropped.
			if(this.m_frmFileSend == null) return;

			// Every state except Ready resets the form's controls through SetupInitStatus(false).
			// Ready leaves them as they are.
			switch(strStatus) 
			{
				case "Sending":
				case "CancelByMe":
				case "CancelByPeer":
				case "Completed":
				case "Rejected":
				case "No Right":
				case "Failed":
					this.m_frmFileSend.SetupInitStatus(false);
					break;
			}

            // Maps the internal status key to localized text. A string that matches no case is
            // shown unchanged; for example "Ready" becomes the "fs_ready" text, while "Paused"
            // would be displayed as "Paused".
            switch (strStatus)
            {
                case "Ready": strStatus = FormMain.multiLang.GetStringByID("fs_ready"); break;
                case "Sending": strStatus = FormMain.multiLang.GetStringByID("fs_sending"); break;
                case "CancelByMe": strStatus = FormMain.multiLang.GetStringByID("fs_cancel_by_me"); break;
                case "CancelByPeer": strStatus = FormMain.multiLang.GetStringByID("fs_cancel_by_peer"); break;
                case "Completed": strStatus = FormMain.multiLang.GetStringByID("fs_completed"); break;
                case "Rejected": strStatus = FormMain.multiLang.GetStringByID("fs_rejected"); break;
                case "No Right": strStatus = FormMain.multiLang.GetStringByID("fs_no_right"); break;
                case "Failed": strStatus = FormMain.multiLang.GetStringByID("fs_failed"); break;
            }

			this.m_frmFileSend.UpdateFSSelectMemberStatus(strStatus);
			return;
		}

		//////////////////////////////////////////////////////////////////////////
		public void FS_UpdateFSSedingProgress(string strSizeStatus, int iPercent)
		{
			this.m_frmFileSend.UpdateFSSedingProgress(strSizeStatus, iPercent);
		}

		//////////////////////////////////////////////////////////////////////////
		public void FS_UpdateFSSelectMemberName(string strUserInfo)
		{
			this.m_frmFileSend.UpdateFSSelectMemberName(strUserInfo);
		}
       
		//////////////////////////////////////////////////////////////////////////
		public void FS_EnableDisableControl(int iControlTag, bool bEnable)
		{
			this.m_frmFileSend.EnableDisableControl(iControlTag, bEnable);
		}

		//////////////////////////////////////////////////////////////////////////
		public void FS_CancelSending()
		{
			// There is nothing to cancel while the invite is still pending or was refused, because
			// the sender session is created only on accept.
			if(this.m_mFileSendSessionSender == null) 
				return;

			this.m_mFileSendSessionSender.S_SendCancelCommand_STEP_ANY();
		}

		//////////////////////////////////////////////////////////////////////////
		public void FS_Terminate()
		{
			// The form is torn down before the session. Status callbacks the session raises while
			// closing then reach the null guard in FS_UpdateFSSelectMemberStatus.
			if(this.m_frmFileSend != null) 
			{
				this.m_frmFileSend.Close();
                this.m_frmFileSend.Dispose();
				this.m_frmFileSend = null;
			}

			if(this.m_mFileSendSessionSender != null) 
			{
				this.m_mFileSendSessionSender.Close();
				this.m_mFileSendSessionSender.Dispose();
				this.m_mFileSendSessionSender = null;
			}
		}


		//////////////////////////////////////////////////////////////////////////
		// FILE RECEIVER STARTS HERE
		//////////////////////////////////////////////////////////////////////////


		//////////////////////////////////////////////////////////////////////////
		public int FR_Prepare(int iMyListenPort, string strCallID, string strData, string strPeerKey)
		{
			// Check File Send Authority
			if(this.m_mClientHandler.stOAMInfo.bAllowFileSend == false) 
			{
				// Send user cannot send file case
				this.m_mClientHandler.SendSIPInviteIndMsgSend(strCallID, NotifySubType.FILE_SEND.ToString(), DEF_FS_NO_AUTHORITY);

				// Answers "02" to the inviter and returns FILE_SEND. The other results are
				// FILE_REJECT_RECEIVE when declined, -1 on answer timeout, and 0 on acceptance.
				return(NotifySubType.FILE_SEND);
			}

			// Expects at least two ';'-separated fields, as built by FS_InviteReqSend. A payload
			// without a ';' throws an IndexOutOfRangeException at the next line.
			string[] strDatas = strData.Split(';');
			string strUserId = strDatas[0];
			string strUserName = strDatas[1];

            string strCallingFromSTR = "";

            // With an empty user id, the payload is split again on backslash and its first segment
            // becomes both the id and the caller label.
            if (strUserId == "")
            {
                string[] strDatas2 = strData.Split('\x005c');
                strUserId = strDatas2[0];
                strCallingFromSTR = strUserId;
            }
            else
            {
                // A lookup by peer key replaces the name carried in the payload. If the lookup
                // returns empty, the name becomes empty too. For example, "kim;K;TYPE:P2P;" with a
                // lookup result of "Kim" gives "kim(Kim)", and with an empty lookup result gives
                // "kim".
                if (strPeerKey != "")
                {
                    strUserName = GetUserNameFromHexKey(strPeerKey);
                }

                if (strUserName != "")
                {
                    strCallingFromSTR = strUserId + "(" + strUserName + ")";
                }
                else
                {
                    strCallingFromSTR = strUserId;
                }
            }

			//////////////////////////////////////////////////////////////////////////
			// ASK BOX
			this.m_frmFileReceive.m_bAnswerForTimeOut = false;
			// The flag is reset and the form's timer started before the modal question. The timer
			// is stopped on either answer. If the flag is true once the box closes, the answer
			// came too late.
			this.m_frmFileReceive.timerAnswerTimeout.Enabled = true;
            this.m_frmFileReceive.m_strPeerKey = strPeerKey;
            this.m_frmFileReceive.m_strPeerName = strUserName;
			// The peer key and name are stored on the receive form first, because
			// FS_LogForReceiver reads them when the file arrives.
			DialogResult dialogResult = MessageBox.Show(FormMain.multiLang.GetStringByID("fs_receive_allow") + strCallingFromSTR,
                                                        FormMain.multiLang.GetStringByID("fs_receive_title"), 
                                                        MessageBoxButtons.YesNo, 
                                                        MessageBoxIcon.Question, 
                                                        MessageBoxDefaultButton.Button1);
			// Any answer other than Yes sends "01" back to the inviter.
			if(dialogResult != DialogResult.Yes) 
			{
				this.m_frmFileReceive.timerAnswerTimeout.Enabled = false;
				// SEND BACK for FILE NOT READY
				this.m_mClientHandler.SendSIPInviteIndMsgSend(strCallID, NotifySubType.FILE_SEND.ToString(), DEF_FS_REJECT);
				return(NotifySubType.FILE_REJECT_RECEIVE);
			}
			this.m_frmFileReceive.timerAnswerTimeout.Enabled = false;
			// A late Yes sends no reply from here. The method shows a timeout notice and returns
			// -1 without opening a session.
			if(this.m_frmFileReceive.m_bAnswerForTimeOut == true) 
			{
				MessageBox.Show(FormMain.multiLang.GetStringByID("fs_answer_timeout"));
				return(-1);
			}
			//////////////////////////////////////////////////////////////////////////
			// SUCCESS TO RECEIVE FILE
			this.FR_UpdateFRSenderName(strCallingFromSTR);
            this.FR_UpdateFRStatus(FormMain.multiLang.GetStringByID("fs_ready"));
			this.FR_FRShow();

			// Any earlier receiver session is closed and disposed before a new one is opened.
			if(this.m_mFileSendSessionReceiver != null) 
			{
				this.m_mFileSendSessionReceiver.Close();
				this.m_mFileSendSessionReceiver.Dispose();
				this.m_mFileSendSessionReceiver = null;
			}
			this.m_mFileSendSessionReceiver = new MFileSendSession(this, this.m_mClientHandler.MyLoginInfo.strMyIPAddr);
			this.m_mFileSendSessionReceiver.OpenAsReceiver(iMyListenPort);
			this.m_mClientHandler.SendSIPInviteIndMsgSend(strCallID, NotifySubType.FILE_SEND.ToString(), DEF_FS_ACCEPT);

			return 0;
		}

		//////////////////////////////////////////////////////////////////////////
		public void FR_UpdateFRSenderName(string strUserInfo)
		{
			this.m_frmFileReceive.UpdateFRSenderName(strUserInfo);
		}

		//////////////////////////////////////////////////////////////////////////
		public void FR_UpdateFRStatus(string strStatus)
		{
			// Status updates are dropped if the receive form has been removed.
			if(this.m_frmFileReceive == null) return;

			// Started and the cancel states call SetupInitStatus(false), while Completed calls it
			// with true. Any other key leaves the controls untouched.
			switch(strStatus) 
			{
				case "Started":
				case "CancelByMe":
				case "CancelByPeer":
                case "CancelByMemory":
					this.m_frmFileReceive.SetupInitStatus(false);
					break;

				case "Completed":
					this.m_frmFileReceive.SetupInitStatus(true);
					break;
			}

            // Unknown keys pass through untranslated, so text that is already localized can be
            // passed straight in.
            switch (strStatus)
            {
                case "Started": strStatus = FormMain.multiLang.GetStringByID("fs_started"); break;
                case "CancelByMe": strStatus = FormMain.multiLang.GetStringByID("fs_cancel_by_me"); break;
                case "CancelByPeer": strStatus = FormMain.multiLang.GetStringByID("fs_cancel_by_peer"); break;
                case "CancelByMemory": strStatus = FormMain.multiLang.GetStringByID("fs_cancel_by_mem"); break;
                case "Completed": strStatus = FormMain.multiLang.GetStringByID("fs_completed"); break;
            }

			this.m_frmFileReceive.UpdateFRStatus(strStatus);
			return;
		}

		//////////////////////////////////////////////////////////////////////////
		public void FR_UpdateFRFileNameAndSize(string strFileName, string strFileSize)
		{
			this.m_frmFileReceive.UpdateFRFileNameAndSize(strFileName, strFileSize);
		}
      
		//////////////////////////////////////////////////////////////////////////
		public void FR_UpdateFRReceiveProgress(string strSizeStatus, int iPercent)
		{
			this.m_frmFileReceive.UpdateFRReceiveProgress(strSizeStatus, iPercent);
		}

		//////////////////////////////////////////////////////////////////////////
		public void FR_EnableDisableControl(int iControlTag, bool bEnable)
		{
			this.m_frmFileReceive.EnableDisableControl(iControlTag, bEnable);
		}

		//////////////////////////////////////////////////////////////////////////
		public void FR_FRShow()
		{
			this.m_frmFileReceive.FRShow();
		}

		//////////////////////////////////////////////////////////////////////////
		public void FR_FRClose()
		{
			this.m_frmFileReceive.FRClose();
		}

		//////////////////////////////////////////////////////////////////////////
		public void FR_HereIsReceivedFile(string strOriginFileName, string strTempFileNameWithFullPath)
		{
			StringBuilder	sbDirName = new StringBuilder();
			string			strDefinedFileNameWithFullPath;
			int				nCreateIndex, nMaxCreateIndex;
			string			strBaseFileName, strExtension, strIndexFileName;
			string[]        strItem;
			int             nArrayLength;

			// Only the file name part of the sender's name is kept, so the saved copy always lands
			// directly in the receive folder.
			strOriginFileName = Path.GetFileName(strOriginFileName);

			sbDirName.Remove(0, sbDirName.Length);
			// The main window fills in the receive folder. The path is then joined with "/".
			this.m_frmMainWnd.GetRcvFileFolderInfo(ref sbDirName);
			strDefinedFileNameWithFullPath = sbDirName.ToString() + "/" + strOriginFileName;

			// DEFINE FILE NAME
			if(File.Exists(strDefinedFileNameWithFullPath)) 
			{
				if(MessageBox.Show(FormMain.multiLang.GetStringByID("fs_receive_overwrite"), FormMain.multiLang.GetStringByID("fs_receive_title"), 
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) 
				{
					File.Copy(strTempFileNameWithFullPath, strDefinedFileNameWithFullPath, true);
				}
				else 
				{
					nCreateIndex = 0;
					nMaxCreateIndex = 100;

					strExtension = "";
					strBaseFileName = "";
					strIndexFileName = "";

					// The text after the last dot is the extension and everything before it is the
					// base. For example, "report.v2.pdf" gives base "report.v2" and extension
					// "pdf", so the first candidate is "report.v2(1).pdf". "notes" has no dot and
					// gives "notes(1)". "a." gives an empty extension and base "a", so the
					// candidate is "a(1)".
					strItem = strOriginFileName.Split('.');
					nArrayLength = strItem.Length;

					if(nArrayLength == 1)
					{
						strExtension = "";
						strBaseFileName = strItem[0];
					} 
					else
					{
						strExtension = strItem[nArrayLength-1];
						strBaseFileName = strOriginFileName.Substring(0, strOriginFileName.Length-strExtension.Length - 1);
					}

					// Numbers 1 to 99 are tried in order, and the first name not on disk ends the
					// search.
					for(nCreateIndex = 1; nCreateIndex < nMaxCreateIndex; nCreateIndex++)
					{
						if(strExtension != "")
						{
							strIndexFileName = strBaseFileName + "(" + nCreateIndex.ToString() + ")." + strExtension;
						}
						else
						{
							strIndexFileName = strBaseFileName + "(" + nCreateIndex.ToString() + ")";
						}

						strDefinedFileNameWithFullPath = sbDirName.ToString() + "/" + strIndexFileName;

						if(!File.Exists(strDefinedFileNameWithFullPath)) 
							break;
					}

					// The copy is made without overwrite onto the chosen numbered path, and the
					// new short name is reported with size "-1".
					File.Copy(strTempFileNameWithFullPath, strDefinedFileNameWithFullPath);
                    this.FR_UpdateFRFileNameAndSize(strIndexFileName, "-1");
				}
			}
			else 
			{
				File.Copy(strTempFileNameWithFullPath, strDefinedFileNameWithFullPath);
			}

            // Every path reports the final full path with size "-2" after copying. The temp file
            // is deleted and the log written only if the copy did not throw.
            this.FR_UpdateFRFileNameAndSize(strDefinedFileNameWithFullPath, "-2");
            File.Delete(strTempFileNameWithFullPath);

            FS_LogForReceiver();
		}


		//////////////////////////////////////////////////////////////////////////
		public void FR_CancelSending()
		{
			if(m_mFileSendSessionReceiver == null) 
                return;

			// Does nothing when no receive session has been opened yet.
			m_mFileSendSessionReceiver.R_SendCancelCommand_STEP_ANY(false);
		}

		//////////////////////////////////////////////////////////////////////////
		public void FR_Terminate()
		{
			if(this.m_frmFileReceive != null) 
			{
				// The receive form is only closed, not disposed or set to null. It is created once
				// in the constructor and reused by every later FR_Prepare.
				this.FR_FRClose();
			}

			if(this.m_mFileSendSessionReceiver != null) 
			{
				this.m_mFileSendSessionReceiver.Close();
				this.m_mFileSendSessionReceiver.Dispose();
				this.m_mFileSendSessionReceiver = null;
			}
		}


        //////////////////////////////////////////////////////////////////////////
        // IM STARTS HERE
        //////////////////////////////////////////////////////////////////////////
        public FormIMAttendeeList m_frmIMAtdList = new FormIMAttendeeList();

        //////////////////////////////////////////////////////////////////////////
        public void IM_ClearIMForm(int iIndex)
        {
            this.m_frmIM[iIndex].ClearIMForm();
        }

        //////////////////////////////////////////////////////////////////////////
        private int IM_GetExistedIMFormIndexByKey(string strPeerKey)
        {
            // Returns the first slot whose form reports itself as the point-to-point window for
            // this key, or -1.
            int iIndex = 0;

            for (iIndex = 0; iIndex < m_frmIM.Length; iIndex++)
            {
                if (m_frmIM[iIndex].IsP2PFormForKey(strPeerKey) == true)
                    return iIndex;
            }
            return -1;
        }

        private int IM_GetExistedIMFormIndexByHwnd(string strHWnd)
        {
            // Matches the handle text that was sent in an invite back to its slot. Returns -1 for
            // a handle this handler never issued.
            int iIndex = 0;

            for (iIndex = 0; iIndex < m_frmIM.Length; iIndex++)
            {
                if (m_strHwndForIM[iIndex] == strHWnd)
                    return iIndex;
            }
            return -1;
        }

        //////////////////////////////////////////////////////////////////////////
        private int IM_GetNewIMFormIndex(ref string strHwnd)
        {
            // Claims the first slot not in use. It marks the slot in use, flags its first message,
            // and passes out the slot's handle string through strHwnd. Returns -1 when all three
            // forms are busy.
            int iIndex = 0;

            for (iIndex = 0; iIndex < m_frmIM.Length; iIndex++)
            {
                if (m_frmIM[iIndex].m_bIMInUse == false)
                {
                    strHwnd = m_strHwndForIM[iIndex];
                    this.m_frmIM[iIndex].m_bIMInUse = true;
                    this.m_frmIM[iIndex].m_bFirstMessage = true;
                    return iIndex;
                }
            }
            return -1;
        }

        public void IM_ShowIMAtdList(int iIndex)
        {
            // The attendee list is cleared and rebuilt from the form's occupied member slots;
            // slots with an empty key are skipped.
            m_frmIMAtdList.DeleteIMAtdList("");
            for (int ixx = 0; ixx < m_frmIM[iIndex].m_imMemberInfo.Length; ixx++)
            {
                if (m_frmIM[iIndex].m_imMemberInfo[ixx].strUserKey != "")
                {
                    m_frmIMAtdList.UpdateIMAtdList(m_frmIM[iIndex].m_imMemberInfo[ixx]);
                }
            }
            m_frmIMAtdList.ShowIMListWindow();
        }

        /// <summary>
        /// Works as update-or-insert by key. A known key has its ID, name and phone replaced. An
        /// unknown key takes the first empty slot. The title is rebuilt in both cases. When every
        /// slot is full, the new member is dropped without notice.
        /// </summary>
        private void IM_AddNewMemberInfo(int iIndex, IM_MEMBER_INFO imMemInfo)
        {
            int ixx = 0;
            bool bNewMemberUpdated = false;
            for (ixx = 0; ixx < m_frmIM[iIndex].m_imMemberInfo.Length; ixx++)
            {
                if (m_frmIM[iIndex].m_imMemberInfo[ixx].strUserKey == imMemInfo.strUserKey)
                {
                    m_frmIM[iIndex].m_imMemberInfo[ixx].strUserID = imMemInfo.strUserID;
                    m_frmIM[iIndex].m_imMemberInfo[ixx].strUserName = imMemInfo.strUserName;
                    m_frmIM[iIndex].m_imMemberInfo[ixx].strPhoneNumber = imMemInfo.strPhoneNumber;
                    bNewMemberUpdated = true;
                    break;
                }
            }
            if (bNewMemberUpdated == true)
            {
                m_frmIM[iIndex].MakeIMTitle();
                return;
            }

            for (ixx = 0; ixx < m_frmIM[iIndex].m_imMemberInfo.Length; ixx++)
            {
                if (m_frmIM[iIndex].m_imMemberInfo[ixx].strUserKey == "")
                {
                    m_frmIM[iIndex].m_imMemberInfo[ixx].strUserKey = imMemInfo.strUserKey;
                    m_frmIM[iIndex].m_imMemberInfo[ixx].strUserID = imMemInfo.strUserID;
                    m_frmIM[iIndex].m_imMemberInfo[ixx].strUserName = imMemInfo.strUserName;
                    m_frmIM[iIndex].m_imMemberInfo[ixx].strPhoneNumber = imMemInfo.strPhoneNumber;
                    m_frmIM[iIndex].MakeIMTitle();
                    break;
                }
            }
        }

        //////////////////////////////////////////////////////////////////////////
        private void IM_DeleteMemberInfo(int iIndex, string strUserKey)
        {
            // Blanks the first slot holding this key and rebuilds the title. An unknown key
            // changes nothing. Keys are compared exactly, including case.
            int ixx = 0;
            for (ixx = 0; ixx < m_frmIM[iIndex].m_imMemberInfo.Length; ixx++)
            {
                if (m_frmIM[iIndex].m_imMemberInfo[ixx].strUserKey == strUserKey)
                {
                    m_frmIM[iIndex].m_imMemberInfo[ixx].strUserKey = "";
                    m_frmIM[iIndex].m_imMemberInfo[ixx].strUserID = "";
                    m_frmIM[iIndex].m_imMemberInfo[ixx].strUserName = "";
                    m_frmIM[iIndex].m_imMemberInfo[ixx].strPhoneNumber = "";
                    m_frmIM[iIndex].MakeIMTitle();
                    return;
                }
            }
        }

        //////////////////////////////////////////////////////////////////////////
        private int IMS_CreateIMSession(int iIndex, int nMyPortNum, string strPeerIPAddr, int nPeerPortNum)
        {
            // Used by the inviting side. It connects from the port returned with the invite to the
            // peer's reported address and port.
            this.m_frmIM[iIndex].m_mIMSession = new MIMSession(this, this.m_mClientHandler.MyLoginInfo.strMyIPAddr);
            this.m_frmIM[iIndex].m_mIMSession.m_iImFormIndex = iIndex;
            this.m_frmIM[iIndex].m_mIMSession.OpenAsInvitor(nMyPortNum, strPeerIPAddr, nPeerPortNum);
            return 0;
        }

        //////////////////////////////////////////////////////////////////////////
        private int IMR_CreateIMSession(int iIndex, int iMyListenPort)
        {
            // Used by the invited side. It listens on the port given with the invite; the session
            // records its slot so that callbacks find the right form.
            this.m_frmIM[iIndex].m_mIMSession = new MIMSession(this, this.m_mClientHandler.MyLoginInfo.strMyIPAddr);
            this.m_frmIM[iIndex].m_mIMSession.m_iImFormIndex = iIndex;
            this.m_frmIM[iIndex].m_mIMSession.OpenAsInvitee(iMyListenPort);
            return 0;
        }

        //////////////////////////////////////////////////////////////////////////
        private int IMR_CreateIMAdhocSession(int iIndex, string strChatServerIPAddr, int iChatServerPort)
        {
            // The old session is flagged to be ignored rather than closed. Its later disconnect
            // callback then skips IM_SessionDisconnected's cleanup and leaves the form, now on the
            // room session, intact.
            if (this.m_frmIM[iIndex].m_mIMSession != null)
            {
                this.m_frmIM[iIndex].m_mIMSession.m_bShouldIgnore = true;
            }

            // The server address and port are kept on the form, because IMS_AppendNewMemberToAdhoc
            // puts them into RECONNECT invites.
            m_frmIM[iIndex].m_strChatServerIPAddr = strChatServerIPAddr;
            m_frmIM[iIndex].m_iChatServerPort = iChatServerPort;

            this.m_frmIM[iIndex].m_mIMSession = new MIMSession(this, this.m_mClientHandler.MyLoginInfo.strMyIPAddr);
            this.m_frmIM[iIndex].m_mIMSession.m_iImFormIndex = iIndex;
            this.m_frmIM[iIndex].m_mIMSession.OpenAsAdhocClient(strChatServerIPAddr, iChatServerPort);
            return 0;
        }

        //////////////////////////////////////////////////////////////////////////
        public int IM_TerminateIMSession(int iIndex)
        {
            // Ending a session here means clearing the form. Always returns 0.
            this.m_frmIM[iIndex].ClearIMForm();
            return 0;
        }

        public void IM_ClearAllSession()
        {
            // Every slot is cleared and its IM list entry removed; the entry id is the slot index
            // as text.
            for (int ixx = 0; ixx < m_frmIM.Length; ixx++)
            {
                this.IM_ClearIMForm(ixx);
                m_frmMainWnd.DeleteIMList(ixx.ToString());
            }
        }

        //////////////////////////////////////////////////////////////////////////
        public int IM_SendIMCommand(IM_COMMAND imCommand)
        {
            switch (imCommand)
            {
                case IM_COMMAND.COMMAND_SHOW:
                    break;
                case IM_COMMAND.COMMAND_HIDE:
                    break;
                default:
                    break;
            }
            return 0;
        }

        public int IM_SendIMMsg(FormIM frmIM, string strPlainText, Color cr, Font ft)
        {
            string strRtfString = "";
            string strCombinedMessage = "";
            // Builds the simple envelope with an empty RTF part. For example, red text "hi"
            // becomes "M:255:0:0:<RTFS></RTFS><PLAINS>hi</PLAINS>".
            strRtfString = this.EncodingToCombinedMessageSimple(false, (byte)cr.R, (byte)cr.G, (byte)cr.B, "", strPlainText);

            // Base64 output holds no ':', so the clear-text "userKey:" prefix is separated from
            // the message at the first colon, which IM_ReceivedIMMsg splits on before decrypting.
            strRtfString = fEncryptMessage(strRtfString, true);
            strCombinedMessage = this.m_mClientHandler.UserKey + ":" + strRtfString;
            frmIM.m_mIMSession.SendMessage(MSEND_MSG_TYPE.MSMT_BINARY_WRITE, strCombinedMessage, true);
            return 0;
        }

        public string IM_GetSimpleDescribe(string strRtf)
        {
            // Returns a localized note when the RTF holds a picture, otherwise when it holds an
            // object, and otherwise an empty string. A picture is checked first, so it wins when
            // both are present.
            if (strRtf == "") return "";

            int iIndexOfString = 0;
            iIndexOfString = strRtf.IndexOf(RTF_PICTURE);
            if (iIndexOfString != -1)
            {
                return FormMain.multiLang.GetStringByID("im_picture_included");
            }

            iIndexOfString = strRtf.IndexOf(RTF_OBJECT);
            if (iIndexOfString != -1)
            {
                return FormMain.multiLang.GetStringByID("im_object_included");
            }

            return "";
        }

        public int IM_ReceivedIMMsg(int iImFormIndex, string strData)
        {
            bool bFromPC;
            byte r, g, b;
            string rtfString, PlainString;
            int iDataLen = 0;

            // The default-encoding byte count serves as the end bound of the message part. For
            // ASCII text such as a hex key and Base64, it equals the character count.
            iDataLen = System.Text.Encoding.Default.GetByteCount(strData);

            // A payload with no ':' gives -1 here, and the Substring below then throws.
            int iDelimiter = strData.IndexOf(':');
            string strPeerKey = strData.Substring(0, iDelimiter);
            string strMsg = strData.Substring(iDelimiter+1, iDataLen - (iDelimiter+1));

            strMsg = fDecryptMessage(strMsg, true);
            // Decoding returns the plain-text part. The RTF part is returned separately, only to
            // detect embedded pictures or objects.
            strMsg = DecodingFromCombinedMessageSimple(strMsg, out bFromPC, out r, out g, out b, out rtfString, out PlainString);

            string strSimpleDesc = this.IM_GetSimpleDescribe(rtfString);
            strMsg += strSimpleDesc;

            // The three-argument FromArgb yields a fully opaque colour.
            Color cr = Color.FromArgb((int)r, (int)g, (int)b);

            DebugTrace("Key = " + strPeerKey + "    Msg = " + strMsg);

            string strUserName = m_frmIM[iImFormIndex].GetUserNameByKey(strPeerKey);
            // An unknown sender is looked up and added to the member list only when exactly one
            // user row matches. Otherwise the name stays empty and the list line reads "[]"
            // followed by the text.
            if (strUserName == "")
            {
                IM_MEMBER_INFO newmemberInfo;
                newmemberInfo.strUserKey = strPeerKey;
                newmemberInfo.strUserID = "";
                newmemberInfo.strUserName = "";
                newmemberInfo.strPhoneNumber = "";
                DataSet dsLoad = new DataSet();
                string strIntKey = CCommonFunctionsLib.HexToIntStr(strPeerKey);
                if (m_frmMainWnd.ucsWebService.GetUserInfoFromKey(strIntKey, ref dsLoad))
                {
                    DataRow[] drResult = dsLoad.Tables[0].Select();
                    if (drResult.Length == 1)
                    {
                        strUserName = drResult[0]["first_name"].ToString();
                        newmemberInfo.strUserID = drResult[0]["user_id"].ToString();
                        newmemberInfo.strUserName = strUserName;
                        this.IM_AddNewMemberInfo(iImFormIndex, newmemberInfo);
                    }
                }
            }

            m_frmMainWnd.UpdateIMList(iImFormIndex.ToString(), "[" + strUserName + "]" + strMsg, DateTime.Now, true);
            this.m_frmIM[iImFormIndex].ShowPeerMessage(strPeerKey, strMsg, cr);

            return 0;
        }

        // INVITE SEND and RECEIVE
        public int IMS_InviteReqSend(string strPeerKey)
        {
            string strHwndString = "";
            int iIndex = 0;
            int nPeerPortNum = 0;

            // If a point-to-point form for this key already exists, it is shown again and no new
            // invite is sent.
            iIndex = IM_GetExistedIMFormIndexByKey(strPeerKey);
            if (iIndex == -1) // new
            {
                // The new slot's handle text is the invite payload, so the reply can be routed
                // back by IM_GetExistedIMFormIndexByHwnd.
                iIndex = IM_GetNewIMFormIndex(ref strHwndString);
                if (iIndex == -1)
                {
                    MessageBox.Show(FormMain.multiLang.GetStringByID("im_max_session_exceed"));
                    return -1;
                }
				nPeerPortNum = this.m_mClientHandler.SendSIPInviteReqMsgSend(NotifySubType.INSTANT_MESSAGE, strPeerKey, strHwndString);
                if (nPeerPortNum == -1)
                    return -1;

                // The value returned by the invite is stored as m_iPortForInvitor.
                // IMS_InviteReqSendResult later passes it to IMS_CreateIMSession as this side's
                // port.
                this.m_frmIM[iIndex].m_iPortForInvitor = nPeerPortNum;
                this.m_frmIM[iIndex].m_FormType = IM_FORM_TYPE.FORM_TYPE_P2P;

                IM_MEMBER_INFO memberInfo;
                memberInfo = new IM_MEMBER_INFO();
                memberInfo.strUserKey = strPeerKey;
                this.IM_AddNewMemberInfo(iIndex, memberInfo);
                // The response-wait timer runs from here until IMS_InviteReqSendResult stops it.
                this.m_frmIM[iIndex].TimerResponceWait.Enabled = true;
            }
            this.m_frmIM[iIndex].ShowIMWindow();
            return 0;
        }

        public void IMS_InviteReqSendResult(string strResult, string strPeerIPAddr, int nPeerPortNum)
        {
            // The reply's first backslash segment is the handle text from our invite. Replies for
            // an unknown handle are ignored.
            string[] strData = strResult.Split('\x005c');
            string strHWnd = strData[0];
            int iIndex = 0;

            iIndex = IM_GetExistedIMFormIndexByHwnd(strHWnd);
            if (iIndex == -1)
                return;
            // The session is created before the wait timer stops, using the port saved at invite
            // time.
            this.IMS_CreateIMSession(iIndex, this.m_frmIM[iIndex].m_iPortForInvitor, strPeerIPAddr, nPeerPortNum);
            this.m_frmIM[iIndex].TimerResponceWait.Enabled = false;
        }

        // IMR
        public int IMR_Prepare(int iMyListenPort, string strCallID, string strData, string strPeerKey)
        {
            // The payload's first backslash segment is compared with this side's handle strings.
            // On a match nothing is done and 0 is returned.
            string[] strDatas = strData.Split('\x005c');
            string strHWnd = strDatas[0];
            int iIndex = 0;

            iIndex = IM_GetExistedIMFormIndexByHwnd(strHWnd);
            if (iIndex == -1)
            {
                iIndex = IM_GetNewIMFormIndex(ref strHWnd);
                // When every slot is busy, -1 is returned and no reply is sent to the inviter.
                if (iIndex == -1)
                    return -1;

                // As in FR_Prepare, the listening session is opened before the reply goes out. The
                // reply echoes the inviter's payload unchanged, so the inviter can find its own
                // handle in it.
                this.IMR_CreateIMSession(iIndex, iMyListenPort);
                this.m_mClientHandler.SendSIPInviteIndMsgSend(strCallID, NotifySubType.INSTANT_MESSAGE.ToString(), strData);
                this.m_frmIM[iIndex].m_FormType = IM_FORM_TYPE.FORM_TYPE_P2P;

                IM_MEMBER_INFO memberInfo;
                memberInfo = new IM_MEMBER_INFO();
                memberInfo.strUserKey = strPeerKey;
                this.IM_AddNewMemberInfo(iIndex, memberInfo);
            }
            return 0;
        }

        public int IMR_PrepareToJoinToAdhoc(string strCallID, string strData, string strPeerKey)
        {
            // The room key is the fourth ':'-separated field, up to its first backslash. Fewer
            // than four fields throws here.
            string[] strDatas = strData.Split(':');
            string strPart = strDatas[3];
            string[] strDatas2 = strPart.Split('\x005c');
            string strRoomKey = strDatas2[0];
            string strHWnd = "";
            int iIndex = 0;

            iIndex = IM_GetNewIMFormIndex(ref strHWnd);
            if (iIndex == -1)
                return -1;

            // The acceptance goes to the inviter before the room is requested from the server.
            this.m_mClientHandler.SendSIPInviteIndMsgSend(strCallID, NotifySubType.INSTANT_MESSAGE.ToString(), DEF_FS_ACCEPT);

            // A START_pAccessMChatReq value of 0 makes IMR_AccessMChatInd join the room directly,
            // without sending a RECONNECT notice or inviting further members.
            this.m_frmIM[iIndex].START_pAccessMChatReq = 0;
            this.m_frmIM[iIndex].m_FormType = IM_FORM_TYPE.FORM_TYPE_ADHOC;
            this.m_frmIM[iIndex].m_strRoomKey = strRoomKey;

            IM_MEMBER_INFO memberInfo;
            memberInfo = new IM_MEMBER_INFO();
            memberInfo.strUserKey = strPeerKey;
            this.IM_AddNewMemberInfo(iIndex, memberInfo);

            // Marks this slot as the one waiting for the server's AccessMChat indication.
            this.m_iIndexOfFormAccessMChatReq = iIndex;
            this.m_mClientHandler.SendIMAccessMChatReq(strRoomKey, this.m_mClientHandler.MyLoginInfo.strMyKey, "");
            return 0;
        }

        // 2009.09.30 added for joning a adhoc program
        public int IMR_PrepareToJoinToAdhocFromP2P(int iIndex, string strAdhocInvitorKey, string strServerIP, int iServerPort, string strRoomKey)
        {
            // Turns an existing point-to-point slot into a room member in place, keeping its
            // members and window.
            this.m_frmIM[iIndex].START_pAccessMChatReq = 0;
            this.m_frmIM[iIndex].m_FormType = IM_FORM_TYPE.FORM_TYPE_ADHOC;
            this.m_frmIM[iIndex].m_strRoomKey = strRoomKey;
            this.m_iIndexOfFormAccessMChatReq = iIndex;
            this.m_mClientHandler.SendIMAccessMChatReq(strRoomKey, this.m_mClientHandler.MyLoginInfo.strMyKey, "");
            return 0;
        }

        public int IMS_ReinviteMembers(int iIndex, string strMemberKeys)
        {
            // New Member Key List
            m_frmIM[iIndex].m_strNewKeyAddForAdhocAllList = strMemberKeys;

            // A point-to-point form first asks the server to register a room, identified by its
            // window handle, and waits for IMS_RegMChatInd. A form that is already in a room goes
            // straight to inviting the next member.
            if (this.m_frmIM[iIndex].m_FormType == IM_FORM_TYPE.FORM_TYPE_P2P)
            {
                this.m_iIndexOfFormReqMChatReg = iIndex;
                this.m_mClientHandler.SendIMRegMChatReq((IntPtr)Int32.Parse(this.m_strHwndForIM[iIndex]));
            }
            else if (this.m_frmIM[iIndex].m_FormType == IM_FORM_TYPE.FORM_TYPE_ADHOC)
            {
                this.IMS_AppendNewMemberToAdhoc(iIndex);
            }
            return 0;
        }

        // 2009.10.01 added for ADHOC CHAT
        // stage 1 : 기존 ADHOC 소진의 경우, 서버에 방을 만들어 준다.
        //                   P2P의 경우, 서버까지 오는 과정에서 방이 만들어지게 된다.
        // stage 2 : 이후 합류자들을 초대하는 행위를 하게 된다.
        //                   신규 추가 이전, 참여자들은 서버의 방에 connect하는 과정이 필요하다.
        public int IMS_RegMChatInd(string strRoomKey)
        {
            // START_pAccessMChatReq = 1 tells IMR_AccessMChatInd that this form still has a live
            // point-to-point peer. That peer must be told to reconnect and the new members
            // invited. This relies on IMS_ReinviteMembers having set the index.
            this.m_frmIM[this.m_iIndexOfFormReqMChatReg].START_pAccessMChatReq = 1;
            this.m_frmIM[this.m_iIndexOfFormReqMChatReg].m_FormType = IM_FORM_TYPE.FORM_TYPE_ADHOC;
            this.m_frmIM[this.m_iIndexOfFormReqMChatReg].m_strRoomKey = strRoomKey;
            this.m_iIndexOfFormAccessMChatReq = this.m_iIndexOfFormReqMChatReg;
            this.m_mClientHandler.SendIMAccessMChatReq(strRoomKey, this.m_mClientHandler.MyLoginInfo.strMyKey, "");
            return 0;
        }

        public void IMR_AccessMChatInd(string strChatServerIPAddr, int iChatServerPort)
        {
            string strDefaultChatServerIP = this.m_mClientHandler.MyLoginInfo.strChatServerIP;
            // An indication with no pending request is ignored.
            if (m_iIndexOfFormAccessMChatReq == -1)
            {
                return;
            }

            // The RECONNECT notice goes over the old point-to-point session before it is replaced.
            // Its format is "myKey:RECONNECT:IP(addr)PORT(n)ROOMKEY(key)", with no separators
            // between the bracketed parts.
            if (this.m_frmIM[this.m_iIndexOfFormAccessMChatReq].START_pAccessMChatReq == 1)
            {
                // 2009.10.02 new add logic
                this.m_frmIM[this.m_iIndexOfFormAccessMChatReq].START_pAccessMChatReq = 0;

                string strCombinedMessage = "";
                strCombinedMessage = "" + this.m_mClientHandler.MyLoginInfo.strMyKey + ":" +
                                       "RECONNECT:" +
                                       "IP(" + strChatServerIPAddr + ")" +
                                       "PORT(" + iChatServerPort.ToString() + ")" +
                                       "ROOMKEY(" + this.m_frmIM[this.m_iIndexOfFormAccessMChatReq].m_strRoomKey + ")";

                this.m_frmIM[this.m_iIndexOfFormAccessMChatReq].m_mIMSession.SendMessage(MSEND_MSG_TYPE.MSMT_BINARY_WRITE, strCombinedMessage, true);

                // Blocks the calling thread for one second between the RECONNECT notice and the
                // first invitation.
                Thread.Sleep(1000);
                this.IMS_AppendNewMemberToAdhoc(this.m_iIndexOfFormAccessMChatReq);
            }

            // IMR_CreateIMAdhocSession always returns 0, so the list update and log step below
            // always run.
            int iReturn = this.IMR_CreateIMAdhocSession(this.m_iIndexOfFormAccessMChatReq, strChatServerIPAddr, iChatServerPort);

            if (iReturn == 0)
            {
                m_frmMainWnd.UpdateIMList(this.m_iIndexOfFormAccessMChatReq.ToString(), FormMain.multiLang.GetStringByID("im_multi_chat"), DateTime.Now, true);
                // 2009.10.14 Added about Chat LOGs
                if (this.m_frmIM[this.m_iIndexOfFormAccessMChatReq].m_bLeftLog == false)
                {
                    this.m_frmIM[this.m_iIndexOfFormAccessMChatReq].m_bLeftLog = true;
                    this.IM_LogForChatting(this.m_frmIM[this.m_iIndexOfFormAccessMChatReq].m_imMemberInfo[0].strUserKey, this.m_frmIM[this.m_iIndexOfFormAccessMChatReq].m_imMemberInfo[0].strUserName);
                }
            }
        }

        // 2009.10.02 added for Adhoc [RECONNECT:by_Hwnd:ip:port:room_key]
        public void IMS_AppendNewMemberToAdhoc(int iIndex)
        {
            string strParam = "";

            // Builds the invite payload "RECONNECT:hwnd:ip:port:roomKey" from this slot's handle
            // and the server address stored by IMR_CreateIMAdhocSession.
            strParam = "RECONNECT:" + m_strHwndForIM[iIndex] + ":" + m_frmIM[iIndex].m_strChatServerIPAddr + ":" + m_frmIM[iIndex].m_iChatServerPort.ToString() + ":" +
                        this.m_frmIM[iIndex].m_strRoomKey;

            // Each call invites at most one member. An empty key means the list is used up and
            // nothing is sent.
            string strNextPersonalCallingKey = this.m_frmIM[iIndex].GetNextInviteeKeyForAdhoc();
            if (strNextPersonalCallingKey != "")
            {
                this.m_mClientHandler.SendSIPInviteReqMsgSend(NotifySubType.INSTANT_MESSAGE, strNextPersonalCallingKey, strParam);
            }
        }

        // MEMBER PROFILE SEND
        public void IM_MyProfileSend(int iIndex, MIMSESSION_MODE mimsm)
        {
            // A fixed phone string fills the fourth profile field.
            string strDummyPhoneInformation = "2222222";
            // The profile reads "[id\vname\vdeskPhone\vphone\v]", with STR_DELIMITER (vertical
            // tab) after every field, including the last one.
            string strMyInfo = "" + '[' + this.m_mClientHandler.MyLoginInfo.strUserId + this.STR_DELIMITER + this.m_mClientHandler.MyLoginInfo.strFirstName + this.STR_DELIMITER +             
                                this.m_mClientHandler.MyLoginInfo.strDeskPhone1 + this.STR_DELIMITER + 
                                strDummyPhoneInformation + this.STR_DELIMITER + ']';

            // A user without a picture of its own sends the no-picture icon My Info shows.
            Bitmap sourceBitmap = File.Exists(this.m_mClientHandler.MyPicturePath) ? new Bitmap(this.m_mClientHandler.MyPicturePath) : WelroRio.Properties.Resources.icon_no_picture_big;

            // The picture is re-encoded as JPEG into memory before it is turned into text. This
            // happens outside the try block, so a failure here is not caught by it.
            System.IO.Stream formatterStream = new System.IO.MemoryStream();
            sourceBitmap.Save(formatterStream, System.Drawing.Imaging.ImageFormat.Jpeg);
            // The try block covers only the text conversion and the send. Any exception there is
            // dropped and no profile is sent.
            try
            {
                string strPictureString = CCommonFunctionsLib.ConvPictureToString(formatterStream);
                string strCombinedMessage = "";

                // Room messages carry the key as characters after "KEY", the form type as a
                // decimal number after "ROOM", the profile, and the room key after "RKEY".
                // Point-to-point messages use the plain "myKey:MYPROFILE:" prefix instead.
                if (mimsm == MIMSESSION_MODE.ADHOC_CLIENT_MODE)
                {
                    strCombinedMessage = "KEY" + CCommonFunctionsLib.HexToChar(this.m_mClientHandler.MyLoginInfo.strMyKey, false) +
                                            "ROOM" + ((int)(this.m_frmIM[iIndex].m_FormType)).ToString() +
                                            "MYPROFILE:" + strMyInfo + strPictureString + "RKEY" +
                                            CCommonFunctionsLib.HexToChar(this.m_frmIM[iIndex].m_strRoomKey, false);
                }
                else
                {
                    strCombinedMessage = this.m_mClientHandler.MyLoginInfo.strMyKey + ":" +
                                          "MYPROFILE:" + strMyInfo + strPictureString;
                }
                this.m_frmIM[iIndex].m_mIMSession.SendMessage(MSEND_MSG_TYPE.MSMT_BINARY_WRITE, strCombinedMessage, true);
            }
            catch (Exception)
            {

            }
        }

        // 2009.10.20 modified for BYE Message Ordering
        public void IM_PleaseLetMeOutAndSayBye(int iIndex, int iFormType, string strRoomKey)
        {
            // The server is told first, then the form is cleared and its list entry removed. The
            // room key and form type are passed in because clearing the form discards them.
            m_mClientHandler.SendIMByeMChatReq(iFormType, strRoomKey, m_mClientHandler.MyLoginInfo.strMyKey);
            IM_TerminateIMSession(iIndex);
            m_frmMainWnd.DeleteIMList(iIndex.ToString());
        }

        // SESSION EVENTS
        public void IM_SessionConnected(int iIndex)
        {
        }

        /// <summary>
        /// Disconnects from sessions replaced by IMR_CreateIMAdhocSession are flagged
        /// m_bShouldIgnore, so they do not clear the form now on the room session.
        /// </summary>
        public void IM_SessionDisconnected(int iIndex, MIMSession mims)
        {
            if (!mims.m_bShouldIgnore)
            {
                IM_ClearIMForm(iIndex);

                m_frmMainWnd.DeleteIMList(iIndex.ToString());
            }
        }

        // SECURITY
        public void IM_SendCommandMsg(int iIndex, string strData)
        {
            // Command text is sent with only the clear "myKey:" prefix; unlike IM_SendIMMsg, it is
            // neither compressed nor encrypted.
            string strCombinedMessage = m_mClientHandler.UserKey + ":" + strData;
            m_frmIM[iIndex].m_mIMSession.SendMessage(MSEND_MSG_TYPE.MSMT_BINARY_WRITE, strCombinedMessage, true);
        }

        public void IM_PeerProfileRev(int iIndex, string strData)
        {
            // The sender's key is the text before the first ':'.
            string[] strDatas = strData.Split(':');
            string strPeerKey = strDatas[0];
            DebugTrace(">>>> IM_PeerProfileRev = " + strPeerKey);
            // An unknown sender is added even when the lookup fails, with empty ID and name. Both
            // branches then announce the join on the form.
            if (m_frmIM[iIndex].GetUserNameByKey(strPeerKey) == "")
            {
                IM_MEMBER_INFO newmemberInfo;
                newmemberInfo.strUserKey = strPeerKey;
                newmemberInfo.strUserID = "";
                newmemberInfo.strUserName = "";
                newmemberInfo.strPhoneNumber = "";
                DataSet dsLoad = new DataSet();
                string strIntKey = CCommonFunctionsLib.HexToIntStr(strPeerKey);
                if (m_frmMainWnd.ucsWebService.GetUserInfoFromKey(strIntKey, ref dsLoad))
                {
                    DataRow[] drResult = dsLoad.Tables[0].Select();
                    if (drResult.Length == 1)
                    {
                        newmemberInfo.strUserID = drResult[0]["user_id"].ToString();
                        newmemberInfo.strUserName = drResult[0]["first_name"].ToString();
                    }
                }
                IM_AddNewMemberInfo(iIndex, newmemberInfo);
                m_frmIM[iIndex].MemberJoinedOrLeft(strPeerKey, true);
            }
            else
            {
                m_frmIM[iIndex].MemberJoinedOrLeft(strPeerKey, true);
            }
        }

        public void IM_OnePeerHasLeft(int iIndex, string strPeerHexKey)
        {
            // IM_DeleteMemberInfo compares keys exactly, so the key is upper-cased before both the
            // leave notice and the removal.
            strPeerHexKey = strPeerHexKey.ToUpper();
            m_frmIM[iIndex].MemberJoinedOrLeft(strPeerHexKey, false);
            IM_DeleteMemberInfo(iIndex, strPeerHexKey);
        }

        // 2009.10.11
        public void IM_CommandProcessing(int iIndex, string strData)
        {
            // Expects "key:COMMAND:CODE", with the code in the third field. Fewer than three
            // fields throws.
            string[] strItem = strData.Split(':');

            string strCommand = strItem[2];

            switch (strCommand)
            {
                case "WRIT":
                case "IDLE":
                case "SHOW":
                case "HIDE":
                case "HIDS":
                    break;

                case "ALIQ":
                    // An ALIQ query is answered with "COMMAND:ALID". IM_SendCommandMsg prefixes
                    // it, so the peer receives "myKey:COMMAND:ALID". The other codes are accepted
                    // and ignored.
                    IM_SendCommandMsg(iIndex, "COMMAND:ALID");
                    break;

                case "ALID":
                    break;
            }
        }

        //////////////////////////////////////////////////////////////////////////
        //  5. IM MISC
        //////////////////////////////////////////////////////////////////////////
        public void IM_LogForChatting(string strPeerKey, string strPeerName)
        {
            // Logs a chat with the given peer. The hex key is stored as an integer and the number
            // field is left empty.
            LogsInfo liItem = new LogsInfo();

            liItem.logtypeServiceType = LOG_TYPE.LOG_IM;
            liItem.logtypeIconType = LOGS_ICON_TYPE.ICON_IM;
            liItem.iPeerKey = (int)CCommonFunctionsLib.HexToInt(strPeerKey);
            liItem.strNumberInf = "";
            liItem.strPeerName = strPeerName;

            m_frmMainWnd.AddLogs(ref liItem);
            m_frmMainWnd.LoadLogsFromDB(LOGS_DISPLAY_TYPE.DISPLAY_ALL);
        }

        //////////////////////////////////////////////////////////////////////////
        // END OF IM FUNCTIONS
        //////////////////////////////////////////////////////////////////////////

		/************************************************************************/
		/* Utility Functions                                                    */
		/************************************************************************/
		public string fEncryptMessage(string strInput, bool bZipCompress)
		{
			string				strInitKey;
			System.Security.Cryptography.HashAlgorithm hashalgo;
			byte[]				byte_key;
			int                 i, j;
			string              strEncryptedMessage;

			// The key is the 20-byte SHA-1 digest of a fixed string, computed again on every call.
			// fDecryptMessage derives the same bytes the same way.
			strInitKey = "<MESSAGE_KEY>";
			hashalgo = new System.Security.Cryptography.SHA1CryptoServiceProvider();
			byte_key = hashalgo.ComputeHash(Encoding.Default.GetBytes(strInitKey));

			if(bZipCompress) 
			{
				// Compression happens before the byte shift, so fDecryptMessage must shift back
				// before decompressing.
				strInput = CCommonFunctionsLib.GetCompressedStringSimple(strInput);
			}

			//////////////////////////////////////////////////////////////////////////
			// Compressed text holds its bytes one character each (Latin-1).
			byte[]		byte_input = (bZipCompress ? Encoding.GetEncoding(28591) : Encoding.Default).GetBytes(strInput);
			byte[]		byte_output = new byte[byte_input.Length];

			for(i = 0; i < byte_input.Length; i++) 
			{
				// Byte i is shifted by key byte i mod 20 and wraps through the byte cast. For
				// example, 0xF0 + 0x20 = 0x110 is stored as 0x10, and decrypting computes 0x10 -
				// 0x20, which wraps back to 0xF0.
				j = i % byte_key.Length;

				byte_output[i] = (byte)(byte_input[i] + byte_key[j]);
			}
			// Base64 turns the shifted bytes into ASCII text that can travel after a ':' prefix.
			strEncryptedMessage = System.Convert.ToBase64String(byte_output);

			return strEncryptedMessage;
		}

		public string fDecryptMessage(string strInput, bool bZipUnCompress)
		{
			string				strInitKey;
			System.Security.Cryptography.HashAlgorithm hashalgo;
			byte[]				byte_key;
			byte[]				byte_temp;
			int                 i, j;
			string				strDecryptedMessage;

			strInitKey = "<MESSAGE_KEY>";
			hashalgo = new System.Security.Cryptography.SHA1CryptoServiceProvider();
			byte_key = hashalgo.ComputeHash(Encoding.Default.GetBytes(strInitKey));

			//////////////////////////////////////////////////////////////////////////
			strDecryptedMessage = "";

			// Input that is not valid Base64 throws a FormatException here.
			byte_temp = System.Convert.FromBase64String(strInput);
			byte[]	byte_output = new byte[byte_temp.Length];

			for(i = 0; i < byte_temp.Length; i++) 
			{
				j = i % byte_key.Length;

				byte_output[i] = (byte)(byte_temp[i] - byte_key[j]);
			}
			// The flag must match the one used when encrypting. Latin-1 is used when the text is
			// compressed and the default encoding when it is not, so the bytes come back as the
			// same characters.
			strDecryptedMessage = (bZipUnCompress ? Encoding.GetEncoding(28591) : Encoding.Default).GetString(byte_output, 0, byte_output.Length);


            //////////////////////////////////////////////////////////////////////////

			// uncompress
			if(bZipUnCompress) 
			{
				strDecryptedMessage = CCommonFunctionsLib.GetDecompressedStringSimple(strDecryptedMessage);
			}
			
			return strDecryptedMessage;
		}

        public object raw_deserialize_ex(byte[] rawdatas, Type anytype)
        {
            // Returns null when the buffer is shorter than the type. Extra bytes beyond the type's
            // size are ignored. The buffer is pinned only while the structure is copied out.
            int rawsize = Marshal.SizeOf(anytype);
            if (rawsize > rawdatas.Length) return null;
            GCHandle handle = GCHandle.Alloc(rawdatas, GCHandleType.Pinned);
            IntPtr buffer = handle.AddrOfPinnedObject();
            object obj = Marshal.PtrToStructure(buffer, anytype);
            handle.Free();
            return obj;
        }

        public byte[] raw_serialize_ex(object anything)
        {
            // A boxed int gives 4 bytes in the machine's native order. raw_deserialize_ex reads
            // them back the same way.
            int rawSize = Marshal.SizeOf(anything);
            byte[] rawdatas = new byte[rawSize];
            GCHandle handle = GCHandle.Alloc(rawdatas, GCHandleType.Pinned);
            IntPtr buffer = handle.AddrOfPinnedObject();
            Marshal.StructureToPtr(anything, buffer, false);
            handle.Free();
            return rawdatas;
        }

        public string EncodingToCombinedMessage(bool bFromPC,
                                        byte r, byte g, byte b, byte fs, string fn,
                                        string rtfString, string PlainString)
        {
            string	strHead, strBody;
            string strHeadBody;
            byte[] byteFileSizeBuffer = new byte[4];
            int iFileSize = 0;
            int iHeadLength = 0;

            strHead = "[";

            if (bFromPC)
            {
                strHead += "FROMPC:";
            }
            else
            {
                strHead += "FROMMB:";
            }

            // Each colour channel is stored as a single raw character rather than as text.
            strHead += "<RGB>" + (char)r + (char)g + (char)b + "</RGB>";
            strHead += "<FS>" + (char)fs + "</FS>";
            strHead += "<FN>" + fn + "</FN>";
            strHead += "<RTFS>";

            Array.Clear(byteFileSizeBuffer, 0, byteFileSizeBuffer.Length);
            // The RTF and plain lengths are counted in default-encoding bytes and stored as 4 raw
            // characters each, so the decoder can split the body without delimiters.
            iFileSize = Encoding.Default.GetByteCount(rtfString);
            byteFileSizeBuffer = raw_serialize_ex(iFileSize);
            strHead += "" + (char)byteFileSizeBuffer[0] + (char)byteFileSizeBuffer[1] + (char)byteFileSizeBuffer[2] + (char)byteFileSizeBuffer[3];
            strHead += "</RTFS>";

            strHead += "<PLAINS>";
            Array.Clear(byteFileSizeBuffer, 0, byteFileSizeBuffer.Length);
            iFileSize = Encoding.Default.GetByteCount(PlainString);
            byteFileSizeBuffer = raw_serialize_ex(iFileSize);
            strHead += "" + (char)byteFileSizeBuffer[0] + (char)byteFileSizeBuffer[1] + (char)byteFileSizeBuffer[2] + (char)byteFileSizeBuffer[3];
            strHead += "</PLAINS>";

            strHead += "/]";

            // The frame is "H", 4 bytes of head length, the head, then the RTF followed by the
            // plain text. With a head of N bytes, the body starts at byte 5 + N.
            strHeadBody = "H";
            Array.Clear(byteFileSizeBuffer, 0, byteFileSizeBuffer.Length);
            iHeadLength = Encoding.Default.GetByteCount(strHead);
            byteFileSizeBuffer = raw_serialize_ex(iHeadLength);
            strHeadBody += "" + (char)byteFileSizeBuffer[0] + (char)byteFileSizeBuffer[1] + (char)byteFileSizeBuffer[2] + (char)byteFileSizeBuffer[3];
            strHeadBody += strHead;

            strBody = rtfString + PlainString;

            return strHeadBody + strBody;
        }

        public string DecodingFromCombinedMessage(string strCombinedMsg, out bool bFromPC,
                                        out byte r, out byte g, out byte b, out byte fs, out string fn,
                                        out string rtfString, out string PlainString)
        {
            string strHead, strBody;
            string strIsPc;
            byte[] byteFileSizeBuffer = new byte[4];
            int iFileSize = 0;
            int iHeadLength = 0;

            int iIndexOfString = 0;

            string strTokenString;
            int iTokenStringLength = 0;

            byte[] byteBody = System.Text.Encoding.Default.GetBytes(strCombinedMsg);
            int iBodyLength;


            // Get Head, Body
            Array.Clear(byteFileSizeBuffer, 0, byteFileSizeBuffer.Length);
            for (int ixx = 0; ixx < byteFileSizeBuffer.Length; ixx++)
            {
                // Bytes 1 to 4, just after the leading "H", hold the head length.
                byteFileSizeBuffer[ixx] = byteBody[1 + ixx];
            }
            iHeadLength = (int)raw_deserialize_ex(byteFileSizeBuffer, iHeadLength.GetType());
            // strHead keeps the 5-byte prefix, so "[" sits at index 5 and the six-character source
            // tag "FROMPC" or "FROMMB" starts at index 6.
            strHead = Encoding.Default.GetString(byteBody, 0, 5 + iHeadLength);

            iBodyLength = byteBody.Length - (5 + iHeadLength);
            strBody = Encoding.Default.GetString(byteBody, 5 + iHeadLength, iBodyLength);
            byte[] byteBodyPart = Encoding.Default.GetBytes(strBody);

            // Get Head
            strIsPc = strHead.Substring(6, 6);

            if (strIsPc == "FROMPC")
                bFromPC = true;
            else
                bFromPC = false;

            strTokenString = "<RGB>";
            iTokenStringLength = Encoding.Default.GetByteCount(strTokenString);
            iIndexOfString = strHead.IndexOf(strTokenString);
            // The three characters right after "<RGB>" are the raw red, green and blue values.
            r = (byte)strHead[iIndexOfString + iTokenStringLength];
            g = (byte)strHead[iIndexOfString + iTokenStringLength + 1];
            b = (byte)strHead[iIndexOfString + iTokenStringLength + 2];

            strTokenString = "<FS>";
            iTokenStringLength = Encoding.Default.GetByteCount(strTokenString);
            iIndexOfString = strHead.IndexOf(strTokenString);
            fs = (byte)strHead[iIndexOfString + iTokenStringLength];

            strTokenString = "<FN>";
            iIndexOfString = strHead.IndexOf(strTokenString);
            iTokenStringLength = Encoding.Default.GetByteCount(strTokenString);
            strTokenString = "</FN>";
            int iIndex2OfString = strHead.IndexOf(strTokenString);
            // The font name is the text between "<FN>" and "</FN>".
            fn = strHead.Substring(iIndexOfString + iTokenStringLength, (iIndex2OfString-iIndexOfString-iTokenStringLength));

            strTokenString = "<RTFS>";
            iTokenStringLength = Encoding.Default.GetByteCount(strTokenString);
            iIndexOfString = strHead.IndexOf(strTokenString);
            Array.Clear(byteFileSizeBuffer, 0, byteFileSizeBuffer.Length);
            byteFileSizeBuffer[0] = (byte)strHead[iIndexOfString + iTokenStringLength];
            byteFileSizeBuffer[1] = (byte)strHead[iIndexOfString + iTokenStringLength+1];
            byteFileSizeBuffer[2] = (byte)strHead[iIndexOfString + iTokenStringLength+2];
            byteFileSizeBuffer[3] = (byte)strHead[iIndexOfString + iTokenStringLength+3];

            iFileSize = 0;
            iFileSize = (int)raw_deserialize_ex(byteFileSizeBuffer, iFileSize.GetType());
            // The first RTFS-length bytes of the body are the RTF. Whatever remains is the plain
            // text.
            rtfString = Encoding.Default.GetString(byteBodyPart, 0, (int)iFileSize);

            int iRemainBody;
            
            iRemainBody = byteBodyPart.Length - (iFileSize);
            PlainString = Encoding.Default.GetString(byteBodyPart, (int)iFileSize, iRemainBody);

            // PC senders are answered with their RTF and others with their plain text. Both parts
            // are also returned through the out parameters.
            if (bFromPC)
                return rtfString;
            else
                return PlainString;
        }

        //////////////////////////////////////////////////////////////////////////
        // 2009.09.14 - just for FAST
        //////////////////////////////////////////////////////////////////////////
        //                      P:     | R | G | B | <RTFS></RTFS><PLAINS></PLAINS> 

        public string EncodingToCombinedMessageSimple(bool bFromPC, byte r, byte g, byte b, string rtfString, string PlainString)
        {
            string	strHead;
            string strBody;
            string strData;

            strHead = "";

            if (bFromPC)
            {
                strHead += "P:";
            }
            else
            {
                strHead += "M:";
            }

            // Colours are written as decimal text. For example, r=255, g=128, b=0 gives
            // "M:255:128:0:".
            strHead += r.ToString() + ":";
            strHead += g.ToString() + ":";
            strHead += b.ToString() + ":";


            // The RTF and plain parts are bracketed by tags rather than length-prefixed.
            strBody = "<RTFS>" + rtfString + "</RTFS><PLAINS>" + PlainString + "</PLAINS>";

            strData = strHead + strBody;

            return strData;
        }

        public string DecodingFromCombinedMessageSimple(string strCombinedMsg, out bool bFromPC,
                                out byte r, out byte g, out byte b, out string rtfString, out string PlainString)
        {
            string[] strData;

            // The source flag and colours are the first four ':' fields. Colons inside the
            // bracketed text come after them and do not shift these fields.
            strData = strCombinedMsg.Split(':');
            if (strData[0] == "P")
                bFromPC = true;
            else
                bFromPC = false;
            // byte.Parse throws on a value outside 0 to 255 or on a missing field.
            r = byte.Parse(strData[1]);
            g = byte.Parse(strData[2]);
            b = byte.Parse(strData[3]);


            int iIndexStart;
            int iIndexEnd;
            int iTokenStartLength;
            string strToken = "<RTFS>";

            iIndexStart = strCombinedMsg.IndexOf(strToken);
            // The tags are ASCII, so their byte count equals their character length when used as a
            // Substring offset.
            iTokenStartLength = Encoding.Default.GetByteCount(strToken);


            strToken = "</RTFS>";
            iIndexEnd = strCombinedMsg.IndexOf(strToken);
            rtfString = strCombinedMsg.Substring(iIndexStart + iTokenStartLength, iIndexEnd - iIndexStart - iTokenStartLength);

            strToken = "<PLAINS>";
            iIndexStart = strCombinedMsg.IndexOf(strToken);
            iTokenStartLength = Encoding.Default.GetByteCount(strToken);

            strToken = "</PLAINS>";
            iIndexEnd = strCombinedMsg.IndexOf(strToken);
            PlainString = strCombinedMsg.Substring(iIndexStart + iTokenStartLength, iIndexEnd - iIndexStart - iTokenStartLength);

            // Always returns the plain part, whatever the source flag says. The RTF part is
            // returned only through rtfString.
            return PlainString;
        }
        //////////////////////////////////////////////////////////////////////////
        public void ShowUserDetail(string strUserHexKey)
        {
            // The hex key is converted to the decimal form that the main window's shared user view
            // expects.
            string strIntKey = CCommonFunctionsLib.HexToIntStr(strUserHexKey);
            m_frmMainWnd.ShowSharedUserInfo(strIntKey);
        }
        //////////////////////////////////////////////////////////////////////////
	};
}

/*
 * Receives protocol messages for the client, queues them, and hands them to handler methods on two
 * background threads. The constructor registers a message window with the protocol DLL and creates
 * two static string queues, one for server messages and one for collaboration (SIP invite)
 * messages. The OnReceive methods enqueue under a Monitor lock. The polling threads started by
 * InitHandler dequeue and dispatch by peer or event id. Login data parsed from the server fills
 * stLoginInfo, which the properties expose to the rest of the program. ClearHandler stops both
 * loops and empties the queues.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;   

using Microsoft.WindowsCE.Forms;

using System.Net.Sockets; 

#region User Defined Class

namespace WelroRio
{
    public partial class UCClientHandler
    {
        #region Const Value

        const uint DEFAULT_KEY = 0xffffffff;                        
                                                                   
                                                                    

        /// <summary>
        /// Reply code placed in SIP invite answers for device types that this client turns away,
        /// either alone or after the user id.
        /// </summary>
        const string DEF_NOT_SUPPORT_MOBILE = "33";
        #endregion     
                 
        /// <summary>
        /// Progress counter exposed through LoginSetps; the shown code only stores and returns it.
        /// </summary>
        int     iLogInSteps;                                 
        bool    bIsStackInitialized;                         
        bool    bIsInitialized;                             

        /// <summary>
        /// Loop condition for RcvThreadProcess. InitHandler sets it to true and ClearHandler sets
        /// it to false. While it is false, OnReceiveMsgFromServer and OnReceiveCollabMsgFromClient
        /// discard incoming data instead of queuing it.
        /// </summary>
        bool    bIsAliveMsgThreadState;                      
        /// <summary>
        /// Loop condition for RcvCollabThreadProcess; set and cleared together with
        /// bIsAliveMsgThreadState.
        /// </summary>
        bool    bIsAliveCollabThreadState;                  

        MsgWindow m_MsgWindow;                               

        /// <summary>
        /// Holds everything parsed from the login response. Dispatch in UCRcvMsgProcess reads its
        /// bLoginResult to decide whether directory, peer-info and IM messages are processed at
        /// all.
        /// </summary>
        LogInInfo       stLoginInfo;                         
        public OAMInfo  stOAMInfo;                            
        SavedNote       clsSaveNote;                         

        OnRcvLdapProxySearchInd delegateLdapSearchResultHandle;

        private Thread threadRcvMsgProcess;                  
        private Thread threadRcvCollabMsgProcess;             

        /// <summary>
        /// Static, so every instance shares these queues; each constructor call replaces them with
        /// new empty queues. Each queue is also its own lock object for Monitor.Enter and Exit.
        /// </summary>
        static Queue<string> queueUCClientMsg;               
        static Queue<string> queueUCClientCollabMsg;         

        FormMain frmMainFormWnd;                            

        #region Property of UC Client Handler

        public bool PtcStackInitialized
        {
            get
            {
                return bIsStackInitialized;
            }
        }

        public bool IsInitialized
        {
            get
            {
                return bIsInitialized;
            }
            set
            {
                bIsInitialized = value;
            }
        }

        /// <summary>
        /// True only after LoginMsgIndMsgRcv has read a login result element whose value is 0.
        /// </summary>
        public bool LogInState
        {
            get
            {
                return stLoginInfo.bLoginResult;
            }
        }

        public int LoginSetps
        {
            get
            {
                return iLogInSteps;
            }
            set
            {
                iLogInSteps = value;
            }
        }

        public string UserKey
        {
            get
            {
                return stLoginInfo.strMyKey;
            }
        }

        public string MyPictureID
        {
            get
            {
                return stLoginInfo.strPictureID;
            }
        }

        public string MyPicturePath
        {
            get
            {
                return stLoginInfo.strPicutrePath;
            }
            set
            {
                stLoginInfo.strPicutrePath = value;
            }
        }

        public int MyIMStatus
        {
            get
            {
                return stLoginInfo.iMyIMStatus;
            }
            set
            {
                stLoginInfo.iMyIMStatus = value;
            }
        }

        public int MyTempIMStatus
        {
            get
            {
                return stLoginInfo.iMyTempIMStatus;
            }
            set
            {
                stLoginInfo.iMyTempIMStatus = value;
            }
        }

        public int MyVideoStatus
        {
            get
            {
                return stLoginInfo.iMyVideoStatus;
            }
        }

        public int MyPhoneStatus
        {
            get
            {
                return stLoginInfo.iMyPhoneStatus;
            }
            set
            {
                stLoginInfo.iMyPhoneStatus = value;
            }
        }

        /// <summary>
        /// Returns false when the phone status is 0, 3, 4 or 5 and true for any other value. For
        /// example, status 1 allows a call and status 4 does not.
        /// </summary>
        public bool IsPossibleMakeCall
        {
            get
            {
                if (stLoginInfo.iMyPhoneStatus == 0 ||
                    stLoginInfo.iMyPhoneStatus == 3 ||
                    stLoginInfo.iMyPhoneStatus == 4 ||
                    stLoginInfo.iMyPhoneStatus == 5)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        

        /// <summary>
        /// A null message is replaced with an empty string on first read, so callers never receive
        /// null from this getter.
        /// </summary>
        public string MyTodayMsg
        {
            get
            {
                if (stLoginInfo.strMyTodayMsg == null)
                {
                    stLoginInfo.strMyTodayMsg = "";
                }

                return stLoginInfo.strMyTodayMsg;
            }
            set
            {
                stLoginInfo.strMyTodayMsg = value;
            }
        }

        public LogInInfo MyLoginInfo
        {
            get
            {
                return stLoginInfo;
            }
            set
            {
                stLoginInfo = value;
            }
        }
        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Order matters: the message window must exist before its handle is passed to
        /// dllSetUCCWindowHandle. The queues are recreated here because they are static and shared
        /// with any earlier instance.
        /// </summary>
        public UCClientHandler(FormMain frmMain)
        {
            frmMainFormWnd = frmMain;
            m_MsgWindow = new MsgWindow(this);

            UCProtocolWrapper.dllSetUCCWindowHandle(m_MsgWindow.Hwnd);

            clsSaveNote = new SavedNote();

            stLoginInfo = new LogInInfo();
            stOAMInfo = new OAMInfo();

            queueUCClientMsg = new Queue<string>();
            queueUCClientMsg.Clear();

            queueUCClientCollabMsg = new Queue<string>();
            queueUCClientCollabMsg.Clear();
        }
        bool bIsFirstPreChgReq = true;
        #endregion

        #region Method of UCClientHandler

        /// <summary>
        /// Empties both queues, then starts each receive thread only if its loop flag is false. A
        /// second call while the threads are still running therefore does not start duplicates.
        /// Unlike the constructor, it does not replace the queue objects, so a thread that is
        /// already waiting on them keeps working.
        /// </summary>
        public void InitHandler()
        {
            queueUCClientMsg.Clear();
            queueUCClientCollabMsg.Clear();

            if (!bIsAliveMsgThreadState)
            {
                bIsAliveMsgThreadState = true;
                threadRcvMsgProcess = new Thread(this.RcvThreadProcess); // create thread
                threadRcvMsgProcess.Start();                             // start thread
            }

            if (!bIsAliveCollabThreadState)
            {
                bIsAliveCollabThreadState = true;
                threadRcvCollabMsgProcess = new Thread(this.RcvCollabThreadProcess);
                threadRcvCollabMsgProcess.Start();
            }

            IsInitialized = true;
        }

        /// <summary>
        /// Clear SMClient handler
        /// </summary>
        public void ClearHandler()
        {
            // Clearing the flags makes each polling loop exit after its current iteration and 10
            // ms sleep. It also makes the OnReceive methods drop new data. The threads are not
            // joined, so a message being processed at that moment still runs to completion.
            bIsAliveMsgThreadState = false;
            bIsAliveCollabThreadState = false;
            ClearClientMsgQueue();
            ClearCollabClientMsgQueue();
            IsInitialized = false;
        }


        /// <summary>
        /// PTC stack initilize
        /// </summary>
        /// <param name="strServerIP"></param>
        /// <returns></returns>
        public bool PtcStackInit(string strServerIP)
        {
            bool bRet = false;

            try
            {
                // PTC stack running
                int iResult = UCProtocolWrapper.dllPtcStackManipulate(2, "", strServerIP);
                System.Threading.Thread.Sleep(1000);

                if (iResult > 0)
                {
                    bIsStackInitialized = true;
                    bRet = true;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
            return bRet;
        }

        /// <summary>
        /// Mirror of PtcStackInit: it stops the stack with operation 1 and waits one second. The
        /// DLL is released, and the stack flag cleared, only when the result is positive. On any
        /// other result or an exception, PtcStackInitialized stays true.
        /// </summary>
        public bool PtcStackClose()
        {
            bool bRet = false;

            try
            {
                int iResult = UCProtocolWrapper.dllPtcStackManipulate(1, "", "");
                System.Threading.Thread.Sleep(1000);

                if (iResult > 0)
                {
                    // clear protocol handler
                    UCProtocolWrapper.dllPtcCloseDll();

                    bIsStackInitialized = false;
                    bRet = true;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return bRet;
        }


        /// <summary>
        /// Popup message window
        /// </summary>
        /// <param name="strTitle"></param>
        /// <param name="strBody"></param>
        public void PopupWindowInformation(string strTitle, string strBody)
        {
            // Forwards directly to the main form; no threading is done here, so the form method is
            // responsible for any marshalling to the UI thread.
            frmMainFormWnd.PopupWindowInformation(strTitle, strBody);
        }
        #endregion


        /// <summary>
        /// Clears under the same lock that enqueue and dequeue use, so a concurrent producer cannot
        /// interleave with the clear. Any exception from the clear is discarded.
        /// </summary>
        public void ClearClientMsgQueue()
        {
            System.Threading.Monitor.Enter(queueUCClientMsg);

            try
            {
                queueUCClientMsg.Clear();
            }
            catch (Exception ex)
            {
                ;
            }
            finally
            {
                System.Threading.Monitor.Exit(queueUCClientMsg);
            }


        }

        public void ClearCollabClientMsgQueue()
        {
            System.Threading.Monitor.Enter(queueUCClientCollabMsg);
            try
            {
                queueUCClientCollabMsg.Clear();
            }
            catch (Exception ex)
            {
                ;
            }
            finally
            {
                System.Threading.Monitor.Exit(queueUCClientCollabMsg);
            }
        }

        /// <summary>
        /// Producer side of the server message queue. Data is added only while the message thread
        /// flag is true, so messages arriving before InitHandler or after ClearHandler are silently
        /// dropped.
        /// </summary>
        public void OnReceiveMsgFromServer(string strRcvData)
        {
            System.Threading.Monitor.Enter(queueUCClientMsg);
            try
            {
                if (bIsAliveMsgThreadState == true)
                {
                    queueUCClientMsg.Enqueue(strRcvData);
                }
            }
            catch (Exception ex)
            {
                ;
            }
            finally
            {
                System.Threading.Monitor.Exit(queueUCClientMsg);
            } // -- synchronized -->>    
        }

        /// <summary>
        /// Producer side of the collaboration queue. It gates on the server message thread flag
        /// bIsAliveMsgThreadState, not on the collaboration thread flag.
        /// </summary>
        public void OnReceiveCollabMsgFromClient(string strRcvData)
        {
            System.Threading.Monitor.Enter(queueUCClientCollabMsg);
            try
            {
                if (bIsAliveMsgThreadState == true)
                {
                    queueUCClientCollabMsg.Enqueue(strRcvData);
                }
            }
            catch (Exception ex)
            {
                ;
            }
            finally
            {
                System.Threading.Monitor.Exit(queueUCClientCollabMsg);
            } // -- synchronized -->>    
        }

        /// <summary>
        /// Non-blocking consumer: it returns the oldest message, or an empty string when the queue
        /// is empty. Callers therefore treat an empty string as no message, and an empty string
        /// that was enqueued can never be told apart from an empty queue.
        /// </summary>
        public string DequeueClientMsg()
        {
            string strRcvData = "";

            System.Threading.Monitor.Enter(queueUCClientMsg);
            try
            {
                if (queueUCClientMsg.Count > 0)
                {
                    strRcvData = queueUCClientMsg.Dequeue();
                }
            }
            catch (Exception ex)
            {
                ;
            }
            finally
            {
                System.Threading.Monitor.Exit(queueUCClientMsg);
            }

            return strRcvData;
        }

        public string DequeueCollabClientMsg()
        {
            string strRcvData = "";

            System.Threading.Monitor.Enter(queueUCClientCollabMsg);
            try
            {
                if (queueUCClientCollabMsg.Count > 0)
                {
                    strRcvData = queueUCClientCollabMsg.Dequeue();
                }
            }
            catch (Exception ex)
            {
                ;
            }
            finally
            {
                System.Threading.Monitor.Exit(queueUCClientCollabMsg);
            }

            return strRcvData;
        }


        /// <summary>
        /// Polling consumer loop for server messages, run on threadRcvMsgProcess. Each pass takes
        /// at most one message, processes it on this thread, and then sleeps 10 ms. A burst of N
        /// messages therefore takes at least N times 10 ms to drain. An exception thrown from
        /// UCRcvMsgProcess is not caught here and ends the loop.
        /// </summary>
        public void RcvThreadProcess()
        {
            string strRcvData = "";

            while (bIsAliveMsgThreadState == true)
            {
                strRcvData = DequeueClientMsg();

                if (strRcvData.Length > 0)
                {
                    UCRcvMsgProcess(strRcvData);
                }

                Thread.Sleep(10);
            }


        }

        /// <summary>
        /// Collaboration counterpart of RcvThreadProcess, with the same one-message-per-10-ms
        /// rhythm. It runs UCCollabMsgProcess on threadRcvCollabMsgProcess.
        /// </summary>
        public void RcvCollabThreadProcess()
        {
            string strRcvData = "";

            while (bIsAliveCollabThreadState)
            {
                strRcvData = DequeueCollabClientMsg();

                if (strRcvData.Length > 0)
                {
                    UCCollabMsgProcess(strRcvData);
                }

                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Reads a fixed 44-character pre-header. Each field is converted through
        /// CCommonFunctionsLib.HexToIntStr and then Int32.Parse: characters 0–1, 2–3, 4–5, 6–7 and
        /// 8–9 each hold one field. Only the peer field at characters 8–9 drives the dispatch.
        /// Messages shorter than 44 characters are ignored.
        /// </summary>
        public void UCRcvMsgProcess(string strRcvData)
        {
            if (strRcvData.Length < 44)
            {
                return;
            }

            // The body and the other header fields are split off here, but every handler below
            // receives the whole original string and re-reads its own offsets.
            String strPreHeader = strRcvData.Substring(0, 44);
            String strMsgBodyData = strRcvData.Substring(44);

            int iBufLen = strPreHeader.Length;
            if (iBufLen < 44)
            {
                return;
            }

            int iRet = System.Int32.Parse(CCommonFunctionsLib.HexToIntStr(strPreHeader.Substring(0, 2))); 
            int iHid = System.Int32.Parse(CCommonFunctionsLib.HexToIntStr(strPreHeader.Substring(2, 2))); 
            int iDid = System.Int32.Parse(CCommonFunctionsLib.HexToIntStr(strPreHeader.Substring(4, 2))); 
            int iSubid = System.Int32.Parse(CCommonFunctionsLib.HexToIntStr(strPreHeader.Substring(6, 2)));
            int iPeer = System.Int32.Parse(CCommonFunctionsLib.HexToIntStr(strPreHeader.Substring(8, 2))); 
            String strInDate = strPreHeader.Substring(10, 8);
            String strAckKey = strPreHeader.Substring(18, 8);
            String strMsgData = strPreHeader.Remove(0, 26);

            // Peer values 1 and 17 are processed even before login, and so is 19. Values 2 to 6
            // are processed only after a successful login result has been stored. Any other value
            // is ignored.
            switch (iPeer)
            {
                case 1:
                    PReqMsgReceived(strRcvData);
                    break;

                case 2:
                case 3:
                case 4:
                    if (stLoginInfo.bLoginResult)
                    {
                        PDirInfoMsgReceived(strRcvData);
                    }
                    break;

                case 5:
                    if (stLoginInfo.bLoginResult)
                    {
                        PICRInfoMsgReceived(strRcvData);
                    }
                    break;

                case 6:
                    if (stLoginInfo.bLoginResult)
                    {
                        PIMMsgReceived(strRcvData);
                    }
                    break;

                case 17:
                    PPictureMsgReceived(strRcvData);
                    break;

                case 19:                      
                    UDPSignalTestMsgInd(strRcvData);
                    break;
                    
            }
        }

        /// <summary>
        /// Collab message(responsed from client)
        /// </summary>
        /// <param name="strRcvData"></param>
        public void UCCollabMsgProcess(string strRcvData)
        {
            String strMsg = "";

            String strHid, strSid, strKey, strIpAddr, strPort, 
                   strData, strCallID;

            // Each pair of lines cuts the next field off the front and then removes that field and
            // its comma. The remaining string shrinks one field at a time.
            strHid = strRcvData.Substring(0, strRcvData.IndexOf(','));
            strRcvData = strRcvData.Remove(0, strRcvData.IndexOf(',') + 1);

            strSid = strRcvData.Substring(0, strRcvData.IndexOf(','));
            strRcvData = strRcvData.Remove(0, strRcvData.IndexOf(',') + 1);

            strKey = strRcvData.Substring(0, strRcvData.IndexOf(','));
            strRcvData = strRcvData.Remove(0, strRcvData.IndexOf(',') + 1);

            strIpAddr = strRcvData.Substring(0, strRcvData.IndexOf(','));
            strRcvData = strRcvData.Remove(0, strRcvData.IndexOf(',') + 1);

            strPort = strRcvData.Substring(0, strRcvData.IndexOf(','));
            strRcvData = strRcvData.Remove(0, strRcvData.IndexOf(',') + 1);

            strCallID = strRcvData.Substring(0, strRcvData.IndexOf(','));
            strRcvData = strRcvData.Remove(0, strRcvData.IndexOf(',') + 1);

            strData = strRcvData.Substring(0, strRcvData.IndexOf(','));


            int iCliHid = Convert.ToInt32(strHid);
            int iDevice = Convert.ToInt32(strSid);
            int iPort = Convert.ToInt32(strPort);

            // Hid 0 is treated as an incoming invite, which is answered or prepared according to
            // the caller's device type. Hid 1 is treated as the result of an invite this client
            // sent. Any other hid is ignored.
            switch (iCliHid)
            {
                case 0:
                    DebugTrace(string.Format("[DEBUG_INFO] >> SIP Invite Event : IP: {0}", strIpAddr));
                    DebugTrace(string.Format("[DEBUG_INFO] >> SIP Invite Event : Port: {0}", strPort));
                    DebugTrace(string.Format("[DEBUG_INFO] >> SIP Invite Event : Call ID: {0}", strCallID));
                    DebugTrace(string.Format("[DEBUG_INFO] >> SIP Invite Event : Data: {0}", strData));
                    DebugTrace(string.Format("[DEBUG_INFO] >> SIP Invite Event : Key: {0}", strKey));

                    switch (iDevice)
                    {
                        // Audio & Video
                        case (int)UCCollab_SIP.STATUS_AV_PHONE:
                            frmMainFormWnd.ucsmSessionHandler.FR_Prepare(iPort, strCallID, strData, strKey);
                            break;

                        // Instant Message
                        case (int)UCCollab_SIP.STATUS_MESSAGE:
                            // Data starting with the 10-character prefix "RECONNECT:" goes to the
                            // rejoin path. Everything up to and including the first colon is
                            // removed, so "RECONNECT:room1" passes "room1" to
                            // IMR_PrepareToJoinToAdhoc. The length check keeps Substring from
                            // throwing on shorter data.
                            if (strData.Length >= 10 && strData.Substring(0, 10) == "RECONNECT:")
                            {
                                strData = strData.Remove(0, strData.IndexOf(':') + 1);
                                frmMainFormWnd.ucsmSessionHandler.IMR_PrepareToJoinToAdhoc(strCallID, strData, strKey);
                                break;
                            }

                            frmMainFormWnd.ucsmSessionHandler.IMR_Prepare(iPort, strCallID, strData, strKey);
                            break;

                        case (int)UCCollab_SIP.STATUS_BUSY:
                            // A busy invite gets the fixed reply "33;0;". The two rejected groups
                            // below use the same code, either alone or as userId;;33;.
                            strMsg = "33;0;";
                            SendSIPInviteIndMsgSend(strCallID, iDevice.ToString(), strMsg);
                            break;

                        // not supported device
                        case (int)UCCollab_SIP.STATUS_PDA:
                        case (int)UCCollab_SIP.STATUS_HYBRID_PDA:
                            strMsg = DEF_NOT_SUPPORT_MOBILE;
                            SendSIPInviteIndMsgSend(strCallID, iDevice.ToString(), strMsg);
                            break;
                        
                        // important : server check
                        case (int)UCCollab_SIP.STATUS_AV_OFFICE:
                        case (int)UCCollab_SIP.STATUS_AV_GUEST_IN:
                        case (int)UCCollab_SIP.STATUS_AV_GUEST_OUT:
                        case (int)UCCollab_SIP.STATUS_AVIM_OFFICE:
                        case (int)UCCollab_SIP.STATUS_AVIM_GUEST:
                        case (int)UCCollab_SIP.STATUS_VIDEO_OFFICE:
                        case (int)UCCollab_SIP.STATUS_VIDEO_GUEST_IN:
                        case (int)UCCollab_SIP.STATUS_VIDEO_GUEST_OUT:
                            // For the office, guest, AV-IM and video device types, the reply
                            // carries the logged-in user id followed by the not-supported code.
                            // With user id "u1" the message is "u1;;33;".
                            strMsg = MyLoginInfo.strUserId + ";;" + DEF_NOT_SUPPORT_MOBILE + ";";
                            SendSIPInviteIndMsgSend(strCallID, iDevice.ToString(), strMsg);
                            break;

                        default:
                            break;
                    }

                    break; // --> SIP_INVITE_IND_S

                case 1:

                    DebugTrace(string.Format("[DEBUG_INFO] << SIP Invite Ind Event : IP: {0}", strIpAddr));
                    DebugTrace(string.Format("[DEBUG_INFO] << SIP Invite Ind Event : Port: {0}", strPort));
                    DebugTrace(string.Format("[DEBUG_INFO] << SIP Invite Ind Event : Call ID: {0}", strCallID));
                    DebugTrace(string.Format("[DEBUG_INFO] << SIP Invite Ind Event : Data: {0}", strData));
                    DebugTrace(string.Format("[DEBUG_INFO] << SIP Invite Ind Event : Key: {0}", strKey));

                    switch (iDevice)
                    {
                        // Audio & Video
                        case (int)UCCollab_SIP.STATUS_AV_PHONE:
                            frmMainFormWnd.ucsmSessionHandler.FS_InviteReqSendResult(strData, strIpAddr, iPort);
                            break;

                        // IM Call
                        case (int)UCCollab_SIP.STATUS_MESSAGE:
                            // For an IM invite result, data equal to "11" is dropped here and
                            // never reaches IMS_InviteReqSendResult.
                            if ( strData == "11" )
                                break;

                            frmMainFormWnd.ucsmSessionHandler.IMS_InviteReqSendResult(strData, strIpAddr, iPort);
                            break;

                        default:
                            break;
                    }

                    break; // -- SIP_INVITE_IND_C
            }
        }

        /// <summary>
        /// Receive preference server message
        /// </summary>
        /// <param name="strRcvData"></param>
        public void PReqMsgReceived(string strRcvData)
        {
            if (strRcvData.Length < 48)
            {
                return;
            }

            int iEDid = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(46, 2))); 
            switch (iEDid)
            {
                case 02:
                    LoginMsgIndMsgRcv(strRcvData);
                    break;
                case 12:
                    LogoutMsgIndMsgRcv(strRcvData);
                    break;
                case 14:
                    ProfileInfoIndMsgRcv(strRcvData);
                    break;
                case 16:
                    ProfileChangeIndMsgRcv(strRcvData);
                    break;
                case 20:
                    PingIndRcv(strRcvData);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Login message response received 
        /// </summary>
        /// <param name="strRcvData"></param>
        public void LoginMsgIndMsgRcv(string strRcvData)
        {
            int iViSize, iViCode;
            string strViBuf;

            StringBuilder sbMsg = new StringBuilder(500);

            if (strRcvData.Length < 56)
            {
                return;
            }

            strRcvData = strRcvData.Remove(0, 56);

            // The loop stops when fewer than 8 characters remain, since a code and size need 8. It
            // also stops when the declared size would run past the end of the data. Elements
            // already read are kept either way, and the login branch below still runs.
            while (strRcvData != "" && strRcvData.Length >= 8)
            {
                iViCode = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(0, 4)));
                iViSize = int.Parse(CCommonFunctionsLib.HexToIntStr(strRcvData.Substring(4, 4)));
                strRcvData = strRcvData.Remove(0, 8);

                // The size counts units of two characters each. A size that converts to 3 takes
                // the next 6 characters as the value; a size that needs more characters than
                // remain ends parsing.
                if (iViSize < 0 || iViSize * 2 > strRcvData.Length)
                {
                    break;
                }

                strViBuf = strRcvData.Substring(0, iViSize * 2);
                strRcvData = strRcvData.Remove(0, iViSize * 2);

                // The builder is emptied for each element, so codes that append nothing, such as
                // 255 and unknown codes, still produce an empty DebugTrace call.
                sbMsg.Remove(0, sbMsg.Length);

                int iTemp;
                switch (iViCode)
                {
                    case 255://0x00FF
                        break;

                    case 260:
                        if (CCommonFunctionsLib.ConvHexToBool(strViBuf))
                        {
                            stLoginInfo.bIsUseNAT = true;
                        }
                        else
                        {
                            stLoginInfo.bIsUseNAT = false;
                        }
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : NAT : {0}", stLoginInfo.bIsUseNAT);

                        break;

                    case 0x0701://FncLoginKey:
                        stLoginInfo.strMyKey = strViBuf;
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : KeyValue : {0}", strViBuf);
                        break;

                    case 0x0302://MSGID_LOGIN_USERCLASS
                        stLoginInfo.iUserClass = int.Parse(CCommonFunctionsLib.HexToIntStr(strViBuf));
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_LOGIN_USERCLASS : {0}", stLoginInfo.iUserClass);
                        break;

                    case 0x0407://MSGID_LOGIN_ADMINLEVEL
                        stLoginInfo.iAdminLevel = int.Parse(CCommonFunctionsLib.HexToIntStr(strViBuf));
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_LOGIN_ADMINLEVEL : {0}", stLoginInfo.iAdminLevel);
                        break;

                    // Only a value of 0 counts as a successful login. Any other value sets the
                    // result to false and traces that value. If no 0x0401 element is present,
                    // bLoginResult keeps whatever it held before this message.
                    case 0x0401://FncLoginResult:
                        iTemp = int.Parse(CCommonFunctionsLib.HexToIntStr(strViBuf));
                        if (iTemp == 0)
                        {                            
                            stLoginInfo.bLoginResult = true;
                        }
                        else
                        {    
                            stLoginInfo.bLoginResult = false;
                            sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : KeyValue : {0}", iTemp);
                        }
                        
                        break;

                    case 0x0D02:
                        stLoginInfo.strFirstName = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_FIRSTNAME : {0}", stLoginInfo.strFirstName);
                        break;

                    case 0x0D05:
                        stLoginInfo.strNickName = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_NICKNAME : {0}", stLoginInfo.strNickName);
                        break;

                    case 0x0D06:
                        stLoginInfo.strDeskPhone1 = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_DESKPHONE1 : {0}", stLoginInfo.strDeskPhone1);
                        break;

                    case 0x0D07:
                        stLoginInfo.strDeskPhone2 = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_DESKPHONE2 : {0}", stLoginInfo.strDeskPhone2);
                        break;

                    case 0x0D08:
                        stLoginInfo.strDeskPhone3 = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_DESKPHONE3 : {0}", stLoginInfo.strDeskPhone3);
                        break;

                    case 0x0D26:
                        stLoginInfo.strCelPhone = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_CELPHONE : {0}", stLoginInfo.strCelPhone);
                        break;

                    case 0x0D27:
                        stLoginInfo.strEmail1 = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_EMAIL1 : {0}", stLoginInfo.strEmail1);
                        break;

                    case 0x0D28:
                        stLoginInfo.strEmail2 = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_EMAIL2 : {0}", stLoginInfo.strEmail2);
                        break;


                    case 0x0D29:
                        stLoginInfo.strHomePhone = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_HOMEPHONE : {0}", stLoginInfo.strHomePhone);
                        break;

                    case 0x0D09:
                        stLoginInfo.strHomeAddr = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_HOMEADDRESS : {0}", stLoginInfo.strHomeAddr);
                        break;

                    case 0x0D0A:
                        stLoginInfo.strOfficeName = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_OFFICENAME : {0}", stLoginInfo.strOfficeName);
                        break;

                    case 0x0D0B:
                        stLoginInfo.strOfficePart = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_OFFICEDEPART : {0}", stLoginInfo.strOfficePart);
                        break;

                    case 0x0D2A:
                        stLoginInfo.strOfficePhone = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_OFFICEPHONE : {0}", stLoginInfo.strOfficePhone);
                        break;

                    case 0x0D2B:
                        stLoginInfo.strOfficeFax = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_OFFICEFAX : {0}", stLoginInfo.strOfficeFax);
                        break;

                    case 0x0D0C:
                        stLoginInfo.strOfficeAddr = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_OFFICEADDR : {0}", stLoginInfo.strOfficeAddr);
                        break;

                    case 0x0C01:
                        stLoginInfo.strHomePage = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_HOMEPAGE : {0}", stLoginInfo.strHomePage);
                        break;

                    // The picture id and the login key in 0x0701 are stored as the raw value text
                    // without ConvHexToCharStr. The descriptive fields around them are converted
                    // to character strings first.
                    case 0x0409://MSGID_DPR_PICTUREID
                        stLoginInfo.strPictureID = strViBuf;
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_PICTUREID : {0}", stLoginInfo.strPictureID);
                        break;

                    case 0x0D36://MSGID_LOGIN_PBXUSERID
                        stLoginInfo.strPBXID = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_LOGIN_PBXUSERID : {0}", stLoginInfo.strPBXID);
                        break;

                    case 0x0D37://MSGID_LOGIN_PBXUSERPSWD
                        stLoginInfo.strPBXPWD = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        // The password value is stored but never written to the trace; only
                        // asterisks are logged.
                        sbMsg.Append("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_LOGIN_PBXUSERPSWD : ****");
                        break;

                    case 0x0801://MSGID_LOGIN_MACADDR
                        stLoginInfo.strPBXMAC = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_LOGIN_MACADDR : {0}", stLoginInfo.strPBXMAC);
                        break;

                    case 0x0D59://MSGID_LOGIN_PBXLOCALIPADDR
                        stLoginInfo.strPBXIP = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_LOGIN_PBXLOCALIPADDR : {0}", stLoginInfo.strPBXIP);
                        break;

                    case 0x0D5A://MSGID_LOGIN_PBXFIREWALLIPADDR
                        stLoginInfo.strPBXFireIP = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_LOGIN_PBXFIREWALLIPADDR : {0}", stLoginInfo.strPBXFireIP);
                        break;

                    case 0x0458://MSGID_DPR_TIMEZONE_OFFSET
                        // Uses HexToInt with a cast instead of the HexToIntStr-then-parse path
                        // used for the other numeric elements.
                        stLoginInfo.iTimeZoneOffSet = (int)CCommonFunctionsLib.HexToInt(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_TIMEZONEOFFSET : {0}", stLoginInfo.iTimeZoneOffSet);
                        break;


                    case 0x0D5F: //MSGID_DPR_TIMEZONE_REGION
                        stLoginInfo.strTimeZoneRegion = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_TIMEZONEREGION : {0}", stLoginInfo.strTimeZoneRegion);
                        break;

                    case 0x0148://MSGID_DPR_TIMEZONE_SAVINGFLAG
                        stLoginInfo.bTimeZoneSaveFlag = CCommonFunctionsLib.ConvHexToBool(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_DPR_TIMEZONESAVINGFLAG : {0}", stLoginInfo.bTimeZoneSaveFlag);
                        break;

                    case 0x0D60://MSGID_LOGIN_WEBLINK_TITLE
                        stLoginInfo.strWebLinkTitle = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_LOGIN_WEBLINK_TITLE : {0}", stLoginInfo.strWebLinkTitle);
                        break;

                    case 0x0D62://MSGID_LOGIN_WEBLINK_URL_USER
                        stLoginInfo.strWebLinkUrl = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_LOGIN_WEBLINK_URL_USER : {0}", stLoginInfo.strWebLinkUrl);
                        break;

                    case 0x045C://MSGID_LOGIN_WEBLINK_REFINTERVAL 
                        stLoginInfo.iWebLinkRefreshInt  = int.Parse(CCommonFunctionsLib.HexToIntStr(strViBuf));
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_LOGIN_WEBLINK_REFINTERVAL : {0}", stLoginInfo.iWebLinkRefreshInt);
                        break;

                    case 0x0461://MSGID_LOGIN_WEBLINK_VIEWTYPE 
                        stLoginInfo.iWebLinkViewType  = int.Parse(CCommonFunctionsLib.HexToIntStr(strViBuf));
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_LOGIN_WEBLINK_VIEWTYPE : {0}", stLoginInfo.iWebLinkViewType);
                        break;

                    case 0x0D71://MSGID_LOGIN_ACTUAL_WEBSERVER_IP
                        stLoginInfo.strWebServerIP = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_LOGIN_ACTUAL_WEBSERVER_IP : {0}", stLoginInfo.strWebServerIP);
                        break;

                    case 0x0D72://MSGID_LOGIN_ACTUAL_CHATSERVER_IP
                        stLoginInfo.strChatServerIP = CCommonFunctionsLib.ConvHexToCharStr(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_LOGIN_ACTUAL_CHATSERVER_IP : {0}", stLoginInfo.strChatServerIP);
                        break;

                    case 0x0167:
                        stLoginInfo.bConnectedToFirewallIP = CCommonFunctionsLib.ConvHexToBool(strViBuf);
                        sbMsg.AppendFormat("[DEBUG_INFO] LoginMsgIndMsgRcv() : MSGID_LOGIN_CONNECTED_FW_IP_FLAG : {0}", stLoginInfo.bConnectedToFirewallIP);
                        break;

                    default:
                        break;
                }

                DebugTrace(sbMsg.ToString());
            }

            // The decision uses the stored result after all elements have been read. On success,
            // the SIP register request is sent before the main form advances login step 1 and
            // loads the user's info. On failure, only step 1 is reported as failed.
            if (stLoginInfo.bLoginResult)
            {
                //send sipregister
                SendCliSIPRegisterReq();

                frmMainFormWnd.DoNextLoginStep(1, true);

                // Setup my info
                frmMainFormWnd.OnReceiveMyInfo();
            }
            else
            {
                // 1 means peeridx = 1 = login server
                frmMainFormWnd.DoNextLoginStep(1, false);
            }
        }



       
    }

    #endregion
}

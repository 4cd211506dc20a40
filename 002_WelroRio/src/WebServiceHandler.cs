using System;
using System.Data;
using System.Diagnostics;
using WelroRio.UCS_WebRef;

namespace WelroRio
{
    /// <summary>
    /// Calls the UCS web service (basicservice.asmx) for FormMain and the search forms. The service
    /// runs on the server the user logs in to: WebServiceIPAddr points the proxy at it before the
    /// first call. Replies of the asynchronous calls are handed to the form on its own thread.
    /// </summary>
    public class WebServiceHandler
    {
        private FormMain m_frmMainWnd;
        private UCS m_ucsService;

        public WebServiceHandler(FormMain frmMain)
        {
            m_frmMainWnd = frmMain;
            m_ucsService = new UCS();
        }

        /// <summary>
        /// Keeps the service path and replaces the host with the login server's address (which may
        /// carry a port, "host:port").
        /// </summary>
        public void WebServiceIPAddr(string strServer)
        {
            Uri uriService = new Uri(m_ucsService.Url);
            m_ucsService.Url = "http://" + strServer + uriService.AbsolutePath;
        }

        public bool GetGroupNameInfoFromUserKey(string strUserKey, ref DataSet dsGroupNameInfo)
        {
            try
            {
                dsGroupNameInfo = m_ucsService.get_GrpNameGrpKey_FromKey_DataSet(strUserKey);
                return true;
            }
            catch (Exception ex)
            {
                DebugTrace("GetGroupNameInfoFromUserKey() : " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The member list arrives in FormMain.ReceivePresenceUserInfo.
        /// </summary>
        public void GetAllPresenceUserInfo(string strUserKey)
        {
            m_ucsService.Beginget_AllPresenceUserInfo_FromKey_DataSet(strUserKey, new AsyncCallback(OnAllPresenceUserInfo), null);
        }

        private void OnAllPresenceUserInfo(IAsyncResult ar)
        {
            try
            {
                DataSet dsResult = m_ucsService.Endget_AllPresenceUserInfo_FromKey_DataSet(ar);
                CallOnForm(new OnGetAllUserSearchResult(m_frmMainWnd.ReceivePresenceUserInfo), dsResult);
            }
            catch (Exception ex)
            {
                DebugTrace("GetAllPresenceUserInfo() : " + ex.Message);
            }
        }

        public bool GetUserPictureFromKey(string strUserKey, ref string strPicture)
        {
            try
            {
                strPicture = m_ucsService.get_UserPicture_FromKey_String(strUserKey);
                return true;
            }
            catch (Exception ex)
            {
                DebugTrace("GetUserPictureFromKey() : " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The pictures arrive in FormMain.ReceiveAllPictureInfo.
        /// </summary>
        public void GetAllPictureFromKey(string strUserKey)
        {
            m_ucsService.Beginget_AllPicture_FromKey_DataSet(strUserKey, new AsyncCallback(OnAllPicture), null);
        }

        private void OnAllPicture(IAsyncResult ar)
        {
            try
            {
                DataSet dsResult = m_ucsService.Endget_AllPicture_FromKey_DataSet(ar);
                CallOnForm(new OnGetAllUserSearchResult(m_frmMainWnd.ReceiveAllPictureInfo), dsResult);
            }
            catch (Exception ex)
            {
                DebugTrace("GetAllPictureFromKey() : " + ex.Message);
            }
        }

        public bool GetUserInfoFromKey(string strUserKey, ref DataSet dsUserInfo)
        {
            try
            {
                dsUserInfo = m_ucsService.get_UserInfo_FromKey_DataSet(strUserKey);
                return true;
            }
            catch (Exception ex)
            {
                DebugTrace("GetUserInfoFromKey() : " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The count is the first value of the first row the service returns.
        /// </summary>
        public bool GetAllUserInfoCountFromSearchStr(string strSearch, ref int iTotalCount)
        {
            try
            {
                DataSet dsCount = m_ucsService.get_AllUserInfoCnt_FromSearchString_DataSet(strSearch);
                iTotalCount = Convert.ToInt32(dsCount.Tables[0].Rows[0][0]);
                return true;
            }
            catch (Exception ex)
            {
                DebugTrace("GetAllUserInfoCountFromSearchStr() : " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Asks for one page of 100 search results (page 0 starts at offset 0); the page arrives
        /// in onResult. dsSearchResult is left as it is: the reply comes later.
        /// </summary>
        public void GetAllUserInfoFromSearchStrWithOffSet(string strSearch, int iPageNum, ref DataSet dsSearchResult, OnGetAllUserSearchResult onResult)
        {
            string strOffset = (iPageNum * 100).ToString();
            m_ucsService.Beginget_AllUserInfo_FromSearchString_By_Offset_DataSet(strSearch, strOffset, new AsyncCallback(OnSearchResult), onResult);
        }

        private void OnSearchResult(IAsyncResult ar)
        {
            try
            {
                DataSet dsResult = m_ucsService.Endget_AllUserInfo_FromSearchString_By_Offset_DataSet(ar);
                OnGetAllUserSearchResult onResult = (OnGetAllUserSearchResult)ar.AsyncState;
                if (onResult != null)
                {
                    CallOnForm(onResult, dsResult);
                }
            }
            catch (Exception ex)
            {
                DebugTrace("GetAllUserInfoFromSearchStrWithOffSet() : " + ex.Message);
            }
        }

        public void AbortWebServiceCall()
        {
            m_ucsService.Abort();
        }

        private void CallOnForm(OnGetAllUserSearchResult handler, DataSet dsResult)
        {
            if (m_frmMainWnd.InvokeRequired)
            {
                m_frmMainWnd.Invoke(handler, new object[] { dsResult });
            }
            else
            {
                handler(dsResult);
            }
        }

        private void DebugTrace(string strMsg)
        {
            Debug.WriteLine("[WebServiceHandler] " + strMsg);
        }
    }
}

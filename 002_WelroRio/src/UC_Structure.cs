/*
 * Small data holders for message parameters, saved notes, call targets and function codes.
 * ParamInfos fills an ArrayList with ParamInfo records and acts as its own enumerator, so every
 * foreach shares one cursor. SavedNote stores a fixed number of note records in arrival order and
 * returns them by index. Fcode splits an integer code into its high and low bytes.
 */
using System;
using System.Collections.Generic;

namespace WelroRio
{
    /// <summary>
    /// Each constructor sets only one of the three values, and the other two keep their defaults
    /// (false, 0, null). Callers must read the accessor that matches MsgType.
    /// </summary>
    public class ParamInfo
    {
        private int   iMsgID;
        private int   iMsgType;
        private bool  bMsgValue;
        private int   iMsgValue;
        private string strMsgValue;

        public int MsgID { get { return iMsgID; } }
        public int MsgType { get { return iMsgType; } }
        public bool MsgValueBool { get { return bMsgValue; } }
        public int MsgValueInt { get { return iMsgValue; } }
        public string MsgValueStr { get { return strMsgValue; } }

        public ParamInfo(int iMsgId, int iMsgType, bool bMsgValue)
        {
            iMsgID = iMsgId;
            this.iMsgType = iMsgType;
            this.bMsgValue = bMsgValue;
        }
        public ParamInfo(int iMsgId, int iMsgType, int iMsgValue)
        {
            iMsgID = iMsgId;
            this.iMsgType = iMsgType;
            this.iMsgValue = iMsgValue;
        }
        public ParamInfo(int iMsgId, int iMsgType, string strMsgValue)
        {
            iMsgID = iMsgId;
            this.iMsgType = iMsgType;
            this.strMsgValue = strMsgValue;
        }
    }

    public class ParamInfos : System.Collections.IEnumerable, System.Collections.IEnumerator
    {
        private System.Collections.ArrayList m_ParamList = new System.Collections.ArrayList();
        /// <summary>
        /// A value of -1 means the cursor sits before the first item. Current returns null whenever
        /// the cursor is outside 0..Count-1.
        /// </summary>
        private int iPos = -1;


        public bool MoveNext()
        {
            // The cursor is incremented before the comparison, so further calls after the end keep
            // moving it past Count. Current still returns null in that state.
            if( (iPos = iPos + 1) < m_ParamList.Count)
                return true;

            return false;
        }
        public void Reset()
        {
            iPos = -1;
        }
        public object Current
        {
            get
            {
                if (iPos < m_ParamList.Count && iPos > -1)
                    return m_ParamList[iPos];
                
                return null;
            }
        }
        public int Count
        {
            get
            {
                return m_ParamList.Count;
            }
        }
        /// <summary>
        /// Type code 0 marks a bool value, read through MsgValueBool.
        /// </summary>
        public void AddParam(int iMsgID, bool bMsgValue)
        {
            m_ParamList.Add(new ParamInfo(iMsgID, 0, bMsgValue));
        }
        /// <summary>
        /// Type code 1 marks an int value, read through MsgValueInt.
        /// </summary>
        public void AddParam(int iMsgID, int iMsgValue)
        {
            m_ParamList.Add(new ParamInfo(iMsgID, 1, iMsgValue));
        }
        /// <summary>
        /// Type code 2 marks a string value, read through MsgValueStr.
        /// </summary>
        public void AddParam(int iMsgID, string strMsgValue)
        {
            m_ParamList.Add(new ParamInfo(iMsgID, 2, strMsgValue));
        }

        /// <summary>
        /// The same object is returned without rewinding, so a second foreach sees no items until
        /// Reset is called.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this;
        }
    }

    public class SavedNote
    {
        int iCurrentIndex;
        int iMaxNoteCount;
        SavedNoteInfo[] m_stNote;

        public int TotalNoteCount { get { return iMaxNoteCount; } }

        /// <summary>
        /// Allocates a new array and rewinds the write index, which drops any notes stored before.
        /// It must run before SetNoteInfo, since with a count of 0 nothing is stored.
        /// </summary>
        public void SetSavedNoteCount(int iNoteCount)
        {
            iMaxNoteCount = iNoteCount;
            m_stNote = new SavedNoteInfo[iNoteCount];
            iCurrentIndex = 0;
        }
        public void SetNoteInfo(string strPeerKey, string strDateInfo, string strTimeInfo, string strNoteMsg)
        {
            // Calls beyond the allocated count are ignored, so with a count of 2 the third note is
            // dropped.
            if (iCurrentIndex < iMaxNoteCount)
            {
                m_stNote[iCurrentIndex].strPeerKey = strPeerKey;
                m_stNote[iCurrentIndex].strDateInf = strDateInfo;
                m_stNote[iCurrentIndex].strTimeInf = strTimeInfo;
                m_stNote[iCurrentIndex].strNoteMsg = strNoteMsg;
                iCurrentIndex++;
            }
        }

        public bool GetNoteInfo(int iIndex, out string strPeerKey, out string strDateInfo, out string strTimeInfo, out string strNoteMsg)
        {
            bool bValid = false;
            strPeerKey = "";
            strDateInfo = ""; strTimeInfo = ""; strNoteMsg = "";

            if (iIndex < iMaxNoteCount)
            {
                // A slot counts as filled only when the peer key, date and time are all non-empty,
                // while the message may be empty. When the check fails, the outputs stay "" and
                // the method returns false.
                if (!String.IsNullOrEmpty(m_stNote[iIndex].strPeerKey) && !String.IsNullOrEmpty(m_stNote[iIndex].strDateInf) && !String.IsNullOrEmpty(m_stNote[iIndex].strTimeInf))
                {
                    strPeerKey = m_stNote[iIndex].strPeerKey;
                    strDateInfo = m_stNote[iIndex].strDateInf;
                    strTimeInfo = m_stNote[iIndex].strTimeInf;
                    strNoteMsg = m_stNote[iIndex].strNoteMsg;
                    bValid = true;
                }
            }

            return bValid;
        }
    }

    public class CallDestInfo
    {
        public int    iUserKey = -1;
        public string strPeerName = "Unknown";
        public string strPhoneNumber = String.Empty;
        public int iPhoneStatus;
        public int iIMStatus = 9;
        public string strPicPath = String.Empty;
    }

    public class Fcode
    {
        public static ushort MFC(int iFcode)
        {
            // Takes bits 8 to 15. For example, 0x1234 gives 0x12 and SFC gives 0x34, and bits
            // above 15 are ignored.
            return (ushort)((0xFF00 & iFcode) >> 8);
        }
        public static ushort SFC(int iFcode)
        {
            return (ushort)((0xFF & iFcode));
        }
    }

    
}

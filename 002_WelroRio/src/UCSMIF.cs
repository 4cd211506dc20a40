/*
 * Turns fixed-layout binary buffers into read-only records: TUcMsg reads an 8-byte header of size
 * and type followed by a payload, and TucSession slices a 568-byte block into four integers and
 * three zero-padded byte fields. Integers come from BitConverter, so byte order follows the host,
 * and TucSession's string getters convert the padded fields to trimmed text that GetDataInStr
 * joins into one comma-separated line.
 */
namespace WelroRio
{
    using System;
    using System.Text;

    class TUcMsg
    {
        private int iMsgSize;
        private int iMsgType;
        private byte[] bMsgData;

        public TUcMsg(byte[] bRcvData)
        {
            iMsgSize = BitConverter.ToInt32(bRcvData, 0);
            iMsgType = BitConverter.ToInt32(bRcvData, 4);
            // A negative size, or one larger than the bytes after the header, is rejected; a
            // 30-byte buffer allows at most 22. Buffers under 8 bytes throw earlier, in ToInt32.
            if (iMsgSize < 0 || iMsgSize > bRcvData.Length - 8)
            {
                throw new ArgumentOutOfRangeException("bRcvData");
            }
            bMsgData = new byte[iMsgSize];
            Array.Copy(bRcvData, 8, bMsgData, 0, iMsgSize);

        }
        public int MsgSize
        {
            get { return iMsgSize; }
        }
        public int MsgType
        {
            get { return iMsgType; }
        }
        public byte[] MsgData
        {
            get { return bMsgData; }
        }
    }

    class TucSession
    {
        private int iSIPType;       
        private int iPort;          
        private int iCAllID;        
        private int iAppType;       
        private byte[] bKey;        
        private byte[] bIPAddr;     
        private byte[] bMsgData;    
        

        /// <summary>
        /// Needs at least 568 bytes: ints at 0, 4, 8 and 12, key at 16-25, address at 26-55, data
        /// at 56-567; shorter input throws from ToInt32 or Array.Copy.
        /// </summary>
        public TucSession(byte[] bRcvData)
        {
            bKey = new byte[10];
            bIPAddr = new byte[30];
            bMsgData = new byte[512];

            iSIPType = BitConverter.ToInt32(bRcvData, 0);
            iPort = BitConverter.ToInt32(bRcvData, 4);
            iCAllID = BitConverter.ToInt32(bRcvData, 8);
            iAppType = BitConverter.ToInt32(bRcvData, 12);

            Array.Copy(bRcvData, 16, bKey, 0, 10);
            Array.Copy(bRcvData, 26, bIPAddr, 0, 30);
            Array.Copy(bRcvData, 56, bMsgData, 0, 512);
        }
        public int SIPType
        {
            get { return iSIPType; }
        }
        public int PortNo
        {
            get { return iPort; }
        }
        public int CallID
        {
            get { return iCAllID; }
        }
        public int AppType
        {
            get { return iAppType; }
        }
        public byte[] KeyValue
        {
            get { return bKey; }
        }
        public byte[] IPAddress
        {
            get { return bIPAddr; }
        }
        public byte[] MsgData
        {
            get { return bMsgData; }
        }

        public string GetKeyValueInStr()
        {
            // Strips the NUL padding before Trim so spaces ahead of it go too; NULs inside the
            // text stay, and Encoding.Default makes the result depend on the platform code page.
            string sRet = Encoding.Default.GetString(bKey, 0, bKey.Length).TrimEnd(new char[] { '\0' }).Trim();

            return sRet;

        }

        public string GetIPAddressInStr()
        {
            string sRet = Encoding.Default.GetString(bIPAddr, 0, bIPAddr.Length).TrimEnd(new char[] { '\0' }).Trim();

            return sRet;

        }
        public string GetMsgDataInStr()
        {
            string sRet = Encoding.Default.GetString(bMsgData, 0, bMsgData.Length).TrimEnd(new char[] { '\0' }).Trim();

            return sRet;

        }

        public string GetDataInStr()
        {
            string sRet = string.Format("{0},{1},{2},{3},{4},{5},{6},", iSIPType, iAppType, GetKeyValueInStr(), GetIPAddressInStr(), PortNo, CallID, GetMsgDataInStr());
            return sRet;
        }

    }


}

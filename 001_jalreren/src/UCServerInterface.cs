/*
 * Exchanges binary messages with a server over one IPv4 TCP socket. Each message has a 30-byte
 * header in network byte order, followed by parameters written as a 2-byte id, a 2-byte length and
 * the value, and ends with a 2-byte zero. Connect opens the socket, sends the 32-byte init request
 * built by MakeInitMsg, and treats any reply within the timeout as success. To send an admin
 * request, call a MakeAdminMsgHead method, then AddAdminMsgPara overloads, then AddAdminMsgEOM and
 * finally SendAdminReq; the shared cursor iSndPos links these steps. RecvAdminInd fills
 * byteAdminRcv, which the GetAdminMsgPara methods then scan by parameter id.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace jalreren
{
	/// <summary>
	/// UCServer와 연동하여 UCS와 ADA간에 Mesage를 송수신 할 수 있다
	/// </summary>
	public class UCServerInterface
	{
        /// <summary>
        /// Created once in the constructor; after Close or a failed Connect the socket is closed,
        /// so a fresh instance is needed to connect again.
        /// </summary>
        private Socket ucSocket;
        private IPAddress hostIP;
        private IPEndPoint EPHost;

        /// <summary>
        /// Fixed 512-byte buffers for the init exchange; only the first 32 bytes of the send buffer
        /// are ever sent.
        /// </summary>
        private byte[] byteInitSnd;
        private byte[] byteInitRcv;

        /// <summary>
        /// Next write offset in byteAdminSnd and, after AddAdminMsgEOM, the full message length
        /// that SendAdminReq sends.
        /// </summary>
        private Int16 iSndPos;
        /// <summary>
        /// Nothing checks bounds: the header plus all parameters must fit in 512 bytes, or
        /// Array.Copy throws ArgumentException.
        /// </summary>
        private byte[] byteAdminSnd;
        private byte[] byteAdminRcv;

        #region "Connection Management Funtions"
        //
        // Consturctor
        //
        public UCServerInterface(string strIPAddr, Int16 iPort)
        {
            // IPAddress.Parse throws FormatException for a malformed address string; nothing is
            // connected until Connect is called.
            ucSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            hostIP = IPAddress.Parse(strIPAddr);
            EPHost = new IPEndPoint(hostIP, iPort);

            byteInitSnd = new byte[512];
            byteInitRcv = new byte[512];

            byteAdminSnd = new byte[512];
            byteAdminRcv = new byte[512];

            iSndPos = 0;
        }

        //
        // Connect to UC Server
        //
        public bool Connect()
        {
            // A refused or unreachable host makes Socket.Connect throw SocketException, which is
            // not caught here, so the caller sees an exception rather than false.
            ucSocket.Connect(EPHost);

            if(ucSocket.Connected)
            {
                this.MakeInitMsg();
                int iSend = this.SendInitReq();

                if(iSend > 0)
                {
                    // Any positive byte count counts as success; the reply's content is not
                    // examined.
                    int iRecv = this.RecvInitInd();
                    if(iRecv > 0)
                    {
                        return true;
                    }
                }
            }

            // Closes on every failure path, so a false return leaves this instance unusable.
            ucSocket.Close();
            return false;
        }

        //
        // Close to UC Server
        //
        public void Close()
        {
            ucSocket.Close();
        }
        #endregion "Connection Management Funtions"

        #region "Common Funtions"
        //
        // Make Server Connection Init Request Msg
        //
        public void MakeInitMsg()
        {
            //
            // Message Size : 2byte
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)32)), 0, byteInitSnd, 0, 2);
            //
            // Data Type
            //
            byteInitSnd[2] = (byte)1;
            //
            // Data Type Code : 1 (Server Initialize Request)
            //
            byteInitSnd[3] = (byte)1;
            //
            // Method Flag Code : 2 (Server Access)
            //
            byteInitSnd[4] = (byte)2;
            //
            // Sender ID : Client ID
            //
            byteInitSnd[5] = (byte)20;
            //
            // Receiver ID : Server ID
            //
            byteInitSnd[6] = (byte)16;
            //
            // Sender Session ID
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)-1)), 0, byteInitSnd, 7, 4);
            //
            // Client Number
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)-1)), 0, byteInitSnd, 11, 4);
            //
            // Client IP Address
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)0)), 0, byteInitSnd, 15, 4);
            //
            // Client Port Number
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)0)), 0, byteInitSnd, 19, 2);
            //
            // sender building id
            //
            byteInitSnd[21] = (byte)0;
            //
            // sender floor id
            //
            byteInitSnd[22] = (byte)0;
            //
            // sender area id
            //
            byteInitSnd[23] = (byte)0;
            //
            // sender group id
            //
            byteInitSnd[24] = (byte)0;
            //
            // sender div id
            //
            byteInitSnd[25] = (byte)0;
            //
            // random key(4byte)
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)0)), 0, byteInitSnd, 26, 4);
            //
            // data size
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)0)), 0, byteInitSnd, 30, 2);
            //
            // Attached Msg Para
            //
            // None In This Case
        }

        //
        // Sending Server Connection Init. Request Msg to UC Server
        //
        public int SendInitReq()
        {
            if(ucSocket.Connected)
            {
                // Sends exactly 32 bytes: the 30-byte header plus the 2-byte zero data size,
                // matching the size 32 that MakeInitMsg writes at offset 0, so MakeInitMsg must
                // run first.
                int iSendBytes = ucSocket.Send(byteInitSnd, 32, SocketFlags.None);

                return iSendBytes;
            }
            return 0;
        }

        //
        // Receiving Connection Init. Msg From UC Server
        //
        public int RecvInitInd()
        {
            if(ucSocket.Connected)
            {
                //
                // receive timeout setting
                //
                ucSocket.SetSocketOption(SocketOptionLevel.Socket,
                                         SocketOptionName.ReceiveTimeout,
                                         3000);
            
                // One Receive returns whatever has arrived, up to 512 bytes, and does not wait for
                // a complete message.
                int iRecvBytes = ucSocket.Receive(byteInitRcv, byteInitRcv.Length, SocketFlags.None);

                return iRecvBytes;
            }
            return 0;
        }

        //
        // Init Admin Msg
        //
        public void InitAdminMsg()
        {
            byteAdminSnd.Initialize();
        }

        //
        // Make Admin Msg Header
        //
        public void MakeAdminMsgHead(byte bMFC, byte bSFC)
        {
            //
            // Message Size : 2byte
            //
            Array.Copy(System.BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)32)), 0, byteAdminSnd, 0, 2);
            //
            // Data Type
            //
            byteAdminSnd[2] = (byte)1;
            //
            // Data Type Code
            //
            byteAdminSnd[3] = (byte)1;
            //
            // Method Flag Code
            //
            byteAdminSnd[4] = (byte)6;
            //
            // Sender ID : Client ID
            //
            byteAdminSnd[5] = (byte)5;
            //
            // Receiver ID : Server ID
            //
            byteAdminSnd[6] = (byte)20;
            //
            // Sender Session ID
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)-1)), 0, byteAdminSnd, 7, 4); iSndPos += 4;
            //
            // Client Number
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)-1)), 0, byteAdminSnd, 11, 4); iSndPos += 4;
            //
            // Client IP Address
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)0)), 0, byteAdminSnd, 15, 4); iSndPos += 4;
            //
            // Client Port Number
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)0)), 0, byteAdminSnd, 19, 2); iSndPos += 2;
            //
            // sender building id
            //
            byteAdminSnd[21] = (byte)0;
            //
            // sender floor id
            //
            byteAdminSnd[22] = (byte)0;
            //
            // sender area id
            //
            byteAdminSnd[23] = (byte)0;
            //
            // sender group id
            //
            byteAdminSnd[24] = (byte)bMFC;
            //
            // sender div id
            //
            byteAdminSnd[25] = (byte)bSFC;
            //
            // random key(4byte)
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)0)), 0, byteAdminSnd, 26, 4);
            // Sets the cursor to 30 whatever it held before, so the increments above and any
            // earlier message's cursor have no effect; parameters start right after the random
            // key, with no separate data-size field.
            iSndPos = 30;
        }

        //
        // Make Admin Msg Header PTC
        //
        public void MakeAdminMsgHeadForPTC(byte bMFC, byte bSFC)
        {
            //
            // Message Size : 2byte
            //
            Array.Copy(System.BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)32)), 0, byteAdminSnd, 0, 2);
            //
            // Data Type
            //
            byteAdminSnd[2] = (byte)1;
            //
            // Data Type Code
            //
            byteAdminSnd[3] = (byte)1;
            //
            // Method Flag Code : 2 (Server Access)
            //
            byteAdminSnd[4] = (byte)2;
            //
            // Sender ID : Client ID
            //
            byteAdminSnd[5] = (byte)20;
            //
            // Receiver ID : Server ID
            //
            byteAdminSnd[6] = (byte)16;
            //
            // Sender Session ID
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)-1)), 0, byteAdminSnd, 7, 4); iSndPos += 4;
            //
            // Client Number
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)-1)), 0, byteAdminSnd, 11, 4); iSndPos += 4;
            //
            // Client IP Address
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)0)), 0, byteAdminSnd, 15, 4); iSndPos += 4;
            //
            // Client Port Number
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)0)), 0, byteAdminSnd, 19, 2); iSndPos += 2;
            //
            // sender building id
            //
            byteAdminSnd[21] = (byte)0;
            //
            // sender floor id
            //
            byteAdminSnd[22] = (byte)0;
            //
            // sender area id
            //
            byteAdminSnd[23] = (byte)0;
            //
            // sender group id
            //
            byteAdminSnd[24] = (byte)bMFC;
            //
            // sender div id
            //
            byteAdminSnd[25] = (byte)bSFC;
            //
            // random key(4byte)
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)0)), 0, byteAdminSnd, 26, 4);
            // Same cursor reset as in MakeAdminMsgHead; this header differs only in bytes 4 to 6,
            // which take the values MakeInitMsg uses.
            iSndPos = 30;
        }

        //
        // Add Admin Msg Para (byte)
        //
        public void AddAdminMsgPara(UInt16 usParaID, byte bParaVal)
        {
            //
            // Para ID
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)usParaID)), 0, byteAdminSnd, iSndPos, 2); iSndPos += 2;
            // A byte parameter takes 5 bytes: from cursor 30 it writes the id at 30–31, the length
            // 1 at 32–33 and the value at 34, leaving the cursor at 35.
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)1)), 0, byteAdminSnd, iSndPos, 2); iSndPos += 2;
            byteAdminSnd[iSndPos++] = (byte)bParaVal;
        }

        //
        // Add Admin Msg Para (uint)
        //
        public void AddAdminMsgPara(UInt16 usParaID, uint uiParaVal)
        {
            //
            // Para ID
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)usParaID)), 0, byteAdminSnd, iSndPos, 2); iSndPos += 2;
            // A uint parameter takes 8 bytes: id, the length 4, and the value in network byte
            // order.
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)4)), 0, byteAdminSnd, iSndPos, 2); iSndPos += 2;
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)uiParaVal)), 0, byteAdminSnd, iSndPos, 4); iSndPos += 4;
        }

        //
        // Add Admin Msg Para (string)
        //
        public void AddAdminMsgPara(UInt16 usParaID, String strParaVal)
        {
            // A null string throws at ToCharArray after the id has already been written and the
            // cursor moved.
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)usParaID)), 0, byteAdminSnd, iSndPos, 2); iSndPos += 2;
            byte[] bytes = Encoding.Default.GetBytes(strParaVal.ToCharArray());
            // The length is the encoded byte count under Encoding.Default, not the character
            // count, so "abc" writes 3 and takes 7 bytes in all.
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)bytes.Length)), 0, byteAdminSnd, iSndPos, 2); iSndPos += 2;
            Array.Copy(Encoding.Default.GetBytes(strParaVal.ToCharArray()), 0, byteAdminSnd, iSndPos, bytes.Length); iSndPos += (Int16)bytes.Length;
        }

        //
        // Add Admin Msg Para (bool)
        //
        public void AddAdminMsgPara(UInt16 usParaID, bool bParaVal)
        {
            //
            // Para ID
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)usParaID)), 0, byteAdminSnd, iSndPos, 2); iSndPos += 2;
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)1)), 0, byteAdminSnd, iSndPos, 2); iSndPos += 2;
            // The bool is sent as one byte, 0x01 for true and 0x00 for false.
            if(bParaVal)
                byteAdminSnd[iSndPos++] = (byte)0x01;
            else
                byteAdminSnd[iSndPos++] = (byte)0x00;
        }

        //
        // Add Admin Msg EOM
        //
        public void AddAdminMsgEOM()
        {
            // Must be the last step before sending: it adds the 2-byte zero terminator, then
            // stores the final cursor as the total size at offset 0, e.g. 30 + one byte parameter
            // (5) + 2 = 37.
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)0)), 0, byteAdminSnd, iSndPos, 2); iSndPos += 2;
            //
            // Total Size
            //
            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)(iSndPos))), 0, byteAdminSnd, 0, 2);
        }

        //
        // Sending Admin Msg Req to UC Server
        //
        public int SendAdminReq()
        {
            if(ucSocket.Connected)
            {
                // Sends iSndPos bytes, which after AddAdminMsgEOM equals the size stored at offset
                // 0.
                int iSendBytes = ucSocket.Send(byteAdminSnd, iSndPos, SocketFlags.None);

                return iSendBytes;
            }
            return 0;
        }

        //
        // Receiving Admin Msg Inf From UC Server
        //
        public int RecvAdminInd()
        {
            if(ucSocket.Connected)
            {
                //
                // receive timeout setting
                //
                ucSocket.SetSocketOption(SocketOptionLevel.Socket , SocketOptionName.ReceiveTimeout , 3000);
            
                // Each call overwrites byteAdminRcv, and the GetAdminMsgPara methods read whatever
                // the last receive left there.
                int iRecvBytes = ucSocket.Receive(byteAdminRcv, byteAdminRcv.Length, SocketFlags.None);

                return iRecvBytes;
            }
            return 0;
        }

        //
        // return the parameter value in the attached msg
        //
        public UInt16 GetAdminMsgParaInt16(UInt16 usParaID)
        {
            // Trusts the total size at offset 0 of the reply and walks parameters from offset 30;
            // an unknown id returns 0, the same as a parameter whose value is 0.
            Int16 iTotalSz = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(byteAdminRcv, 0));

            if(iTotalSz > 30)
            {
                Int16 iPos = 30;

                do
                {
                    Int16 iParaID = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(byteAdminRcv, iPos));
                    Int16 iParaSz = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(byteAdminRcv, iPos+2));

                    if ((UInt16)iParaID == usParaID)
                    {
                        // Reads a 2-byte value right after the id and length fields.
                        return (UInt16)(IPAddress.NetworkToHostOrder(BitConverter.ToInt16(byteAdminRcv, iPos + 4)));
                    }

                    // Skips the 4-byte id and length plus the value, e.g. 30 + 1 + 4 = 35; a
                    // zero-length entry still advances by 4, so the loop always moves forward.
                    iPos += (Int16)(iParaSz+4);

                }while(iPos < iTotalSz);
            }
            return 0;
        }

        //
        // reutn the parameter value in the attached msg
        //
        public UInt32 GetAdminMsgParaInt32(UInt16 usParaID)
        {
            Int16 iTotalSz = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(byteAdminRcv, 0));

            if (iTotalSz > 30)
            {
                Int16 iPos = 30;

                do
                {
                    Int16 iParaID = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(byteAdminRcv, iPos));
                    Int16 iParaSz = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(byteAdminRcv, iPos+2));

                    if ((UInt16)iParaID == usParaID)
                    {
                        // Reads a 4-byte value right after the id and length fields, converted
                        // from network byte order.
                        return (UInt32)(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(byteAdminRcv, iPos + 4)));
                    }

                    iPos += (Int16)(iParaSz+4);

                }while(iPos < iTotalSz);
            }
            return 0;
        }

        //
        // return the parameter value(array format) in the attached msg
        //
        public void GetAdminMsgParaIntArray(UInt16 usParaID, UInt32[,] arrParaVal)
        {
            // Fills arrParaVal in place and returns nothing; the array must be at least 23 by 3,
            // and it is left unchanged when the id is not found.
            Int16 iTotalSz = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(byteAdminRcv, 0));

            if (iTotalSz > 30)
            {
                Int16 iPos = 30;

                do
                {
                    Int16 iParaID = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(byteAdminRcv, iPos));
                    Int16 iParaSz = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(byteAdminRcv, iPos+2));

                    // Unlike the scalar readers, it keeps scanning after a match, so a later
                    // parameter with the same id overwrites the earlier values.
                    if ((UInt16)iParaID == usParaID)
                    {
                        for (int i=0; i<23; i++)
                        {
                            for(int j=0; j<3; j++)
                            {
                                // Values are taken row by row: element [i,j] comes from offset
                                // iPos+4+(i*3+j)*4, so [1,2] is 20 bytes past the value start.
                                arrParaVal[i,j] = (UInt32)(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(byteAdminRcv, iPos+4+(i*3+j)*4))); 
                            }
                        }
                    }

                    iPos += (Int16)(iParaSz+4);

                }while(iPos < iTotalSz);
            }
        }
        #endregion "Common Funtions"
	}
}

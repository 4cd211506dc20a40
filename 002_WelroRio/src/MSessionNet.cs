/*
 * Runs one TCP connection, either as a listening server or as a connecting client, and exchanges
 * line-framed command text and length-counted payloads over it. OpenAsServer or OpenAsClient
 * starts an asynchronous accept or connect. Its callback wraps the socket in one NetworkStream
 * with an Encoding.Default reader and writer, starts a send thread and a receive thread, and
 * reports MS_CONNECT through the handler. SendMessage queues tagged strings that the send thread
 * writes one per cycle. The receive thread drives ReceivedData, a state machine that reads a
 * command line and then the payload it announces. Any read or write failure clears
 * m_bValidMsgConnection, which stops both threads and raises MS_DISCONNECT.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;

namespace WelroRio {

    /// <summary>
    /// Serves at most one peer, because the server closes its listener after the first accept. The
    /// Open methods are protected, so a derived type picks the role and supplies the handler that
    /// receives every event.
    /// </summary>
    public class MSession : System.IDisposable {
        /// <summary>
        /// Set by the Open methods. Close sets UNKNOWN_MODE, so a second Close returns -1 and later
        /// trace lines carry the "[UNKNOWN] " prefix.
        /// </summary>
        private MSESSION_MODE m_msm;
        /// <summary>
        /// Invoked from the accept or connect callback thread and from both worker threads. Close
        /// nulls it first, so no events are raised during teardown.
        /// </summary>
        private RcvMessageHandler m_rmh;

        private Thread m_txThread;
        /// <summary>
        /// Shared by callers of SendMessage and the send thread. Every enqueue and dequeue holds
        /// its monitor. Each entry is a 9-character tag followed by the text to write.
        /// </summary>
        private Queue<string> m_txQueue;
        /// <summary>
        /// Loop flags for the worker threads, changed only by TxThreadStart and RxThreadStart. The
        /// workers also stop on their own once the connection is marked invalid.
        /// </summary>
        private bool m_txActived;
        private Thread m_rxThread;
        private bool m_rxActived;

        /// <summary>
        /// When false, SendFirstMyInfoMessage sends nothing and returns 0.
        /// </summary>
        public bool m_bP2PChat = true;
        /// <summary>
        /// When empty, the server binds to every local address. OpenAsClient parses it whenever a
        /// nonzero local port is given.
        /// </summary>
        private String m_strMyIPAddr = "";
        /// <summary>
        /// Holds the listening socket until OnAccept replaces it with the connected peer socket.
        /// </summary>
        private Socket m_msgSocket;
        /// <summary>
        /// The reader and writer share this stream. Raw payload bytes are read and written on it
        /// directly, while lines go through the writer or through byte-wise reads of the reader's
        /// base stream.
        /// </summary>
        private NetworkStream m_netStream;
        private StreamReader m_streamReader;
        private StreamWriter m_streamWriter;

        /// <summary>
        /// Each worker sleeps this long between cycles. Since one queued entry is sent per cycle,
        /// sending is limited to roughly 20 entries per second.
        /// </summary>
        private int m_txThreadSleep = 50; // 50msec
        private int m_rxThreadSleep = 50; // 50msec
        /// <summary>
        /// Scratch buffer for payload reads. Its length caps each read, so a payload larger than
        /// 16384 bytes takes several reads.
        /// </summary>
        private byte[] m_buffer = new byte[16384];

        // STATE_IDLE : waits for a command line.
        // STATE_BINARY : reads a binary block.
        // STATE_STRING : reads a string line.
        private CONTROL_STATE m_controlState = CONTROL_STATE.STATE_IDLE;
        
        /// <summary>
        /// Set when an IDLE command line picks a payload state. The BINARY, STRING and STREAM
        /// branches do nothing while it is unset.
        /// </summary>
        private bool m_bCommandChecked = false;

        /// <summary>
        /// Collects the decoded text of the current BINARY or STRING payload. It is emptied every
        /// time IDLE reads a new command line.
        /// </summary>
        private StringBuilder m_strBRcvMessage = new StringBuilder();
        /// <summary>
        /// Read by both workers and the direct send methods. Any I/O failure or Close clears it,
        /// and both worker loops then exit.
        /// </summary>
        bool m_bValidMsgConnection = false;
        /// <summary>
        /// Bytes received so far across all packets of the current STREAM transfer. It is reset
        /// only in IDLE.
        /// </summary>
        private Int32 m_nRcvDataSize = 0;
        /// <summary>
        /// Announced payload sizes, parsed from the BINARY and STREAM command lines.
        /// </summary>
        private Int32 m_nTotalSizeOfBinary = 0;
        private Int32 m_nTotalSizeOfStream = 0;

        public MSession() {
            // Only the queue exists before a connection. Socket, stream, reader and writer are
            // created when an accept or connect completes.
            m_txQueue = new Queue<string>();
        }
        
        /// <summary>
        /// Takes effect only if called before OpenAsServer or OpenAsClient.
        /// </summary>
        public void SetMyIPAddr(string strMyIPAddr) {
            m_strMyIPAddr = strMyIPAddr;
        }

        #region IDisposable

        /// <summary>
        /// After Dispose the queue is null, so this instance cannot be opened or sent on again.
        /// </summary>
        public void Dispose() {
            Close();
            m_txQueue = null;
            m_buffer = null;
            m_strBRcvMessage = null;
        }

        #endregion

        /// <summary>
        /// Prefixes every trace line with the current role, so server and client output can be told
        /// apart in one trace log.
        /// </summary>
        protected void MSessionTrace(String strTrace) {
            String strClass = "";
            switch (m_msm) {
                case MSESSION_MODE.SERVER_MODE:
                    strClass = "[SERVER] ";
                    break;
                case MSESSION_MODE.CLIENT_MODE:
                    strClass = "[CLIENT] ";
                    break;
                default:
                    strClass = "[UNKNOWN] ";
                    break;
            }
            strClass = strClass + strTrace;
            System.Diagnostics.Trace.WriteLine(strClass);
        }

        /// <summary>
        /// Returns -1 if bind or listen fails, and 0 once the accept is pending. The connection
        /// itself, and MS_CONNECT or MS_ERROR_TRY_CONNECT, arrive later from OnAccept on a callback
        /// thread.
        /// </summary>
        protected int OpenAsServer(int nMyPortNum, RcvMessageHandler rmh) {
            MSessionTrace(">> OpenAsServer");

            m_msm = MSESSION_MODE.SERVER_MODE;
            m_rmh = rmh;

            IPEndPoint localEp;
            if (m_strMyIPAddr != "") {
                localEp = new IPEndPoint(IPAddress.Parse(m_strMyIPAddr), nMyPortNum);
            }
            else {
                localEp = new IPEndPoint(IPAddress.Any, nMyPortNum);
            }
            
            try {
                m_msgSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                m_msgSocket.Bind(localEp);
                // A backlog of 1 and a single BeginAccept mean only one peer is ever served.
                m_msgSocket.Listen(1);
                m_msgSocket.BeginAccept(new AsyncCallback(OnAccept), m_msgSocket);
            }
            catch (SocketException socketEx) {
                MSessionTrace(socketEx.Message + " " + socketEx.NativeErrorCode);
                return -1;
            }
            catch (Exception ex) {
                MSessionTrace(ex.Message);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Always returns 0. A bad peer address or a bind error is only traced, and success or
        /// failure of the connection is reported later by OnConnect through the handler.
        /// </summary>
        protected int OpenAsClient(int nMyPortNum, String strPeerIPAddr, int nPeerPortNum, RcvMessageHandler rmh) {
            MSessionTrace(">> OpenAsClient");

            m_msm = MSESSION_MODE.CLIENT_MODE;
            m_rmh = rmh;

            try {
                IPEndPoint remoteEp = new IPEndPoint(IPAddress.Parse(strPeerIPAddr), nPeerPortNum);

                m_msgSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                // Port 0 leaves the local endpoint to the system. Otherwise the local address
                // comes from SetMyIPAddr.
                if (nMyPortNum != 0) {
                    IPEndPoint localEp = new IPEndPoint(IPAddress.Parse(m_strMyIPAddr), nMyPortNum);
                    m_msgSocket.Bind(localEp);
                }
                m_msgSocket.BeginConnect(remoteEp, new AsyncCallback(OnConnect), m_msgSocket);

            }
            catch (SocketException socketEx) {
                MSessionTrace(socketEx.Message + " " + socketEx.NativeErrorCode);
            }
            catch (Exception ex) {
                MSessionTrace(ex.Message);
            }

            return 0;
        }

        /// <summary>
        /// Order matters here. The valid flag and handler are cleared before the threads are
        /// aborted, so the abort exceptions caught in the workers raise no MS_DISCONNECT. The
        /// threads are stopped before the streams and socket they use are closed.
        /// </summary>
        public int Close() {
            MSessionTrace(">> Close");
            // Nothing has been opened in this mode, so there is nothing to release.
            if (m_msm == MSESSION_MODE.INIT_MODE) return 0;

            switch (m_msm) {
                case MSESSION_MODE.SERVER_MODE:
                case MSESSION_MODE.CLIENT_MODE:
                    m_bValidMsgConnection = false;
                    m_msm = MSESSION_MODE.UNKNOWN_MODE;
                    m_rmh = null;
                    m_txQueue.Clear();
                    try {
                        TxThreadStart(false);
                        RxThreadStart(false);
                    }
                    catch (Exception ex) {
                        MSessionTrace(ex.Message);
                    }

                    if (m_streamReader != null) {
                        m_streamReader.Close();
                        m_streamReader = null;
                    }
                    if (m_streamWriter != null) {
                        m_streamWriter.Close();
                        m_streamWriter = null;
                    }
                    if (m_netStream != null) {
                        m_netStream.Close();
                        m_netStream = null;
                    }

                    if (m_msgSocket != null) {
                        try {
                            m_msgSocket.Close();
                            m_msgSocket = null;
                        }
                        catch (SocketException socketEx) {
                            MSessionTrace(socketEx.Message + " " + socketEx.NativeErrorCode);
                        }
                        catch (Exception ex) {
                            MSessionTrace(ex.Message);
                        }
                    }

                    // The buffers are cleared rather than dropped, so the instance keeps them.
                    // Dispose is what releases them.
                    if (m_buffer != null) {
                        Array.Clear(m_buffer, 0, m_buffer.Length);
                    }

                    if (m_strBRcvMessage != null) {
                        m_strBRcvMessage.Remove(0, m_strBRcvMessage.Length);
                    }

                    return 0;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Announces this side's local address and port as a line of the form
        /// "IPINFO:&lt;address&gt;;&lt;port&gt;". It is queued without a command line, and the
        /// receiving IDLE branch discards it.
        /// </summary>
        public int SendFirstMyInfoMessage() {
            if (!m_bP2PChat) return 0;
            // Returns -1 when no socket exists yet.
            if (m_msgSocket == null) return -1;

            IPEndPoint lep = (IPEndPoint)m_msgSocket.LocalEndPoint;
            string strSendBuffer = "IPINFO:" + lep.Address + ";" + lep.Port;
            SendMessage(MSEND_MSG_TYPE.MSMT_IPINFO_WRITELN, strSendBuffer, false);

            return 0;
        }

        /// <summary>
        /// Writes immediately on the caller's thread, bypassing the queue and its pacing. On
        /// failure it marks the connection invalid and raises MS_DISCONNECT, which also stops both
        /// workers.
        /// </summary>
        public int SendMessageDirectWriteLine(string strMsg) {
            if (!m_bValidMsgConnection) {
                return -1;
            }
            try {
                m_streamWriter.WriteLine(strMsg);
                m_streamWriter.Flush();
            }
            catch (Exception ex) {
                MSessionTrace("SendMessageDirectWriteLine" + ex.ToString());
                m_bValidMsgConnection = false;
                if (m_rmh != null) {
                    m_rmh(MSESSION_EVENT.MS_DISCONNECT, "", null, 0);
                }
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Raw-byte counterpart of the line writer, suited to STREAM packets. The receiver reads
        /// exactly the count from the preceding size line, so nSize must match that line.
        /// </summary>
        public int SendMessageDirectWrite(byte[] bByteBuffer, int nSize) {
            if (!m_bValidMsgConnection) {
                return -1;
            }
            try {
                m_netStream.Write(bByteBuffer, 0, nSize);
                m_netStream.Flush();
            }
            catch (Exception ex) {
                MSessionTrace("SendMessageDirectWrite" + ex.ToString());
                m_bValidMsgConnection = false;
                if (m_rmh != null) {
                    m_rmh(MSESSION_EVENT.MS_DISCONNECT, "", null, 0);
                }
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Writes nothing itself; it only queues entries for the send thread, so a send failure
        /// shows up later as MS_DISCONNECT. Anything queued before a connection completes is lost,
        /// because starting the send thread clears the queue.
        /// </summary>
        public int SendMessage(MSEND_MSG_TYPE msmt, String strMsg, bool bAutoSendHeaderInfo) {
            MSessionTrace(">> SendMessage");
            String strHeader = "";
            String strCommand = "";

            Monitor.Enter(m_txQueue);

            switch (msmt) {
                case MSEND_MSG_TYPE.MSMT_BINARY_WRITELN:
                    strHeader = "BINARY_LN";
                    // Only BINARY sizes are zero-padded to five digits. The count is the
                    // Encoding.Default byte length, not the character count. Example: a 42-byte
                    // text queues the command "BINARY00042", which the receiver parses back to 42
                    // before reading exactly 42 raw bytes.
                    strCommand = "BINARY_LN" + String.Format("BINARY{0:D5}", Encoding.Default.GetByteCount(strMsg));
                    break;
                case MSEND_MSG_TYPE.MSMT_BINARY_WRITE:
                    strHeader = "BINARY_NL";
                    // The command entry always carries an _LN tag, so even for the no-newline
                    // variants the command line itself ends with a line break.
                    strCommand = "BINARY_LN" + String.Format("BINARY{0:D5}", Encoding.Default.GetByteCount(strMsg));
                    break;
                case MSEND_MSG_TYPE.MSMT_STRING_WRITELN:
                    strHeader = "STRING_LN";
                    strCommand = "STRING_LN" + String.Format("STRING{0}", Encoding.Default.GetByteCount(strMsg));
                    break;
                case MSEND_MSG_TYPE.MSMT_STRING_WRITE:
                    strHeader = "STRING_NL";
                    strCommand = "STRING_LN" + String.Format("STRING{0}", Encoding.Default.GetByteCount(strMsg));
                    break;
                case MSEND_MSG_TYPE.MSMT_STREAM_WRITELN:
                    strHeader = "STREAM_LN";
                    strCommand = "STREAM_LN" + String.Format("STREAM{0}", Encoding.Default.GetByteCount(strMsg));
                    break;
                case MSEND_MSG_TYPE.MSMT_STREAM_WRITE:
                    strHeader = "STREAM_NL";
                    strCommand = "STREAM_LN" + String.Format("STREAM{0}", Encoding.Default.GetByteCount(strMsg));
                    break;
                case MSEND_MSG_TYPE.MSMT_IPINFO_WRITELN:
                    strHeader = "IPINFO_LN";
                    // IPINFO has no announced payload; the tagged text is itself the whole line.
                    strCommand = "";
                    break;
                default:
                    return -1;
            }

            if (strHeader != "") {
                // With bAutoSendHeaderInfo, the size command is queued just ahead of the payload
                // inside the same lock. The peer therefore sees the command line first, and no
                // other SendMessage entry can fall between the two.
                if (bAutoSendHeaderInfo && strCommand != "") {
                    m_txQueue.Enqueue(strCommand);
                }

                m_txQueue.Enqueue(strHeader + strMsg);
            }

            Monitor.Exit(m_txQueue);
            return 0;
        }

        /// <summary>
        /// Runs on a callback thread when a peer connects or when the listener is closed.
        /// </summary>
        private void OnAccept(IAsyncResult iar) {
            MSessionTrace(">> OnAccept");
            try {
                // Close nulls m_msgSocket, so an accept ended by Close returns here without
                // raising any event.
                if (m_msgSocket == null) return;

                Socket listener = (Socket)iar.AsyncState;
                // From here m_msgSocket is the connected peer socket. The listener is closed so
                // that no second peer is accepted.
                m_msgSocket = listener.EndAccept(iar);
                listener.Close();
                m_netStream = new NetworkStream(m_msgSocket);

                // Noname Main Stream
                m_streamReader = new StreamReader(m_netStream, Encoding.Default);
                m_streamWriter = new StreamWriter(m_netStream, Encoding.Default);

                // Valid before the threads start: each ends at once on a connection not (yet) valid.
                m_bValidMsgConnection = true;
                TxThreadStart(true);
                RxThreadStart(true);

                // Queued only after the send thread has started, because starting it clears the
                // queue.
                SendFirstMyInfoMessage();

                if (m_rmh != null) {
                    m_rmh(MSESSION_EVENT.MS_CONNECT, "", null, 0);
                }
            }
            catch (SocketException socketEx) {
                MSessionTrace(socketEx.Message + " " + socketEx.NativeErrorCode);
                if (m_rmh != null) {
                    // Only socket errors are reported as MS_ERROR_TRY_CONNECT; other failures are
                    // just traced.
                    m_rmh(MSESSION_EVENT.MS_ERROR_TRY_CONNECT, "", null, 0);
                }
            }
            catch (Exception ex) {
                MSessionTrace(ex.Message);
            }
        }

        /// <summary>
        /// Same setup as OnAccept, for the client side. A refused or unreachable peer surfaces from
        /// EndConnect as a SocketException and is reported as MS_ERROR_TRY_CONNECT.
        /// </summary>
        private void OnConnect(IAsyncResult iar) {
            MSessionTrace(">> OnConnect");
            try {
                m_msgSocket = (Socket)iar.AsyncState;
                m_msgSocket.EndConnect(iar);

                m_netStream = new NetworkStream(m_msgSocket);
                // Noname Main Stream
                m_streamReader = new StreamReader(m_netStream, Encoding.Default);
                m_streamWriter = new StreamWriter(m_netStream, Encoding.Default);

                // Valid before the threads start: each ends at once on a connection not (yet) valid.
                m_bValidMsgConnection = true;
                TxThreadStart(true);
                RxThreadStart(true);

                SendFirstMyInfoMessage();

                if (m_rmh != null) {
                    m_rmh(MSESSION_EVENT.MS_CONNECT, "", null, 0);
                }
            }
            catch (SocketException socketEx) {
                MSessionTrace(socketEx.Message + " " + socketEx.NativeErrorCode);
                if (m_rmh != null) {
                    m_rmh(MSESSION_EVENT.MS_ERROR_TRY_CONNECT, "", null, 0);
                }
            }
            catch (Exception ex) {
                MSessionTrace(ex.Message);
            }
        }

        /// <summary>
        /// Start is ignored while a thread is already running. Both start and stop empty the queue,
        /// so pending messages never survive a reconnect or a Close.
        /// </summary>
        private void TxThreadStart(bool bStart) {
            if (bStart) {
                MSessionTrace(">> TxThreadStart -> true");
                if (m_txActived) return;

                m_txQueue.Clear();
                m_txActived = true;
                m_txThread = new Thread(new ThreadStart(SendMessageProcess));
                m_txThread.Start();
            }
            else {
                MSessionTrace(">> TxThreadStart -> false");
                if (!m_txActived) return;

                m_txQueue.Clear();
                m_txActived = false;
                // Abort ends the thread even if it is blocked in a write. The resulting exception
                // lands in the worker's catch, which fires no event because Close has already
                // nulled the handler.
                m_txThread.Abort();
                m_txThread = null;
            }
        }

        private void RxThreadStart(bool bStart) {
            if (bStart) {
                MSessionTrace(">> RxThreadStart -> true");
                if (m_rxActived) return;

                m_rxActived = true;
                m_rxThread = new Thread(new ThreadStart(RcvMessageProcess));
                m_rxThread.Start();
            }
            else {
                MSessionTrace(">> RxThreadStart -> false");
                if (!m_rxActived) return;

                m_rxActived = false;
                // The receive thread is usually blocked inside a byte-wise read, which only an
                // abort or a closed stream ends.
                m_rxThread.Abort();
                m_rxThread = null;
            }
        }

        /// <summary>
        /// Sends at most one queued entry per cycle, so an auto-headered message, which uses two
        /// entries, needs about two cycles. The write happens while the queue lock is held, so
        /// SendMessage callers wait during a slow write.
        /// </summary>
        private void SendMessageProcess() {
            try {
                MSessionTrace(">> SendMessageProcess");
                string strMsgPiece = "";
                string strHeader = "";
                string strData = "";

                while (m_txActived) {
                    if (!m_bValidMsgConnection) break;

                    Monitor.Enter(m_txQueue);
                    try {
                    if ((m_txQueue.Count > 0) && (m_msgSocket != null) && m_msgSocket.Connected) {
                        strMsgPiece = m_txQueue.Dequeue();
                        // Every entry starts with the 9-character tag that SendMessage always
                        // adds.
                        strHeader = strMsgPiece.Substring(0, 9);
                        strData = strMsgPiece.Substring(9, strMsgPiece.Length - 9);
                        
                        switch (strHeader) {
                            case "BINARY_LN":
                                // The byte count in the BINARY command excludes this line break.
                                // After the receiver reads the counted bytes, the break is left
                                // over and arrives in IDLE as an empty line, which is skipped.
                                m_streamWriter.WriteLine(strData);
                                m_streamWriter.Flush();
                                break;
                            case "BINARY_NL":
                                byte[] ba = System.Text.Encoding.Default.GetBytes(strData);
                                m_streamWriter.Write(strData);
                                m_streamWriter.Flush();
                                break;
                            case "STRING_LN":
                                m_streamWriter.WriteLine(strData);
                                m_streamWriter.Flush();
                                break;
                            case "STRING_NL":
                                // No line break follows, so the receiver's STRING branch waits
                                // until a later line break ends the line.
                                m_streamWriter.Write(strData);
                                m_streamWriter.Flush();
                                break;
                            case "STREAM_LN":
                                m_streamWriter.WriteLine(strData);
                                m_streamWriter.Flush();
                                break;
                            case "STREAM_NL":
                                m_streamWriter.WriteLine(strData);
                                m_streamWriter.Flush();
                                break;
                            case "IPINFO_LN":
                                m_streamWriter.WriteLine(strData);
                                m_streamWriter.Flush();
                                break;
                            default:
                                break;
                        }
                    }
                    }
                    finally {
                        Monitor.Exit(m_txQueue);
                    }

                    Thread.Sleep(m_txThreadSleep);
                }
            }
            catch (SocketException socketEx) {
                m_bValidMsgConnection = false;
                MSessionTrace(socketEx.Message + " " + socketEx.NativeErrorCode);
                if (m_rmh != null) {
                    m_rmh(MSESSION_EVENT.MS_DISCONNECT, "", null, 0);
                }
            }
            catch (Exception ex) {
                m_bValidMsgConnection = false;
                MSessionTrace(ex.Message);
                if (m_rmh != null) {
                    m_rmh(MSESSION_EVENT.MS_DISCONNECT, "", null, 0);
                }
            }
        }

        /// <summary>
        /// ReceivedData blocks inside its reads, so each cycle handles one command line or one
        /// payload step. The loop exits when Close clears m_rxActived or a failure clears the valid
        /// flag. ReceivedData handles its own errors; the catches here only trace.
        /// </summary>
        private void RcvMessageProcess() {
            try {
                MSessionTrace(">> RcvMessageProcess");

                while (m_rxActived) {
                    if ((m_msgSocket != null) && m_msgSocket.Connected) {
                        if (!m_bValidMsgConnection)
                            break;
                        ReceivedData();
                    }

                    Thread.Sleep(m_rxThreadSleep);
                }
            }
            catch (SocketException socketEx) {
                MSessionTrace(socketEx.Message + " " + socketEx.NativeErrorCode);
            }
            catch (Exception ex) {
                MSessionTrace(ex.Message);
            }
        }

        /// <summary>
        /// Reads byte by byte from the reader's base stream instead of calling ReadLine, so the
        /// StreamReader never buffers ahead and later payload reads on m_netStream miss no bytes.
        /// The decoder keeps state between bytes, so a multi-byte character is emitted once its
        /// last byte arrives.
        /// </summary>
        private string ReadLineMSession(StreamReader streamReader) {
            int timeOut = 20000;

            string temp = "";
            byte[] cbyte = new byte[1];
            byte[] prevByte = new byte[1];
            prevByte[0] = 0;
            Decoder decoder = Encoding.Default.GetDecoder();
            char[] chars = new char[Encoding.Default.GetMaxCharCount(1)];

            // Gives up after 20000 bytes without a line break and returns an empty string. The
            // bytes consumed until then are discarded.
            while (timeOut-- > 0) {
                // A zero-byte read means the peer has closed. ReceivedData catches the IOException
                // and reports MS_DISCONNECT.
                if (streamReader.BaseStream.Read(cbyte, 0, cbyte.Length) <= 0) {
                    throw new IOException("Connection closed by peer");
                }
                if (cbyte[0] == '\n') {
                    // Drops the carriage return only when it immediately precedes the newline:
                    // "abc\r\n" yields "abc", and "abc\n" also yields "abc".
                    if (prevByte[0] == '\r') {
                        int len = temp.Length;
                        temp = temp.Remove(len - 1, 1);
                        return temp;
                    }
                    else {
                        return temp;
                    }
                }
                else {
                    prevByte[0] = cbyte[0];
                    temp += new string(chars, 0, decoder.GetChars(cbyte, 0, 1, chars, 0));
                }
            }

            return "";
        }

        /// <summary>
        /// Runs one step of the receive state machine per call: IDLE reads a command line and picks
        /// a state, and a later call reads the payload. Example: the lines "STRING5" and "hello"
        /// take two calls and end with MS_READ_STRING carrying "hello". Any exception clears the
        /// valid flag and raises MS_DISCONNECT.
        /// </summary>
        private void ReceivedData() {
            try {
                if (!m_bValidMsgConnection) return;
                MSessionTrace(">> ReceivedData");

                switch (m_controlState) {
                    case CONTROL_STATE.STATE_IDLE:
                        m_nRcvDataSize = 0;
                        m_strBRcvMessage.Remove(0, m_strBRcvMessage.Length);

                        MSessionTrace(">> ReadLine Start");
                        string strCommandBuf = ReadLineMSession(m_streamReader);
                        MSessionTrace(strCommandBuf);
                        MSessionTrace(">> ReadLine End");

                        // Empty lines, such as the break left over after a BINARY payload, are
                        // skipped and the state stays IDLE.
                        if (strCommandBuf.Length != 0) {
                            // The first six characters name the command and the rest is its size.
                            // A nonempty line shorter than six characters throws and is handled as
                            // a disconnect. An unrecognised command leaves the state IDLE.
                            string strCommand = strCommandBuf.Substring(0, 6);
                            strCommandBuf = strCommandBuf.Remove(0, 6);

                            switch (strCommand) {
                                case "BINARY":
                                    // Convert.ToInt32 accepts leading zeros, so "00042" parses as
                                    // 42. A non-numeric size throws and ends the connection.
                                    m_nTotalSizeOfBinary = Convert.ToInt32(strCommandBuf);
                                    m_bCommandChecked = true;
                                    m_controlState = CONTROL_STATE.STATE_BINARY;
                                    break;
                                case "STREAM":
                                    m_nTotalSizeOfStream = Convert.ToInt32(strCommandBuf);
                                    m_bCommandChecked = true;
                                    m_controlState = CONTROL_STATE.STATE_STREAM;
                                    break;
                                // The size after STRING is not used; the payload is whatever the
                                // next nonempty line holds.
                                case "STRING":
                                    m_bCommandChecked = true;
                                    m_controlState = CONTROL_STATE.STATE_STRING;
                                    break;
                                case "IPINFO": // IP & port info of the peer is ignored
                                    m_controlState = CONTROL_STATE.STATE_IDLE;
                                    break;
                            }
                        }
                        break;
                    case CONTROL_STATE.STATE_BINARY:
                        MSessionTrace(">> CONTROL_STATE.STATE_BINARY");
                        Int32 nOneBuffReadSize = 0;
                        Int32 nReadSizeTotal = 0;

                        if (m_bCommandChecked == true) {
                            while (nReadSizeTotal < m_nTotalSizeOfBinary) {
                                Array.Clear(m_buffer, 0, m_buffer.Length);

                                // Each read asks for at most the remaining count, so it never
                                // consumes bytes past the payload. Example: with 20000 announced,
                                // the first read asks for 16384; if it returns all of them, the
                                // next read asks for 3616.
                                if (m_buffer.Length <= (m_nTotalSizeOfBinary - nReadSizeTotal))
                                {
                                    nOneBuffReadSize = m_netStream.Read(m_buffer, 0, m_buffer.Length);
                                    MSessionTrace("FULL " + nOneBuffReadSize.ToString());
                                }
                                else
                                {
                                    nOneBuffReadSize = m_netStream.Read(m_buffer, 0, (m_nTotalSizeOfBinary - nReadSizeTotal));
                                    MSessionTrace("LEFT " + nOneBuffReadSize.ToString());
                                }

                                if (nOneBuffReadSize <= 0) {
                                    throw new IOException("Connection closed by peer");
                                }

                                // Each chunk is decoded on its own and appended. The whole text is
                                // delivered once, with MS_READ_BINSTR, after the count is reached.
                                m_strBRcvMessage.Append(Encoding.Default.GetString(m_buffer, 0, nOneBuffReadSize));

                                nReadSizeTotal += nOneBuffReadSize;
                                Thread.Sleep(1);
                            }

                            if (m_rmh != null) {
                                m_rmh(MSESSION_EVENT.MS_READ_BINSTR, m_strBRcvMessage.ToString(), null, 0);
                            }
                            m_bCommandChecked = false;
                            m_controlState = CONTROL_STATE.STATE_IDLE;
                        }
                        break;
                    case CONTROL_STATE.STATE_STREAM:
                        MSessionTrace(">> CONTROL_STATE.STATE_STREAM");
                        Int32 nOnPacketReadSize = 0;
                        Int32 nOnePacektReadSize = 0;
                        Int32 nPacketReadSize = 0;

                        // Each call reads one STREAM packet: a line holding the packet size, then
                        // exactly that many raw bytes, passed to the handler chunk by chunk.
                        if (m_bCommandChecked) {
                            string strOnePacketSize = ReadLineMSession(m_streamReader);

                            // An empty size line leaves the state unchanged, so the next call
                            // reads another line.
                            if (strOnePacketSize == "")
                                return;

                            try {
                                nOnPacketReadSize = Convert.ToInt32(strOnePacketSize);
                            }
                            catch (Exception) {
                                // An unparsable size clears the valid flag without raising an
                                // event. Both worker loops then stop at their next check.
                                m_bValidMsgConnection = false;
                                return;
                            }
                            MSessionTrace("nOnPacektReadSize = " + nOnPacketReadSize.ToString());
                            while (nPacketReadSize < nOnPacketReadSize) {
                                Array.Clear(m_buffer, 0, m_buffer.Length);
                                if (m_buffer.Length <= (nOnPacketReadSize - nPacketReadSize)) {
                                    nOnePacektReadSize = m_netStream.Read(m_buffer, 0, m_buffer.Length);
                                    MSessionTrace("FULL " + nOnePacektReadSize.ToString());
                                }
                                else {
                                    nOnePacektReadSize = m_netStream.Read(m_buffer, 0, (nOnPacketReadSize - nPacketReadSize));
                                    MSessionTrace("LEFT " + nOnePacektReadSize.ToString());
                                }
                                if (nOnePacektReadSize <= 0) {
                                    throw new IOException("Connection closed by peer");
                                }
                                nPacketReadSize += nOnePacektReadSize;
                                if (m_rmh != null) {
                                    // The handler receives m_buffer itself, which is cleared and
                                    // refilled on the next read, so it must use or copy the bytes
                                    // before returning.
                                    m_rmh(MSESSION_EVENT.MS_READ_STREAM, "", m_buffer, nOnePacektReadSize);
                                }
                            }
                            m_nRcvDataSize += nOnPacketReadSize;
                            MSessionTrace("m_nTotalSizeOfStream = " + m_nTotalSizeOfStream.ToString());
                            MSessionTrace("nReadSizeTotal = " + nPacketReadSize.ToString());
                            MSessionTrace("m_nRcvDataSize = " + m_nRcvDataSize.ToString());

                            // Example: a total of 20000 sent as packets of 16384 and 3616. After
                            // the first packet 16384 < 20000, so the state stays STREAM; after the
                            // second the count reaches 20000 and the state returns to IDLE. A
                            // final MS_READ_STREAM with a null buffer and size 0 marks the end of
                            // the transfer.
                            if (m_nRcvDataSize >= m_nTotalSizeOfStream) {
                                m_controlState = CONTROL_STATE.STATE_IDLE;
                                MSessionTrace("파일 받기 끝....END");
                                if (m_rmh != null) {
                                    m_rmh(MSESSION_EVENT.MS_READ_STREAM, "", null, 0);
                                }
                            }
                            else {
                                MSessionTrace("파일 받기 계속 CONTIUE");
                            }
                        }
                        break;
                    case CONTROL_STATE.STATE_STRING:
                        MSessionTrace(">> CONTROL_STATE.STATE_STRING");
                        if (m_bCommandChecked) {
                            // An empty line leaves the state STRING, so the message is the first
                            // nonempty line that follows.
                            string strMessage = ReadLineMSession(m_streamReader);
                            if (strMessage.Length != 0) {
                                MSessionTrace(strMessage);
                                m_strBRcvMessage.Append(strMessage);
                                if (m_rmh != null) {
                                    m_rmh(MSESSION_EVENT.MS_READ_STRING, m_strBRcvMessage.ToString(), null, 0);
                                }
                                m_bCommandChecked = false;
                                m_controlState = CONTROL_STATE.STATE_IDLE;
                            }
                        }
                        break;
                }
            }
            catch (SocketException socketEx) {
                // Socket errors also reset the parse state to IDLE; other failures leave the state
                // as it was.
                m_nTotalSizeOfBinary = 0;
                m_nRcvDataSize = 0;
                m_controlState = CONTROL_STATE.STATE_IDLE;
                MSessionTrace(socketEx.Message + " " + socketEx.NativeErrorCode);
                m_bValidMsgConnection = false;
                if (m_rmh != null) {
                    m_rmh(MSESSION_EVENT.MS_DISCONNECT, "", null, 0);
                }
            }
            catch (Exception ex) {
                m_bValidMsgConnection = false;
                MSessionTrace(ex.Message);
                if (m_rmh != null) {
                    m_rmh(MSESSION_EVENT.MS_DISCONNECT, "", null, 0);
                }
            }
        }
    }
}

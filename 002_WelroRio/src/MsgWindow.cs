/*
 * Receives WM_COPYDATA messages on a Windows CE message window, copies each payload into a managed
 * byte array and routes it by its dwData code to the UCClientHandler given at construction. Code
 * 1004 is parsed as a TUcMsg, turned into hex, checked against its own length prefix and passed to
 * OnReceiveMsgFromServer. Code 1005 is parsed as a TucSession, and its string form goes to
 * OnReceiveCollabMsgFromClient. Other messages fall through to the base window procedure.
 */
namespace WelroRio
{
    using Microsoft.WindowsCE.Forms;
    using System.Runtime.InteropServices;

    public class MsgWindow : MessageWindow
    {
        public const int WM_CLOSE = 0x10;
        public const int WM_COPYDATA = 0x4a;
        /// <summary>
        /// WndProc calls this handler without a null check, so the constructor argument must not be
        /// null.
        /// </summary>
        private UCClientHandler m_clsMsgHandler;

        public MsgWindow(UCClientHandler clsHandler)
        {
            this.m_clsMsgHandler = clsHandler;
        }

        public static void dllCallBack(int nValue1, int nValue2, int nSize)
        {
            // Ignores its three arguments and only shows a fixed message box; its signature
            // matches CallbackFunc.
            System.Windows.Forms.MessageBox.Show("dllCallBack function is called");
        }

        protected override void WndProc(ref Message m)
        {
            long xHexLen;
            long xByteLen;
            switch (m.Msg)
            {
                case WM_COPYDATA:

                    COPYDATASTRUCT xCds = new COPYDATASTRUCT();
                    xCds = (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));
                    if (xCds.dwData > 0)
                    {
                        if (xCds.dwData == 1004)
                        {
                            byte[] xBufData = new byte[xCds.cbData];
                            // The sender's buffer is valid only while this message is being
                            // handled, so its cbData bytes are copied out before any parsing.
                            Marshal.Copy(xCds.lpData, xBufData, 0, xCds.cbData);
                            TUcMsg xReceiveMsg = new TUcMsg(xBufData);
                            int nAllLength = xReceiveMsg.MsgSize;
                            int nMsgID = xReceiveMsg.MsgType;

                            // MsgSize must lie within MsgData, because ConvBufToHex is then asked
                            // to convert that many bytes; if it does not, the method returns
                            // without calling base.WndProc.
                            if (xReceiveMsg.MsgData == null || nAllLength < 0 || nAllLength > xReceiveMsg.MsgData.Length) return;

                            string strData = CCommonFunctionsLib.ConvBufToHex(xReceiveMsg.MsgData, xReceiveMsg.MsgSize);
                            // The length prefix needs at least four hex characters, or Substring
                            // would throw.
                            if (strData == null || strData.Length < 4) return;
                            xHexLen = long.Parse(CCommonFunctionsLib.HexToIntStr(strData.Substring(0, 4)));
                            // The prefix value minus 2 is the byte count expected after the
                            // prefix. If the prefix yields 10, 8 bytes, so at least 16 hex
                            // characters, must remain.
                            xByteLen = xHexLen - 2;
                            strData = strData.Remove(0, 4);
                            xHexLen = strData.Length;

                            if (xHexLen < (xByteLen * 2)) return;

                            this.m_clsMsgHandler.OnReceiveMsgFromServer(strData);
                        }
                        else if (xCds.dwData == 1005)
                        {
                            byte[] xBufData = new byte[xCds.cbData];
                            Marshal.Copy(xCds.lpData, xBufData, 0, xCds.cbData);
                            TucSession xSession = new TucSession(xBufData);
                            string strCollabData = xSession.GetDataInStr();
                            this.m_clsMsgHandler.OnReceiveCollabMsgFromClient(strCollabData);
                        }
                        else if (xCds.dwData == 1006)
                        {
                            byte[] xBufData = new byte[xCds.cbData];
                            Marshal.Copy(xCds.lpData, xBufData, 0, xCds.cbData);
                            TUcMsg xReceiveMsg = new TUcMsg(xBufData);
                            int nAllLength = xReceiveMsg.MsgSize;
                            int nMsgID = xReceiveMsg.MsgType;

                            if (xReceiveMsg.MsgData == null || nAllLength < 0 || nAllLength > xReceiveMsg.MsgData.Length) return;

                            string strData = CCommonFunctionsLib.ConvBufToHex(xReceiveMsg.MsgData, xReceiveMsg.MsgSize);
                        }
                    }
                    break;
                case WM_CLOSE:
                    break;
            }
            base.WndProc(ref m);
        }

        public delegate void CallbackFunc(int nVallue1, int nValue2, int nSize);
    }
}

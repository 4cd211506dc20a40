/*
 * Declares the native entry points of UCProtocolMobile.dll as static P/Invoke methods; the class
 * holds no state, so each call goes straight to the library. With CharSet.Auto, string and
 * StringBuilder arguments are marshaled as Unicode on Windows CE. The functions cover registering
 * a window handle, sending string or binary messages, server and address setup, network adapter
 * queries, session invite, answer and disconnect, and shutdown.
 */
namespace WelroRio
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    public class UCProtocolWrapper
    {
        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern int dllSetUCCWindowHandle(System.IntPtr hWnd);

        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern int dllPtcToUCSSendMsgStr(string Data);

        /// <summary>
        /// nSize is passed alongside the array as the number of bytes the native side reads from
        /// bData.
        /// </summary>
        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern int dllPtcToUCSSendMsgBin(byte[] bData, int nSize);

        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern void dllPtcToUCSEventProcess();

        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern int dllAppExit();

        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern int dllSetServerIP(string strServerIP, int nSize);

        /// <summary>
        /// For StringBuilder [Out] arguments the native code writes into a buffer of the builder's
        /// current capacity, so callers must create them with enough capacity beforehand. bMacAddr
        /// must likewise be allocated before the call.
        /// </summary>
        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern int dllGetMyBestIP([In] string strServerIP, [Out] StringBuilder strMyBestIP, [Out] byte[] bMacAddr);

        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern int dllGetMyBestIPEx([In] string strServerIP, [Out] StringBuilder strAdapterName, [Out] StringBuilder strAdapterDesciption, [Out] StringBuilder strMyBestIP);

        /// <summary>
        /// pIdx is passed by reference, so the native side can both read it and change it for the
        /// caller.
        /// </summary>
        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern int dllGetAllNICInfo(ref int pIdx, [In, Out] StringBuilder strAdapterIP, [In, Out] StringBuilder strAdapterDesciption, [In, Out] StringBuilder strAdapterName);

        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern int dllSetFromURI(string strFromKey, string strFromIP, int nSize, int nSessionRelayRequest);

        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern int dllPtcToUCSRegister();

        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern int dllPtcInviteSession(int nAppType, string strToKey, string strData);

        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern int dllPtcInviteSessionAnswer(int nCallId, int nAppType, string strData);

        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern int dllPtcDisconnectSession(int nCallId);

        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern int dllPtcCloseDll();

        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern int dllPtcStackManipulate(int nCmd, string strUserDefinedNIC, string strServerIP);

        [DllImport("UCProtocolMobile.dll", CharSet = CharSet.Auto)]
        public static extern int dllPtcAddToRTable(int nWhichServer, string strServerIP, string strMyHostIP);
    }

}

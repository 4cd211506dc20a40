using System;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.IO.Ports;

namespace WelroRio
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// MainTab名称
        /// </summary>
        public enum MAINTAB
        {
            /// <summary>
            /// MyInformation
            /// </summary>
            MAINTAB_MYINFO,

            /// <summary>
            /// Presence Tab
            /// </summary>
            MAINTAB_PRESENCE,

            /// <summary>
            /// Call Tab
            /// </summary>
            MAINTAB_CALL,

            /// <summary>
            /// ImList
            /// </summary>
            MAINTAB_IMLIST,

            /// <summary>
            /// Log Tab
            /// </summary>
            MAINTAB_LOG,

            /// <summary>
            /// END
            /// </summary>
            MAINTAB_END
        }

        #region Define Call mode

        /// <summary>
        /// 
        /// CALLMODE
        /// CALLMODEの定義(MyInformation部)
        /// MyInformation部の詳細状態を設定する
        /// 
        /// </summary>
        public enum CALLMODE
        {
            /// <summary>
            /// Identify status
            /// 理状態
            /// </summary>
            CALLMODE_IDLE = 0,

            /// <summary>
            /// dialing status
            /// 発状態
            /// </summary>
            CALLMODE_RINGBACK,

            /// <summary>
            /// ringing status
            /// 了状態
            /// </summary>
            CALLMODE_OFFERING,

            /// <summary>
            /// Ongoing conversation status
            /// 中状態
            /// </summary>
            CALLMODE_TALKING,

            /// <summary>
            /// Each group call status
            /// けル包括呼状態
            /// </summary>
            CALLMODE_GROUPCALL,
            /// <summary>
            /// Each PTT status
            /// けル PTT状態
            /// </summary>
            CALLMODE_PTT,
            /// <summary>
            /// Phone mode (Disable or Enable)
            /// 
            /// 電話機能オン時、MyInformation画面全体がオフ表示となる。
            /// </summary>
            CALLMODE_PHONEMODE,
            /// <summary>
            /// end
            /// 
            /// 終了
            /// </summary>
            CALLMODE_END,

            // Names FormMain.9 (screen layouts) and FormMain.11 (call events) use. CONSULTCALL and
            // CONFERENCECALL have no value in the code: they follow CALLMODE_END, and
            // CONFERENCECALL is the highest mode ChangeCallMode lays out.
            OUTGOING = CALLMODE_RINGBACK,
            INCOMING = CALLMODE_OFFERING,
            CONNECTED = CALLMODE_TALKING,
            GROUPCALL = CALLMODE_GROUPCALL,
            PTTCALL = CALLMODE_PTT,
            CONSULTCALL = CALLMODE_END + 1,
            CONFERENCECALL = CALLMODE_END + 2,
            CALLMODE_DIAL = OUTGOING,
            CALLMODE_REPLY = INCOMING,
            CALLMODE_CONNECT = CONNECTED,
            CALLMODE_FORWARD = CONSULTCALL,
            CALLMODE_CONFERENCE = CONFERENCECALL
        }

        #endregion

        #region Define number sending mode

        /// <summary>
        /// 
        /// Transmit DIGITSENDMODE
        /// 送出桁数モード
        /// Transmit Digit number mode
        /// 
        /// 送出桁数モード、大桁数と桁上送出モード）
        /// Transmit number mode and overlap Digit number transmission mode
        /// 送出桁数モード、大桁数を桁上送出モード
        /// 
        /// </summary>
        public enum DIGITSENDMODE
        {
            /// <summary>
            /// 大桁送出モード
            /// Overall transmission mode
            /// 大桁送出モード
            /// 
            /// </summary>
            DIGITSEND_ENBLOC = 0,
            /// <summary>
            /// 桁上り送出モード
            /// Overlap transmission mode
            /// 桁上送出モード
            /// 
            /// </summary>
            DIGITSEND_OVERLAP
        }

        #endregion

        /// <summary>
        /// UCSPresence部内のCell部の機能ボ タンの種を定義する
        /// Define seed of button of function of Cell part interior of UCSPresence part
        /// UCSPresence部内のCell部の機能ボタンの種別を定義する
        /// </summary>
        private enum UCSPresCellBtnType
        {
            /// <summary>
            /// 機能ボ ン、デスク電 type buttons
            /// Function button, desk telephone type button
            /// 機能ボタン、デスクフォンタイプのボタン
            /// </summary>
            CELL_BTNTYPE_DESKPHONE=0,
            /// <summary>
            /// 機能ボ ン、携帯電 type buttons
            /// Function button, mobile telephone type button
            /// 機能ボタン、携帯電話タイプのボタン
            /// </summary>
            CELL_BTNTYPE_CELLPHONE,
            /// <summary>
            /// 機能ボ ン、IMwidth is  type buttons
            /// Function button, IM window buttons
            /// 機能ボタン、IMウィンドウタイプのボタン
            /// </summary>
            CELL_BTNTYPE_IM,
            /// <summary>
            /// 機能ボタン、Dialogウィンドウ
            /// Function button, Dialog window
            /// Dialog window, the function button
            /// </summary>
            CELL_BTNTYPE_USERINFO
        }

        #region Image lists

        /// <summary>
        /// These image lists are static, so they are created once at type load and shared by every
        /// FormMain instance.
        /// </summary>
        static public ImageList imgListIM = new ImageList();

        static public ImageList imgListPhone=new ImageList();

        static public ImageList imgListLogsType = new ImageList();

        #endregion

        /// <summary>
        /// Refer more strange multi language class
        /// Reference multilingual classes
        /// 参照 多言 Gurasu
        /// Default is 0. Japanese 
        /// Default 0. Japanese
        /// Default is 0. Japanese
        /// </summary>
        static public MultiLangClass multiLang = new MultiLangClass(0);

        /// <summary>
        /// the application exe path it will be saved
        /// The application exe file path that will be stored
        /// exe file application path is stored by
        /// </summary>
        static public string strAppPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// Text string of status ( keep neighborhood exactly autonomous small letter large letter : assert )
        /// Text strings for status (strictly recommendation case sensitive: assertion)
        /// State of text strings ( maintain strictly autonomous cases: assertion)
        /// </summary>
        static public string[] strIMStatusString = new string[8];

        /// <summary>
        /// Text string table of terminal status (if it changes, definition goes wrong)
        /// Text strings of the terminal state ( changes, the definition of an abnormality )
        /// Text strings of terminal state ( changes in the definition of abnormality)
        /// </summary>
        static public string[] strPhoneStatusString = new string[15];

        #region Members for sound

        #region Hook struct dcl
        /// <summary>
        /// C# structs use sequential layout by default. If this is passed to native code, the field
        /// order and the 32-bit uint widths set each field's offset and must not change.
        /// </summary>
        public struct _MEMORYSTATUS
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            public uint dwTotalPhys;
            public uint dwAvailPhys;
            public uint dwTotalPageFile;
            public uint dwAvailPageFile;
            public uint dwTotalVirtual;
            public uint dwAvailVirtual;
        }


        #endregion

        
        #endregion

        #region Subroutine

        #region 通知機能の実装

        /// <summary>
        /// このメソッドが呼ばれるとメッセージウィンドウを　ちら　出
        /// 
        /// If this method is called and the message window floating out
        /// Present this method is called seat message window.
        /// </summary>
        /// <param name="strTitle">message box title</param>
        /// <param name="strBody">message box body string</param>
        public void PopupWindowInformation(string strTitle, string strBody)
        {
            // Windows Forms controls may only be created and touched on the thread that owns the
            // form. Calls from other threads are handed to the UI thread here, and Invoke blocks
            // the caller until the popup has been shown.
            if (InvokeRequired)
            {
                Invoke(new OnPopupWindowInformation(PopupWindowInformation), new object[] { strTitle, strBody });
                // Without this return the worker thread would also run the code below and create a
                // popup off the UI thread.
                return;
            }

            // The cursor is reset so a wait cursor left by the caller does not stay over the
            // popup.
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // A body over 80 characters gets the big popup, and 80 or fewer gets the small one, so
            // 81 characters go big and exactly 80 go small. A null body throws here, so callers
            // must pass a string.
            if (strBody.Length > 80)
            {
                // Only one big popup is kept. A newer message replaces the shown one even if its
                // ten-second timer has not fired yet.
                if (frmPopupBig!=null)
                {
                // Popup window free
                // Free the Popup window
                // Popup window fee
                    frmPopupBig.Dispose();
                    // Clearing the field before constructing keeps a disposed form from being
                    // disposed again if the constructor below throws.
                    frmPopupBig=null;
                    
                }


                frmPopupBig = new FormPopupBig();

                // Type of icon
                // Type of icon
                frmPopupBig.IconType = ICON_TYPE.ICONTYPE_ALERT;


                // Title string
                // The title column
                frmPopupBig.TitleText = strTitle;

                // Body
                // The text body
                frmPopupBig.BodyText = strBody;

                // For the closing timer the timer period set the flag. This method doesn't work if there isn't the designation of the Timerinterval. 
                // Set the closed timer timer period and flag If the Given Timerinterval, this method does not work. 
                // To close this interval is specified and closed timer is effective. If there is no designation of Timerinterval then this method does not work.
                frmPopupBig.ClosingTimerInterval = 10000;
                // 10000 ms is ten seconds. The interval is assigned first, then the timer is
                // switched on.
                frmPopupBig.EnableClosingTimer = true;

                // display now the window 
                // Popup window drawing
                frmPopupBig.Show(); 

                // The two popups are tracked separately, so showing a big popup leaves any open
                // small popup in place.
                return;

            }
            
            // Only one small popup is kept. A newer short message replaces the shown one before
            // its timer runs out.
            if(frmPopupSmall!=null)
            {
            // Popup window で free
            // delete the existing Popup window
            // delete the existing Popup window.
                frmPopupSmall.Dispose();
                // Clearing the field before constructing keeps a disposed form from being disposed
                // again if the constructor below throws.
                frmPopupSmall=null;
                    
            }
                
                
            
            frmPopupSmall = new FormPopupSmall();

            // Type of icon
            // Icon type
            frmPopupSmall.IconType = ICON_TYPE.ICONTYPE_ALERT;


            // Title string
            // Title string
            frmPopupSmall.TitleText = strTitle;

            // Body
            // body text
            frmPopupSmall.BodyText = strBody;

            // For the closing timer the timer period set the flag. This method doesn't work if there isn't the designation of the Timerinterval. 
            // Set the closed timer timer period and flag. If not specified interval Timerinterval this method does not work. 
            // To specify this will be effective when the closed timer interval. If there is no  Timerinterval designation, the method doesn't work.
            frmPopupSmall.ClosingTimerInterval = 10000;
            // 10000 ms is ten seconds. The interval is assigned first, then the timer is switched
            // on.
            frmPopupSmall.EnableClosingTimer = true;

            // display now the window
            // show popup window 
            frmPopupSmall.Show();               


        }

        #endregion

        /// <summary>
        /// The body is empty, so trace calls produce no output and cost only the evaluation of
        /// their argument.
        /// </summary>
        private void DebugTrace(string strTrace)
        {
        }

        #endregion

    }
}

/*
 * Drives one instant-message chat window, either a one-to-one (P2P) chat or a group room, on top
 * of an MSessionHandler that does the networking. Incoming peer text, join/leave notices and local
 * sends all become rows in the Resco AdvancedList, each drawn through a row template keyed by text
 * color and wrapped line count. Line counts come from an offscreen multiline TextBox queried with
 * edit-control messages. Public entry points marshal themselves onto the UI thread, share the
 * member table, session object and status flags, and ClearIMForm resets all of them so the form
 * can be reused for another session.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using Microsoft.WindowsCE.Forms;
using System.Windows.Forms;
using Resco.Controls.OutlookControls;
using Resco.Controls.AdvancedList;
using System.Runtime.InteropServices;

namespace WelroRio
{
    public partial class FormIM : Form
    {
        /// <summary>
        /// Native SendMessage from the Windows CE core library, used only to query the offscreen
        /// TextBox's line layout.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Set back to FORM_TYPE_INVALID by ClearIMForm; P2P versus group decides title format,
        /// send guards and whether SHOW/HIDE commands go to the peer.
        /// </summary>
        public IM_FORM_TYPE m_FormType = IM_FORM_TYPE.FORM_TYPE_INVALID;

        public bool m_bFirstMessage = true;
        /// <summary>
        /// bIamInClosedWindow is true while this form is hidden; ShowIMWindow clears it, while
        /// HideIMWindow and ClearIMForm set it.
        /// </summary>
        public bool bPeerInClosedWindow = true;
        public bool bIamInClosedWindow = true;

        /// <summary>
        /// Text colors per message kind; the color also feeds the template key in GetTemplateIndex,
        /// so each distinct color gets its own row templates.
        /// </summary>
        public Color m_crSay = Color.Gray;
        public Color m_crMyText = Color.Black;
        public Color m_crPeerTextDefault = Color.Black;
        public Color m_crPeerExit = Color.Red;
        public Color m_crJoined = Color.Pink;
        public Color m_crLeft = Color.Brown;
        public Color m_crNoMember = Color.SeaGreen;
        public Color m_crSessionMaking = Color.BlueViolet;
        public Color m_crSessionTimeOut = Color.Red;
        /// <summary>
        /// Fixed five-slot member table; a slot counts as occupied when its strUserKey is not "",
        /// and ClearIMForm blanks every slot rather than shrinking the array.
        /// </summary>
        public IM_MEMBER_INFO[] m_imMemberInfo;

        /// <summary>
        /// '#'-joined names of every row template created so far, searched by GetTemplateIndex
        /// before it adds a new template.
        /// </summary>
        private string strTemplateNameAll = "";
        public string m_strRoomKey = "";
        public string m_strChatServerIPAddr = "";
        /// <summary>
        /// Colon-separated queue of member keys that GetNextInviteeKeyForAdhoc consumes one at a
        /// time.
        /// </summary>
        public string m_strNewKeyAddForAdhocAllList = "";

        /// <summary>
        /// Standard Win32 edit-control message codes used by GetStringArray to read how the TextBox
        /// wrapped a message.
        /// </summary>
        private const int EM_GETFIRSTVISIBLELINE = 206;
        private const int EM_GETLINECOUNT = 186;
        private const int EM_LINELENGTH = 193;
        private const int EM_LINEINDEX = 187;
        private const int EM_GETLINE = 196;
        /// <summary>
        /// Pixel height given to each wrapped line when a row template is sized, so a row's height
        /// is this times its line count.
        /// </summary>
        private const int ONE_LINE_HEIGHT = 34;
        private MSessionHandler m_msHandler;        

        /// <summary>
        /// Makes IM_LogForChatting run only once per session, whichever side speaks first; reset by
        /// ClearIMForm.
        /// </summary>
        public bool m_bLeftLog = false;
        public bool m_bIMInUse = false;
        public IM_ROOM_STATUS m_roomStatus;
        public MIMSession m_mIMSession;
        public int m_iPortForInvitor;
        /// <summary>
        /// Set when the response-wait timer fires; after that, Close resets the form directly
        /// instead of hiding or asking to leave.
        /// </summary>
        private bool m_bInvitorTimeOut = false;

        /// <summary>
        /// Layout sizes captured before the soft keyboard ever shows, so inputPanel1_EnabledChanged
        /// can subtract the keyboard height and later restore them.
        /// </summary>
        private int ipanelInputBoxTop;
        private int ibdrPanelBodyHeight;
        private int iRescoAdvListIMHeight;

        public int START_pAccessMChatReq = 0;
        public int m_iChatServerPort = 0;
        /// <summary>
        /// Tracks Activated/Deactivate; a peer message plays the notify sound only while this is
        /// false.
        /// </summary>
        private bool m_bFormActivated = false;
              
        /// <summary>
        /// InitializeComponent must run first, since everything after it reads or changes
        /// designer-created controls.
        /// </summary>
        public FormIM(MSessionHandler msHandler)
        {
            InitializeComponent();            
            
            this.m_msHandler = msHandler;

            m_imMemberInfo = new IM_MEMBER_INFO[5];            
            // InitIMForm captures the unshifted layout sizes and sizes the hidden measuring box to
            // match the list.
            InitIMForm();

            ipanelInputBoxTop = panelInputBox.Top;
            ibdrPanelBodyHeight = bdrPanelBody.Height;

            // Replaces the designer's bordered buttons with bitmap skins; the three chat-box
            // pieces stack to frame the text box.
            rescoImgBtnTitle.ImageVgaDefault = WelroRio.Properties.Resources.sub_bar_bg_1;
            rescoImgBtnTitle.BorderEnabled = false;

            rescoImgBtnChatBoxTop.ImageVgaDefault = WelroRio.Properties.Resources.chatting_box_top;
            rescoImgBtnChatBoxTop.BorderEnabled = false;
            rescoImgBtnChatBoxMiddle.ImageVgaDefault = WelroRio.Properties.Resources.chatting_box_middle;
            rescoImgBtnChatBoxMiddle.BorderEnabled = false;
            rescoImgBtnChatBoxBottom.ImageVgaDefault = WelroRio.Properties.Resources.chatting_box_buttom;
            rescoImgBtnChatBoxBottom.BorderEnabled = false;
            txtbChatBox.BorderStyle = BorderStyle.None;


            rescoImgBtnSend.ImageVgaDefault = WelroRio.Properties.Resources.bt_chatting_send_normal;
            rescoImgBtnSend.ImageVgaPressed = WelroRio.Properties.Resources.bt_chatting_send_touch;
            rescoImgBtnSend.BorderEnabled = false;
            rescoImgBtnSend.TextDefault = "Send";

            rescoImgBtnTitle.Enabled = true;
                        
        }

        /// <summary>
        /// Returns the form to its unused state so it can serve a new session.
        /// </summary>
        public void ClearIMForm()
        {
            // Called from other threads, so it re-invokes itself on the thread that owns the form
            // before touching controls.
            if (this.InvokeRequired)
                Invoke(new OnClearIMForm(this.ClearIMForm));
            else
            {
                // Hiding runs before the session is closed, so a P2P form can still send
                // COMMAND:HIDE through the live session.
                this.HideIMWindow();      
                               
                m_bIMInUse = false;
                m_roomStatus = IM_ROOM_STATUS.ROOM_STATUS_INVALID;                
                m_FormType = IM_FORM_TYPE.FORM_TYPE_INVALID;
                m_bFirstMessage = true;

                // Blanks each slot instead of replacing the array, which makes
                // GetCurrentMemberCount return 0 afterwards.
                for (int i = 0; i < m_imMemberInfo.Length; i++)
                {
                    m_imMemberInfo[i].strUserKey = "";
                    m_imMemberInfo[i].strUserID = "";
                    m_imMemberInfo[i].strUserName = "";
                    m_imMemberInfo[i].strPhoneNumber = "";
                }

                // Drops the chat rows but keeps the row templates and strTemplateNameAll, so later
                // messages reuse existing templates.
                this.rescoAdvListIMOutMsg.DataRows.Clear();
                
                // Any exception from closing or disposing the session is swallowed so the rest of
                // the reset still runs.
                try
                {
                    if (m_mIMSession != null)
                    {
                        m_mIMSession.Close();
                        m_mIMSession.Dispose();
                        m_mIMSession = null;
                    }

                }
                catch (Exception)
                {
                }
                
                START_pAccessMChatReq = 0;
                m_strRoomKey = "";
                bIamInClosedWindow = true;
                m_bLeftLog = false;
                menuItemAddMembers.Enabled = false;
                // Stops a pending response-wait timeout so it cannot post a timeout notice into
                // the next session.
                TimerResponceWait.Enabled = false;

                m_bInvitorTimeOut = false;
            }
        }

        /// <summary>
        /// Shows the form on the UI thread and, when a session exists, rebuilds the title and, for
        /// P2P, tells the peer with COMMAND:SHOW.
        /// </summary>
        public void ShowIMWindow()
        {
            if (this.InvokeRequired)
                Invoke(new OnShowIMWindow(this.ShowIMWindow));
            else
            {
                bIamInClosedWindow = false;                
                this.Show();

                if (m_mIMSession != null)
                {
                    MakeIMTitle();

                    if (m_FormType == IM_FORM_TYPE.FORM_TYPE_P2P)
                        m_msHandler.IM_SendCommandMsg(m_mIMSession.m_iImFormIndex, "COMMAND:SHOW");
                }
                // Reset on every show, so the next message is treated as the first one after
                // reopening.
                m_bFirstMessage = true;
            }
        }

        /// <summary>
        /// Hides the form; for a P2P session it also sends COMMAND:HIDE so the peer knows this
        /// window is closed.
        /// </summary>
        public void HideIMWindow()
        {
            if (this.InvokeRequired)
                Invoke(new OnHideIMWindow(this.HideIMWindow));
            else
            {
                bIamInClosedWindow = true;
                this.Hide();
                if (m_mIMSession != null)
                {
                    if (m_FormType == IM_FORM_TYPE.FORM_TYPE_P2P)
                        m_msHandler.IM_SendCommandMsg(m_mIMSession.m_iImFormIndex, "COMMAND:HIDE");
                }
            }


        }

        /// <summary>
        /// Counts occupied slots; for example keys "", "K1", "", "K2", "" give 2.
        /// </summary>
        public int GetCurrentMemberCount()
        {
            int i;
            int iRet = 0;
            for (i = 0; i < m_imMemberInfo.Length; i++)
            {
                if (m_imMemberInfo[i].strUserKey != "")
                    iRet++;
            }

            return iRet;
        }
        
        /// <summary>
        /// True only for a P2P form whose table holds exactly one member and that member's key
        /// equals strKey.
        /// </summary>
        public bool IsP2PFormForKey(string strKey)
        {
            if (m_FormType != IM_FORM_TYPE.FORM_TYPE_P2P)
                return false;

            if (GetCurrentMemberCount() != 1)
                return false;

            for (int i = 0; i < m_imMemberInfo.Length; i++)
            {
                if (m_imMemberInfo[i].strUserKey == strKey)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the title from the first slot that has both a key and a non-empty name; a group
        /// room also appends the member count, e.g. "IM,N(3)" for three members whose first named
        /// one is N.
        /// </summary>
        public void MakeIMTitle()
        {
            if (this.InvokeRequired)
                Invoke(new OnMakeIMTitle(this.MakeIMTitle));
            else
            {
                string strTitleName = "IM";
                int i;
                // If no slot has a name yet, the title stays "IM" (P2P) or "IM(count)" (group).
                if (m_FormType == IM_FORM_TYPE.FORM_TYPE_P2P)
                {
                    for (i = 0; i < m_imMemberInfo.Length; i++)
                    {
                        if ((m_imMemberInfo[i].strUserKey != "") &&
                            (m_imMemberInfo[i].strUserName != "") &&
                            (m_imMemberInfo[i].strUserName != null)
                            )
                        {
                            strTitleName = strTitleName + "," + m_imMemberInfo[i].strUserName;
                            break;
                        }
                    }
                }
                else
                {
                    for (i = 0; i < m_imMemberInfo.Length; i++)
                    {
                        if ((m_imMemberInfo[i].strUserKey != "") &&
                            (m_imMemberInfo[i].strUserName != "") &&
                            (m_imMemberInfo[i].strUserName != null)
                            )
                        {
                            strTitleName = strTitleName + "," + m_imMemberInfo[i].strUserName;
                            break;
                        }
                    }
                    strTitleName = strTitleName + "(" + GetCurrentMemberCount().ToString() + ")";                    
                }

                rescoImgBtnTitle.TextDefault = strTitleName;

                // Adding members is enabled only when this side is the inviting side of the
                // session.
                if (m_mIMSession != null)
                {
                    if (m_mIMSession.m_mimsm == MIMSESSION_MODE.INVITOR_MODE)
                        menuItemAddMembers.Enabled = true;
                }   
            }

        }

        /// <summary>
        /// Saves the layout sizes used for keyboard shifting and makes the hidden TextBox match the
        /// list's width and the chat box font, so its measurements match what the list will show.
        /// </summary>
        private void InitIMForm()
        {
            ipanelInputBoxTop = panelInputBox.Top;
            ibdrPanelBodyHeight = bdrPanelBody.Height;
            iRescoAdvListIMHeight = rescoAdvListIMOutMsg.Height;

            txtbHiddenForOutMsg.Width = rescoAdvListIMOutMsg.Width;
            txtbHiddenForOutMsg.Left = rescoAdvListIMOutMsg.Left;
            txtbHiddenForOutMsg.Font = txtbChatBox.Font;            

            rescoAdvListIMOutMsg.BackColor = Color.White;

        }

        /// <summary>
        /// Replaces the designer's English menu and button text with strings from the shared
        /// multi-language table; runs from FormIM_Load.
        /// </summary>
        public void LoadLanguageText()
        {            
            rescoImgBtnSend.TextDefault = FormMain.multiLang.GetStringByID("im_msg_send");
            menuItemBack.Text = FormMain.multiLang.GetStringByID("common_close");
            menuItem1.Text = FormMain.multiLang.GetStringByID("common_menu");
            menuItemShowTemplate.Text = FormMain.multiLang.GetStringByID("im_menu_show_template");
            menuItemAtdList.Text = FormMain.multiLang.GetStringByID("im_menu_adt_list");
            menuItemAddMembers.Text = FormMain.multiLang.GetStringByID("im_menu_add_a_member");
        }        

        /// <summary>
        /// Wraps the message the way the list would show it and returns the number of wrapped
        /// lines; strSeperated receives each line's text.
        /// </summary>
        private int GetStringArray(out string[] strSeperated, MyIMCtrlAttribute myImCtrlAttr)
        {
         
            // Offscreen multiline TextBox given the message font and list width, so the native
            // edit control does the word wrapping; the handle is created when Handle is first
            // read.
            TextBox txtTest = new TextBox();
            txtTest.Font = myImCtrlAttr.ft;
            txtTest.Text = myImCtrlAttr.strOriginMsg;
            txtTest.Multiline = true;
            txtTest.Height = 40;
            txtTest.Width = rescoAdvListIMOutMsg.Width;   

            // EM_GETLINECOUNT returns the number of lines after wrapping, e.g. 2 when the text is
            // a little wider than the list.
            int linecount = SendMessage(new IntPtr(txtTest.Handle.ToInt32()), EM_GETLINECOUNT, new IntPtr(), new IntPtr());

            strSeperated = new string[linecount];

            byte[] byteMsg = Encoding.Default.GetBytes(myImCtrlAttr.strOriginMsg);

            // For each line, EM_LINEINDEX gives the offset where the line starts and
            // EM_LINELENGTH, given that offset, gives its length; those two slice the line out of
            // the message bytes.
            for (int i = 0; i < linecount; i++)
            {
                int index = SendMessage(new IntPtr(txtTest.Handle.ToInt32()), EM_LINEINDEX, (IntPtr)i, new IntPtr());
                int lineLength = SendMessage(new IntPtr(txtTest.Handle.ToInt32()), EM_LINELENGTH, (IntPtr)index, new IntPtr()); 
                string strTemp = Encoding.Default.GetString(byteMsg, index, lineLength);
                strSeperated[i] = strTemp;
            }

            // The measuring box is disposed on every call; only the count and the sliced strings
            // are kept.
            txtTest.Dispose();
            txtTest = null;

            return linecount;
        }

        /// <summary>
        /// Returns the name of the first slot whose key matches and whose name is not empty, or ""
        /// when none does.
        /// </summary>
        public string GetUserNameByKey(string fromPeerKey)
        {
            string strUsernameRet = "";
            for (int i = 0; i < m_imMemberInfo.Length; i++)
            {
                if ((m_imMemberInfo[i].strUserKey == fromPeerKey) &&
                    (m_imMemberInfo[i].strUserName != "") &&
                    (m_imMemberInfo[i].strUserName != null)
                    )
                    return m_imMemberInfo[i].strUserName;
            }

            return strUsernameRet;
        }

        /// <summary>
        /// Posts a timestamped "joined" or "left" notice in the join or leave color; P2P forms show
        /// no such notices.
        /// </summary>
        public void MemberJoinedOrLeft(string strPeerKey, bool bJoined)
        {
            if (this.InvokeRequired)
                Invoke(new OnMemberJoinedOrLeft(this.MemberJoinedOrLeft), strPeerKey, bJoined);
            else
            {
                if (m_FormType == IM_FORM_TYPE.FORM_TYPE_P2P)
                    return;                

                MyIMCtrlAttribute myCtrlAttr = new MyIMCtrlAttribute();
                myCtrlAttr.ft = txtbHiddenForOutMsg.Font;
                myCtrlAttr.iWidth = txtbHiddenForOutMsg.Width;

                if (bJoined)
                {
                    myCtrlAttr.cr = m_crJoined;
                    myCtrlAttr.strOriginMsg = "[" + DateTime.Now.ToString()
                        + "]" + GetUserNameByKey(strPeerKey) + " " + FormMain.multiLang.GetStringByID("im_has_joined");                                        
                    
                }
                else
                {
                    myCtrlAttr.cr = m_crLeft;
                    myCtrlAttr.strOriginMsg = "[" + DateTime.Now.ToString()
                        + "]" + GetUserNameByKey(strPeerKey) + " " + FormMain.multiLang.GetStringByID("im_has_left");
                }

                AppendTextToListSays(myCtrlAttr);
            }

        }

        /// <summary>
        /// Shows a peer message as two rows: a gray "[time]name says" header, then the text itself
        /// in the color the sender chose.
        /// </summary>
        public void ShowPeerMessage(string fromPeerKey, string strIMMsg, Color cr)
        {
            if (this.InvokeRequired)
                Invoke(new OnShowPeerMessage(this.ShowPeerMessage), fromPeerKey, strIMMsg, cr);
            else
            {
                MyIMCtrlAttribute myCtrlAttr = new MyIMCtrlAttribute();
                myCtrlAttr.cr = m_crSay;
                myCtrlAttr.ft = this.txtbHiddenForOutMsg.Font;
                myCtrlAttr.iWidth = this.txtbHiddenForOutMsg.Width;
                myCtrlAttr.strOriginMsg = "[" + DateTime.Now.ToString()
                        + "]" + GetUserNameByKey(fromPeerKey) + " " + FormMain.multiLang.GetStringByID("im_says");
                this.AppendTextToListSays(myCtrlAttr);

                // The same attribute object is reused for the second row; only color and text
                // change.
                myCtrlAttr.cr = cr;
                myCtrlAttr.ft = this.txtbHiddenForOutMsg.Font;
                myCtrlAttr.iWidth = this.txtbHiddenForOutMsg.Width;
                myCtrlAttr.strOriginMsg = strIMMsg;
                this.AppendTextToList(myCtrlAttr);

                // The first message in either direction triggers one chat log entry for the member
                // in slot 0.
                if (!m_bLeftLog)
                {
                    m_bLeftLog = true;
                    m_msHandler.IM_LogForChatting(m_imMemberInfo[0].strUserKey,
                        m_imMemberInfo[0].strUserName);
                }

                // Plays the notify sound only when this form is not the active window.
                if (!m_bFormActivated)
                {
                    m_msHandler.m_frmMainWnd.PlayEffectiveSound(EFFECT_SOUND_TYPE.SOUND_IMNOTIFY);
                }
            }
        }

        /// <summary>
        /// Adds a header or notice row; it works like AppendTextToList and exists so both can be
        /// invoked separately across threads.
        /// </summary>
        private void AppendTextToListSays(MyIMCtrlAttribute myCtrlAttr)
        {
            if (this.InvokeRequired)
                Invoke(new OnAppendTextToListSays(this.AppendTextToListSays), myCtrlAttr);
            else
            {
                string[] strs;
                int iNumberOfLine = this.GetStringArray(out strs, myCtrlAttr);
                // The row's template sets its color and height, so the line count must be measured
                // before the row is added.
                int myTemplNameInRow = GetTemplateIndex(myCtrlAttr.ft, myCtrlAttr.cr, iNumberOfLine);


                Resco.Controls.AdvancedList.Row row2 = new Resco.Controls.AdvancedList.Row();
                string msg2 = myCtrlAttr.strOriginMsg;
                row2.TemplateIndex = myTemplNameInRow;
                row2.StringData = new string[] { msg2 };

                this.rescoAdvListIMOutMsg.DataRows.Add(row2);

                // Scrolls so the newly added row is visible.
                rescoAdvListIMOutMsg.EnsureVisible(row2);

            }
        }

        /// <summary>
        /// Adds a message body row, sized to its wrapped line count, and scrolls to it.
        /// </summary>
        private void AppendTextToList(MyIMCtrlAttribute myCtrlAttr)
        {
            if (this.InvokeRequired)
                Invoke(new OnAppendTextToList(this.AppendTextToList), myCtrlAttr);
            else
            {

                string[] strs;
                int iNumberOfLine = this.GetStringArray(out strs, myCtrlAttr);
                Trace.WriteLine(iNumberOfLine.ToString());
                int myTemplNameInRow = GetTemplateIndex(myCtrlAttr.ft, myCtrlAttr.cr, iNumberOfLine);


                Resco.Controls.AdvancedList.Row row2 = new Resco.Controls.AdvancedList.Row();
                row2.TemplateIndex = myTemplNameInRow;
                row2.StringData = new string[] { myCtrlAttr.strOriginMsg };

                this.rescoAdvListIMOutMsg.DataRows.Add(row2);

                rescoAdvListIMOutMsg.EnsureVisible(row2);

            }
        }

        /// <summary>
        /// Returns the index of a row template for this color and line count, creating and
        /// registering one if none exists yet.
        /// </summary>
        private int GetTemplateIndex(Font ft, Color cr, int iNumberOfLine)
        {
            // Key is "rt" plus zero-padded R, G, B and the line count; Color.Gray with 2 lines
            // gives "rt128128128_02".
            string strKeySearch = "rt" + string.Format("{0:D3}{1:D3}{2:D3}_{3:D2}",
                                                        cr.R, cr.G, cr.B, iNumberOfLine);
            int iRetIdx = 0;
            // Each stored name is the key plus "_" plus the template index, e.g.
            // "rt128128128_02_03".
            string[] strsRT = this.strTemplateNameAll.Split('#');
            foreach (string str in strsRT)
            {
                if (str == "")
                    continue;

                // A name whose start equals the key matches; the digits after the following
                // underscore are the stored index, so "rt128128128_02_03" returns 3.
                if (strKeySearch == str.Substring(0, strKeySearch.Length))
                {
                    string strRight1 = str.Substring(strKeySearch.Length + 1);
                    iRetIdx = int.Parse(str.Substring(strKeySearch.Length + 1));
                    return iRetIdx;
                }
            }

            // No match: build a template with the requested text color on white, sized to the line
            // count.
            Resco.Controls.AdvancedList.RowTemplate rt = new Resco.Controls.AdvancedList.RowTemplate();
            rt.ForeColor = cr;
            rt.BackColor = Color.White;
            // Height is one line height times the line count, e.g. 34 * 2 = 68 pixels.
            rt.Height = ONE_LINE_HEIGHT * iNumberOfLine;
            // The new template will sit at the current end of the list's templates, so the current
            // count becomes its index and the suffix of its name.
            iRetIdx = this.rescoAdvListIMOutMsg.Templates.Count;
            rt.Name = strKeySearch + string.Format("_{0:D2}", iRetIdx);

            Resco.Controls.AdvancedList.TextCell cell = new Resco.Controls.AdvancedList.TextCell();
            // Width -1 leaves the cell width to the control, while the height fills the whole row.
            cell.Bounds = new System.Drawing.Rectangle(0, 0, -1, rt.Height);
            cell.Name = "TextCell" + rt.Name;
            cell.TextFont = ft;
            rt.CellTemplates.Add(cell);

            this.rescoAdvListIMOutMsg.Templates.Add(rt);
            // Records the name so the next lookup with this color and line count finds it.
            if (strTemplateNameAll == "")
                strTemplateNameAll = rt.Name;
            else
                strTemplateNameAll += "#" + rt.Name;


            return iRetIdx;
        }

        /// <summary>
        /// Close menu: after an invitation timeout the form is fully reset; a P2P chat is only
        /// hidden and its session kept; a group chat asks for confirmation before leaving the room.
        /// </summary>
        private void menuItemBack_Click(object sender, EventArgs e)
        {
            if (m_bInvitorTimeOut)
            {
                this.ClearIMForm();
                return;
            }

           
            if (m_FormType == IM_FORM_TYPE.FORM_TYPE_P2P)
                HideIMWindow();            
            else
            {
                DialogResult result = MessageBox.Show(
                    FormMain.multiLang.GetStringByID("im_session_will_end"),
                    FormMain.multiLang.GetStringByID("im_text"), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes)
                {
                    // The handler is asked to take this form's session out of the room identified
                    // by m_strRoomKey.
                    m_msHandler.IM_PleaseLetMeOutAndSayBye(m_mIMSession.m_iImFormIndex, (int)m_FormType, m_strRoomKey);
                }
            }
        }

        /// <summary>
        /// Moves the input box up by the soft keyboard's height and shrinks the body and list to
        /// match, then restores the saved sizes when the keyboard closes.
        /// </summary>
        private void inputPanel1_EnabledChanged(object sender, EventArgs e)
        {
            if (inputPanel1.Enabled)
            {
                // With the designer layout, a keyboard 160 pixels high moves the input box top
                // from 594 to 434.
                this.panelInputBox.Top = ipanelInputBoxTop - inputPanel1.Bounds.Height;
                this.bdrPanelBody.Height = ibdrPanelBodyHeight - inputPanel1.Bounds.Height;
                this.rescoAdvListIMOutMsg.Height = iRescoAdvListIMHeight - inputPanel1.Bounds.Height;
            }
            else
            {
                this.panelInputBox.Top = ipanelInputBoxTop;
                this.bdrPanelBody.Height = ibdrPanelBodyHeight;
                this.rescoAdvListIMOutMsg.Height = iRescoAdvListIMHeight;
            }

            // Scrolls to the last row so the newest message stays visible after the list is
            // resized.
            rescoAdvListIMOutMsg.EnsureVisible(rescoAdvListIMOutMsg.DataRows.Count - 1);

            this.rescoAdvListIMOutMsg.Refresh();
            this.bdrPanelBody.Refresh();
        }

        /// <summary>
        /// The soft keyboard follows chat-box focus, which in turn triggers
        /// inputPanel1_EnabledChanged.
        /// </summary>
        private void txtbChatBox_GotFocus(object sender, EventArgs e)
        {
            inputPanel1.Enabled = true;
        }

        private void txtbChatBox_LostFocus(object sender, EventArgs e)
        {
            inputPanel1.Enabled = false;
        }

        /// <summary>
        /// Sends the chat box text: empty text does nothing; otherwise it shows a header row and
        /// the text locally, clears the box and hands the text to the handler.
        /// </summary>
        private void rescoImgBtnSend_Click(object sender, EventArgs e)
        {
            string strText = txtbChatBox.Text;
            if (strText == "")
                return;

            MyIMCtrlAttribute myCtrlAttr = new MyIMCtrlAttribute();
            myCtrlAttr.cr = m_crSay;
            myCtrlAttr.ft = this.txtbHiddenForOutMsg.Font;
            myCtrlAttr.iWidth = this.txtbHiddenForOutMsg.Width;
            
            // A group room with no members gets a local notice instead of a send.
            if (m_FormType != IM_FORM_TYPE.FORM_TYPE_P2P)
            {
                if (GetCurrentMemberCount() == 0)
                {
                    myCtrlAttr.cr = m_crNoMember;
                    myCtrlAttr.strOriginMsg = FormMain.multiLang.GetStringByID("im_no_member_here");
                    AppendTextToListSays(myCtrlAttr);
                    return;
                }
            }
            else
            {
                // In P2P, an unnamed slot 0 means the session is still being set up, so a notice
                // is shown and nothing is sent.
                if ((m_imMemberInfo[0].strUserName == "") || (m_imMemberInfo[0].strUserName == null))
                {
                    myCtrlAttr.cr = m_crSessionMaking;
                    myCtrlAttr.strOriginMsg = FormMain.multiLang.GetStringByID("im_session_making");
                    AppendTextToListSays(myCtrlAttr);
                    return;
                }    

            }

            myCtrlAttr.strOriginMsg = "[" + DateTime.Now.ToString() + "]" + m_msHandler.GetMyFirstNameFrom() + " " + FormMain.multiLang.GetStringByID("im_says"); ;
            AppendTextToListSays(myCtrlAttr);
            myCtrlAttr.cr = m_crMyText;
            myCtrlAttr.ft = this.txtbHiddenForOutMsg.Font;
            myCtrlAttr.iWidth = this.txtbHiddenForOutMsg.Width;
            myCtrlAttr.strOriginMsg = strText;
            AppendTextToList(myCtrlAttr);
            // strText was read before the box is cleared, so the handler still gets the typed
            // text, sent with the chat box's color and font.
            this.txtbChatBox.Text = "";
            m_msHandler.IM_SendIMMsg(this, strText, this.txtbChatBox.ForeColor, this.txtbChatBox.Font);

            // Same one-time chat log as for incoming messages, here triggered when this side
            // speaks first.
            if (!m_bLeftLog)
            {
                m_bLeftLog = true;
                m_msHandler.IM_LogForChatting(m_imMemberInfo[0].strUserKey,
                    m_imMemberInfo[0].strUserName);
            }

        }

        /// <summary>
        /// Lets the user pick a template and puts its text into the chat box without sending it.
        /// </summary>
        private void menuItemShowTemplate_Click(object sender, EventArgs e)
        {
            FormIMTemplateSel frmIMTemplateSel = new FormIMTemplateSel(true);
            if (frmIMTemplateSel.ShowDialog() == DialogResult.OK)
            {
                txtbChatBox.Text = frmIMTemplateSel.m_strTemplate;
            }
            frmIMTemplateSel.Dispose();
            frmIMTemplateSel = null;
        }

        /// <summary>
        /// Asks the handler to show the attendee list for this form's session.
        /// </summary>
        private void menuItemAtdList_Click(object sender, EventArgs e)
        {            
            m_msHandler.IM_ShowIMAtdList(m_mIMSession.m_iImFormIndex);
        }

        /// <summary>
        /// Picks a member and asks the handler to re-invite them into this session; the key gets a
        /// trailing ':' like the colon-separated key lists used here.
        /// </summary>
        private void menuItemAddMembers_Click(object sender, EventArgs e)
        {
            FormSearchMember frmSearchMember = new FormSearchMember(m_msHandler.m_frmMainWnd, m_msHandler.m_mClientHandler, SEARCH_MEMBER_FORM_TYPE.SEARCH_MEMBER_FORM_IM_OR_FS);
            
            if (frmSearchMember.ShowDialog() == DialogResult.OK)
            {
                m_msHandler.IMS_ReinviteMembers(m_mIMSession.m_iImFormIndex, (frmSearchMember.selectedMemberHexKey + ":"));
            }
        }

        /// <summary>
        /// True when any member slot already holds this key.
        /// </summary>
        public bool IsMeberAlreadyInAdc(string strHexKey)
        {
            for (int i = 0; i < m_imMemberInfo.Length; i++)
            {
                if (m_imMemberInfo[i].strUserKey == strHexKey)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Takes keys from the front of m_strNewKeyAddForAdhocAllList, dropping those already in
        /// the room, and returns the first new one.
        /// </summary>
        public string GetNextInviteeKeyForAdhoc()
        {
            // For "A1:B2:" the split is "A1", "B2", ""; the trailing empty piece ends the walk.
            string[] strSplit = m_strNewKeyAddForAdhocAllList.Split(':');
            int count = strSplit.Length;
            int i = 0;
            string strRet = "";
            for (i = 0; i < count; i++)
            {
                strRet = strSplit[i];
                // An empty piece means the list is used up, so it is cleared and "" is returned.
                if (strSplit[i] == "")
                {
                    m_strNewKeyAddForAdhocAllList = "";
                    return "";
                }

                // Keys already in the room are removed and skipped; a new key is removed too and
                // returned, so repeated calls walk the list.
                if (IsMeberAlreadyInAdc(strRet))
                    m_strNewKeyAddForAdhocAllList = m_strNewKeyAddForAdhocAllList.Replace(strRet + ":", "");
                else
                {
                    m_strNewKeyAddForAdhocAllList = m_strNewKeyAddForAdhocAllList.Replace(strRet + ":", "");
                    return strRet;
                }

            }

            return "";
        }

        /// <summary>
        /// Language strings are applied when the form first loads.
        /// </summary>
        private void FormIM_Load(object sender, EventArgs e)
        {
            LoadLanguageText();
        }

        /// <summary>
        /// The form's active state decides whether an incoming message also plays the notify sound.
        /// </summary>
        private void FormIM_Activated(object sender, EventArgs e)
        {
            m_bFormActivated = true;
        }

        private void FormIM_Deactivate(object sender, EventArgs e)
        {
            m_bFormActivated = false;
        }

        /// <summary>
        /// Fires once after the designer's 5000 ms interval: it stops itself, posts a session
        /// timeout notice and marks the invitation as timed out.
        /// </summary>
        private void TimerResponceWait_Tick(object sender, EventArgs e)
        {
            TimerResponceWait.Enabled = false;

            MyIMCtrlAttribute myCtrlAttr = new MyIMCtrlAttribute();
            myCtrlAttr.ft = this.txtbHiddenForOutMsg.Font;
            myCtrlAttr.iWidth = this.txtbHiddenForOutMsg.Width;

            myCtrlAttr.cr = m_crSessionTimeOut;
            myCtrlAttr.strOriginMsg = FormMain.multiLang.GetStringByID("im_session_timeout");
            AppendTextToListSays(myCtrlAttr); 
            // From here on, the Close menu resets the form directly.
            m_bInvitorTimeOut = true;
        }
    }
}

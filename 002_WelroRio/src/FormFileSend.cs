/*
 * Drives a file-send screen. The user picks a recipient through a member search dialog and a file
 * through a file browser, and each choice is shown in the single row of a grid. Send then asks the
 * session handler to invite that peer and switches the buttons into a waiting state. A timer
 * (30000 ms, set in the form layout) reports a time-out unless a status update arrives first,
 * because every status update stops it. The public Update methods may be called from other
 * threads, so each re-invokes itself on the UI thread before touching controls. SetupInitStatus is
 * the single place that flips the buttons between idle and requesting states.
 */
using System;
using System.Windows.Forms;

namespace WelroRio
{
    public partial class FormFileSend : Form
    {
        /// <summary>
        /// These three are set together by SetPeerUserInfo; only the peer key is passed on when
        /// sending, and the name is what the grid shows.
        /// </summary>
        public string m_strPeerKey = "";
        public string m_strUserName = "";
        public string m_strUserID = "";

        /// <summary>
        /// Holds the full path returned by the browser, kept apart from the short name shown in the
        /// grid; the size field is parsed back from the grid's size string.
        /// </summary>
        public string m_strFullFileName = "";
        public string m_strDisplayFileName = "";
        public int    m_iDisplayFileSize = 0;

        /// <summary>
        /// Filter handed to the file browser; "*.*" lets it list every file.
        /// </summary>
        private const string m_strSupportedFileExt = "*.*";

        /// <summary>
        /// Keeps the last browser so the next Select can dispose it before opening a new one.
        /// </summary>
        private FormFileBrowse m_frmFileBrowse = null;
        private MSessionHandler m_msHandler;

        public FormFileSend(MSessionHandler msHandler)
        {
            InitializeComponent();
            m_msHandler = msHandler;

            // The Update calls write into Rows[0] of each grid, so they rely on
            // InitializeComponent having added exactly one row to each; here they clear the
            // layout's sample text before the form is shown.
            UpdateFSSelectMemberName("");
            UpdateFSSelectMemberStatus("");
            UpdateFSSelectFileNameAndSize("", "");
            UpdateFSSedingProgress("0/0", 0);

            // The form starts idle: Select, Change and Send are enabled and Cancel is disabled.
            SetupInitStatus(false);
            prgbProcess.Value = 0;
        }

        private void menuItemBack_Click(object sender, EventArgs e)
        {
            // Only tells the session handler to end the file-send session; this handler does not
            // close the form itself.
            m_msHandler.FS_Terminate();
        }

        private void FormFileSend_Load(object sender, EventArgs e)
        {
            // Images are assigned at load rather than in the layout, and each button's border is
            // turned off once its image takes over drawing.
            rescoImgBtnTitle.ImageVgaDefault = global::WelroRio.Properties.Resources.sub_bar_bg_1;
            rescoImgBtnTitle.BorderEnabled = false;

            prgbProcess.BarImage = global::WelroRio.Properties.Resources.progress_bar_status_fg_img;
            prgbProcess.BackgroundImage = global::WelroRio.Properties.Resources.progress_bar_status_bg_img;

            rescoImgBtnFSChange.ImageVgaDefault  = global::WelroRio.Properties.Resources.bt_advanced_normal;
            rescoImgBtnFSChange.ImageVgaPressed  = global::WelroRio.Properties.Resources.bt_advanced_touch;
            rescoImgBtnFSChange.BorderEnabled = false;

            rescoImgBtnFSSelect.ImageVgaDefault  = global::WelroRio.Properties.Resources.bt_advanced_normal;
            rescoImgBtnFSSelect.ImageVgaPressed  = global::WelroRio.Properties.Resources.bt_advanced_touch;
            rescoImgBtnFSSelect.BorderEnabled = false;

            rescoImgBtnSend.ImageVgaDefault = global::WelroRio.Properties.Resources.bt_ok_cancle_normal;
            rescoImgBtnSend.ImageVgaPressed = global::WelroRio.Properties.Resources.bt_ok_cancle_touch;
            rescoImgBtnSend.BorderEnabled = false;

            rescoImgBtnCancel.ImageVgaDefault = global::WelroRio.Properties.Resources.bt_ok_cancle_normal;
            rescoImgBtnCancel.ImageVgaPressed = global::WelroRio.Properties.Resources.bt_ok_cancle_touch;
            rescoImgBtnCancel.BorderEnabled = false;

            // Replaces the layout's English captions with strings looked up by ID, so it must run
            // after the controls exist; it is public so it can be called again to re-apply the
            // text.
            LoadLanguageText();
            rescoImgBtnTitle.Enabled = true;
        }

        public void LoadLanguageText()
        {
            rescoImgBtnTitle.TextDefault = FormMain.multiLang.GetStringByID("fs_sending_title");

            lblSelectMember.Text = FormMain.multiLang.GetStringByID("fs_select_member");
            rescoImgBtnFSChange.TextDefault = FormMain.multiLang.GetStringByID("fs_member_change");

            columnFSUserName.HeaderText = FormMain.multiLang.GetStringByID("common_user_name");
            columnFSStatus.HeaderText  = FormMain.multiLang.GetStringByID("fs_status");

            lblSelectFile.Text = FormMain.multiLang.GetStringByID("fs_select_file");
            rescoImgBtnFSSelect.TextDefault = FormMain.multiLang.GetStringByID("fs_file_select");

            columnFSFileName.HeaderText = FormMain.multiLang.GetStringByID("fs_file_name");
            columnFSSize.HeaderText = FormMain.multiLang.GetStringByID("fs_file_size");

            rescoImgBtnSend.TextDefault = FormMain.multiLang.GetStringByID("im_msg_send");
            rescoImgBtnCancel.TextDefault = FormMain.multiLang.GetStringByID("common_cancel");

            menuItemBack.Text = FormMain.multiLang.GetStringByID("common_back");
        }

        public void UpdateFSSelectMemberName(string strUserInfo)
        {
            // This can be called from non-UI threads. Invoke runs the same method on the UI
            // thread, and the early return keeps the calling thread from touching the grid.
            if (this.InvokeRequired)
            {
                this.Invoke(new OnUpdateFSSelectMemberName(UpdateFSSelectMemberName), new object[] { strUserInfo });
                return;
            }

            rescoSmtGrdFSSelectMember.Rows[0].StringData[0] = strUserInfo;
            rescoSmtGrdFSSelectMember.Refresh();
        }

        public void UpdateFSSelectMemberStatus(string strStatus)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnUpdateFSSelectMemberStatus(UpdateFSSelectMemberStatus), new object[] { strStatus });
                return;
            }

            rescoSmtGrdFSSelectMember.Rows[0].StringData[1] = strStatus;
            rescoSmtGrdFSSelectMember.Refresh();

            // Any status update ends the wait started by Send, so a reply from the peer stops the
            // time-out; the time-out handler also passes through here.
            TimerIndWait.Enabled = false;
        }

        public void UpdateFSSelectFileNameAndSize(string strFileName, string strFileSize)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnUpdateFSSelectFileNameAndSize(UpdateFSSelectFileNameAndSize), new object[] { strFileName, strFileSize });
                return;
            }

            rescoSmtGrdFSSelectFile.Rows[0].StringData[0] = strFileName;
            rescoSmtGrdFSSelectFile.Rows[0].StringData[1] = strFileSize;
            rescoSmtGrdFSSelectFile.Refresh();

            m_strDisplayFileName = strFileName;
            m_iDisplayFileSize = 0;

            // An empty string means no file and leaves the size at 0; otherwise "12345" gives
            // 12345.
            if (strFileSize != "")
            {
                m_iDisplayFileSize = Int32.Parse(strFileSize);
            }
        }

        public void UpdateFSSedingProgress(string strSizeStatus, int iPercent)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnUpdateFSSedingProgress(UpdateFSSedingProgress), new object[] { strSizeStatus, iPercent });
                return;
            }

            lblNumberOfStatus.Text = strSizeStatus;
            prgbProcess.Value = iPercent;
            // The D format prints the integer with no decimals, so 42 gives "(42%)"; the same
            // percent drives the bar.
            lblPercentOfStatus.Text = string.Format("({0:D}%)", iPercent);
        }

        public void SetPeerUserInfo(string strPeerKey, string strUserName, string strUserID)
        {
            m_strPeerKey = strPeerKey;
            m_strUserName = strUserName;
            m_strUserID = strUserID;

            // Only the name goes to the grid, and Send later checks that cell to decide whether a
            // member has been chosen.
            UpdateFSSelectMemberName(strUserName);
        }

        private void rescoImgBtnFSChange_Click(object sender, EventArgs e)
        {
            // The search is modal; if it is cancelled, nothing changes and the previous peer is
            // kept.
            FormSearchMember frmSearchMember = new FormSearchMember(m_msHandler.m_frmMainWnd, m_msHandler.m_mClientHandler, SEARCH_MEMBER_FORM_TYPE.SEARCH_MEMBER_FORM_IM_OR_FS);

            if (frmSearchMember.ShowDialog() == DialogResult.OK)
            {
                SetPeerUserInfo(frmSearchMember.selectedMemberHexKey, frmSearchMember.selectedMemberName, frmSearchMember.selectedUserID);
            }
        }

        private void rescoImgBtnFSSelect_Click(object sender, EventArgs e)
        {
            // The previous browser is disposed before a new one is made, so only one is held at a
            // time.
            if (m_frmFileBrowse != null)
            {
                m_frmFileBrowse.Dispose();
                m_frmFileBrowse = null;
            }

            m_frmFileBrowse = new FormFileBrowse(FormFileBrowse.FormType.FORM_OPEN_FILE, FormMain.strAppPath);
            m_frmFileBrowse.FileFilter = m_strSupportedFileExt;

            if (m_frmFileBrowse.ShowDialog() == DialogResult.OK)
            {
                string strFullFileName = m_frmFileBrowse.FullFileName;
                m_strFullFileName =  strFullFileName;

                // The size is read from the file on disk, while the grid shows the browser's short
                // name and the full path is kept in the field for sending.
                System.IO.FileInfo myFile = new System.IO.FileInfo(strFullFileName);
                int nFileSize = (int)myFile.Length;

                string strFileName = m_frmFileBrowse.SelectedFileName;

                UpdateFSSelectFileNameAndSize(strFileName, nFileSize.ToString());

                myFile = null;
            }
        }

        public void EnableDisableControl(int iControlTag, bool bEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnEnableDisableControlFS(EnableDisableControl), new object[] { iControlTag, bEnable });
                return;
            }

            // The cases match the Tag strings set in the layout (100 Change, 101 Select, 102 Send,
            // 103 Cancel). A changed Tag must be changed here too, and unknown tags do nothing.
            switch (iControlTag)
            {
                case 100:

                    rescoImgBtnFSChange.Enabled = bEnable;
                    break;

                case 101:

                    rescoImgBtnFSSelect.Enabled = bEnable;
                    break;

                case 102:

                    rescoImgBtnSend.Enabled = bEnable;
                    break;

                case 103:

                    rescoImgBtnCancel.Enabled = bEnable;
                    break;

                default:

                    break;
            }
        }

        private void rescoImgBtnSend_Click(object sender, EventArgs e)
        {
            // Both checks read the grid cells, not the fields, and one message covers either
            // missing value.
            if (rescoSmtGrdFSSelectMember.Rows[0].StringData[0] == "" || rescoSmtGrdFSSelectFile.Rows[0].StringData[0] == "")
            {
                MessageBox.Show(FormMain.multiLang.GetStringByID("fs_plz_select_file"));
                return;
            }

            m_msHandler.FS_InviteReqSend(m_strPeerKey);

            // SetupInitStatus turns the timer off, so the timer is enabled only after that call;
            // swapping these two lines would leave no time-out.
            SetupInitStatus(true);

            TimerIndWait.Enabled = true;
        }

        private void rescoImgBtnCancel_Click(object sender, EventArgs e)
        {
            // The handler is told to cancel before the buttons are reset to idle.
            m_msHandler.FS_CancelSending();
            SetupInitStatus(false);
        }

        private void TimerIndWait_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so it acts once and does not fire again; then the
            // time-out text is shown and the form returns to idle.
            TimerIndWait.Enabled = false;

            UpdateFSSelectMemberStatus(FormMain.multiLang.GetStringByID("fs_time_out_for_res"));
            SetupInitStatus(false);
        }

        public void SetupInitStatus(bool bRequest)
        {
            // In both modes the timer stops and progress resets to "0/0" and 0%. A true bRequest
            // locks every button except Cancel while a request is out; false does the reverse.
            TimerIndWait.Enabled = false;

            UpdateFSSedingProgress("0/0", 0);

            if (bRequest)
            {
                // Tags are stored as strings in the layout and are parsed here into the ints that
                // EnableDisableControl switches on.
                EnableDisableControl(Int32.Parse(rescoImgBtnFSSelect.Tag.ToString()), false);
                EnableDisableControl(Int32.Parse(rescoImgBtnFSChange.Tag.ToString()), false);
                EnableDisableControl(Int32.Parse(rescoImgBtnSend.Tag.ToString()), false);
                EnableDisableControl(Int32.Parse(rescoImgBtnCancel.Tag.ToString()), true);
            }
            else
            {
                EnableDisableControl(Int32.Parse(rescoImgBtnFSSelect.Tag.ToString()), true);
                EnableDisableControl(Int32.Parse(rescoImgBtnFSChange.Tag.ToString()), true);
                EnableDisableControl(Int32.Parse(rescoImgBtnSend.Tag.ToString()), true);
                EnableDisableControl(Int32.Parse(rescoImgBtnCancel.Tag.ToString()), false);
            }
        }
    }
}

/*
 * Drives the main form's start-up and its staged login. FormMain_Load reads stored options and
 * localized texts, OnDisplayAccount collects a server and credentials, and LoginClick resets the
 * tabs and sends the first client login request. Login progress is a bit mask in
 * welroRioHandler.LoginSetps: each reply or web-service result calls DoNextLoginStep, which XORs
 * that step's bit away and starts the next pending step in a fixed order, arming timerLogin as
 * that step's deadline. If timerLogin fires first, timerLogin_Tick either aborts the whole login
 * or skips the step, and ProcessWhenLoginTimerTick tears down the call and client sessions and
 * re-arms timerDispAcnt. Methods that may be called off the UI thread marshal themselves onto it
 * with Invoke before touching timers or forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO;
using System.Web.Services;

using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.PocketOutlook;

using Resco.Controls.AdvancedList;
using Resco.Controls.CommonControls;




namespace WelroRio
{
    public partial class FormMain : Form
    {

        #region "Global Variables"

        /// <summary>
        /// Fills the status text tables and the menu captions from multiLang, so it must run after
        /// multiLang.CurrentLangType is set, as FormMain_Load does. Several status codes share one
        /// text key, so different codes can show the same word.
        /// </summary>
        public void LoadLanguageText()
        {
            // IM Status ( offline, available, busy, away, away, away, busy, )
            strIMStatusString[(int)IM_STATUSES.IM_STATUS_OFFLINE] = multiLang.GetStringByID("im_status_offline");
            // The array is indexed by the IM_STATUSES value cast to int, so it needs a slot for
            // the largest status used here.
            strIMStatusString[(int)IM_STATUSES.IM_STATUS_AVAILABLE] = multiLang.GetStringByID("im_status_online");
            strIMStatusString[(int)IM_STATUSES.IM_STATUS_BUSY] = multiLang.GetStringByID("im_status_busy");
            strIMStatusString[(int)IM_STATUSES.IM_STATUS_ABSENT] = multiLang.GetStringByID("im_status_away");
            strIMStatusString[(int)IM_STATUSES.IM_STATUS_AWAY] = multiLang.GetStringByID("im_status_away");
            strIMStatusString[(int)IM_STATUSES.IM_STATUS_OUTTODINNER] = multiLang.GetStringByID("im_status_away");
            strIMStatusString[(int)IM_STATUSES.IM_STATUS_DO_NOT_DISTURB] = multiLang.GetStringByID("im_status_busy");

            // Phone Status ( OutOfService, Idle, DND, Busy, Busy, Busy, Forward x 9 )
            strPhoneStatusString[0] = multiLang.GetStringByID("phone_status_outofsrv");
            // The phone status table is indexed by raw status numbers 0 to 14, so
            // strPhoneStatusString must hold at least 15 entries; slots 3 to 5 share the busy text
            // and 6 to 14 share the forward text.
            strPhoneStatusString[1] = multiLang.GetStringByID("phone_status_idle");
            strPhoneStatusString[2] = multiLang.GetStringByID("phone_status_dnd");
            strPhoneStatusString[3] = multiLang.GetStringByID("phone_status_busy");
            strPhoneStatusString[4] = multiLang.GetStringByID("phone_status_busy");
            strPhoneStatusString[5] = multiLang.GetStringByID("phone_status_busy");
            strPhoneStatusString[6] = multiLang.GetStringByID("phone_status_fwd");
            strPhoneStatusString[7] = multiLang.GetStringByID("phone_status_fwd");
            strPhoneStatusString[8] = multiLang.GetStringByID("phone_status_fwd");
            strPhoneStatusString[9] = multiLang.GetStringByID("phone_status_fwd");
            strPhoneStatusString[10] = multiLang.GetStringByID("phone_status_fwd");
            strPhoneStatusString[11] = multiLang.GetStringByID("phone_status_fwd");
            strPhoneStatusString[12] = multiLang.GetStringByID("phone_status_fwd");
            strPhoneStatusString[13] = multiLang.GetStringByID("phone_status_fwd");
            strPhoneStatusString[14] = multiLang.GetStringByID("phone_status_fwd");

            // Menu items
            mnuItmMyInfoExit.Text = multiLang.GetStringByID("menu_exit");
            // Each tab has its own main menu carrying repeated entries such as exit, logout,
            // settings, SMS and open received file; they read the same keys so the duplicates
            // always show the same caption.
            mnuItmMyInfoLogout.Text = multiLang.GetStringByID("menu_logout");
            mnuItmMyInfoMenu.Text = multiLang.GetStringByID("menu_main");
            mnuItmMyInfoMyInfo.Text = multiLang.GetStringByID("menu_myinfo");
            mnuItmMyInfoOpenRcvFile.Text = multiLang.GetStringByID("menu_openrcvfile");
            mnuItmMyInfoSetting.Text = multiLang.GetStringByID("menu_setting");
            mnuItmMyInfoSMS.Text = multiLang.GetStringByID("menu_sms");
            mnuItmPresDelete.Text = multiLang.GetStringByID("menu_member_delete");
            mnuItmPresGroup.Text = multiLang.GetStringByID("menu_group");
            mnuItmPresMoveMember.Text = multiLang.GetStringByID("menu_grp_movmember");
            mnuItmPresMenu.Text = multiLang.GetStringByID("menu_main");
            mnuItmPresPres.Text = multiLang.GetStringByID("menu_present");
            mnuItmPresViewAll.Text = multiLang.GetStringByID("menu_viewall");
            mnuItmPresViewOnline.Text = multiLang.GetStringByID("menu_viewonline");
            mnuItmCallLogout.Text = multiLang.GetStringByID("menu_logout");
            mnuItmCallSMS.Text = multiLang.GetStringByID("menu_sms");
            mnuItmCallSetting.Text = multiLang.GetStringByID("menu_setting");
            mnuItmCallOpenRcvFile.Text = multiLang.GetStringByID("menu_openrcvfile");
            mnuItmCallExit.Text = multiLang.GetStringByID("menu_exit");
            mnuItmCallMenu.Text = multiLang.GetStringByID("menu_main");
            mnuItmSimpleScreen.Text = multiLang.GetStringByID("menu_simplescreen");
            mnuItmGroupCall.Text = multiLang.GetStringByID("menu_grpcall");
            mnuItmConfRoom.Text = multiLang.GetStringByID("menu_confroom");
            mnuItmSchedDial.Text = multiLang.GetStringByID("menu_scheduledial");
            mnuItmPhoneScreen.Text = multiLang.GetStringByID("menu_phonescreen");
            mnuItmPushToTalk.Text = multiLang.GetStringByID("menu_pushtotalk");
            mnuItmCallCall.Text = multiLang.GetStringByID("menu_phone");
            mnuItmIMListCloseAll.Text = multiLang.GetStringByID("menu_imcloseall");
            mnuItmIMListEditTemplate.Text = multiLang.GetStringByID("menu_edittemplate");
            mnuItmIMListExit.Text = multiLang.GetStringByID("menu_exit");
            mnuItmIMListIMList.Text = multiLang.GetStringByID("menu_imlist");
            mnuItmIMListLogout.Text = multiLang.GetStringByID("menu_logout");
            mnuItmIMListMenu.Text = multiLang.GetStringByID("menu_main");
            mnuItmIMListOpenRcvFile.Text = multiLang.GetStringByID("menu_openrcvfile");
            mnuItmIMListSettings.Text = multiLang.GetStringByID("menu_setting");
            mnuItmIMListSMS.Text = multiLang.GetStringByID("menu_sms");
            mnuItmLogsDelAll.Text = multiLang.GetStringByID("menu_logdelall");
            mnuItmLogsDelete.Text = multiLang.GetStringByID("menu_logdelete");
            mnuItmLogsExit.Text = multiLang.GetStringByID("menu_exit");
            mnuItmLogsLogout.Text = multiLang.GetStringByID("menu_logout");
            mnuItmLogsLogs.Text = multiLang.GetStringByID("menu_log");
            mnuItmLogsMenu.Text = multiLang.GetStringByID("menu_main");
            mnuItmLogsOpenRcvFile.Text = multiLang.GetStringByID("menu_openrcvfile");
            mnuItmLogsSetting.Text = multiLang.GetStringByID("menu_setting");
            mnuItmLogsSMS.Text = multiLang.GetStringByID("menu_sms");
            mnuItmLogsView.Text = multiLang.GetStringByID("menu_logview");
            mnuItmLogsViewAll.Text = multiLang.GetStringByID("menu_logviewall");
            mnuItmLogsViewCall.Text = multiLang.GetStringByID("menu_logviewcall");
            mnuItmLogsViewFileSend.Text = multiLang.GetStringByID("menu_logviewfs");
            mnuItmLogsViewIM.Text = multiLang.GetStringByID("menu_logviewim");
            mnuItmLogsViewMissedCall.Text = multiLang.GetStringByID("menu_logviewmisscall");
            mnuItmLogsViewNote.Text = multiLang.GetStringByID("menu_logviewnote");
            mnuItmLogsViewSMS.Text = multiLang.GetStringByID("menu_logviewsms");
            // These entries belong to a menu that ChangeMenu never assigns, but they get the same
            // captions as the per-tab copies.
            menuItemLoginOut.Text = multiLang.GetStringByID("menu_logout");
            menuItemSetting.Text = multiLang.GetStringByID("menu_setting");
            menuItemSMS.Text = multiLang.GetStringByID("menu_sms");
            menuItemOpenRcvFile.Text = multiLang.GetStringByID("menu_openrcvfile");
            menuItemAppExit.Text = multiLang.GetStringByID("menu_exit");

            // SmartList
            ((Resco.Controls.AdvancedList.Cell)this.cellMyInfoLabelName).CellSource.ConstantData = "Name";
            ((Resco.Controls.AdvancedList.Cell)this.cellMyInfoLabelNickname).CellSource.ConstantData = "Nickname";
            ((Resco.Controls.AdvancedList.Cell)this.cellMyInfoLabelDPhone1).CellSource.ConstantData = "Desk Phone1";
            ((Resco.Controls.AdvancedList.Cell)this.cellMyInfoLabelDPhone2).CellSource.ConstantData = "Desk Phone2";
            ((Resco.Controls.AdvancedList.Cell)this.cellMyInfoLabelDPhone3).CellSource.ConstantData = "Desk Phone3";
            ((Resco.Controls.AdvancedList.Cell)this.cellMyInfoLabelCellularPhone).CellSource.ConstantData = "Cellular";
            ((Resco.Controls.AdvancedList.Cell)this.cellMyInfoLabelOfficePhone).CellSource.ConstantData = "Office Phone";
            ((Resco.Controls.AdvancedList.Cell)this.cellMyInfoLabelEmail).CellSource.ConstantData = "Email";
            ((Resco.Controls.AdvancedList.Cell)this.cellMyInfoLabelOfficeName).CellSource.ConstantData = "Office Name";
            ((Resco.Controls.AdvancedList.Cell)this.cellMyInfoLabelOfficeDepart).CellSource.ConstantData = "Office Depart";
            ((Resco.Controls.AdvancedList.Cell)this.cellMyInfoLabelOfficeFax).CellSource.ConstantData = "Office Fax";
            ((Resco.Controls.AdvancedList.Cell)this.cellMyInfoLabelOfficeAddr).CellSource.ConstantData = "Office Addr";
            ((Resco.Controls.AdvancedList.Cell)this.cellMyInfoLabelHomePhone).CellSource.ConstantData = "Home Phone";
            ((Resco.Controls.AdvancedList.Cell)this.cellMyInfoLabelHomeAddr).CellSource.ConstantData = "Home Addr";
            ((Resco.Controls.AdvancedList.Cell)this.cellMyInfoLabelTimeZone).CellSource.ConstantData = "Time Zone";
            ((Resco.Controls.AdvancedList.Cell)this.cellMyInfoLabelTime).CellSource.ConstantData = "Time";
        }
        #endregion

        #region "Functions"

        #region "management"

        /// <summary>
        /// Builds the handlers and restores saved settings in a fixed order: the call handler must
        /// exist before call options are loaded into it by ref, and the general options must be
        /// read before the language type and ring files are applied.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            welroRioHandler = new UCClientHandler(this);
            ucsmCallHandler = new RensafenDllHandler(this);
            ucsmSessionHandler = new MSessionHandler(this, welroRioHandler);

            ucsmCallHandler.GetLastError();
            // stGenOption supplies the language, the ring files and the selected LDAP server name
            // used by the later lines, so it is loaded first.
            ucsDBHandler.LoadGeneralOptionFromDB(ref stGenOption);
            multiLang.CurrentLangType = stGenOption.iLanguageType;

            // The sound folder is strAppPath joined with a forward slash, for example "\App" gives
            // "\App/Sound"; strAppPath is passed twice to SetDirInfo.
            string strSoundPath = string.Format("{0}/Sound", strAppPath);
            ucsmCallHandler.SetDirInfo(strAppPath, strAppPath, strSoundPath);
            ucsmCallHandler.SetRingFileInfo(stGenOption.strICMRingFile, stGenOption.strCORingFile);

            // Runs only after CurrentLangType is set on the line above, so captions come out in
            // the stored language.
            LoadLanguageText();

            // ucsmCallHandler is passed by ref so the loader can apply call options to the handler
            // created at the top of this method.
            ucsDBHandler.LoadCallOptionFromDB(ref ucsmCallHandler);
            ucsDBHandler.LoadDialRulesFromDB(ref stDialRule);
            // The LDAP entry to load is looked up by the server name stored in the general options
            // read earlier.
            ucsDBHandler.LoadSelLDAPInfoFromDB(stGenOption.strSelectedLDAPServer, ref stSelLDAPInfo);

            // The log tab is filled before any login, using whichever log view logsCurrentDisplay
            // currently selects.
            LoadLogsFromDB(logsCurrentDisplay);

            PlayEffectiveSound(EFFECT_SOUND_TYPE.SOUND_PGMSTART);

            // Enabled last, after every handler and option is ready; the same timer is re-armed
            // whenever a login fails or the session ends.
            timerDispAcnt.Enabled = true;
        }

        /// <summary>
        /// The blink timer runs only while the form is active and the IM tab is selected;
        /// Deactivate stops it.
        /// </summary>
        private void FormMain_Activated(object sender, EventArgs e)
        {
            timerBlink.Enabled = (tabControlMain.SelectedIndex == TAB_MENU_IM_IDX) ? true : false;
        }

        /// <summary>
        /// Stops blinking whenever the form loses focus; Activated turns it back on only for the IM
        /// tab.
        /// </summary>
        private void FormMain_Deactivate(object sender, EventArgs e)
        {
            timerBlink.Enabled = false;
        }

        /// <summary>
        /// Stops the scheduled-dial timer so its tick cannot run after the form has closed.
        /// </summary>
        private void FormMain_Closed(object sender, EventArgs e)
        {
            timerScheduledDial.Enabled = false;
        }

        /// <summary>
        /// Acts only while the client is logged out; it shows the account dialog modally and either
        /// exits the application or starts a login with the chosen server, user ID and password.
        /// </summary>
        public void OnDisplayAccount()
        {
            if (welroRioHandler.LogInState == false)
            {
                // A dialog left over from an earlier call is disposed before a new one is built,
                // so at most one instance is held in frmAccount.
                if (frmAccount != null)
                {
                    frmAccount.Dispose();
                    frmAccount = null;
                }
                frmAccount = new FormAccount(this);
                frmAccount.Owner = this;
                // ShowDialog blocks until the dialog closes; any result other than OK does
                // nothing, leaving the form logged out.
                if (frmAccount.ShowDialog() == DialogResult.OK)
                {
                    if (frmAccount.ProgramExitSelected == true)
                    {
                        OnAppExit();
                    }
                    else
                    {
                        // The credentials are read from the dialog's properties after it closes;
                        // the wait cursor stays on until DoNextLoginStep or a timeout resets it.
                        string strServer = frmAccount.SelectedServer;
                        string strUserID = frmAccount.SelectedUserID;
                        string strPassword = frmAccount.SelectedUserPassword;
                        Cursor.Current = Cursors.WaitCursor;
                        LoginClick(strServer, strUserID, strPassword);
                    }
                }
            }
        }

        /// <summary>
        /// Releases the account dialog and returns focus to the main form; frmAccount is null
        /// afterwards, so OnDisplayAccount builds a fresh one next time.
        /// </summary>
        public void frmAccount_Closed(object sender, EventArgs e)
        {
            frmAccount.Dispose();
            frmAccount = null;

            this.BringToFront();
        }

        #endregion

        #region "Event function definitions"

        /// <summary>
        /// Swaps the soft-key menu to match the new tab and runs the blink timer only while the IM
        /// tab is showing.
        /// </summary>
        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeMenu(tabControlMain.SelectedIndex);
            timerBlink.Enabled = (tabControlMain.SelectedIndex == TAB_MENU_IM_IDX) ? true : false;
        }

        /// <summary>
        /// Maps a tab index to its main menu; an unknown index leaves the current menu in place.
        /// </summary>
        private void ChangeMenu(int iTabIndex)
        {
            switch (iTabIndex)
            {
                // MyInfo
                case TAB_MENU_MYINFO_IDX:
                    this.Menu = mnuMyInfoMain;
                    break;
                // Presence
                case TAB_MENU_PRESENCE_IDX:
                    this.Menu = mnuPresMain;
                    break;
                // Call
                case TAB_MENU_CALL_IDX:
                    this.Menu = mnuCallMain;
                    break;
                // IM List
                case TAB_MENU_IM_IDX:
                    this.Menu = mnuIMListMain;
                    break;
                // Logs
                case TAB_MENU_LOGS_IDX:
                    this.Menu = mnuLogsMain;
                    break;
                // Indexes outside the five tab constants fall through without changing this.Menu.
                default:
                    break;
            }
        }


        /// <summary>
        /// Each child-form Closed handler disposes the form, nulls its field so a later open
        /// creates a new instance, restores the caption from strCaption and brings the main form
        /// forward.
        /// </summary>
        private void frmSelectPicture_Closed(object sender, EventArgs e)
        {
            frmSelPic.Dispose();
            frmSelPic = null;

            this.Text = strCaption;
            this.BringToFront();
        }

        /// <summary>
        /// Same cleanup as the other child-form handlers, for the change-password form.
        /// </summary>
        private void frmChgPswd_Closed(object sender, EventArgs e)
        {
            frmChgPswd.Dispose();
            frmChgPswd = null;

            this.Text = strCaption;
            this.BringToFront();
        }

        /// <summary>
        /// Same cleanup for the status-change form.
        /// </summary>
        private void frmStatusChg_Closed(object sender, EventArgs e)
        {
            frmStatusChg.Dispose();
            frmStatusChg = null;

            this.Text = strCaption;
            this.BringToFront();
        }

        /// <summary>
        /// Same cleanup for the SMS form.
        /// </summary>
        private void frmSms_Closed(object sender, EventArgs e)
        {
            frmSms.Dispose();
            frmSms = null;

            this.Text = strCaption;
            this.BringToFront();
        }

        /// <summary>
        /// Unlike the handlers above, this one does not restore the caption or bring the main form
        /// to the front.
        /// </summary>
        private void frmIMTemplateSel_Closed(object sender, EventArgs e)
        {
            frmIMTemplateSel.Dispose();
            frmIMTemplateSel = null;
        }

        /// <summary>
        /// Starts a login: wipes all tab contents, points the web service at the chosen server,
        /// shows the presence tab, and, only if the client handler is not yet initialized, prepares
        /// the session and sends the first client login request with a five-second deadline. If
        /// preparation or sending fails, the partial session is torn down at once.
        /// </summary>
        public void LoginClick(string strServer, string strUserID, string strPassword)
        {
            // Every tab is emptied first so nothing from an earlier session remains visible while
            // the new login runs.
            ClearMyInfoTab();
            ClearPresenceList();
            ClearCallTab();
            ClearIMListTab();
            ClearLogTab();

            LoadLogsFromDB(logsCurrentDisplay);

            // The web service address is updated only when the service object exists; otherwise
            // later web calls use whatever address it had.
            if (ucsWebService != null)
            {
                ucsWebService.WebServiceIPAddr(strServer);
            }

            // Setting the tab and then calling ChangeMenu directly sets the presence menu even
            // when that tab was already selected, in which case SelectedIndexChanged would not
            // fire.
            tabControlMain.SelectedTab = tabPagePresence;

            tabControlMain.SelectedIndex = TAB_MENU_PRESENCE_IDX;
            ChangeMenu(tabControlMain.SelectedIndex);
            // When the handler is already initialized nothing more happens, so a repeated call
            // does not start a second login sequence.
            if (welroRioHandler.IsInitialized == false)
            {
                welroRioHandler.InitHandler();

                if (welroRioHandler.LoginPrepare(strServer, strUserID, strPassword))
                {
                    // Call-library setup takes the trace address from the RensafenTraceIP app
                    // setting plus the local IP and MAC from LoginPrepare; a failure is only
                    // traced and the client login still goes ahead.
                    if (ucsmCallHandler.RensafenDllInitialize(System.Configuration.ConfigurationManager.AppSettings["RensafenTraceIP"], welroRioHandler.MyLoginInfo.strMyIPAddr, welroRioHandler.MyLoginInfo.bMyMacAddr))
                    {
                        DebugTrace("[DEBUG_INFO] RensafenDllInitialize() success");
                    }
                    else
                    {
                        DebugTrace("[DEBUG_ERROR] RensafenDllInitialize() failed");
                    }

                    // On success, timerLogin gives the reply five seconds; the reply arrives
                    // through DoNextLoginStep, and a timeout is handled in timerLogin_Tick.
                    if (welroRioHandler.SendCliLogInReq())
                    {
                        timerLogin.Interval = 5000;
                        timerLogin.Enabled = true;
                        DebugTrace("[DEBUG_INFO] SendCliLogInReq() success");
                    }
                    else
                    {
                        DebugTrace("[DEBUG_ERROR] SendCliLogInReq() failed");
                        // A failed send is treated like a timed-out login: the timer is stopped
                        // and the partial session torn down so the account dialog can be shown
                        // again.
                        timerLogin.Enabled = false;
                        ProcessWhenLoginTimerTick();
                    }
                }
                else
                {
                    // If LoginPrepare fails, no request is sent and the same teardown runs.
                    DebugTrace("[DEBUG_ERROR] LoginPrepare() failed");
                    timerLogin.Enabled = false;
                    ProcessWhenLoginTimerTick();
                }
            }
        }

        /// <summary>
        /// Turns the scheduled-dial timer on or off from any thread; off the UI thread it re-enters
        /// itself through Invoke, which waits until the UI thread has run it.
        /// </summary>
        public void SetScheduledDialTimer(bool bOn)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnSetScheduledDialTimer(SetScheduledDialTimer), new object[] { bOn });
                return;
            }

            timerScheduledDial.Enabled = bOn;
        }

        /// <summary>
        /// Advances the login state machine. On success the finished step's bit is XORed out of
        /// LoginSetps and the next pending step is started; on failure the mask is zeroed and the
        /// session torn down. GROUP_INFO and SELF_PICTURE finish synchronously and call this method
        /// again, while the other steps send a request and wait for a reply or for timerLogin.
        /// </summary>
        public void DoNextLoginStep(int iCurLoginStep, bool bStepResult)
        {
            // Replies arrive on the receive and web service threads; the steps drive timers and
            // forms, which belong to the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int, bool>(DoNextLoginStep), new object[] { iCurLoginStep, bStepResult });
                return;
            }

            // Any reply cancels the current deadline and the wait cursor; the step started below
            // arms the timer again.
            timerLogin.Enabled = false;
            Cursor.Current = Cursors.Default;

            if (bStepResult == true)
            {
                // When the call-server step succeeds, a call-server login starts the one-minute
                // scheduled-dial timer if it is not already running; without one the timer is
                // stopped and the simple-screen menu item is enabled.
                if (iCurLoginStep == (int)LOGIN_STEP_SETPS.LOGIN_STEP_CALL_SERVER)
                {
                    if (bStepResult == true)
                    {
                        if (ucsmCallHandler.CallLoginState == true)
                        {
                            if (timerScheduledDial.Enabled == false)
                            {
                                // Set timer interval with 1 minute
                                timerScheduledDial.Interval = 60000;
                                // SetScheduledDialTimer is called on the UI thread here, so it
                                // sets the flag directly without re-invoking.
                                SetScheduledDialTimer(true);
                            }
                        }
                        else
                        {
                            SetScheduledDialTimer(false);
                            this.mnuItmSimpleScreen.Enabled = true;
                        }
                    }
                }

                // We can check current state value with bit pattern
                if (welroRioHandler.LoginSetps == 0)
                {
                    // A mask of zero means no login is in progress, so a late reply after the
                    // login finished or was aborted is ignored.
                    return;
                }

                // XOR flips the step's bit, so each step must be reported once while its bit is
                // pending. Example: with mask 0b0110, reporting step 0b0010 leaves 0b0100, and the
                // chain below then starts the step for bit 0b0100.
                welroRioHandler.LoginSetps = welroRioHandler.LoginSetps ^ iCurLoginStep;
            }
            else
            {
                // Fail to do something, all steps should be failed.
                if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_CLI_LOGIN_REQ) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_CLI_LOGIN_REQ)
                {
                    // The message appears only while the first client login request is still
                    // pending; failures in later steps tear down silently.
                    MessageBox.Show(String.Format("Cann't log in to the system"));
                }

                // Zeroing the mask before teardown makes later replies hit the early return above
                // and skips the dispatch chain below.
                welroRioHandler.LoginSetps = 0;
                // Torn down as a login that timed out, so the account dialog comes back.
                ProcessWhenLoginTimerTick();
            }


            // Only one pending step is started per call, chosen by the order of this if/else chain
            // rather than by bit value: client login, OAM value, group info, all users, self
            // picture, LDAP, saved note count, own presence, all pictures, call server, then show
            // main.
            if (welroRioHandler.LoginSetps > 0)
            {
                // Reached when the client login bit is still pending after another step succeeded;
                // the request is sent again with a fresh five-second deadline.
                if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_CLI_LOGIN_REQ) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_CLI_LOGIN_REQ)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    welroRioHandler.SendCliLogInReq();
                    timerLogin.Interval = 5000;
                    timerLogin.Enabled = true;
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_CLI_OAM_VALUE) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_CLI_OAM_VALUE)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // The OAM reply is given two seconds; on timeout timerLogin_Tick aborts the
                    // whole login.
                    welroRioHandler.SendCliOAMValueReq();
                    timerLogin.Interval = 2000;
                    timerLogin.Enabled = true;
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_GROUP_INFO) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_GROUP_INFO)
                {
                    // The group names are fetched by a blocking web call, so the timer is armed
                    // before the call and this step reports itself done straight away through the
                    // recursive call below.
                    Cursor.Current = Cursors.WaitCursor;

                    //for get group info
                    timerLogin.Interval = 2000;
                    timerLogin.Enabled = true;

                    if (!string.IsNullOrEmpty(welroRioHandler.UserKey))
                    {
                        // The user key is run through HexToIntStr and parsed with int.Parse, and
                        // the web service gets the decimal text of that number; int.Parse throws
                        // if the converted text is not a decimal number within Int32 range.
                        int iUserKey = int.Parse(CCommonFunctionsLib.HexToIntStr(welroRioHandler.UserKey));
                        string strUserKey = iUserKey.ToString();

                        //get group name info
                        ucsWebService.GetGroupNameInfoFromUserKey(strUserKey, ref this.dsGroupNameInfo);
                    }

                    Cursor.Current = Cursors.Default;

                    // Recursing marks GROUP_INFO done; the nested call first stops the timer armed
                    // just above and then starts the next pending step.
                    DoNextLoginStep((int)LOGIN_STEP_SETPS.LOGIN_STEP_GROUP_INFO, true);
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_GET_ALL_USERS) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_GET_ALL_USERS)
                {
                    // The all-users request is asynchronous: its result comes back through
                    // ReceivePresenceUserInfo, which reports this step, or timerLogin ends the
                    // login after five seconds.
                    Cursor.Current = Cursors.WaitCursor;

                    if (!string.IsNullOrEmpty(welroRioHandler.UserKey))
                    {
                        int iUserKey = int.Parse(CCommonFunctionsLib.HexToIntStr(welroRioHandler.UserKey));
                        string strUserKey = iUserKey.ToString();

                        //get all users info
                        ucsWebService.GetAllPresenceUserInfo(strUserKey);
                    }

                    timerLogin.Interval = 5000;
                    timerLogin.Enabled = true;
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_SELF_PICTURE) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_SELF_PICTURE)
                {
                    // Loads the user's own picture, preferring a cached JPEG and otherwise
                    // downloading it, then reports the step done at once, whether or not a picture
                    // was found.
                    Cursor.Current = Cursors.WaitCursor;

                    timerLogin.Interval = 2000;
                    timerLogin.Enabled = true;

                    if (!string.IsNullOrEmpty(welroRioHandler.UserKey))
                    {
                        int iUserKey = int.Parse(CCommonFunctionsLib.HexToIntStr(welroRioHandler.UserKey));
                        string strUserKey = iUserKey.ToString();
                        string strTempPicture = "";

                        // The cache file name joins the user key and picture ID; for example,
                        // strAppPath "\App", key "1A" and ID "3" give "\App\pictureid\R1A_3.JPG".
                        string strMyPicturePathName = strAppPath + "\\" + "pictureid" + "\\" + "R" + welroRioHandler.UserKey + "_" + welroRioHandler.MyPictureID + ".JPG";

                        // Check if R(1st).jpg or R(x).jpg is exist or not
                        if (File.Exists(strMyPicturePathName) == false)
                        {
                            // If the web call returns false, the picture list is left as it is;
                            // ClearMyInfoTab emptied it at the start of the login.
                            if (ucsWebService.GetUserPictureFromKey(strUserKey, ref strTempPicture) == true)
                            {
                                // An empty reply or the text "NOT_EXIST" means the server holds no
                                // picture, and the built-in no-picture icon is shown instead.
                                if (strTempPicture != "" && strTempPicture.Length > 0 && strTempPicture != "NOT_EXIST")
                                {
                                    // Everything from the first "FFFF" onward is dropped before
                                    // the text is turned into a bitmap.
                                    int iPos = strTempPicture.IndexOf("FFFF", 0, strTempPicture.Length);
                                    if (iPos >= 0)
                                    {
                                        // Cut picture end flag string
                                        strTempPicture = strTempPicture.Substring(0, iPos);
                                    }

                                    Bitmap bitmapTemp = CCommonFunctionsLib.ConvStringToPicture(strTempPicture);
                                    // The downloaded picture is stored under the key-based cache
                                    // name, so the next login finds it and skips the download.
                                    bitmapTemp.Save(strMyPicturePathName, System.Drawing.Imaging.ImageFormat.Jpeg);

                                    this.imgListMyPic.Images.Clear();
                                    this.imgListMyPic.Images.Add(bitmapTemp);

                                    // SET MY PICTURE INFO
                                    string strServerIP = welroRioHandler.MyLoginInfo.strServerIP;
                                    string strMyID = welroRioHandler.MyLoginInfo.strUserId;
                                    string strMyPictureFileName = strAppPath + "\\" + "pictureid" + "\\" + strServerIP + "_" + strMyID + "_pic.JPG";

                                    bitmapTemp.Save(strMyPictureFileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    bitmapTemp.Dispose();
                                    // MyPicturePath is set only when a picture was actually saved;
                                    // the no-picture case leaves it untouched.
                                    welroRioHandler.MyPicturePath = strMyPicturePathName;
                                }
                                else
                                {
                                    this.imgListMyPic.Images.Clear();
                                    this.imgListMyPic.Images.Add(WelroRio.Properties.Resources.icon_no_picture_big);
                                }
                            }
                        }
                        else
                        {
                            // On a cache hit the file is used directly and copied to the server-IP
                            // and user-ID name as well, with no web call.
                            welroRioHandler.MyPicturePath = strMyPicturePathName;

                            Bitmap myPictureBitmap = new Bitmap(strMyPicturePathName);
                            this.imgListMyPic.Images.Clear();
                            this.imgListMyPic.Images.Add(myPictureBitmap);

                            string strServerIP = welroRioHandler.MyLoginInfo.strServerIP;
                            string strMyID = welroRioHandler.MyLoginInfo.strUserId;
                            string strMyPictureFileName = strAppPath + "\\" + "pictureid" + "\\" + strServerIP + "_" + strMyID + "_pic.JPG";

                            myPictureBitmap.Save(strMyPictureFileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            myPictureBitmap.Dispose();
                            myPictureBitmap = null;
                        }
                    }

                    Cursor.Current = Cursors.Default;
                    // Like GROUP_INFO, this step finishes synchronously and recurses to start the
                    // next one.
                    DoNextLoginStep((int)LOGIN_STEP_SETPS.LOGIN_STEP_SELF_PICTURE, true);
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_GET_LDAP) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_GET_LDAP)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The LDAP reply is given two seconds; a timeout only skips this step.
                    welroRioHandler.SendLDAPValueReq();
                    timerLogin.Interval = 2000;
                    timerLogin.Enabled = true;
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_SAVED_NOTE_CNT) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_SAVED_NOTE_CNT)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The saved-note count is optional: a timeout moves on to the next step.
                    welroRioHandler.SendSavedNoteCountReq();
                    timerLogin.Interval = 2000;
                    timerLogin.Enabled = true;
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_MY_PRES_INFO) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_MY_PRES_INFO)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Each login announces the available status with the stored today message; a
                    // missing reply only skips this step.
                    welroRioHandler.MyTempIMStatus = (int)IM_STATUSES.IM_STATUS_AVAILABLE;
                    welroRioHandler.SendMyPresenceChgReq(welroRioHandler.MyTempIMStatus,  welroRioHandler.MyTodayMsg, 0);
                    timerLogin.Interval = 2000;
                    timerLogin.Enabled = true;
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_ALL_USERS_PICTURE) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_ALL_USERS_PICTURE)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    if (!string.IsNullOrEmpty(welroRioHandler.UserKey))
                    {
                        int iUserKey = int.Parse(CCommonFunctionsLib.HexToIntStr(welroRioHandler.UserKey));
                        string strUserKey = iUserKey.ToString();

                        // The all-pictures result arrives through ReceiveAllPictureInfo; this step
                        // gets the longest deadline, ten seconds, and a timeout just moves on.
                        ucsWebService.GetAllPictureFromKey(strUserKey);
                    }

                    timerLogin.Interval = 10000;
                    timerLogin.Enabled = true;
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_CALL_SERVER) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_CALL_SERVER)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    string strCallServerIP = welroRioHandler.MyLoginInfo.strPBXIP;
                    string strCallServerFireIP = welroRioHandler.MyLoginInfo.strPBXFireIP;
                    string strMyID = welroRioHandler.MyLoginInfo.strUserId;
                    string strMyPswd = welroRioHandler.MyLoginInfo.strUserPwd;

                    // The call-server login is attempted only if the call library initialized in
                    // LoginClick; a false return shows a message but the sequence still waits on
                    // the timer.
                    if( (ucsmCallHandler.DllInitState == true) &&
                        (ucsmCallHandler.LoginCallServer(strCallServerIP, strCallServerFireIP, strMyID, "", "") == false)
                       )
                    {
                        MessageBox.Show(String.Format("Cannot login to the call server"));
                    }

                    // The call-server reply, or its five-second timeout, reports this step; either
                    // way CALL_SERVER is reported as successful and DoNextLoginStep then checks
                    // CallLoginState.
                    timerLogin.Interval = 5000;
                    timerLogin.Enabled = true;

                    Cursor.Current = Cursors.Default;
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_SHOW_MAIN) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_SHOW_MAIN)
                {
                    // The last step: the mask is cleared and the deadline stopped, so later
                    // replies hit the early return.
                    Cursor.Current = Cursors.Default;

                    welroRioHandler.LoginSetps = 0;
                    timerLogin.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Undoes a partial or failed login. The call side logs out if logged in, else shuts the
        /// call library down if it was initialized. The client side sends a logout request if
        /// logged in, else clears the handler, closes the protocol stack and re-enables
        /// timerDispAcnt.
        /// </summary>
        private void ProcessWhenLoginTimerTick()
        {
            if (ucsmCallHandler.CallLoginState == true)
            {
                // When the call server is logged in, only a logout is requested here;
                // RensafenDllTerminate runs only in the branch where no call login exists.
                ucsmCallHandler.LogOutCallServer();
            }
            else
            {
                if (ucsmCallHandler.DllInitState == true)
                {
                    ucsmCallHandler.RensafenDllTerminate();
                }
            }

            if (welroRioHandler.LogInState == true)
            {
                // A logged-in client only gets a logout request here, and timerDispAcnt is not
                // re-enabled in this branch.
                welroRioHandler.SendCliLogOutReq();
            }
            else
            {
                // Each piece is closed only if it was opened, so this also works when LoginPrepare
                // failed half-way.
                if (welroRioHandler.IsInitialized == true)
                {
                    welroRioHandler.ClearHandler();
                }

                if (welroRioHandler.PtcStackInitialized == true)
                {
                    welroRioHandler.PtcStackClose();
                }

                // Re-arming the timer that FormMain_Load starts brings the login back to the
                // start.
                timerDispAcnt.Enabled = true;
            }
        }

        /// <summary>
        /// Runs when a login step's deadline passes. The first pending step, in the same chain
        /// order as DoNextLoginStep, is treated as timed out: the client login, OAM value, group
        /// info, all-users and self-picture steps abort the whole login, and the remaining steps
        /// are skipped as if they had succeeded.
        /// </summary>
        private void timerLogin_Tick(object sender, EventArgs e)
        {
            // The timer is one-shot: it is stopped first so the abort or skip below cannot be
            // repeated by another tick.
            timerLogin.Enabled = false;
            Cursor.Current = Cursors.Default;

            if (welroRioHandler.LoginSetps > 0)
            {
                if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_CLI_LOGIN_REQ) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_CLI_LOGIN_REQ)
                {
                    DebugTrace("[DEBUG_ERROR] UCS Mobile Client didn't receive msg for SendCliLogInReq()");
                    // Zeroing the mask makes any late reply for this login fall into
                    // DoNextLoginStep's early return.
                    welroRioHandler.LoginSetps = 0;

                    ProcessWhenLoginTimerTick();
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_CLI_OAM_VALUE) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_CLI_OAM_VALUE)
                {
                    DebugTrace("[DEBUG_ERROR] UCS Mobile Client didn't receive msg for SendCliOAMValueReq()");
                    welroRioHandler.LoginSetps = 0;

                    ProcessWhenLoginTimerTick();
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_GROUP_INFO) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_GROUP_INFO)
                {
                    DebugTrace("[DEBUG_ERROR] UCS Mobile Client didn't receive msg for SendPreGrpInfoReq()");
                    welroRioHandler.LoginSetps = 0;

                    ProcessWhenLoginTimerTick();
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_GET_ALL_USERS) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_GET_ALL_USERS)
                {
                    DebugTrace("[DEBUG_ERROR] UCS Mobile Client didn't receive msg for GetAllPresenceUserInfo()");
                    welroRioHandler.LoginSetps = 0;

                    ProcessWhenLoginTimerTick();
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_SELF_PICTURE) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_SELF_PICTURE)
                {
                    DebugTrace("[DEBUG_ERROR] UCS Mobile Client didn't receive msg WebService function GetUserPictureFromKey()");
                    welroRioHandler.LoginSetps = 0;

                    ProcessWhenLoginTimerTick();
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_GET_LDAP) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_GET_LDAP)
                {
                    // From here on a missing reply is not fatal: reporting the step as successful
                    // clears its bit and starts the next one.
                    DebugTrace("[DEBUG_ERROR] UCS Mobile Client didn't receive msg for SendLDAPValueReq()");

                    // Stop processing current step, move to next step
                    DoNextLoginStep((int)LOGIN_STEP_SETPS.LOGIN_STEP_GET_LDAP, true);
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_SAVED_NOTE_CNT) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_SAVED_NOTE_CNT)
                {
                    DebugTrace("[DEBUG_ERROR] UCS Mobile Client didn't receive msg for SendSavedNoteCountReq()");

                    // Stop processing current step, move to next step
                    DoNextLoginStep((int)LOGIN_STEP_SETPS.LOGIN_STEP_SAVED_NOTE_CNT, true);
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_MY_PRES_INFO) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_MY_PRES_INFO)
                {
                    DebugTrace("[DEBUG_ERROR] UCS Mobile Client didn't receive msg for SendMyPresenceChgReq()");

                    // Stop processing current step, move to next step
                    DoNextLoginStep((int)LOGIN_STEP_SETPS.LOGIN_STEP_MY_PRES_INFO, true);
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_ALL_USERS_PICTURE) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_ALL_USERS_PICTURE)
                {
                    DebugTrace("[DEBUG_ERROR] UCS Mobile Client didn't receive msg for GetAllPictureFromKey()");

                    // Stop processing current step, move to next step
                    DoNextLoginStep((int)LOGIN_STEP_SETPS.LOGIN_STEP_ALL_USERS_PICTURE, true);
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_CALL_SERVER) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_CALL_SERVER)
                {
                    DebugTrace("[DEBUG_ERROR] UCS Mobile Client didn't receive msg for LoginCallServer()");

                    // Stop processing current step, move to next step
                    DoNextLoginStep((int)LOGIN_STEP_SETPS.LOGIN_STEP_CALL_SERVER, true);
                }
                else if ((welroRioHandler.LoginSetps & (int)LOGIN_STEP_SETPS.LOGIN_STEP_SHOW_MAIN) == (int)LOGIN_STEP_SETPS.LOGIN_STEP_SHOW_MAIN)
                {
                    DebugTrace("[DEBUG_ERROR] UCS Mobile Client didn't receive any message");

                    // Stop processing current step, move to next step
                    DoNextLoginStep((int)LOGIN_STEP_SETPS.LOGIN_STEP_SHOW_MAIN, true);
                }
            }
        }

        /// <summary>
        /// Replaces the held presence DataSet, resetting the old one first, then advances the
        /// GET_ALL_USERS step before filling the list; the argument must not be the same instance
        /// already held, since that instance is Reset before being stored.
        /// </summary>
        public void ReceivePresenceUserInfo(DataSet dbPresUser)
        {
            if (dbPresInfo != null)
            {
                dbPresInfo.Reset();
            }
            this.dbPresInfo = dbPresUser;
            // Advancing before GetPresUserInfoData lets the next login request go out before the
            // list is built.
            DoNextLoginStep((int)LOGIN_STEP_SETPS.LOGIN_STEP_GET_ALL_USERS, true);

            GetPresUserInfoData();
        }

        /// <summary>
        /// Stores the all-pictures DataSet the same way, advances the ALL_USERS_PICTURE step, then
        /// merges the pictures into the presence data.
        /// </summary>
        public void ReceiveAllPictureInfo(DataSet dbPicInfo)
        {
            // Stopping the ten-second deadline here keeps timerLogin_Tick from skipping this step
            // again while the result is being stored.
            timerLogin.Enabled = false;

            if (dbAllPicInfo != null)
            {
                dbAllPicInfo.Reset();
            }
            this.dbAllPicInfo = dbPicInfo;
            DoNextLoginStep((int)LOGIN_STEP_SETPS.LOGIN_STEP_ALL_USERS_PICTURE, true);
            PictureMergeToPresentInfo();
        }

        /// <summary>
        /// Sends a keep-alive only while the client is logged in; ticks while logged out do
        /// nothing.
        /// </summary>
        private void timerUCSPing_Tick(object sender, EventArgs e)
        {
            if (welroRioHandler.LogInState == true)
            {
                welroRioHandler.SendCliPingReq();
            }
        }

        /// <summary>
        /// Logs out the call side first: it stops scheduled dialing, re-enables the simple-screen
        /// item and shuts the call library down; then it logs the client out. Each result is only
        /// traced, and a failure does not stop the next step.
        /// </summary>
        private void menuItemLoginOut_Click(object sender, EventArgs e)
        {
            if (ucsmCallHandler.CallLoginState == true)
            {
                SetScheduledDialTimer(false);
                this.mnuItmSimpleScreen.Enabled = true;

                if (ucsmCallHandler.LogOutCallServer() == true)
                {
                    DebugTrace("LogOutCallServer() success");
                }
                else
                {
                    DebugTrace("LogOutCallServer() failed");
                }

                // The call library is shut down only inside the call-logged-in branch, so a
                // library left initialized without a call login stays up here.
                if (ucsmCallHandler.DllInitState == true)
                {
                    ucsmCallHandler.RensafenDllTerminate();
                }
            }
            // The client logout runs whether or not the call-side logout succeeded.
            if (welroRioHandler.LogInState == true)
            {
                if (welroRioHandler.LogoutFromServer() == true)
                {
                    DebugTrace("LogoutFromServer() success");
                }
                else
                {
                    DebugTrace("LogoutFromServer() failed");
                }
            }
        }

        /// <summary>
        /// Handles a logout notice from any thread by re-entering on the UI thread. Two reasons, a
        /// login from another client or another PC, raise a popup; every notice then stops
        /// scheduled dialing, clears presence, closes the protocol stack and re-arms timerDispAcnt.
        /// </summary>
        public void LogOutMsgInd(bool bLogOut, int iReason)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnLogOutMsgInd(LogOutMsgInd), new object[] { bLogOut, iReason });
                return;
            }

            // Other reasons skip the popup but get the same cleanup.
            if ((iReason == (int)LOGOUT_REASON.LOGOUT_REASON_LOGOUT_OTHER_CLIENT) ||
                (iReason == (int)LOGOUT_REASON.LOGOUT_REASON_LOGOUT_OTHER_PC))
            {
                PopupWindowInformation("Logout", "UCS login from other place");
            }

            // Scheduled dialing is stopped before the stack closes, so its tick does not run
            // against a closed session.
            SetScheduledDialTimer(false);
            ClearPresenceList();
            welroRioHandler.PtcStackClose();

            timerDispAcnt.Enabled = true;
        }

        #endregion

        #region "MyInfo Tab"
        /// <summary>
        /// Empties the info rows and the own-picture image list; LoginClick calls it so the
        /// self-picture step starts from an empty list.
        /// </summary>
        private void ClearMyInfoTab()
        {
            this.rescoadvlstMyInfo.DataRows.Clear();
            this.imgListMyPic.Images.Clear();
        }
        #endregion

        #endregion
    }
}

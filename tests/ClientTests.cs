using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WelroRio;
using Xunit;

namespace Tests
{
    // The client's native stand-ins hold one window, connection and engine per process.
    [Collection("client libraries")]
    public class ClientTests
    {
        // The login request carries the password as CCommonFunctionsLib.Encrypt(pwd, 12345) in hex
        // (UCClientHandler.ServerRequests.cs); the admin site's cryptographicClass must read it back.
        [Fact]
        public void LoginPasswordCipher_IsReadBackByTheServerDecrypt()
        {
            string strEncrypted = CCommonFunctionsLib.Encrypt("Secret#42", 12345);
            string strOnWire = CCommonFunctionsLib.BinToHexString(strEncrypted, strEncrypted.Length);

            Assert.NotEqual("Secret#42", strEncrypted);
            Assert.Equal("Secret#42", new jalreren.cryptographicClass().DecryptPassword(strOnWire, 12345));
        }

        [Fact]
        public void Decrypt_UndoesEncrypt_AndTheKeyMatters()
        {
            string strEncrypted = CCommonFunctionsLib.Encrypt("monitor-pw", 23456);

            Assert.Equal("monitor-pw", CCommonFunctionsLib.Decrypt(strEncrypted, 23456));
            Assert.NotEqual("monitor-pw", CCommonFunctionsLib.Decrypt(strEncrypted, 12345));
        }

        // Each character must fit one byte: a wider one cannot be sent.
        [Fact]
        public void Encrypt_RejectsCharactersWiderThanAByte()
        {
            Assert.Throws<OverflowException>(() => CCommonFunctionsLib.Encrypt("pw\u20AC", 12345));
        }

        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        internal static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, Private).GetValue(owner);
        }

        internal static void Click(object form, string handler, EventArgs args = null)
        {
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { form, args ?? EventArgs.Empty });
        }

        // The client's settings database beside the program.
        static int Execute(string sql, string value)
        {
            using (SqlCeConnection db = new SqlCeConnection(string.Format("Data Source={0}/datastore/userconfig.sdf", FormMain.strAppPath)))
            {
                db.Open();
                SqlCeCommand command = new SqlCeCommand(sql, db);
                command.Parameters.AddWithValue("@v", value);
                return Convert.ToInt32(command.ExecuteScalar() ?? 0);
            }
        }

        // Add account in the account dialog, the add dialog filled in and confirmed with OK.
        [Fact]
        public void AccountAddedInTheAddDialog_IsStoredAndListed()
        {
            string id = "test-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            FormAccount accounts = new FormAccount(null);
            System.Windows.Forms.Timer fill = new System.Windows.Forms.Timer { Interval = 50 };
            fill.Tick += delegate
            {
                FormAccountAddEdit add = Application.OpenForms.OfType<FormAccountAddEdit>().FirstOrDefault(f => f.Visible);
                if (add == null)
                    return;
                fill.Stop();
                ((TextBox)Field(add, "textBoxServerAddr")).Text = "127.0.0.1";
                ((TextBox)Field(add, "textBoxUserID")).Text = id;
                Click(add, "imageButtonOK_Click");
            };
            try
            {
                accounts.Show();
                fill.Start();
                Click(accounts, "imageButtonAddAccount_Click");

                Assert.Equal(1, Execute("SELECT COUNT(*) FROM accountlist WHERE userid = @v AND server_ipaddr = '127.0.0.1'", id));
                Assert.Single(((WelroRio.datastore.userconfigDataSet)Field(accounts, "dbsetAccountList")).accountlist.Select("userid = '" + id + "'"));
            }
            finally
            {
                Execute("DELETE FROM accountlist WHERE userid = @v", id);
                accounts.Dispose();
            }
        }

        [Fact]
        public void DialingRuleSaved_IsLoadedBackTheSame()
        {
            UCClientDBHandler db = new UCClientDBHandler(null);
            DialRuleInfo before = new DialRuleInfo();
            db.LoadDialRulesFromDB(ref before);
            DialRuleInfo rule = new DialRuleInfo
            {
                strCOAcsCode = "9", strPBXCode = "0", strCountryCode = "82", strAreaCode = "2", strIntnlCode = "001",
                strLongDistCode = "0", iEnbEnblockDial = 1, strFilter1 = "123", strFilter2 = "", strFilter3 = "",
                strEqualDgts = "5", iPauseTime = 3, iEnbDialSameArea = 1, iEnbNonstdCoCall = 1, iEnbCoCallWithPrfxDgt = 1,
                strPrefix1 = "7", strPrefix2 = "", strPrefix3 = "", strPrefix4 = "", strPrefix5 = "",
                iEnbFollowNumOfDgt = 1, iNumOfDgts = 8
            };
            try
            {
                db.SaveDialRulesToDB(ref rule);
                DialRuleInfo loaded = new DialRuleInfo();
                db.LoadDialRulesFromDB(ref loaded);

                Assert.Equal(rule, loaded);
            }
            finally
            {
                db.SaveDialRulesToDB(ref before);
            }
        }

        // Settings > Dialing rule: enblock dialing chosen On is shown On when the form opens again.
        [Fact]
        public void DialingRuleForm_EnblockDialingOn_IsShownOnAgain()
        {
            FormMain main = MainShown();
            DialRuleInfo before = main.stDialRule;
            try
            {
                FormSettingDialingRule form = new FormSettingDialingRule(main);
                form.Show();
                Click(form, "rescoImgBtnEnblockDialingOn_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Click(form, "menuItemBack_Click");
                form.Dispose();

                FormSettingDialingRule again = new FormSettingDialingRule(main);
                again.Show();
                Assert.True(((Resco.Controls.OutlookControls.ImageButton)Field(again, "rescoImgBtnEnblockDialingOn")).Checked);
                again.Dispose();
            }
            finally
            {
                main.DataBaseHandler.SaveDialRulesToDB(ref before);
                main.Dispose();
            }
        }

        // An address typed with a part that is not a number is refused, not thrown on.
        [Fact]
        public void IPAddressWithANonNumericPart_IsInvalid()
        {
            Assert.True(CCommonFunctionsLib.IsValidIPAddress("192.168.0.1"));
            Assert.False(CCommonFunctionsLib.IsValidIPAddress("192.168.x.1"));
        }

        // The Logs tab's view filters: a sent SMS is listed under SMS and not under IM.
        [Fact]
        public void LogRow_ShowsUnderItsViewFilterOnly()
        {
            FormMain main = new FormMain();
            LogsInfo log = new LogsInfo
            {
                logtypeServiceType = LOG_TYPE.LOG_SMSSEND, logtypeIconType = LOGS_ICON_TYPE.ICON_SMS_OUT,
                strPeerName = "test-" + Guid.NewGuid().ToString("N").Substring(0, 8), strNumberInf = "0101234", strMsg = "hello"
            };
            Func<bool> listed = () => ((Resco.Controls.SmartGrid.SmartGrid)Field(main, "rescoGridLogs")).Rows
                .Any(row => (row["first_name"] ?? "").ToString() == log.strPeerName);
            try
            {
                main.DataBaseHandler.AddLogsToDB(ref log);

                main.LoadLogsFromDB(LOGS_DISPLAY_TYPE.DISPLAY_SMS);
                Assert.True(listed());
                main.LoadLogsFromDB(LOGS_DISPLAY_TYPE.DISPLAY_IM);
                Assert.False(listed());
            }
            finally
            {
                Execute("DELETE FROM logs WHERE first_name = @v", log.strPeerName);
                main.Dispose();
            }
        }

        // The main form as the program shows it (its Load makes the handlers and reads the options), its account
        // dialog held back.
        internal static FormMain MainShown()
        {
            FormMain main = new FormMain();
            main.Show();
            ((System.Windows.Forms.Timer)Field(main, "timerDispAcnt")).Enabled = false;
            return main;
        }

        // The first message box the client shows holds the UI thread in its loop: another thread hands on its
        // text and closes it.
        internal static void CloseFirstMessageBox(Action<string> told)
        {
            new Thread(() =>
            {
                for (int i = 0; i < 300; i++, Thread.Sleep(50))
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        told((string)Field(box, "msgbox_text"));
                        box.BeginInvoke((Action)box.Close);
                        return;
                    }
            }) { IsBackground = true }.Start();
        }

        // Settings > LDAP server: the server chosen is stored as the selected one.
        [Fact]
        public void LdapServerChosen_IsStored()
        {
            FormMain main = MainShown();
            GeneralOption before = new GeneralOption(), stored = new GeneralOption();
            main.DataBaseHandler.LoadGeneralOptionFromDB(ref before);
            try
            {
                main.SelectedLDAPInfo = new LDAPInfo { strServerName = "test-ldap" };
                main.DataBaseHandler.LoadGeneralOptionFromDB(ref stored);
                Assert.Equal("test-ldap", stored.strSelectedLDAPServer);
            }
            finally
            {
                main.DataBaseHandler.SaveGeneralOptionToDB(ref before);
                main.Dispose();
            }
        }

        // My Info's status button opens the status form at the user's IM status, and a later change of it
        // reaches the open form.
        [Fact]
        public void StatusForm_ShowsTheUsersIMStatus()
        {
            FormMain main = MainShown();
            try
            {
                main.SIPHandler.MyIMStatus = (int)PRESENCE_TYPE.PRES_ONLINE;
                EventArgs press = (EventArgs)Activator.CreateInstance(typeof(Resco.Controls.AdvancedList.CellEventArgs), Private, null, new object[] { Field(main, "cellButtonChangeIM"), null, 0, 0 }, null);
                Click(main, "rescoadvlstMyInfo_ButtonClick", press);
                FormStatusChange status = (FormStatusChange)Field(main, "frmStatusChg");
                Assert.Equal((int)FormStatusChange.IMSTATUSDISPLAY.IMSTATUSDIS_ONLINE, status.IMStatusIndex);

                main.SIPHandler.MyIMStatus = (int)PRESENCE_TYPE.PRES_BUSY;
                main.ChangeMyStatus();
                Assert.Equal((int)FormStatusChange.IMSTATUSDISPLAY.IMSTATUSDIS_BUSY, status.IMStatusIndex);

                // A busy phone has no entry in the list: the label says busy.
                main.SIPHandler.MyPhoneStatus = (int)PHONE_TYPE.BUSY;
                main.ChangeMyStatus();
                Assert.Equal(FormMain.strPhoneStatusString[(int)FormStatusChange.PHONESTATUSDISPLAY.PHONESTATUSDIS_BUSY], ((Label)Field(status, "lblPhoneStatus")).Text);
            }
            finally { main.Dispose(); }
        }

        // The group setting grid shows each member's name and current group from its member table.
        [Fact]
        public void GroupSettingGrid_ShowsTheMembersNameAndGroup()
        {
            using (FormGroupSetting form = new FormGroupSetting())
            {
                form.Show();
                Resco.Controls.SmartGrid.SmartGrid grid = (Resco.Controls.SmartGrid.SmartGrid)Field(form, "rescoGridMember");
                Assert.Equal("john doe", grid.Cells[0, grid.Columns.IndexOf((Resco.Controls.SmartGrid.Column)Field(form, "columnName"))].Data);
                Assert.Equal("s/w 1 team", grid.Cells[0, grid.Columns.IndexOf((Resco.Controls.SmartGrid.Column)Field(form, "columnGrpName"))].Data);
            }
        }

        // My Info's picture choice: a file over the 32000-byte limit, picked after a small picture, leaves no
        // picture, so OK can't hand on the earlier one under the new file's name.
        [Fact]
        public void SelectPicture_TooLargeAfterASmallOne_LeavesNoPicture()
        {
            string small = System.IO.Path.GetTempFileName(), large = System.IO.Path.GetTempFileName();
            try
            {
                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(4, 4))
                    bitmap.Save(small, System.Drawing.Imaging.ImageFormat.Png);
                System.IO.File.WriteAllBytes(large, new byte[40000]);
                using (FormSelectPicture form = new FormSelectPicture())
                {
                    form.FullFileName = small;
                    Assert.NotNull(form.Picture);
                    form.FullFileName = large;
                    Assert.Null(form.Picture);
                }
            }
            finally { System.IO.File.Delete(small); System.IO.File.Delete(large); }
        }

        // The PBX's forward state without a destination (no payload) still reaches the call handler.
        [Fact]
        public void ForwardStateWithoutADestination_IsStored()
        {
            RensafenDllHandler calls = new RensafenDllHandler(null);
            ((UCTIMsgHandler)Field(calls, "clsMsgHandler")).CallBackFunction(100, CallFuncWrapper.UCTI_SI_FWD_STATUS_INFO_RSP, 2, 1, 1, 0, IntPtr.Zero);
            int type = 0, condition = 0, callType = 0;
            string destination = null, accessCode = null;
            calls.GetCallFwordInfo(ref type, ref condition, ref callType, ref destination, ref accessCode);
            Assert.Equal(2, type);
            Assert.Equal("", destination);
        }

        // Presence > Move member, OK with no group chosen: the dialog gives an empty group name (whose
        // length the main form reads).
        [Fact]
        public void MoveMemberDialog_WithNoGroupChosen_GivesAnEmptyName()
        {
            DataSet groups = new DataSet();
            groups.Tables.Add().Columns.Add("group_name");
            groups.Tables[0].Rows.Add("test friends");
            FormSelTargetGroupName dialog = new FormSelTargetGroupName(null, groups);
            try
            {
                dialog.Show();
                Click(dialog, "menuItemOK_Click");
                Assert.Equal("", dialog.NewUserGroupName);
            }
            finally { dialog.Dispose(); }
        }

        // Switching the SMS form's category says the recipients are cleared (its message box, closed here
        // by another thread): the next one added is the only one.
        [Fact]
        public void SmsCategorySwitch_ClearsTheRecipients()
        {
            FormMain main = MainShown();
            FormSMS sms = new FormSMS(main, main.ucsmCallHandler);
            bool told = false;
            try
            {
                sms.Show();
                sms.AddTargetNumberInfo("A", "7201");
                CloseFirstMessageBox(text => told = true);
                Click(sms, "rescoImgBtnFixedLine_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                sms.AddTargetNumberInfo("B", "5550001");

                Assert.True(told);
                Assert.Equal(new object[] { "5550001" }, ((DataTable)Field(sms, "dbSMSTable")).Rows.Cast<DataRow>().Select(r => r["phone"]).ToArray());
            }
            finally
            {
                sms.Dispose();
                main.Dispose();
            }
        }

        // The call tab's back space pressed quickly: the window system makes each second press a double
        // click (WM_LBUTTONDBLCLK), and each press still takes one digit.
        [Fact]
        public void BackspacePressedQuickly_TakesADigitEachPress()
        {
            FormMain main = MainShown();
            try
            {
                main.DigitsText = "12345";
                Control key = (Control)Field(main, "rescoImgBtnBackspace");
                MethodInfo wndProc = typeof(Control).GetMethod("WndProc", Private);
                foreach (int press in new[] { 0x201, 0x203, 0x201, 0x203 })
                    foreach (int msg in new[] { press, 0x202 })
                        wndProc.Invoke(key, new object[] { Message.Create(key.Handle, msg, (IntPtr)(msg == 0x202 ? 0 : 1), (IntPtr)(10 << 16 | 10)) });
                Assert.Equal("1", main.DigitsText);
            }
            finally { main.Dispose(); }
        }

        // Call > Group call, then hang up with no call in progress: the call tab is idle again.
        [Fact]
        public void HangupInGroupCallModeWithNoCall_LeavesTheMode()
        {
            FormMain main = MainShown();
            try
            {
                Click(main, "mnuItmGroupCall_Click");
                Assert.Equal((int)FormMain.CALLMODE.GROUPCALL, main.CallMode);
                Click(main, "rescoImgBtnHangup_Click");
                Assert.Equal((int)FormMain.CALLMODE.CALLMODE_IDLE, main.CallMode);
            }
            finally { main.Dispose(); }
        }

        // The client's MessageWindow (MsgWindow) with its WndProc watched.
        class WatchedWindow : MsgWindow
        {
            public int Thread = -1;
            public IntPtr WParam;

            public WatchedWindow() : base(null) { }

            protected override void WndProc(ref Microsoft.WindowsCE.Forms.Message m)
            {
                if (m.Msg == 0x0400)
                {
                    Thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
                    WParam = m.WParam;
                    m.Result = (IntPtr)77;
                }
                base.WndProc(ref m);
            }
        }

        // coredll's SendMessage (as FormIM imports it) from another thread runs the window's
        // WndProc on the thread that made the window and returns its result.
        [Fact]
        public void SendMessageToAMessageWindow_ReachesItsWndProcOnItsThread()
        {
            MethodInfo sendMessage = typeof(FormIM).GetMethod("SendMessage", BindingFlags.NonPublic | BindingFlags.Static);
            WatchedWindow window = new WatchedWindow();
            object result = null;
            Thread sender = new Thread(() => result = sendMessage.Invoke(null, new object[] { window.Hwnd, 0x0400, (IntPtr)1234, IntPtr.Zero }));
            sender.Start();
            while (sender.IsAlive)
                Application.DoEvents();

            Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, window.Thread);
            Assert.Equal((IntPtr)1234, window.WParam);
            Assert.Equal(77, result);
        }
    }
}

using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using WelroRio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The client's call code (RensafenDllHandler, UCTIMsgHandler, CallFuncWrapper) over the RensafenDll
    /// stand-in (libRensafenDll.so beside the program, mapped by WelroRio.exe.config), logged in to the
    /// UC server stand-in's PBX, run in-process. Part of WebSiteTests, whose tests run one at a time: the
    /// .so holds one engine per process.
    /// </summary>
    public partial class WebSiteTests
    {

        // The main form as the program shows it (its Load makes the handlers and reads the options),
        // its account dialog held back, and its call engine logged in to the PBX (of the UC server stand-in
        // the test runs) as station number.
        static FormMain CallEngineLoggedIn(string number)
        {
            FormMain main = ClientTests.MainShown();
            CallEngineLogIn(main, "t12", number);
            return main;
        }

        static void CallEngineLogIn(FormMain main, string user, string number)
        {
            Assert.True(main.ucsmCallHandler.RensafenDllInitialize("127.0.0.1", "127.0.0.1", new byte[6]));
            Assert.True(main.ucsmCallHandler.LoginCallServer("127.0.0.1", "", user, "", number));
            PumpUntil(() => main.ucsmCallHandler.CallLoginState);
        }

        static void CloseCallEngine(FormMain main)
        {
            main.ucsmCallHandler.LogOutCallServer();
            main.ucsmCallHandler.RensafenDllTerminate();
            main.Dispose();
        }

        // Runs the forms' messages (the engine's callbacks and the sessions' threads come through Invoke)
        // until done.
        internal static void PumpUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 15000, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // Rows of the Logs tab's table (the client's SQL CE file) of a type for a number.
        static int LogRows(LOG_TYPE type, string number, string contents)
        {
            using (SqlCeConnection db = new SqlCeConnection(string.Format("Data Source={0}/datastore/userconfig.sdf", FormMain.strAppPath)))
            {
                db.Open();
                SqlCeCommand command = new SqlCeCommand("SELECT COUNT(*) FROM logs WHERE service_type = @t AND numberinf = @n AND (@c IS NULL OR contents = @c)", db);
                command.Parameters.Add(new SqlCeParameter("@t", (int)type));
                command.Parameters.Add(new SqlCeParameter("@n", number));
                command.Parameters.Add(new SqlCeParameter("@c", (object)contents ?? DBNull.Value));
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        // A number no station has is an outside line: it rings, answers, and once hung up the call is an
        // outgoing row of the logs with the number dialled.
        [Fact]
        public void Client_call_dialled_is_logged_with_its_number()
        {
            string number = "555" + DateTime.Now.ToString("HHmmss");
            using (new UCServerProcess())
            {
                FormMain main = CallEngineLoggedIn("7101");
                try
                {
                    main.FuncMakeCall(number);
                    PumpUntil(() => main.ucsmCallHandler.GetLcdDisplayInfo(0) == number + " CONNECTED");
                    main.ucsmCallHandler.OnHangupCall();
                    PumpUntil(() => LogRows(LOG_TYPE.LOG_OG, number, null) == 1);
                }
                finally
                {
                    CloseCallEngine(main);
                }
            }
        }

        // The PBX's word on the user's desk phone reaches the user's own client as its phone status, which
        // gates the calls the client makes (the scheduled dial's call): none before the soft-phone is logged
        // in, idle once it is, busy in a call; forwarded while the simple forward the client registered is
        // switched on (FormForwardSetting's OK, then FormStatusChange's level), idle again once it is off.
        [Fact]
        public void The_soft_phones_state_and_forward_reach_the_users_client_as_its_phone_status()
        {
            using (new UCServerProcess())
            using (SiteUser a = new SiteUser("pw-a1"))
            {
                Sql("UPDATE userinf SET desktop_phone1 = '7103' WHERE user_key = @p0", a.Key);
                FormMain main = ClientLoggedIn(a.Id, "pw-a1");
                try
                {
                    Assert.False(main.SIPHandler.IsPossibleMakeCall);
                    CallEngineLogIn(main, a.Id, "");
                    PumpUntil(() => main.SIPHandler.IsPossibleMakeCall);
                    main.FuncMakeCall("5559999");
                    PumpUntil(() => !main.SIPHandler.IsPossibleMakeCall);
                    main.ucsmCallHandler.OnHangupCall();
                    PumpUntil(() => main.SIPHandler.MyPhoneStatus == (int)PhoneStatusInfo.PHONESTS_IDLE);

                    Assert.True(main.SIPHandler.SendICRSimpleFwdRegReq(1, 2, "00000000", "7300"));
                    Assert.True(main.SIPHandler.SendICRUserFwdReq(main.SIPHandler.UserKey, "7103", 1, 0));
                    PumpUntil(() => main.SIPHandler.MyPhoneStatus == (int)PhoneStatusInfo.PHONESTS_FWD_UN);
                    Assert.True(main.SIPHandler.SendICRUserFwdReq(main.SIPHandler.UserKey, "7103", 0, 0));
                    PumpUntil(() => main.SIPHandler.MyPhoneStatus == (int)PhoneStatusInfo.PHONESTS_IDLE);
                }
                finally
                {
                    main.ucsmCallHandler.LogOutCallServer();
                    main.ucsmCallHandler.RensafenDllTerminate();
                    CloseClient(main);
                }
            }
        }

        // A station of the PBX on a socket of its own (the .so holds one engine per process), in the PBX's
        // line protocol (stubs/UCServer/Pbx.cs).
        sealed class PbxStation : IDisposable
        {
            readonly TcpClient socket = new TcpClient("127.0.0.1", UCServer.Pbx.Port) { ReceiveTimeout = 15000 };
            readonly StreamReader reader;

            public PbxStation(string number)
            {
                reader = new StreamReader(socket.GetStream());
                Send("LOGIN", "t12", "", number);
                Until("LOGIN\t1");
            }

            public void Send(params string[] fields)
            {
                byte[] line = System.Text.Encoding.UTF8.GetBytes(string.Join("\t", fields) + "\n");
                socket.GetStream().Write(line, 0, line.Length);
            }

            // The first line the PBX sends from now on that holds part.
            public string Until(string part)
            {
                string line;
                while (!(line = reader.ReadLine()).Contains(part)) { }
                return line;
            }

            public void Dispose() { socket.Close(); }
        }

        // Call > Group call opens the group-call list; call out rings the members added to it, and the list
        // shows each one's state; hang up ends the group call and the call tab is idle again.
        [Fact]
        public void Group_call_from_the_Call_menu_rings_the_members_and_shows_their_states()
        {
            using (new UCServerProcess())
            using (PbxStation b = new PbxStation("7111"), c = new PbxStation("7112"))
            {
                FormMain main = CallEngineLoggedIn("7110");
                try
                {
                    ClientTests.Click(main, "mnuItmGroupCall_Click");
                    Assert.Equal((int)FormMain.CALLMODE.GROUPCALL, main.CallMode);
                    // Two members, as the add cell's FormGroupCallDestination puts them in the list.
                    DataTable list = (DataTable)ClientTests.Field(main, "dtGroupCallList");
                    for (int i = 0; i < 2; i++)
                    {
                        list.Rows[i]["added"] = 1;
                        list.Rows[i]["groupcallphone"] = "711" + (i + 1);
                    }
                    ClientTests.Click(main, "rescoImgBtnCallOut_Click");

                    b.Until("\tRINGING\t");
                    c.Until("\tRINGING\t");
                    b.Send("ANSWER");
                    PumpUntil(() => "Connected".Equals(list.Rows[0]["groupcallcallstatusstring"]) && "Dialing".Equals(list.Rows[1]["groupcallcallstatusstring"]));
                    Assert.Equal((int)FormMain.CALLMODE.GROUPCALL, main.CallMode);

                    ClientTests.Click(main, "rescoImgBtnHangup_Click");
                    b.Until("\tIDLE\t");
                    PumpUntil(() => main.CallMode == (int)FormMain.CALLMODE.CALLMODE_IDLE);
                }
                finally
                {
                    CloseCallEngine(main);
                }
            }
        }

        // The PBX refuses a call to a station in DND: the caller hears it, then the call ends and the call
        // tab is idle again.
        [Fact]
        public void A_call_to_a_station_in_DND_ends_for_the_caller()
        {
            using (new UCServerProcess())
            using (PbxStation b = new PbxStation("7114"))
            {
                b.Send("DND", "1");
                b.Until("DND\t1");
                FormMain main = CallEngineLoggedIn("7113");
                try
                {
                    main.FuncMakeCall("7114");
                    PumpUntil(() => main.ucsmCallHandler.GetLcdDisplayInfo(0) == "7114 DND");
                    Assert.Equal((int)FormMain.CALLMODE.CALLMODE_DIAL, main.CallMode);
                    PumpUntil(() => main.ucsmCallHandler.GetLcdDisplayInfo(0) == "7113");
                    Assert.Equal((int)FormMain.CALLMODE.CALLMODE_IDLE, main.CallMode);
                }
                finally
                {
                    CloseCallEngine(main);
                }
            }
        }

        // A call ringing in: the call tab's incoming layout shows the caller's number ringing in its list.
        [Fact]
        public void An_incoming_call_shows_the_caller_ringing()
        {
            using (new UCServerProcess())
            using (PbxStation b = new PbxStation("7116"))
            {
                FormMain main = CallEngineLoggedIn("7115");
                try
                {
                    b.Send("MAKE", "7115");
                    DataTable list = (DataTable)ClientTests.Field(main, "dtDestList");
                    PumpUntil(() => main.CallMode == (int)FormMain.CALLMODE.INCOMING);
                    Assert.Equal(new object[] { "7116", "Ringing" }, new[] { list.Rows[0]["destphone"], list.Rows[0]["destcallstatusstring"] });
                }
                finally
                {
                    CloseCallEngine(main);
                }
            }
        }

        // Call > Phone screen: the call tab in phone mode, whose digit display the phone's LCD lines redraw
        // (the keys pressed on the lower one); its keys go to the phone one at a time, and a station's number
        // rings it. Call > Simple screen leaves phone mode for the dial pad.
        [Fact]
        public void Phone_screen_shows_the_phones_LCD_lines_and_its_keys_dial()
        {
            using (new UCServerProcess())
            using (PbxStation b = new PbxStation("7118"))
            {
                FormMain main = CallEngineLoggedIn("7117");
                try
                {
                    ClientTests.Click(main, "mnuItmPhoneScreen_Click");
                    ClientTests.Click(main, "mnuItmSimpleScreen_Click");
                    Assert.Equal((int)FormMain.CALLMODE.CALLMODE_IDLE, main.CallMode);
                    ClientTests.Click(main, "mnuItmPhoneScreen_Click");
                    Assert.Equal((int)FormMain.CALLMODE.CALLMODE_PHONEMODE, main.CallMode);
                    foreach (int key in new[] { 7, 1, 1, 8 })
                        ClientTests.Click(main, "rescoImgBtnDigit" + key + "_Click");
                    b.Until("\tRINGING\t");
                    PumpUntil(() => main.CallMode == (int)FormMain.CALLMODE.CALLMODE_DIAL);
                    Assert.Equal("7118", main.ucsmCallHandler.GetLcdDisplayInfo(1));
                }
                finally
                {
                    CloseCallEngine(main);
                }
            }
        }

        // An SMS from the SMS form to a station (here the sender's own) is accepted by the PBX and kept in
        // the logs as sent, with number and text; the station gets it back as received. A send result that
        // comes after the 2-second tick has judged its row and moved on stays off the next row: that row,
        // with no number to send to, ends the batch failed, and no SMS is logged for it.
        [Fact]
        public void Client_SMS_sent_is_logged()
        {
            string text = "t12 SMS " + DateTime.Now.Ticks, late = "t12 late " + DateTime.Now.Ticks;
            using (new UCServerProcess())
            {
                FormMain main = CallEngineLoggedIn("7102");
                FormSMS sms = new FormSMS(main, main.ucsmCallHandler);
                try
                {
                    // The member list as the login leaves it, here without members.
                    main.AllPresMemeberDataSet.Tables.Add();
                    sms.Show();
                    sms.AddTargetNumberInfo("Me", "7102");
                    sms.Controls.Find("txtbChatBox", true)[0].Text = text;
                    MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                    Control send = sms.Controls.Find("rescoImgBtnSend", true)[0];
                    System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)ClientTests.Field(sms, "timerSendSMS");
                    click.Invoke(send, new object[] { EventArgs.Empty });
                    PumpUntil(() => LogRows(LOG_TYPE.LOG_SMSSEND, "7102", text) == 1 && LogRows(LOG_TYPE.LOG_SMSRECEIVE, "7102", text) == 1 && !timer.Enabled);

                    sms.AddTargetNumberInfo("Nobody", "-");
                    sms.Controls.Find("txtbChatBox", true)[0].Text = late;
                    click.Invoke(send, new object[] { EventArgs.Empty });
                    sms.timerSendSMS_Tick(null, EventArgs.Empty);
                    PumpUntil(() => !timer.Enabled);
                    Assert.Equal(FormMain.multiLang.GetStringByID("frmsms_field_fail"), ((Resco.Controls.SmartGrid.SmartGrid)ClientTests.Field(sms, "rescoGridDestinationList")).Cells[1, 3].Data);
                    Assert.Equal(0, LogRows(LOG_TYPE.LOG_SMSSEND, "", late));
                }
                finally
                {
                    sms.Dispose();
                    CloseCallEngine(main);
                }
            }
        }
    }
}

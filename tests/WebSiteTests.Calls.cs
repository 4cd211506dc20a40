using System;
using System.Diagnostics;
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
        // its account dialog held back, and its call engine logged in to the PBX as station number.
        static FormMain CallEngineLoggedIn(string number)
        {
            UCServer.Pbx.Start(Db);
            FormMain main = new FormMain();
            main.Show();
            ((System.Windows.Forms.Timer)typeof(FormMain).GetField("timerDispAcnt", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).Enabled = false;
            Assert.True(main.ucsmCallHandler.RensafenDllInitialize("127.0.0.1", "127.0.0.1", new byte[6]));
            Assert.True(main.ucsmCallHandler.LoginCallServer("127.0.0.1", "", "t12", "", number));
            PumpUntil(() => main.ucsmCallHandler.CallLoginState);
            return main;
        }

        static void CloseCallEngine(FormMain main)
        {
            main.ucsmCallHandler.LogOutCallServer();
            main.ucsmCallHandler.RensafenDllTerminate();
            main.Dispose();
        }

        // Runs the form's messages (the engine's callbacks come through Invoke) until done.
        static void PumpUntil(Func<bool> done)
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

        // An SMS from the SMS form to a station (here the sender's own) is accepted by the PBX and kept in
        // the logs as sent, with number and text; the station gets it back as received.
        [Fact]
        public void Client_SMS_sent_is_logged()
        {
            string text = "t12 SMS " + DateTime.Now.Ticks;
            FormMain main = CallEngineLoggedIn("7102");
            FormSMS sms = new FormSMS(main, main.ucsmCallHandler);
            try
            {
                // The member list as the login leaves it, here without members.
                main.AllPresMemeberDataSet.Tables.Add();
                sms.Show();
                sms.AddTargetNumberInfo("Me", "7102");
                sms.Controls.Find("txtbChatBox", true)[0].Text = text;
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sms.Controls.Find("rescoImgBtnSend", true)[0], new object[] { EventArgs.Empty });
                PumpUntil(() => LogRows(LOG_TYPE.LOG_SMSSEND, "7102", text) == 1 && LogRows(LOG_TYPE.LOG_SMSRECEIVE, "7102", text) == 1);
            }
            finally
            {
                sms.Dispose();
                CloseCallEngine(main);
            }
        }
    }
}

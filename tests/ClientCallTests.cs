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
    /// UC server stand-in's PBX, which runs in-process.
    /// </summary>
    public class ClientCallTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // The main form as the program shows it (its Load makes the handlers and reads the options),
        // its account dialog held back, and its call engine logged in to the PBX as station number.
        static FormMain LoggedIn(string number)
        {
            UCServer.Pbx.Start(null);
            FormMain main = new FormMain();
            main.Show();
            ((System.Windows.Forms.Timer)typeof(FormMain).GetField("timerDispAcnt", Private).GetValue(main)).Enabled = false;
            Assert.True(main.ucsmCallHandler.RensafenDllInitialize("127.0.0.1", "127.0.0.1", new byte[6]));
            Assert.True(main.ucsmCallHandler.LoginCallServer("127.0.0.1", "", "t12", "", number));
            Pump(() => main.ucsmCallHandler.CallLoginState);
            return main;
        }

        static void Close(FormMain main)
        {
            main.ucsmCallHandler.LogOutCallServer();
            main.ucsmCallHandler.RensafenDllTerminate();
            main.Dispose();
        }

        // Runs the form's messages (the engine's callbacks come through Invoke) until done.
        static void Pump(Func<bool> done)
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
        static int Logged(LOG_TYPE type, string number, string contents)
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
        public void CallDialled_IsLoggedWithItsNumber()
        {
            string number = "555" + DateTime.Now.ToString("HHmmss");
            FormMain main = LoggedIn("7101");
            try
            {
                main.FuncMakeCall(number);
                Pump(() => main.ucsmCallHandler.GetLcdDisplayInfo(0) == number + " CONNECTED");
                main.ucsmCallHandler.OnHangupCall();
                Pump(() => Logged(LOG_TYPE.LOG_OG, number, null) == 1);
            }
            finally
            {
                Close(main);
            }
        }

        // An SMS from the SMS form to a station (here the sender's own) is accepted by the PBX and kept in
        // the logs as sent, with number and text; the station gets it back as received.
        [Fact]
        public void SmsSent_IsLogged()
        {
            string text = "t12 SMS " + DateTime.Now.Ticks;
            FormMain main = LoggedIn("7102");
            FormSMS sms = new FormSMS(main, main.ucsmCallHandler);
            try
            {
                // The member list as the login leaves it, here without members.
                main.AllPresMemeberDataSet.Tables.Add();
                sms.Show();
                sms.AddTargetNumberInfo("Me", "7102");
                sms.Controls.Find("txtbChatBox", true)[0].Text = text;
                typeof(Control).GetMethod("OnClick", Private).Invoke(sms.Controls.Find("rescoImgBtnSend", true)[0], new object[] { EventArgs.Empty });
                Pump(() => Logged(LOG_TYPE.LOG_SMSSEND, "7102", text) == 1 && Logged(LOG_TYPE.LOG_SMSRECEIVE, "7102", text) == 1);
            }
            finally
            {
                sms.Dispose();
                Close(main);
            }
        }
    }
}

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WelroRio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Two users' clients in one process, each its own main form with its session code (MSessionHandler,
    /// MIMSession, MFileSendSession over MSessionNet), joined as the SIP events of their stacks join them:
    /// the invitee's INVITE event (it listens on its port), the inviter's answer event (it connects).
    /// </summary>
    // The client's native stand-ins hold one window, connection and engine per process.
    [Collection("client libraries")]
    public class ClientSessionTests
    {
        // A main form as the program shows it (its Load makes the handlers), logged in as the user key.
        static FormMain Client(string key)
        {
            FormMain main = ClientTests.MainShown();
            LogInInfo login = main.SIPHandler.MyLoginInfo;
            login.strMyKey = key;
            login.strMyIPAddr = "127.0.0.1";
            login.strUserId = login.strFirstName = "t12" + key;
            main.SIPHandler.MyLoginInfo = login;
            main.SIPHandler.stOAMInfo.bAllowFileSend = true;
            main.WebHandler.WebServiceIPAddr("127.0.0.1:5091");
            return main;
        }

        static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // The lines a chat window shows.
        static string[] Shown(FormIM im)
        {
            Resco.Controls.AdvancedList.AdvancedList list = (Resco.Controls.AdvancedList.AdvancedList)ClientTests.Field(im, "rescoAdvListIMOutMsg");
            return list.DataRows.Cast<Resco.Controls.AdvancedList.Row>().Select(row => ((string[])row.StringData)[0]).ToArray();
        }

        [Fact]
        public void ChatMessage_RoundTripsBetweenTwoSessions()
        {
            FormMain a = Client("0000A001"), b = Client("0000B002");
            try
            {
                int port = FreePort();
                string form = a.ucsmSessionHandler.m_strHwndForIM[0];
                b.SIPHandler.UCCollabMsgProcess("0,4,0000A001,127.0.0.1," + port + ",7," + form + ",");
                a.SIPHandler.UCCollabMsgProcess("1,4,0000B002,127.0.0.1," + port + ",7," + form + ",");
                FormIM atA = a.ucsmSessionHandler.m_frmIM[0], atB = b.ucsmSessionHandler.m_frmIM[0];
                // Connected: each has the other's profile.
                WebSiteTests.PumpUntil(() => atA.IsMeberAlreadyInAdc("0000B002") && atB.IsMeberAlreadyInAdc("0000A001"));

                a.ucsmSessionHandler.IM_SendIMMsg(atA, "Grüße, 안녕: 3 > 2", Color.Black, atA.Font);
                WebSiteTests.PumpUntil(() => Shown(atB).Contains("Grüße, 안녕: 3 > 2"));
                b.ucsmSessionHandler.IM_SendIMMsg(atB, "ok ✓", Color.Black, atB.Font);
                WebSiteTests.PumpUntil(() => Shown(atA).Contains("ok ✓"));
            }
            finally
            {
                a.ucsmSessionHandler.IM_ClearAllSession();
                b.ucsmSessionHandler.IM_ClearAllSession();
                a.Dispose();
                b.Dispose();
            }
        }

        [Fact]
        public void FileSent_ArrivesEqual()
        {
            FormMain a = Client("0000A003"), b = Client("0000B004");
            string sent = Path.GetTempFileName(), received = null;
            byte[] contents = new byte[5000];
            new Random(12).NextBytes(contents);
            File.WriteAllBytes(sent, contents);
            // The receiver is asked first, on its stack's event thread; its user says yes.
            System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 50 };
            yes.Tick += delegate
            {
                Form ask = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (ask != null) ask.Invoke((Action)(() => ask.DialogResult = DialogResult.Yes));
            };
            try
            {
                int port = FreePort();
                a.ucsmSessionHandler.FS_Prepare(null);
                a.ucsmSessionHandler.m_frmFileSend.SetPeerUserInfo("0000B004", "t12b", "t12b");
                a.ucsmSessionHandler.m_frmFileSend.m_strFullFileName = sent;
                yes.Start();
                Thread invited = new Thread(() => b.SIPHandler.UCCollabMsgProcess("0,2,0000A003,127.0.0.1," + port + ",9,t12a;A;TYPE:P2P;,"));
                invited.Start();
                WebSiteTests.PumpUntil(() => !invited.IsAlive);
                yes.Stop();
                a.SIPHandler.UCCollabMsgProcess("1,2,0000B004,127.0.0.1," + port + ",9,11,");

                StringBuilder folder = new StringBuilder();
                b.GetRcvFileFolderInfo(ref folder);
                received = Path.Combine(folder.ToString(), Path.GetFileName(sent));
                // Received into Temp_<name>, then copied to its own name.
                WebSiteTests.PumpUntil(() => b.ucsmSessionHandler.m_frmFileReceive.m_bCompleteStatus && File.Exists(received)
                    && !File.Exists(Path.Combine(folder.ToString(), "Temp_" + Path.GetFileName(sent))));
                Assert.Equal(contents, File.ReadAllBytes(received));
            }
            finally
            {
                a.ucsmSessionHandler.FS_Terminate();
                File.Delete(sent);
                if (received != null) File.Delete(received);
                a.Dispose();
                b.Dispose();
            }
        }
    }
}

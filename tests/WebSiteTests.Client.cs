/*
 * Runs the client's login, presence and group code against a real server process, with site users
 * written straight into the database and removed afterwards. Each test starts the server, creates
 * its users, drives FormMain's SIPHandler through login, then pumps the message loop until the
 * client's data sets or the database show the expected result. A second user is driven by
 * hand-built frames on its own TcpClient. The using blocks dispose the users before the server,
 * and CloseClient always runs in finally so a failed test still frees the client for the next one.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using WelroRio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The client's login and presence code (FormMain, UCClientHandler) over the UCProtocolMobile stand-in
    /// (libUCProtocolMobile.so) against the UC server stand-in (UCServerProcess; its SOAP service at
    /// 127.0.0.1:5091). The .so holds one connection per process: a second user sends the client's frames
    /// on a socket of its own.
    /// </summary>
    // One at a time with the client's other tests: the .so holds one window and connection per process.
    [Collection("client libraries")]
    public partial class WebSiteTests
    {
        // A user of the site (id prefixed t11) with the password as the site keeps it.
        sealed class SiteUser : IDisposable
        {
            /// <summary>
            /// Eight hex digits of a new Guid after the prefix, e.g. "t11" + "3f2a9c1e", so
            /// repeated or overlapping runs never reuse an id.
            /// </summary>
            public readonly string Id = "t11" + Guid.NewGuid().ToString("N").Substring(0, 8);
            public readonly int Key;

            /// <summary>
            /// Sql returns the RETURNING value, cast to the int key. The password is stored through
            /// EncryptPassword with 12345, the same second argument the presence test passes to
            /// Encrypt, so the server can check either login against it.
            /// </summary>
            public SiteUser(string password)
            {
                Key = (int)Sql("INSERT INTO userinf (user_id, first_name) VALUES (@p0, @p0) RETURNING user_key", Id);
                Sql("INSERT INTO clientprofile (client_key, user_password) VALUES (@p0, @p1)", Key, new jalreren.cryptographicClass().EncryptPassword(password, 12345));
            }

            /// <summary>
            /// Clears every table the tests touch, by key and by id, finishing with the userinf row
            /// that the constructor inserted first.
            /// </summary>
            public void Dispose()
            {
                Sql("DELETE FROM private_memberlist WHERE owner_key = @p0 OR member_key = @p0; DELETE FROM presence_group WHERE owner_key = @p0;"
                    + " DELETE FROM ucuser_profile WHERE client_key = @p0; DELETE FROM client_logininf WHERE user_id = @p1;"
                    + " DELETE FROM client_restriction WHERE client_key = @p0; DELETE FROM clientprofile WHERE client_key = @p0;"
                    + " DELETE FROM userinf WHERE user_key = @p0", Key, Id);
            }
        }

        // The main form as the program shows it, its account dialog held back, logging in to the UC server
        // as LoginClick does, less the call engine (the web service at the stand-in's own port).
        static FormMain ClientLoggingIn(string id, string password)
        {
            // The web service address is set before InitHandler, and LoginPrepare before
            // SendCliLogInReq, which is the order the login needs. It returns without waiting for
            // an answer, so the wrong-password test can watch a refusal.
            FormMain main = ClientTests.MainShown();
            main.WebHandler.WebServiceIPAddr("127.0.0.1:5091");
            main.SIPHandler.InitHandler();
            Assert.True(main.SIPHandler.LoginPrepare("127.0.0.1", id, password));
            Assert.True(main.SIPHandler.SendCliLogInReq());
            return main;
        }

        /// <summary>
        /// Waits for both the login flag and the arrival of the member table, because the tests
        /// read members straight after this returns.
        /// </summary>
        static FormMain ClientLoggedIn(string id, string password)
        {
            FormMain main = ClientLoggingIn(id, password);
            PumpUntil(() => main.SIPHandler.LogInState && main.AllPresMemeberDataSet.Tables.Count > 0);
            return main;
        }

        /// <summary>
        /// Shuts down the handler and then the protocol stack before the form is disposed, so the
        /// next test in the collection can open its own connection.
        /// </summary>
        static void CloseClient(FormMain main)
        {
            main.SIPHandler.ClearHandler();
            main.SIPHandler.PtcStackClose();
            main.Dispose();
        }

        /// <summary>
        /// Returns null when the member is absent; the cap test relies on that.
        /// </summary>
        static DataRow Member(FormMain main, int key)
        {
            return main.AllPresMemeberDataSet.Tables[0].Select("member_key=" + key).FirstOrDefault();
        }

        // A frame as the client's UCCToUCSSendMsg builds it, on a socket of its own; the answer read back.
        static UCServer.Frame Exchange(NetworkStream stream, UCServer.Frame request)
        {
            // The reply starts with a two-byte big-endian length that counts those two bytes too.
            // For example, 0x00 0x1A gives 26, so 24 more bytes are read and joined to the header
            // before parsing.
            byte[] bytes = request.ToBytes();
            stream.Write(bytes, 0, bytes.Length);
            byte[] size = Read(stream, 2);
            return UCServer.Frame.Parse(size.Concat(Read(stream, (size[0] << 8 | size[1]) - 2)).ToArray());
        }

        static byte[] Read(NetworkStream stream, int count)
        {
            byte[] bytes = new byte[count];
            // Read can return fewer bytes than asked, so it loops until all count bytes are
            // filled.
            for (int n = 0; n < count; ) n += stream.Read(bytes, n, count - n);
            return bytes;
        }

        [Fact]
        public void Client_login_is_accepted_with_the_site_password_and_brings_the_members()
        {
            using (new UCServerProcess())
            using (SiteUser a = new SiteUser("pw-a1"), b = new SiteUser("pw-b1"))
            {
                Sql("INSERT INTO private_memberlist (owner_key, member_key) VALUES (@p0, @p1)", a.Key, b.Key);
                FormMain main = ClientLoggedIn(a.Id, "pw-a1");
                try
                {
                    // UserKey is the user key as eight uppercase hex digits, e.g. key 26 becomes
                    // "0000001A".
                    Assert.Equal(a.Key.ToString("X8"), main.SIPHandler.UserKey);
                    Assert.Equal(b.Id, Member(main, b.Key)["user_id"]);
                    // A single ucuser_profile row shows that the server recorded the login.
                    Assert.Equal(1L, Sql("SELECT count(*) FROM ucuser_profile WHERE client_key = @p0", a.Key));
                }
                finally { CloseClient(main); }
            }
        }

        [Fact]
        public void Client_login_with_a_wrong_password_is_refused_and_the_client_says_so()
        {
            using (new UCServerProcess())
            using (SiteUser a = new SiteUser("pw-a1"))
            {
                string text = null;
                // The hook is set before login so the refusal's message box is caught and closed
                // instead of blocking the pump.
                ClientTests.CloseFirstMessageBox(told => text = told);
                FormMain main = ClientLoggingIn(a.Id, "pw-wrong");
                try
                {
                    // Waits for both the message and the handler's teardown, so the asserts below
                    // see the client's final state.
                    PumpUntil(() => text != null && !main.SIPHandler.IsInitialized);
                    Assert.Equal("Cann't log in to the system", text);
                    Assert.False(main.SIPHandler.LogInState);
                    // A refused login leaves no profile row.
                    Assert.Equal(0L, Sql("SELECT count(*) FROM ucuser_profile WHERE client_key = @p0", a.Key));
                }
                finally { CloseClient(main); }
            }
        }

        [Fact]
        public void A_members_presence_change_reaches_the_logged_in_client()
        {
            using (new UCServerProcess())
            using (SiteUser a = new SiteUser("pw-a1"), b = new SiteUser("pw-b1"))
            using (TcpClient other = new TcpClient())
            {
                // The membership goes both ways, so b's change is sent to a.
                Sql("INSERT INTO private_memberlist (owner_key, member_key) VALUES (@p0, @p1), (@p1, @p0)", a.Key, b.Key);
                FormMain main = ClientLoggedIn(a.Id, "pw-a1");
                try
                {
                    // The second user connects on port 5060 with a frame socket of its own; the
                    // password goes as hex of the same encryption the site stored.
                    other.Connect("127.0.0.1", 5060);
                    string cipher = CCommonFunctionsLib.Encrypt("pw-b1", 12345);
                    UCServer.Frame login = UCServer.Frame.Notice(1, 0x0101).AddText(0x0D01, b.Id).AddText(0x0901, CCommonFunctionsLib.BinToHexString(cipher, cipher.Length));
                    // Each exchange treats 0 in number 1025 of the reply as accepted.
                    Assert.Equal(0u, Exchange(other.GetStream(), login).GetNumber(1025));
                    UCServer.Frame presence = UCServer.Frame.Notice(3, 0x0306).Add8(0x0306, 3).AddText(0x0D0F, "t11 at lunch");
                    Assert.Equal(0u, Exchange(other.GetStream(), presence).GetNumber(1025));

                    // Waits on the text, which is the last field set, and then checks that the
                    // status value 3 sent in the frame reached the row.
                    PumpUntil(() => Member(main, b.Key)["today_user_message"].ToString() == "t11 at lunch");
                    Assert.Equal(3, Convert.ToInt32(Member(main, b.Key)["im_status"]));
                }
                finally { CloseClient(main); }
            }
        }

        [Fact]
        public void Client_makes_renames_and_deletes_a_group()
        {
            using (new UCServerProcess())
            using (SiteUser a = new SiteUser("pw-a1"))
            {
                FormMain main = ClientLoggedIn(a.Id, "pw-a1");
                try
                {
                    // The group table is a private field of the form, read through
                    // ClientTests.Field.
                    DataTable groups = ((DataSet)ClientTests.Field(main, "dsGroupNameInfo")).Tables[0];
                    main.SIPHandler.SendPreGrpAddDelReq(1, "", "t11 friends");
                    PumpUntil(() => groups.Select("group_name='t11 friends'").Length == 1);
                    // The server assigns the group key; it is read back from the client's table
                    // and checked against the owner's row in the database.
                    string key = groups.Select("group_name='t11 friends'")[0]["group_key"].ToString();
                    Assert.Equal("t11 friends", Sql("SELECT group_name FROM presence_group WHERE group_key = @p0 AND owner_key = @p1", int.Parse(key), a.Key));

                    // The rename is confirmed in the database only, since the client's row may
                    // keep its old name.
                    main.SIPHandler.SendPreGrpNameChgReq(key, "t11 family");
                    PumpUntil(() => "t11 family".Equals(Sql("SELECT group_name FROM presence_group WHERE group_key = @p0", int.Parse(key))));

                    // Mode 2 with the key deletes the group, where mode 1 with an empty key
                    // created it.
                    main.SIPHandler.SendPreGrpAddDelReq(2, key, "t11 family");
                    PumpUntil(() => groups.Select("group_key=" + key).Length == 0);
                    Assert.Equal(0L, Sql("SELECT count(*) FROM presence_group WHERE owner_key = @p0", a.Key));
                }
                finally { CloseClient(main); }
            }
        }

        // The site caps a user's presence members (client_restriction, else limitrestriction 111).
        [Fact]
        public void Adding_a_presence_member_past_the_site_cap_is_refused()
        {
            using (new UCServerProcess())
            using (SiteUser a = new SiteUser("pw-a1"), b = new SiteUser("pw-b1"), c = new SiteUser("pw-c1"))
            {
                Sql("INSERT INTO private_memberlist (owner_key, member_key) VALUES (@p0, @p1)", a.Key, b.Key);
                // With b already a member, a cap of 1 leaves no room for c.
                Sql("INSERT INTO client_restriction (client_key, presence_entry_count) VALUES (@p0, 1)", a.Key);
                FormMain main = ClientLoggedIn(a.Id, "pw-a1");
                try
                {
                    // Refused: the client tells the user (its popup) and keeps its list.
                    main.SIPHandler.SendAddEnaPreMemReq(c.Key.ToString("X8"));
                    PumpUntil(() => Application.OpenForms.OfType<FormPopupSmall>().Any(f => f.Visible));
                    Assert.Null(Member(main, c.Key));
                    Assert.Equal(0L, Sql("SELECT count(*) FROM private_memberlist WHERE owner_key = @p0 AND member_key = @p1", a.Key, c.Key));

                    // Raising the cap to 2 makes room for c, and the same request then succeeds
                    // both in the client and in the database.
                    Sql("UPDATE client_restriction SET presence_entry_count = 2 WHERE client_key = @p0", a.Key);
                    main.SIPHandler.SendAddEnaPreMemReq(c.Key.ToString("X8"));
                    PumpUntil(() => Member(main, c.Key) != null);
                    Assert.Equal(1L, Sql("SELECT count(*) FROM private_memberlist WHERE owner_key = @p0 AND member_key = @p1", a.Key, c.Key));
                }
                finally { CloseClient(main); }
            }
        }
    }
}

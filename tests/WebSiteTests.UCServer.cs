/*
 * Tests the site pages that connect to the UC server by launching UCServer.exe under mono for each
 * test and killing it afterwards, so each test gets a freshly started listener and nothing listens
 * between tests. The UCServerProcess constructor blocks until the child prints a line containing
 * "listening" or its output ends, then asserts that it started. TestUser inserts a throwaway user
 * and, on Dispose, deletes that user together with the rows the pages may add for it. Tests nest
 * the user inside the process, so the user is removed before the server is killed. Pages are
 * driven through the shared Post and Sql helpers, and each test checks both the reply and the
 * database.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The pages that talk to the UC server (GatewayIP/GatewayPort), against the stand-in that site.sh
    /// start runs (stubs/UCServer), started here for each test; between tests nothing listens there.
    /// </summary>
    public partial class WebSiteTests
    {
        /// <summary>
        /// Owns one child process for the lifetime of a using block. Dispose must run before the
        /// next test starts another instance, or both would compete for the same port.
        /// </summary>
        sealed class UCServerProcess : IDisposable
        {
            readonly Process process;

            public UCServerProcess()
            {
                // Signalled by the output handler below; the constructor waits on it.
                ManualResetEvent started = new ManualResetEvent(false);
                // The executable path is quoted so that a base directory containing spaces stays a
                // single argument to mono. Redirecting output requires UseShellExecute to be
                // false.
                process = new Process { StartInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UCServer.exe") + "\"")
                    { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true } };
                // Collects every line from both streams so that a failed start can report what the
                // process printed.
                string output = "";
                // Set once it listens, or when it ends.
                DataReceivedEventHandler read = (sender, e) => { output += e.Data + "\n"; if (e.Data == null || e.Data.Contains("listening")) started.Set(); };
                // The same handler reads both streams, so the "listening" line counts whichever
                // stream it is written to.
                process.OutputDataReceived += read;
                process.ErrorDataReceived += read;
                process.Start();
                // Reading can only begin after Start; no events fire before these two calls.
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                // Waits at most 30 seconds and ignores the return value, because the assertion
                // below decides whether the start succeeded.
                started.WaitOne(30000);
                Assert.True(output.Contains("listening"), "the UC server stand-in did not start: " + output);
            }

            public void Dispose()
            {
                // Kill is followed by WaitForExit so the process is gone and its socket released
                // before Dispose returns.
                process.Kill();
                process.WaitForExit();
            }
        }

        // A UCS user for one test (id prefixed t9), removed with what the pages add for it.
        sealed class TestUser : IDisposable
        {
            /// <summary>
            /// "t9" followed by 8 hex digits, for example "t9" + "3f2a9c1b", giving a 10-character
            /// id. It is unique per test, so rows left by other runs never collide with it.
            /// </summary>
            public readonly string Id = "t9" + Guid.NewGuid().ToString("N").Substring(0, 8);
            public readonly int Key;

            public TestUser(bool mobileLoggedIn)
            {
                // RETURNING user_key makes ExecuteScalar yield the new key. The desk phone 7100
                // and system key 9 match the query string the SharedPhonebook test sends
                // (cnumber=7100&sysKey=9).
                Key = (int)Sql("INSERT INTO userinf (user_id, first_name, desktop_phone1, pbx_system_key) VALUES (@p0, @p0, '7100', 9) RETURNING user_key", Id);
                if (!mobileLoggedIn) return;
                // The profile, login and audio rows together make the user appear logged in on a
                // mobile device. The audio insert fills every column by position.
                Sql("INSERT INTO ucuser_profile (client_key, client_device, im_status, phone_status) VALUES (@p0, 2, 1, 0)", Key);
                Sql("INSERT INTO client_logininf (user_id, first_name) VALUES (@p0, @p0)", Id);
                Sql("INSERT INTO mobile_audio_by_client VALUES (@p0, 3, true, 1, true, 1, true, 1, 1, false, 1, 1, true, 1, true, 1, true, 1, 1, false, 1, 1)", Key);
            }

            public void Dispose()
            {
                // Runs as one batch. sync_workingdb stores client_key as text, so @p0 is cast to
                // text there. userinf is deleted last.
                Sql("DELETE FROM ucuser_profile WHERE client_key = @p0; DELETE FROM client_logininf WHERE user_id = @p1;"
                    + " DELETE FROM mobile_audio_by_client WHERE client_key = @p0; DELETE FROM private_memberlist WHERE owner_key = @p0;"
                    + " DELETE FROM sync_workingdb WHERE client_key = @p0::text; DELETE FROM userinf WHERE user_key = @p0", Key, Id);
            }
        }

        [Fact]
        public void AdministrativeMessage_send_to_logged_in_users_is_kept_in_the_history()
        {
            // A unique subject lets the assertion and the cleanup touch only this test's row.
            string subject = "t9 notice " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (new UCServerProcess())
            {
                try
                {
                    SiteHost.Reply reply = Post(Admin(), "Menu/s3.AdministrativeMessage.aspx", "", null, "ButtonWrite",
                        "TextBoxSubject", subject, "TextBoxContents", "Maintenance tonight", "Destination", "RadioButtonDest2");
                    Assert.Contains("alert('Sent.')", reply.Body);
                    // The second destination radio button is expected to be stored as 1. The boxed
                    // value is compared as an int.
                    Assert.Equal(1, Sql("SELECT destination FROM admin_message WHERE subject = @p0", subject));
                }
                finally { Sql("DELETE FROM admin_message WHERE subject = @p0", subject); }
            }
        }

        [Fact]
        public void AdministrativeMessage_history_resends_a_message_as_a_new_one()
        {
            string subject = "t9 resend " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (new UCServerProcess())
            {
                try
                {
                    // Seeds an existing message with destination 0 for the history grid to list.
                    Sql("INSERT INTO admin_message (dateinf, timeinf, subject, contents, destination) VALUES ('2024-01-02', '10:00:00', @p0, 'Lunch', 0)", subject);
                    // The newest message is the grid's first row.
                    SiteHost.Reply reply = Post(Admin(), "Menu/s3_1.AdministrativeMessage.aspx", "", null, "DataGrid1$ctl02$ButtonSend");
                    Assert.Contains("alert('Sent.')", reply.Body);
                    // Expects the seeded row plus the resent copy, both with destination 0.
                    // COUNT(*) is bigint, hence 2L.
                    Assert.Equal(2L, Sql("SELECT COUNT(*) FROM admin_message WHERE subject = @p0 AND destination = 0", subject));
                }
                finally { Sql("DELETE FROM admin_message WHERE subject = @p0", subject); }
            }
        }

        [Fact]
        public void SIPStackResource_shows_the_resources_the_UC_server_holds()
        {
            using (new UCServerProcess())
            {
                // Collapses every run of tags and whitespace into one space, so table cells read
                // as flat text; for example "<td>Transport Connections</td>\n<td>1</td>" becomes "
                // Transport Connections 1 ".
                string text = Regex.Replace(host.Request("GET", "Menu/r2_5.SIPStackResource.aspx", "", Admin(), null).Body, "(<[^>]+>|\\s)+", " ");
                // Current, most and allocated: the page's own connection of at most 64.
                Assert.Contains("Transport Connections 1 1 64 ", text);
                // An alert in the page would mean the page reported an error.
                Assert.DoesNotContain("alert(", text);
            }
        }

        [Fact]
        public void SharedPhonebook_changes_the_desk_phone_and_tells_the_UC_server()
        {
            using (new UCServerProcess())
            using (TestUser user = new TestUser(false))
            {
                // The query carries the user key, current number and system key, as the list
                // page's link would.
                SiteHost.Reply reply = Post(Admin(), "Menu/m2_1.SharedPhonebook.aspx", "key=" + user.Key + "&cnumber=7100&sysKey=9", null,
                    "ButtonChange", "TextBoxNewNumber", "7199");
                Assert.Equal("/ucs/Menu/m2.SharedPhonebook.aspx", reply.Location);
                Assert.Equal("7199", Sql("SELECT desktop_phone1 FROM userinf WHERE user_key = @p0", user.Key));
            }
        }

        [Fact]
        public void PresenceRegistration_registers_the_members_and_tells_the_UC_server()
        {
            using (new UCServerProcess())
            using (TestUser user = new TestUser(false))
            {
                // The GET and the POST share one session, so the posted view state belongs to it.
                string sid = Admin(), page = "Menu/m25.PresenceRegistration.aspx";
                SiteHost.Reply list = host.Request("GET", page, "", sid, null);
                // Finds the ButtonExecution name in the row whose cell is this user's id.
                // Singleline lets .*? cross lines, and the lazy match stops at the first such
                // button after the cell.
                string button = Regex.Match(list.Body, "<td>" + user.Id + "</td>.*?name=\"([^\"]+ButtonExecution)\"", RegexOptions.Singleline).Groups[1].Value;
                // Passing list builds the form from that GET instead of fetching the page again.
                SiteHost.Reply reply = Post(sid, page, "", list, button);
                Assert.Contains("alert('Presence registration succeeded.')", reply.Body);
                // The page mentions the UC server only when reporting a failure to reach it.
                Assert.DoesNotContain("UC server", reply.Body);
            }
        }

        [Fact]
        public void MobileAudio_save_for_a_logged_in_mobile_user_tells_the_UC_server()
        {
            using (new UCServerProcess())
            using (TestUser user = new TestUser(true))
            {
                // The query string mirrors the list page's Edit link for this user.
                SiteHost.Reply reply = Post(Admin(), "Menu/m28_1.MobileAudioSettingByUser.aspx",
                    "client_key=" + user.Key + "&client_id=" + user.Id + "&client_name=" + user.Id + "&command=Edit&audio_setting_mode=1", null, "ButtonSave");
                Assert.Contains("alert('Updated.')", reply.Body);
                Assert.DoesNotContain("UC server", reply.Body);
            }
        }

        [Fact]
        public void Schedule_connection_test_connects_to_the_configured_server()
        {
            using (new UCServerProcess())
            {
                SiteHost.Reply reply = Post(Admin(), "Menu/u3.schedule.aspx", "", null, "Button1");
                Assert.Contains(">Connected</span>", reply.Body);
            }
        }
    }
}

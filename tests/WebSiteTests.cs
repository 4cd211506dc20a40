/*
 * Runs an ASP.NET site inside the test process and drives it the way a browser would. xUnit builds
 * one Site fixture for the class; it makes an application domain set up as a hosted web
 * application and creates a SiteHost inside it. Each test sends requests through SiteHost.Request,
 * which passes a custom worker request to HttpRuntime and returns the status, redirect target,
 * cookies and body. Tests log in with a GET followed by a form post and then reuse the session
 * cookie. Post rebuilds forms from the returned HTML, and Sql checks PostgreSQL rows; tests that
 * change rows restore or delete them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using Npgsql;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The web site (001_jalreren/src) run in-process: an ASP.NET application domain over the site
    /// folder mounted at /ucs, as fastcgi-mono-server4 mounts it. Needs the PostgreSQL that
    /// `bash 001_jalreren/site.sh db-start` starts (web.config points at it).
    /// </summary>
    public partial class WebSiteTests : IClassFixture<WebSiteTests.Site>
    {
        /// <summary>
        /// Fixture that xUnit creates once and passes to every test in the class, so all tests
        /// share one site domain and its application state; Dispose unloads that domain.
        /// </summary>
        public class Site : IDisposable
        {
            /// <summary>
            /// Proxy to the SiteHost that lives in the site domain; each call on it runs there and
            /// returns a serialized Reply.
            /// </summary>
            public readonly SiteHost Host;
            readonly AppDomain domain;

            public Site()
            {
                // Walks up from the test binaries until a parent holds the site folder; if none
                // does, GetDirectoryName reaches null and Path.Combine throws.
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "001_jalreren"))) dir = Path.GetDirectoryName(dir);
                // The trailing slash lets src + "web.config" form a file path and keeps
                // ApplicationBase a folder path.
                string src = Path.Combine(dir, "001_jalreren", "src") + "/";
                // site.sh starts the server in the site folder; some pages read App_Data/ relative to it.
                Directory.SetCurrentDirectory(src);

                // What System.Web.Hosting.ApplicationHost.CreateApplicationHost sets up, except that this
                // assembly is loaded from its own path instead of the site's bin folder.
                var setup = new AppDomainSetup { ApplicationBase = src, PrivateBinPath = "bin", ConfigurationFile = src + "web.config" };
                // Null evidence gives the new domain the caller's evidence; the setup makes the
                // site folder its base and bin its private probing path.
                domain = AppDomain.CreateDomain("ucs", null, setup);
                // These data slots are read inside the new domain during hosting setup; .appVPath
                // "/ucs" is why the redirects the tests expect start with /ucs/.
                domain.SetData(".appDomain", "*");
                domain.SetData(".appPath", src);
                domain.SetData(".appVPath", "/ucs");
                domain.SetData(".appId", "ucs");
                domain.SetData(".domainId", "ucs");
                domain.SetData(".hostingVirtualPath", "/ucs");
                // The install dir is the folder holding the core library, found through
                // typeof(object).
                domain.SetData(".hostingInstallDir", Path.GetDirectoryName(typeof(object).Assembly.Location));
                domain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
                // ApplicationHost.SetHostingEnvironment is internal, so it is found by reflection;
                // it must run inside the new domain, after the SetData calls, before any request.
                MethodInfo m = typeof(HttpRuntime).Assembly.GetType("System.Web.Hosting.ApplicationHost")
                    .GetMethod("SetHostingEnvironment", BindingFlags.Static | BindingFlags.NonPublic);
                // CreateDelegate binds the static parameterless method to CrossAppDomainDelegate,
                // and DoCallBack runs it in the site domain; a method with another signature would
                // make CreateDelegate throw.
                domain.DoCallBack((CrossAppDomainDelegate)Delegate.CreateDelegate(typeof(CrossAppDomainDelegate), m));
                // Loads this test assembly into the site domain from its own location, since it is
                // not in the site's bin folder. Because SiteHost derives from MarshalByRefObject,
                // the result is a proxy.
                Host = (SiteHost)domain.CreateInstanceFromAndUnwrap(typeof(SiteHost).Assembly.Location, typeof(SiteHost).FullName);
            }

            public void Dispose()
            {
                // Unload failures are swallowed so that tearing down the fixture cannot fail the
                // run.
                try { AppDomain.Unload(domain); } catch (Exception) { }
            }
        }

        /// <summary>
        /// The one SiteHost proxy from the shared fixture; every request from every test goes
        /// through it.
        /// </summary>
        readonly SiteHost host;

        public WebSiteTests(Site site)
        {
            host = site.Host;
        }

        // Posts the login form the way a browser does: GET for the view state, then the button click.
        SiteHost.Reply Login(string id, string password)
        {
            // The first GET returns the form with its view state and starts a session whose cookie
            // comes back in Set-Cookie.
            SiteHost.Reply page = host.Request("GET", "login.aspx", "", null, null);
            // Extracts "ASP.NET_SessionId=value" to send as the Cookie header; it is empty if the
            // page set no session cookie.
            string sid = Regex.Match(page.Cookies, "ASP.NET_SessionId=[^;]+").Value;
            // Reuses the GET reply so the posted view state matches this session, then fills the
            // two text boxes and clicks ButtonLogin.
            SiteHost.Reply reply = Post(sid, "login.aspx", "", page, "ButtonLogin", "TextBoxUserID", id, "TextBoxPassword", password);
            // Puts the session cookie in front, so callers that search Cookies for the session id
            // find it even when the post reply sets only other cookies.
            reply.Cookies = sid + "; " + reply.Cookies;
            return reply;
        }

        [Fact]
        public void Login_sets_the_session_and_opens_the_menu()
        {
            SiteHost.Reply reply = Login("administrator", "admin");
            // A successful login redirects (302) to the frame set and also sets a serverip cookie.
            Assert.Equal(302, reply.Status);
            Assert.Equal("/ucs/main.htm", reply.Location);
            Assert.Contains("serverip=", reply.Cookies);

            // The session from the login alone must carry the user into the menu and master
            // frames.
            string sid = Regex.Match(reply.Cookies, "ASP.NET_SessionId=[^;]+").Value;
            SiteHost.Reply menu = host.Request("GET", "left.aspx", "", sid, null);
            Assert.Equal(200, menu.Status);
            // Checks the menu link to the admin-level page and its frame target.
            Assert.Contains("href='Menu/m13.AdminLevel.aspx'", menu.Body);
            Assert.Contains("target='master'", menu.Body);
            SiteHost.Reply master = host.Request("GET", "master.aspx", "", sid, null);
            Assert.Contains("var uid = 'administrator'", master.Body);
        }

        [Theory]
        [InlineData("administrator", "wrong", "The password is wrong.")]
        [InlineData("administrator", "", "Enter a value.")]
        public void Login_refuses_a_wrong_password_or_an_empty_field(string id, string password, string message)
        {
            // Both refusals render the login page again (200) with a message, instead of
            // redirecting.
            SiteHost.Reply reply = Login(id, password);
            Assert.Equal(200, reply.Status);
            Assert.Contains(message, reply.Body);
        }

        [Fact]
        public void A_request_without_session_lands_on_FormSessionClosed()
        {
            // No cookie means no session, so the page redirects to the session-closed page.
            SiteHost.Reply reply = host.Request("GET", "master.aspx", "", null, null);
            Assert.Equal(302, reply.Status);
            Assert.Equal("/ucs/menu/FormSessionClosed.aspx", reply.Location);
            // nginx maps /ucs/menu/ to the Menu folder.
            SiteHost.Reply closed = host.Request("GET", "Menu/FormSessionClosed.aspx", "", null, null);
            // The closed page must render its logout button.
            Assert.Contains("id=\"ButtonLogout\"", closed.Body);
        }

        [Theory]
        [InlineData("1", 1)]
        [InlineData("2", 0)]
        public void Menu_page_admits_the_level_the_adminlevel_row_allows(string userclass, int expected)
        {
            // Session userclass "1" is admitted (1) and "2" is refused (0), as the adminlevel
            // table allows.
            Assert.Equal(expected, host.CheckUserClass("jalreren.m13_AdminLevel", userclass));
        }

        [Theory]
        [InlineData("jalreren.Menu.m23_1_UserFeatureRestriction", -1)]
        [InlineData("jalreren.Menu.s10_1_LDAPServer", 0)]
        public void Edit_pages_admit_only_the_classes_their_list_pages_admit(string pageType, int refused)
        {
            // Class 1 is always admitted; the refused value for class 2 differs per page, -1 for
            // one and 0 for the other.
            Assert.Equal(1, host.CheckUserClass(pageType, "1"));
            Assert.Equal(refused, host.CheckUserClass(pageType, "2"));
        }

        [Fact]
        public void Every_menu_page_opens_for_the_administrator()
        {
            string sid = Admin();
            // Takes every Menu/ link the administrator's menu shows, capturing the relative path
            // in group 1.
            MatchCollection links = Regex.Matches(host.Request("GET", "left.aspx", "", sid, null).Body, "href='(Menu/[^']+)'");
            // Requiring more than 40 links stops a broken or empty menu from passing with nothing
            // checked.
            Assert.True(links.Count > 40);
            var failed = new List<string>();
            foreach (Match link in links)
            {
                SiteHost.Reply page = host.Request("GET", link.Groups[1].Value, "", sid, null);
                // Failures are collected instead of asserted one at a time, so one run lists every
                // page that did not return 200.
                if (page.Status != 200) failed.Add(link.Groups[1].Value + " " + page.Status);
            }
            Assert.Empty(failed);
        }

        // --- The admins' jobs, each as a browser posts the page's form. ---

        internal const string Db = "Server=127.0.0.1;Port=55432;User Id=postgres;Database=jalreren;";

        internal static object Sql(string sql, params object[] args)
        {
            using (var connection = new NpgsqlConnection(Db))
            {
                connection.Open();
                var command = new NpgsqlCommand(sql, connection);
                // Parameter names come from the argument index: Sql("... = @p0", x) binds x to p0.
                for (int i = 0; i < args.Length; i++) command.Parameters.AddWithValue("p" + i, args[i]);
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Logs in as the administrator and returns only the session cookie pair, ready to pass as
        /// the cookie argument of Request.
        /// </summary>
        string Admin()
        {
            return Regex.Match(Login("administrator", "admin").Cookies, "ASP.NET_SessionId=[^;]+").Value;
        }

        static string Attr(string tag, string name)
        {
            // Needs whitespace before the name and a double-quoted value. For ` type="checkbox"
            // checked="checked"`, Attr(tag, "checked") is "checked" and Attr(tag, "value") is
            // null.
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        // GETs the page unless a reply is given, then posts what a browser sends when the button is
        // clicked: the form's enabled inputs, checked boxes, selected options and text areas, with the
        // given name/value changes.
        SiteHost.Reply Post(string sid, string page, string query, SiteHost.Reply from, string button, params string[] changes)
        {
            // A given reply saves a GET and keeps the view state of that exact page, as after an
            // earlier post.
            string html = (from ?? host.Request("GET", page, query, sid, null)).Body;
            // Later fields with the same name overwrite earlier ones, so in a radio group the last
            // checked button wins.
            var fields = new Dictionary<string, string>();
            // Group 1 or 3 gives the element kind, group 2 or 4 its attributes, and group 5 the
            // inner HTML of select or textarea. The backreference \3 ends a select only at
            // </select>, and Singleline lets the content span lines.
            foreach (Match m in Regex.Matches(html, "<(input)\\b([^>]*)>|<(select|textarea)\\b([^>]*)>(.*?)</\\3>", RegexOptions.Singleline))
            {
                // Only one branch of the alternation matches, so concatenating the two groups
                // gives the single matched kind and attribute text.
                string kind = m.Groups[1].Value + m.Groups[3].Value, tag = m.Groups[2].Value + m.Groups[4].Value;
                // Inputs without a type count as text. Submit, button, image and reset inputs are
                // sent only when they are the clicked button. Checkboxes and radios are sent only
                // when checked, with "on" if they have no value; other inputs are always sent,
                // with "" if they have no value.
                string name = Attr(tag, "name"), type = Attr(tag, "type") ?? "text";
                // Nameless and disabled controls are never posted, as in a browser.
                if (name == null || Attr(tag, "disabled") != null) continue;
                // Text area content is HTML-decoded to give the posted text.
                if (kind == "textarea") fields[name] = HttpUtility.HtmlDecode(m.Groups[5].Value);
                else if (kind == "select")
                {
                    // Collects each option's attribute text in order.
                    var options = Regex.Matches(m.Groups[5].Value, "<option([^>]*)>").Cast<Match>().Select(o => o.Groups[1].Value).ToList();
                    // The option marked selected wins; otherwise a browser posts the first option.
                    // A select with no options posts nothing.
                    string chosen = options.FirstOrDefault(o => Attr(o, "selected") != null) ?? options.FirstOrDefault();
                    if (chosen != null) fields[name] = Attr(chosen, "value");
                }
                else if (Regex.IsMatch(type, "^(submit|button|image|reset)$") ? name == button : (type != "checkbox" && type != "radio") || Attr(tag, "checked") != null)
                    fields[name] = Attr(tag, "value") ?? (type == "checkbox" || type == "radio" ? "on" : "");
            }
            // Fails with the page name if the clicked button was not rendered, for example because
            // it was disabled or hidden.
            Assert.True(fields.ContainsKey(button), button + " is not on " + page);
            // Changes are name/value pairs that replace or add fields; an odd count throws
            // IndexOutOfRangeException on the last name.
            for (int i = 0; i < changes.Length; i += 2) fields[changes[i]] = changes[i + 1];
            // Builds an application/x-www-form-urlencoded body from the collected fields.
            string body = string.Join("&", fields.Select(f => HttpUtility.UrlEncode(f.Key) + "=" + HttpUtility.UrlEncode(f.Value)));
            // Posts to the same page and query with the session cookie, so ASP.NET treats it as a
            // postback.
            return host.Request("POST", page, query, sid, body);
        }

        [Fact]
        public void Holiday_is_added_from_the_panel_and_deleted_from_the_grid()
        {
            // The random eight-character suffix makes the description unique, so the checks and
            // the cleanup touch only this test's row.
            string sid = Admin(), page = "Menu/m4.Holiday.aspx", description = "Test day " + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                // The first click opens the add panel; the second post must use that reply so the
                // panel's fields and button exist.
                SiteHost.Reply panel = Post(sid, page, "", null, "ButtonAdd");
                SiteHost.Reply added = Post(sid, page, "", panel, "ButtonPanelAdd_Add", "TextBoxDate", "01-02", "TextBoxHoliday", description);
                // After a successful add the page redirects back to itself.
                Assert.Equal("/ucs/Menu/m4.Holiday.aspx", added.Location);
                Assert.Equal(1L, Sql("SELECT COUNT(*) FROM memorial_day WHERE memorial_date = '01-02' AND description = @p0", description));

                SiteHost.Reply list = host.Request("GET", page, "", sid, null);
                // Finds the grid's row checkbox whose next cell shows 01-02 and takes its
                // generated name.
                string box = Regex.Match(list.Body, "name=\"([^\"]+cmoInfo)\"[^>]*>\\s*</td>\\s*<td>01-02</td>").Groups[1].Value;
                // Checking that box and clicking ButtonDelete must redirect and remove the row.
                Assert.Equal(302, Post(sid, page, "", list, "ButtonDelete", box, "on").Status);
                Assert.Equal(0L, Sql("SELECT COUNT(*) FROM memorial_day WHERE description = @p0", description));
            }
            finally { Sql("DELETE FROM memorial_day WHERE description = @p0", description); }
        }

        [Fact]
        public void Holiday_add_refuses_a_date_that_is_already_a_holiday()
        {
            string sid = Admin(), page = "Menu/m4.Holiday.aspx", description = "Test day " + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                // Seeds a holiday on 12-31 so the add hits a date that already exists.
                Sql("INSERT INTO memorial_day(memorial_date, description) VALUES ('12-31', @p0)", description);
                SiteHost.Reply panel = Post(sid, page, "", null, "ButtonAdd");
                SiteHost.Reply refused = Post(sid, page, "", panel, "ButtonPanelAdd_Add", "TextBoxDate", "12-31", "TextBoxHoliday", "Second");
                Assert.Contains("alert('This date already exists.')", refused.Body);
                // Exactly one row for 12-31 means the refused add stored nothing.
                Assert.Equal(1L, Sql("SELECT COUNT(*) FROM memorial_day WHERE memorial_date = '12-31'"));
            }
            finally { Sql("DELETE FROM memorial_day WHERE description = @p0", description); }
        }

        [Fact]
        public void AdminLevel_save_writes_the_level_chosen_for_a_menu()
        {
            // The grid's first row is the lowest menu number above 101.
            int menu = (int)Sql("SELECT MIN(admin_number) FROM adminlevel WHERE admin_number > 101");
            // Saves the current level so finally can restore it whatever happens.
            object old = Sql("SELECT allowed_admin_level FROM adminlevel WHERE admin_number = @p0", menu);
            try
            {
                // Changes only the first grid row's drop-down to level 3 and clicks save.
                SiteHost.Reply saved = Post(Admin(), "Menu/m13.AdminLevel.aspx", "", null, "ButtonSave", "DataGrid1$ctl02$DropDownListAllowedAdminLevel", "3");
                Assert.Contains("alert('Updated.')", saved.Body);
                Assert.Equal(3, Sql("SELECT allowed_admin_level FROM adminlevel WHERE admin_number = @p0", menu));
            }
            finally { Sql("UPDATE adminlevel SET allowed_admin_level = @p0 WHERE admin_number = @p1", old, menu); }
        }

        [Fact]
        public void PasswordChange_lets_the_administrator_log_in_with_the_new_password_only()
        {
            // Saves the stored password value as it is, so finally can restore it exactly.
            object old = Sql("SELECT user_password FROM clientprofile WHERE client_key = 1");
            try
            {
                // TextBox1 takes the current password, and TextBox2 and TextBox3 take the new one
                // twice.
                SiteHost.Reply saved = Post(Admin(), "Menu/m20.PasswordChange.aspx", "", null, "ButtonSave",
                    "TextBox1", "admin", "TextBox2", "n3w-pass", "TextBox3", "n3w-pass");
                Assert.Contains("alert('Updated.')", saved.Body);
                // The new password logs in (302) and the old one is refused.
                Assert.Equal(302, Login("administrator", "n3w-pass").Status);
                Assert.Contains("The password is wrong.", Login("administrator", "admin").Body);
            }
            finally { Sql("UPDATE clientprofile SET user_password = @p0 WHERE client_key = 1", old); }
        }

        [Fact]
        public void Organization_adds_a_department_under_the_chosen_one()
        {
            string name = "Dept " + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                // The query string names the parent department (key 1) that the form adds under.
                SiteHost.Reply added = Post(Admin(), "Menu/m21_1.Organization.aspx", "type=1&parent_key=1&parent_name=Organization&ppname=", null,
                    "ButtonOK", "TextBoxGroupName", name);
                Assert.Equal("/ucs/Menu/m21.Organization.aspx", added.Location);
                // The new row's parent_key must be the one given in the query string.
                Assert.Equal(1, Sql("SELECT parent_key FROM organization WHERE office_department = @p0", name));
            }
            finally { Sql("DELETE FROM organization WHERE office_department = @p0", name); }
        }

        [Fact]
        public void Organization_delete_refuses_the_top_department_and_departments_with_sub_departments()
        {
            string name = "Dept " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // RETURNING gives the generated key of a child of department 1 for the later count.
            object key = Sql("INSERT INTO organization (parent_key, office_department) VALUES (1, @p0) RETURNING department_key", name);
            try
            {
                string sid = Admin();
                SiteHost.Reply page = host.Request("GET", "Menu/m21.Organization.aspx", "", sid, null);
                // Gathers the tree's checkbox names in page order; the first two are checked
                // together for the delete.
                string[] boxes = Regex.Matches(page.Body, "name=\"(TreeView1_cs_[\\d_]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
                SiteHost.Reply deleted = Post(sid, "Menu/m21.Organization.aspx", "", page, "ButtonDelete", boxes[0], "on", boxes[1], "on");
                Assert.Contains("alert('The top department cannot be deleted.')", deleted.Body);
                // Both the top department and the new child must still exist after the refused
                // delete.
                Assert.Equal(2L, Sql("SELECT COUNT(*) FROM organization WHERE department_key IN (1, @p0)", key));
            }
            finally { Sql("DELETE FROM organization WHERE office_department = @p0", name); }
        }

        [Fact]
        public void WebLink_parameter_add_takes_a_sequence_number_no_row_holds()
        {
            // A row numbered one past the count, as a delete of a lower row leaves it.
            Sql("INSERT INTO weblink_parameter SELECT COUNT(*) + 2, 'zz_high', 1 FROM weblink_parameter");
            try
            {
                SiteHost.Reply added = Post(Admin(), "Menu/m22_1.WebLink.aspx", "param_name=&type=1", null, "ButtonOK", "TextBoxParamName", "zz_added");
                Assert.Equal("/ucs/Menu/m22.WebLink.aspx", added.Location);
                // No row other than zz_high may share its sequence number.
                Assert.Equal(0L, Sql("SELECT COUNT(*) FROM weblink_parameter WHERE sequence_no = (SELECT sequence_no FROM weblink_parameter WHERE param_name = 'zz_high') AND param_name <> 'zz_high'"));
            }
            finally { Sql("DELETE FROM weblink_parameter WHERE param_name IN ('zz_high', 'zz_added')"); }
        }

        [Fact]
        public void Profile_save_stores_the_networking_system_the_user_picked()
        {
            // Adds a networking system with key 9703 for the user to pick; finally deletes it.
            Sql("INSERT INTO systeminf VALUES (9703, 'Test PBX', '1', '43', '127.0.0.3', '5.2', 1000, 200, 50, '2024-05-06', '10:11:12')");
            using (var user = new SiteUser("pw"))
            {
                try
                {
                    // Logs in as the created user with the password the user was made with.
                    string sid = Regex.Match(Login(user.Id, "pw").Cookies, "ASP.NET_SessionId=[^;]+").Value;
                    SiteHost.Reply page = host.Request("GET", "Menu/u1.profile.aspx", "", sid, null);
                    // Finds the generated name of the select whose name ends in
                    // DropDownListNWCode.
                    string list = Regex.Match(page.Body, "<select name=\"([^\"]*DropDownListNWCode)\"").Groups[1].Value;
                    Assert.Equal("/ucs/Menu/u1.profile.aspx", Post(sid, "Menu/u1.profile.aspx", "", page, "ButtonSave", list, "9703").Location);
                    // The user's row must now point at system 9703.
                    Assert.Equal(9703, Sql("SELECT pbx_system_key FROM userinf WHERE user_key = @p0", user.Key));
                }
                finally { Sql("DELETE FROM systeminf WHERE system_key = 9703"); }
            }
        }

        [Fact]
        public void LDAPServer_add_stores_the_server_with_the_default_search_limits()
        {
            string name = "ldap-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                // Posts only server, address, port, base and SSL; the search limits are left at
                // whatever the form shows.
                SiteHost.Reply added = Post(Admin(), "Menu/s10_1.LDAPServer.aspx", "serial_key=&type=1", null, "ButtonOK",
                    "TextBoxServerName", name, "TextBoxIP", "127.0.0.1", "TextBoxPort", "389", "TextBoxBase", "dc=test", "CheckBoxSSL", "on");
                Assert.Equal("/ucs/Menu/s10.LDAPServer.aspx", added.Location);
                // Joins four columns into one string. The 3 and 100 were not posted, so they must
                // come from the page's defaults.
                Assert.Equal("389 True 3 100", Sql("SELECT server_port_number || ' ' || CASE WHEN use_secure_sockets_layer THEN 'True' ELSE 'False' END"
                    + " || ' ' || search_timeout || ' ' || maximum_number_of_entry FROM ldap_server WHERE server_name = @p0", name));
            }
            finally { Sql("DELETE FROM ldap_server WHERE server_name = @p0", name); }
        }

        [Fact]
        public void DailyLog_query_on_a_range_without_logs_says_there_is_no_data()
        {
            // A range in 2001 is expected to hold no logs.
            SiteHost.Reply reply = Post(Admin(), "Menu/r1_1.DailyLog.aspx", "", null, "ButtonQuery",
                "TextBoxInputDate", "2001-01-01", "TextBoxEndDate", "2001-01-02");
            Assert.Equal(200, reply.Status);
            // No data is reported by a script alert inside a normal 200 page.
            Assert.Contains("alert('No data.')", reply.Body);
        }

        [Fact]
        public void GWLog_shows_the_gateway_log_from_its_copy_in_the_upload_folder()
        {
            // The relative path resolves against the site folder, because the fixture made it the
            // current directory.
            File.WriteAllText("App_Data/GWLog.txt", "gw test line\n");
            try
            {
                Assert.Contains("gw test line", host.Request("GET", "Menu/r1_7.GWLog.aspx", "", Admin(), null).Body);
                // The page must copy the log unchanged into Upload before showing it.
                Assert.Equal("gw test line\n", File.ReadAllText("Upload/GWLog.txt"));
            }
            finally { File.Delete("App_Data/GWLog.txt"); }
        }

        [Fact]
        public void Export_writes_the_shared_directory_file_its_link_names()
        {
            // Only system_key and the network code are set; the user row below refers to this
            // system.
            Sql("INSERT INTO systeminf(system_key, voice_networking_code) VALUES (9701, '42')");
            try
            {
                Sql("INSERT INTO userinf(user_key, user_id, first_name, pbx_system_key) VALUES (9701, 'exportuser', 'Export User', 9701)");
                // The page must link to a CSV named after the logged-in user.
                Assert.Contains("/ucs/Upload/administrator.csv\"", host.Request("GET", "Menu/FormExport.aspx", "", Admin(), null).Body);
                // The user's name, the system's network code and the user id appear in the
                // exported row, with empty fields between.
                Assert.Contains("Export User,,42,,,,,,,,exportuser,", File.ReadAllText("Upload/administrator.csv"));
            }
            finally { Sql("DELETE FROM userinf WHERE user_key = 9701; DELETE FROM systeminf WHERE system_key = 9701"); }
        }

        [Fact]
        public void ClientDownLoad_sends_the_browser_to_the_package_web_config_names()
        {
            string sid = Admin();
            // EndsWith allows the redirect to carry a scheme and host before the path.
            Assert.EndsWith("/ucs/Client/WelroRio.cab", Post(sid, "Menu/FormClientDownLoad.aspx", "", null, "ButtonWindowsMobile").Location);
            // The named package must really be served.
            Assert.Equal(200, host.Request("GET", "Client/WelroRio.cab", "", sid, null).Status);
        }

        [Fact]
        public void PBXStatus_shows_each_PBX_with_its_status_information()
        {
            Sql("INSERT INTO systeminf VALUES (9702, 'Test PBX', '1', '42', '127.0.0.2', '5.2', 1000, 200, 50, '2024-05-06', '10:11:12')");
            try
            {
                // Replaces tags and whitespace with single spaces, so labels and values read as
                // one sentence regardless of table markup.
                string text = Regex.Replace(host.Request("GET", "Menu/s9.PBXStatus.aspx", "", Admin(), null).Body, "(<[^>]+>|\\s)+", " ");
                Assert.Contains("IP address 127.0.0.2 Version 5.2 Capacity 1000 Licences 200 Mobile licences 50 Voice network code 42 Date and time 2024-05-06 10:11:12", text);
            }
            finally { Sql("DELETE FROM systeminf WHERE system_key = 9702"); }
        }

        [Fact]
        public void DatabaseBackup_shows_the_stored_backup_schedule()
        {
            string body = host.Request("GET", "Menu/s4.DatabaseBackup.aspx", "", Admin(), null).Body;
            Assert.DoesNotContain("Failed to read the database.", body);
            // The radio button whose value equals the stored backup time must be rendered checked.
            Assert.Contains("value=\"" + Sql("SELECT backup_start_timeinf FROM serveroamoption") + "\" checked=\"checked\"", body);
        }

        [Fact]
        public void ServerStatus_colours_each_server_by_its_status_and_opens_with_a_status_missing()
        {
            // Status 3 is expected to show red, and NULL tests that a missing status does not
            // break the page.
            Sql("UPDATE serverstatus SET status = 3 WHERE name = 'Application Server'");
            Sql("UPDATE serverstatus SET status = NULL WHERE name = 'Gateway Server'");
            try
            {
                SiteHost.Reply page = host.Request("GET", "Menu/s8.ServerStatus.aspx", "", Admin(), null);
                Assert.Equal(200, page.Status);
                Assert.Matches("id=\"PanelApplication\"[^>]*background-color:Red", page.Body);
                // The database panel is untouched and is expected to be LightGreen.
                Assert.Matches("id=\"PanelDatabase\"[^>]*background-color:LightGreen", page.Body);
            }
            finally { Sql("UPDATE serverstatus SET status = 0 WHERE name IN ('Application Server', 'Gateway Server')"); }
        }

        [Fact]
        public void MultiWebLink_parameter_add_counts_only_the_lists_own_parameters()
        {
            // Two lists: one gets ten parameters and one stays empty; each RETURNING gives its
            // key.
            object full = Sql("INSERT INTO multiweblink_list (list_title) VALUES ('test full') RETURNING list_key");
            object empty = Sql("INSERT INTO multiweblink_list (list_title) VALUES ('test empty') RETURNING list_key");
            // generate_series makes parameters p1 to p10 on the full list only.
            Sql("INSERT INTO multiweblink_parameter (list_key, param_name, param_value) SELECT @p0, 'p' || i, 1 FROM generate_series(1, 10) i", full);
            try
            {
                string sid = Admin();
                // The full list refuses the add with an alert; the empty list is not affected by
                // the other list's parameters and moves on to the add page.
                Assert.Contains("alert(", Post(sid, "Menu/m24_1.MultiWebLink.aspx", "list_key=" + full + "&type=0", null, "ButtonAdd").Body);
                SiteHost.Reply added = Post(sid, "Menu/m24_1.MultiWebLink.aspx", "list_key=" + empty + "&type=0", null, "ButtonAdd");
                Assert.StartsWith("/ucs/Menu/m24_2.MultiWebLink.aspx", added.Location);
            }
            finally
            {
                // Parameters are deleted before their lists.
                Sql("DELETE FROM multiweblink_parameter WHERE list_key IN (@p0, @p1)", full, empty);
                Sql("DELETE FROM multiweblink_list WHERE list_key IN (@p0, @p1)", full, empty);
            }
        }

        [Fact]
        public void Schedule_calendar_shows_todays_holiday_and_the_users_own_entry()
        {
            string description = "Test day " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Stores today's date as month-day, the holiday date form.
            Sql("INSERT INTO memorial_day(memorial_date, description) VALUES (@p0, @p1)", DateTime.Today.ToString("MM-dd"), description);
            try
            {
                // Adds an entry created today by client key 1, the key the password test treats as
                // the administrator's.
                Sql("INSERT INTO schedule_datalist(subject, contents, creator_key, created_dateinf) VALUES (@p0, 'room', 1, @p1)", description, DateTime.Today.ToString("yyyy-MM-dd"));
                string body = host.Request("GET", "Menu/u3.schedule.aspx", "", Admin(), null).Body;
                // Holidays show in red and the user's own entries in blue, with the contents in
                // parentheses.
                Assert.Contains("<font color=red>" + description + "</font>", body);
                Assert.Contains("<font color=blue>" + description + "(room)</font>", body);
            }
            finally { Sql("DELETE FROM memorial_day WHERE description = @p0; DELETE FROM schedule_datalist WHERE subject = @p0", description); }
        }

        [Fact]
        public void PresenceRegistration_sorts_by_the_column_header_clicked()
        {
            // Amy is inserted after Zed, so she appears first only if the grid is really sorted by
            // name.
            Sql("INSERT INTO userinf(user_key, user_id, first_name) VALUES (9703, 'zz-sort-a', '0 Zed'), (9704, 'zz-sort-b', '0 Amy')");
            try
            {
                // DataGrid1$ctl00$ctl01 is the Name header's sort link; the sort holds with a search too.
                foreach (string search in new[] { "", "zz-sort" })
                {
                    // The hidden __EVENTTARGET field stands in for the clicked button, so Post's
                    // check passes. Setting it to the header link simulates the script postback of
                    // a header click.
                    SiteHost.Reply sorted = Post(Admin(), "Menu/m25.PresenceRegistration.aspx", "", null, "__EVENTTARGET",
                        "__EVENTTARGET", "DataGrid1$ctl00$ctl01", "TextBoxSearch", search);
                    // Amy must come before Zed in the rendered grid.
                    Assert.Matches("<td>0 Amy</td>[\\s\\S]*<td>0 Zed</td>", sorted.Body);
                }
            }
            finally { Sql("DELETE FROM userinf WHERE user_key IN (9703, 9704)"); }
        }

        [Fact]
        public void VersionCompatibility_save_stores_the_compatibility_chosen_for_a_row()
        {
            // A test row with compatibility '1' that the save should change to '0'.
            Sql("INSERT INTO versionmatch(version_key, client_version, device_type, compatibility, read_only) VALUES (9705, '0.0.test', 3, '1', '0')");
            try
            {
                string sid = Admin(), page = "Menu/m12.VersionCompatibility.aspx";
                SiteHost.Reply list = host.Request("GET", page, "", sid, null);
                // Finds the naming prefix of the row whose version cell shows 0.0.test, from its
                // cmoInfo checkbox.
                string row = Regex.Match(list.Body, "name=\"([^\"]+)\\$cmoInfo\"[^>]*>\\s*</td>\\s*<td>0.0.test</td>").Groups[1].Value;
                // Picks the "0" item of that row's radio list and clicks save.
                Assert.Contains("alert('Updated.')", Post(sid, page, "", list, "ButtonSave", row + "$RadioButtonList1", "0").Body);
                Assert.Equal("0", Sql("SELECT compatibility FROM versionmatch WHERE version_key = 9705"));
            }
            finally { Sql("DELETE FROM versionmatch WHERE version_key = 9705"); }
        }

        [Fact]
        public void CallStatistics_lists_the_empty_hours_only_when_asked()
        {
            string sid = Admin(), page = "Menu/r3_2.CallStatistics.aspx";
            // Counts table rows from Table1 onward; if the page has no Table1, IndexOf returns -1
            // and Substring throws.
            Func<SiteHost.Reply, int> rows = reply => Regex.Matches(reply.Body.Substring(reply.Body.IndexOf("id=\"Table1\"")), "<tr").Count;
            // Header and totals only; then the 24 hours as well.
            Assert.Equal(2, rows(Post(sid, page, "", null, "ButtonQuery", "TextBoxInputDate", "2001-01-01")));
            // 26 is the header and totals (2) plus the 24 empty hours.
            Assert.Equal(26, rows(Post(sid, page, "", null, "ButtonQuery", "TextBoxInputDate", "2001-01-01", "CheckBoxIncludeEmptyRow", "on")));
        }

        [Fact]
        public void FaultMsgLog_shows_and_saves_the_fault_log_file_size()
        {
            // Saves the size so finally can put it back.
            object old = Sql("SELECT faultlog_filesize FROM serveroamoption");
            try
            {
                string sid = Admin(), page = "Menu/m10.FaultMsgLog.aspx";
                SiteHost.Reply shown = host.Request("GET", page, "", sid, null);
                // The text box must show the stored size before it is changed.
                Assert.Matches("value=\"" + old + "\"[^>]*name=\"TextBoxFileSize\"", shown.Body);
                Assert.Contains("alert('Updated.')", Post(sid, page, "", shown, "ButtonSave", "TextBoxFileSize", "25").Body);
                // The saved size comes back as an int.
                Assert.Equal(25, Sql("SELECT faultlog_filesize FROM serveroamoption"));
            }
            finally { Sql("UPDATE serveroamoption SET faultlog_filesize = @p0", old); }
        }

        [Fact]
        public void AdministrativeMessage_send_without_UC_server_answers_that_sending_failed()
        {
            // Nothing listens on the UC server port (GatewayIP/GatewayPort); the refused connect throws
            // and the page's catch answers instead of the request failing.
            SiteHost.Reply reply = Post(Admin(), "Menu/s3.AdministrativeMessage.aspx", "", null, "ButtonWrite",
                "TextBoxSubject", "Notice", "TextBoxContents", "Maintenance tonight");
            // The page answers normally (200) even though sending failed.
            Assert.Equal(200, reply.Status);
            Assert.Contains("alert('Failed to send the change to the UC server.')", reply.Body);
        }
    }

    /// <summary>Lives in the site's application domain and runs requests there.</summary>
    public class SiteHost : MarshalByRefObject
    {
        /// <summary>
        /// Serializable, so the whole reply is copied back into the test domain instead of being
        /// proxied.
        /// </summary>
        [Serializable]
        public class Reply
        {
            public int Status;
            /// <summary>
            /// Empty defaults keep string checks on Location, Cookies and Body from hitting null
            /// when a header was never sent.
            /// </summary>
            public string Location = "", Cookies = "", Body = "";
        }

        /// <summary>
        /// A worker request that adds a verb, a cookie, a request body and response capture to
        /// SimpleWorkerRequest.
        /// </summary>
        class Worker : SimpleWorkerRequest
        {
            readonly string verb, cookie;
            readonly byte[] body;
            public readonly Reply Reply = new Reply();
            /// <summary>
            /// Set by EndOfRequest; Request waits on it before reading the output.
            /// </summary>
            public readonly ManualResetEvent Done = new ManualResetEvent(false);

            public Worker(string verb, string page, string query, string cookie, string body, TextWriter output)
                : base(page, query, output)
            {
                this.verb = verb;
                this.cookie = cookie;
                // A null body becomes an empty array, so GETs report a content length of 0.
                this.body = Encoding.UTF8.GetBytes(body ?? "");
            }

            public override string GetHttpVerbName() { return verb; }
            // The base class takes a page in a sub folder ("Menu/x.aspx") as folder + path info.
            public override string GetFilePath() { return GetUriPath(); }
            /// <summary>
            /// The whole URI is treated as the file path, so no path info is left over.
            /// </summary>
            public override string GetPathInfo() { return ""; }
            public override string GetKnownRequestHeader(int index)
            {
                // Sends the caller's cookie string, such as a session pair from Login, as the
                // Cookie header.
                if (index == HeaderCookie) return cookie;
                // POSTs are marked as URL-encoded forms so the runtime parses Post's body into
                // form fields.
                if (index == HeaderContentType && verb == "POST") return "application/x-www-form-urlencoded";
                if (index == HeaderContentLength) return body.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }
            /// <summary>
            /// The whole body is handed over at once, so the runtime never reads any further.
            /// </summary>
            public override byte[] GetPreloadedEntityBody() { return body; }
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
            public override int GetTotalEntityBodyLength() { return body.Length; }
            public override void SendStatus(int statusCode, string statusDescription)
            {
                // Records the status before passing it on.
                Reply.Status = statusCode;
                base.SendStatus(statusCode, statusDescription);
            }
            public override void SendKnownResponseHeader(int index, string value)
            {
                // Location is kept for redirect checks. Each Set-Cookie is appended with "; " so
                // all cookies can be searched as one string.
                if (index == HeaderLocation) Reply.Location = value;
                if (index == HeaderSetCookie) Reply.Cookies += value + "; ";
            }
            public override void SendUnknownResponseHeader(string name, string value)
            {
                // The same capture for headers the runtime sends by name.
                if (name == "Location") Reply.Location = value;
                if (name == "Set-Cookie") Reply.Cookies += value + "; ";
            }
            public override void EndOfRequest()
            {
                base.EndOfRequest();
                // Signals completion only after the base class has finished the request.
                Done.Set();
            }
        }

        /// <summary>
        /// A null lease keeps the proxy alive for the domain's lifetime; otherwise the default
        /// remoting lease would expire between calls.
        /// </summary>
        public override object InitializeLifetimeService() { return null; }

        public Reply Request(string verb, string page, string query, string cookie, string body)
        {
            // The response body is written into this writer, given to the worker.
            StringWriter output = new StringWriter();
            Worker wr = new Worker(verb, page, query, cookie, body, output);
            // ProcessRequest may return before the request ends, so the wait below is needed
            // before reading the output.
            HttpRuntime.ProcessRequest(wr);
            wr.Done.WaitOne();
            // The body is read only after Done, so it is complete.
            wr.Reply.Body = output.ToString();
            return wr.Reply;
        }

        /// <summary>Calls the private CheckUserClass of a page with the given session userclass.</summary>
        public int CheckUserClass(string pageType, string userclass)
        {
            Request("GET", "login.aspx", "", null, null);   // first request runs Application_Start
            // A context on a made-up page is enough to hold the session for a page built outside a
            // request.
            HttpContext context = new HttpContext(new SimpleWorkerRequest("Menu/x.aspx", "", new StringWriter()));
            // A new in-process session with a 20-minute timeout, holding only the userclass.
            HttpSessionStateContainer session = new HttpSessionStateContainer("test", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
            SessionStateUtility.AddHttpSessionStateToContext(context, session);
            context.Session["userclass"] = userclass;
            // Sets the current context on this thread so the page's constructor and CheckUserClass
            // see the session.
            HttpContext.Current = context;
            // Resolves the page type in the jalreren assembly and builds it with its parameterless
            // constructor.
            object page = Type.GetType(pageType + ", jalreren").GetConstructor(Type.EmptyTypes).Invoke(null);
            // Calls the non-public instance CheckUserClass with no arguments and unboxes its int
            // result.
            return (int)page.GetType().GetMethod("CheckUserClass", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);
        }
    }
}

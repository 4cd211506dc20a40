using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The web site (001_jalreren/src) run in-process: an ASP.NET application domain over the site
    /// folder mounted at /ucs, as fastcgi-mono-server4 mounts it. Needs the PostgreSQL that
    /// `bash 001_jalreren/site.sh db-start` starts (web.config points at it).
    /// </summary>
    public class WebSiteTests : IClassFixture<WebSiteTests.Site>
    {
        public class Site : IDisposable
        {
            public readonly SiteHost Host;
            readonly AppDomain domain;

            public Site()
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "001_jalreren"))) dir = Path.GetDirectoryName(dir);
                string src = Path.Combine(dir, "001_jalreren", "src") + "/";
                // site.sh starts the server in the site folder; some pages read App_Data/ relative to it.
                Directory.SetCurrentDirectory(src);

                // What System.Web.Hosting.ApplicationHost.CreateApplicationHost sets up, except that this
                // assembly is loaded from its own path instead of the site's bin folder.
                var setup = new AppDomainSetup { ApplicationBase = src, PrivateBinPath = "bin", ConfigurationFile = src + "web.config" };
                domain = AppDomain.CreateDomain("ucs", null, setup);
                domain.SetData(".appDomain", "*");
                domain.SetData(".appPath", src);
                domain.SetData(".appVPath", "/ucs");
                domain.SetData(".appId", "ucs");
                domain.SetData(".domainId", "ucs");
                domain.SetData(".hostingVirtualPath", "/ucs");
                domain.SetData(".hostingInstallDir", Path.GetDirectoryName(typeof(object).Assembly.Location));
                domain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
                MethodInfo m = typeof(HttpRuntime).Assembly.GetType("System.Web.Hosting.ApplicationHost")
                    .GetMethod("SetHostingEnvironment", BindingFlags.Static | BindingFlags.NonPublic);
                domain.DoCallBack((CrossAppDomainDelegate)Delegate.CreateDelegate(typeof(CrossAppDomainDelegate), m));
                Host = (SiteHost)domain.CreateInstanceFromAndUnwrap(typeof(SiteHost).Assembly.Location, typeof(SiteHost).FullName);
            }

            public void Dispose()
            {
                try { AppDomain.Unload(domain); } catch (Exception) { }
            }
        }

        readonly SiteHost host;

        public WebSiteTests(Site site)
        {
            host = site.Host;
        }

        static string Field(string html, string name)
        {
            Match m = Regex.Match(html, "id=\"" + name + "\" value=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : "";
        }

        // Posts the login form the way a browser does: GET for the view state, then the button click.
        SiteHost.Reply Login(string id, string password)
        {
            SiteHost.Reply page = host.Request("GET", "login.aspx", "", null, null);
            string sid = Regex.Match(page.Cookies, "ASP.NET_SessionId=([^;]+)").Groups[1].Value;
            string body = "__EVENTTARGET=&__EVENTARGUMENT="
                + "&__VIEWSTATE=" + HttpUtility.UrlEncode(Field(page.Body, "__VIEWSTATE"))
                + "&__VIEWSTATEGENERATOR=" + HttpUtility.UrlEncode(Field(page.Body, "__VIEWSTATEGENERATOR"))
                + "&__EVENTVALIDATION=" + HttpUtility.UrlEncode(Field(page.Body, "__EVENTVALIDATION"))
                + "&TextBoxUserID=" + HttpUtility.UrlEncode(id) + "&TextBoxPassword=" + HttpUtility.UrlEncode(password)
                + "&ButtonLogin=Log+in";
            SiteHost.Reply reply = host.Request("POST", "login.aspx", "", "ASP.NET_SessionId=" + sid, body);
            reply.Cookies = "ASP.NET_SessionId=" + sid + "; " + reply.Cookies;
            return reply;
        }

        [Fact]
        public void Login_sets_the_session_and_opens_the_menu()
        {
            SiteHost.Reply reply = Login("administrator", "admin");
            Assert.Equal(302, reply.Status);
            Assert.Equal("/ucs/main.htm", reply.Location);
            Assert.Contains("serverip=", reply.Cookies);

            string sid = Regex.Match(reply.Cookies, "ASP.NET_SessionId=[^;]+").Value;
            SiteHost.Reply menu = host.Request("GET", "left.aspx", "", sid, null);
            Assert.Equal(200, menu.Status);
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
            SiteHost.Reply reply = Login(id, password);
            Assert.Equal(200, reply.Status);
            Assert.Contains(message, reply.Body);
        }

        [Fact]
        public void A_request_without_session_lands_on_FormSessionClosed()
        {
            SiteHost.Reply reply = host.Request("GET", "master.aspx", "", null, null);
            Assert.Equal(302, reply.Status);
            Assert.Equal("/ucs/menu/FormSessionClosed.aspx", reply.Location);
            // nginx maps /ucs/menu/ to the Menu folder.
            SiteHost.Reply closed = host.Request("GET", "Menu/FormSessionClosed.aspx", "", null, null);
            Assert.Contains("id=\"ButtonLogout\"", closed.Body);
        }

        [Theory]
        [InlineData("1", 1)]
        [InlineData("2", 0)]
        public void Menu_page_admits_the_level_the_adminlevel_row_allows(string userclass, int expected)
        {
            Assert.Equal(expected, host.CheckUserClass("jalreren.m13_AdminLevel", userclass));
        }

        [Fact]
        public void Every_menu_page_opens_for_the_administrator()
        {
            SiteHost.Reply reply = Login("administrator", "admin");
            string sid = Regex.Match(reply.Cookies, "ASP.NET_SessionId=[^;]+").Value;
            MatchCollection links = Regex.Matches(host.Request("GET", "left.aspx", "", sid, null).Body, "href='(Menu/[^']+)'");
            Assert.True(links.Count > 40);
            var failed = new List<string>();
            foreach (Match link in links)
            {
                SiteHost.Reply page = host.Request("GET", link.Groups[1].Value, "", sid, null);
                if (page.Status != 200) failed.Add(link.Groups[1].Value + " " + page.Status);
            }
            Assert.Empty(failed);
        }
    }

    /// <summary>Lives in the site's application domain and runs requests there.</summary>
    public class SiteHost : MarshalByRefObject
    {
        [Serializable]
        public class Reply
        {
            public int Status;
            public string Location = "", Cookies = "", Body = "";
        }

        class Worker : SimpleWorkerRequest
        {
            readonly string verb, cookie;
            readonly byte[] body;
            public readonly Reply Reply = new Reply();
            public readonly ManualResetEvent Done = new ManualResetEvent(false);

            public Worker(string verb, string page, string query, string cookie, string body, TextWriter output)
                : base(page, query, output)
            {
                this.verb = verb;
                this.cookie = cookie;
                this.body = Encoding.UTF8.GetBytes(body ?? "");
            }

            public override string GetHttpVerbName() { return verb; }
            // The base class takes a page in a sub folder ("Menu/x.aspx") as folder + path info.
            public override string GetFilePath() { return GetUriPath(); }
            public override string GetPathInfo() { return ""; }
            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderCookie) return cookie;
                if (index == HeaderContentType && verb == "POST") return "application/x-www-form-urlencoded";
                if (index == HeaderContentLength) return body.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }
            public override byte[] GetPreloadedEntityBody() { return body; }
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
            public override int GetTotalEntityBodyLength() { return body.Length; }
            public override void SendStatus(int statusCode, string statusDescription)
            {
                Reply.Status = statusCode;
                base.SendStatus(statusCode, statusDescription);
            }
            public override void SendKnownResponseHeader(int index, string value)
            {
                if (index == HeaderLocation) Reply.Location = value;
                if (index == HeaderSetCookie) Reply.Cookies += value + "; ";
            }
            public override void SendUnknownResponseHeader(string name, string value)
            {
                if (name == "Location") Reply.Location = value;
                if (name == "Set-Cookie") Reply.Cookies += value + "; ";
            }
            public override void EndOfRequest()
            {
                base.EndOfRequest();
                Done.Set();
            }
        }

        public override object InitializeLifetimeService() { return null; }

        public Reply Request(string verb, string page, string query, string cookie, string body)
        {
            StringWriter output = new StringWriter();
            Worker wr = new Worker(verb, page, query, cookie, body, output);
            HttpRuntime.ProcessRequest(wr);
            wr.Done.WaitOne();
            wr.Reply.Body = output.ToString();
            return wr.Reply;
        }

        /// <summary>Calls the private CheckUserClass of a page with the given session userclass.</summary>
        public int CheckUserClass(string pageType, string userclass)
        {
            Request("GET", "login.aspx", "", null, null);   // first request runs Application_Start
            HttpContext context = new HttpContext(new SimpleWorkerRequest("Menu/x.aspx", "", new StringWriter()));
            HttpSessionStateContainer session = new HttpSessionStateContainer("test", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
            SessionStateUtility.AddHttpSessionStateToContext(context, session);
            context.Session["userclass"] = userclass;
            HttpContext.Current = context;
            object page = Type.GetType(pageType + ", jalreren").GetConstructor(Type.EmptyTypes).Invoke(null);
            return (int)page.GetType().GetMethod("CheckUserClass", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);
        }
    }
}

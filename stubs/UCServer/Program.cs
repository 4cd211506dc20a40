// Stand-in for the UC server ("gateway") that the product's web site and client talk to: one program
// answering them from the web site's PostgreSQL database, everything on 127.0.0.1.
//   mono UCServer.exe [site folder]   (default: 001_jalreren/src in a folder above the program)
// The database and the port come from the site's web.config, so they are set in one place: the
// connection string as Global.asax builds it (PostgreDNS1 + first line of the DBFilePath file +
// PostgreDNS2), the administration port from GatewayPort.
// Each service sits in this process beside the others: a TCP port is a FrameListener handing the
// frames it reads to its service (AdminService for the site's pages), which answers through the
// Connection; the client's frames come to one more FrameListener, on Protocol.ClientPort, handed to
// ClientService, whose chat rooms a ChatServer holds on its own port.
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;

namespace UCServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            SiteConfig site = new SiteConfig(args.Length > 0 ? args[0] : FindSite());
            StackResources resources = new StackResources();

            ChatServer chat = new ChatServer();
            chat.Start(IPAddress.Loopback);
            ClientService clients = new ClientService(site, chat);
            // The PBX listens before the first 'listening' line, the one a starter (the tests) waits for.
            Pbx.PhoneStatusChanged = clients.PhoneStatusChanged;
            Pbx.Start(site.ConnectionString);
            int adminPort = int.Parse(site.Setting("GatewayPort"));
            new FrameListener(IPAddress.Loopback, adminPort, Protocol.AdminIdleMs,
                new AdminService(site.ConnectionString, resources, clients).Received, resources).Start();
            Console.WriteLine("UC server stand-in: administration on 127.0.0.1:" + adminPort + " listening");
            BasicService.Start("http://127.0.0.1:5091/ucs/", site.ConnectionString);
            new FrameListener(IPAddress.Loopback, Protocol.ClientPort, 0, clients.Received, resources, clients.Closed).Start();
            Console.WriteLine("UC server stand-in: clients on 127.0.0.1:" + Protocol.ClientPort + " listening");

            Thread.Sleep(Timeout.Infinite);
        }

        static string FindSite()
        {
            for (string dir = AppDomain.CurrentDomain.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
            {
                string site = Path.Combine(dir, "001_jalreren", "src");
                if (File.Exists(Path.Combine(site, "web.config"))) return site;
            }
            throw new FileNotFoundException("no 001_jalreren/src/web.config above " + AppDomain.CurrentDomain.BaseDirectory);
        }
    }

    // The web site's web.config appSettings.
    public class SiteConfig
    {
        readonly XmlDocument config = new XmlDocument();
        public readonly string ConnectionString;

        public SiteConfig(string folder)
        {
            config.Load(Path.Combine(folder, "web.config"));
            string host;
            using (StreamReader reader = File.OpenText(Path.Combine(folder, Setting("DBFilePath"))))
                host = reader.ReadLine();
            ConnectionString = Setting("PostgreDNS1") + host + Setting("PostgreDNS2");
        }

        public string Setting(string key)
        {
            XmlElement add = (XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
            return add == null ? null : add.GetAttribute("value");
        }
    }
}

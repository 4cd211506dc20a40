// Stand-in for the PBX (call server) that the client's soft-phone engine, RensafenDll, logs in to at the
// PBX address of the client's login answer. The engine's stand-in (stubs/native/RensafenDll.c) keeps one
// TCP connection to it, on that address and port Pbx.Port (5062, the one place the port is set; the C
// side names the same number). Pbx.Start(connectionString) listens on 127.0.0.1.
//
// A station logs in with its user id and gets the user's desk phone number (userinf.desktop_phone1), or
// the number the engine asks for. Between the logged-in stations the PBX connects calls (ring, answer,
// hang up, hold, transfer, pickup, forward and DND as each station set them; a refused call is released
// after BusyToneMs, an unanswered one, a group call's member too, after RingMs), passes SMS (kept for a
// logged-out station until it asks for them; one to an outside number is noted in the log), and holds
// conferences: an ad-hoc one made from two calls, a group call or a paging (push-to-talk) call to a list
// of numbers. A conference other than paging is a room (numbers from 801) that others join by dialling
// its number. A number that is no station and no room is an outside line: it rings for OutsideAnswerMs
// and then answers. A station of the directory that is not logged in is out of service: its callers hear
// busy.
//
// One message per line, fields split by tabs; '%', tab, CR and LF in a field are written %25 %09 %0D %0A.
//   engine -> PBX: LOGIN user password number | LOGOUT | MAKE number | ANSWER | HANGUP | HOLD | UNHOLD |
//     TRANSFER number | PICKUP number | DIGIT mode digit | CONFADD number auto | CONFDONE | CONFREMOVE number |
//     DND 0|1 | FWD type condition destination | SMS number text | SMSGET | PASSWORD old new |
//     GROUP CONF|PAGE number... | GROUPADD index number | ROOMS
//   PBX -> engine: LOGIN 1 number | LOGIN 0 reason | LOGOUT | FORCED | RESULT verb 1|0 |
//     CALL id ICM|CO DIAL|RINGBACK|RINGING|TALK|IDLE ""|BUSY|DND|HELD|CONF party coline | RING 1 ICM|CO | RING 0 |
//     DND 0|1 | FWD type condition destination | SMS sender text | SMSCOUNT n |
//     ROOM number creator 1|0 members | GROUP index STN|CO RINGING|TALK|REJECT|RELEASED|INVALID|END|CANCEL number
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Npgsql;

namespace UCServer
{
    public static class Pbx
    {
        public const int Port = 5062;

        const int OutsideAnswerMs = 3000;   // an outside line answers after ringing this long
        const int NoAnswerMs = 10000;       // a no-answer forward takes the call after this
        const int RingMs = 30000;           // a call rings unanswered this long, then is released
        const int BusyToneMs = 3000;        // a refused call (busy, DND) hears the busy tone this long, then is released
        const int MaxForwards = 4;          // forwards followed for one call, so a loop ends
        const int RoomCapacity = 8;         // parties in one conference room
        const int FirstRoom = 801;
        const string Overlap = "1";         // DIGIT mode: each key goes to the PBX (0: en bloc)
        // Forward conditions: 0 clear, 1 all calls, 2 busy, 3 no answer, 4 busy or no answer.
        const int FwdAll = 1, FwdBusy = 2, FwdNoAnswer = 3, FwdBusyNoAnswer = 4;

        class Line
        {
            public readonly TcpClient Client;
            readonly StreamWriter writer;
            public Station Station;

            public Line(TcpClient client)
            {
                Client = client;
                writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
            }

            public void Send(params object[] fields)
            {
                try
                {
                    writer.Write(string.Join("\t", fields.Select(f => Escape(Convert.ToString(f)))) + "\n");
                    writer.Flush();
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
        }

        class Station
        {
            public string Number, Password, DialBuffer = "", FwdDest = "";
            public Line Line;
            public bool Dnd;
            public int FwdType, FwdCond;
            public readonly List<Leg> Legs = new List<Leg>();
            public readonly List<string[]> Inbox = new List<string[]>();   // sender, text
            public int Reported;                                            // phone state last told
        }

        // One end of a call: a station's (Station set) or an outside line's.
        class Leg
        {
            public int Id;
            public Station Station;
            public string Own, Party, CoLine = "", State = "IDLE", Detail = "";
            public bool Co, HeldByMe, AutoJoin;
            public Leg Peer;
            public Conf Conf;
            public int GroupIndex;
        }

        class Conf
        {
            public string Room;     // null: paging
            public bool Group;
            public Leg Creator;
            public readonly List<Leg> Legs = new List<Leg>();
        }

        static readonly object Sync = new object();
        static readonly Dictionary<string, Station> Stations = new Dictionary<string, Station>();
        static readonly List<Conf> Confs = new List<Conf>();
        static readonly HashSet<Timer> Timers = new HashSet<Timer>();
        static TcpListener listener;
        static string db;
        static int lastCallId;

        /// <summary>
        /// Told, outside the PBX's lock, a station's number and its new phone state whenever that changes
        /// (Program hands it to the UC server's client service, which shows it as the users' phone status).
        /// </summary>
        public static Action<string, int> PhoneStatusChanged;

        /// <summary>
        /// Serves the engines' connections on 127.0.0.1:Port on background threads; connectionString is the
        /// site's database (userinf), where a user's station number is looked up. When another UC server
        /// stand-in of this machine (the site's, or a test's) already has the port, its PBX serves them.
        /// </summary>
        public static void Start(string connectionString)
        {
            lock (Sync)
            {
                if (listener != null) return;
                db = connectionString;
                try
                {
                    listener = new TcpListener(IPAddress.Loopback, Port);
                    listener.Start();
                }
                catch (SocketException e) when (e.SocketErrorCode == SocketError.AddressAlreadyInUse)
                {
                    Console.Error.WriteLine("PBX: 127.0.0.1:" + Port + " is in use; the PBX there serves the engines");
                    listener = null;
                    return;
                }
            }
            Thread accept = new Thread(delegate ()
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Thread serve = new Thread(delegate () { Serve(client); });
                    serve.IsBackground = true;
                    serve.Start();
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        static void Serve(TcpClient client)
        {
            Line line = new Line(client);
            try
            {
                StreamReader reader = new StreamReader(client.GetStream(), new UTF8Encoding(false));
                string text;
                while ((text = reader.ReadLine()) != null)
                {
                    string[] f = text.Split('\t').Select(Unescape).ToArray();
                    Locked(delegate { Received(line, f); });
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                Locked(delegate { Logout(line); });
                client.Close();
            }
        }

        static string Arg(string[] f, int i) { return i < f.Length ? f[i] : ""; }

        static void Received(Line line, string[] f)
        {
            if (f[0] == "LOGIN") { Login(line, Arg(f, 1), Arg(f, 2), Arg(f, 3)); return; }
            Station st = line.Station;
            if (st == null) return;
            bool ok;
            switch (f[0])
            {
                case "LOGOUT": Logout(line); line.Send("LOGOUT"); return;
                case "MAKE": ok = Make(st, Arg(f, 1)); break;
                case "ANSWER": ok = Answer(st); break;
                case "HANGUP": ok = Hangup(st); break;
                case "HOLD": ok = Hold(st); break;
                case "UNHOLD": ok = Unhold(st); break;
                case "TRANSFER": ok = Transfer(st, Arg(f, 1)); break;
                case "PICKUP": ok = Pickup(st, Arg(f, 1)); break;
                case "DIGIT": Digit(st, Arg(f, 1), Arg(f, 2)); return;
                case "CONFADD": ok = ConfAdd(st, Arg(f, 1), Arg(f, 2) == "1"); break;
                case "CONFDONE": ok = ConfDone(st); break;
                case "CONFREMOVE": ok = ConfRemove(st, Arg(f, 1)); break;
                case "DND": st.Dnd = Arg(f, 1) == "1"; st.Line.Send("DND", st.Dnd ? 1 : 0); ok = true; break;
                case "FWD": ok = Forward(st, Arg(f, 1), Arg(f, 2), Arg(f, 3)); break;
                case "SMS": ok = Sms(st, Arg(f, 1), Arg(f, 2)); break;
                case "SMSGET":
                    foreach (string[] m in st.Inbox) st.Line.Send("SMS", m[0], m[1]);
                    st.Inbox.Clear();
                    st.Line.Send("SMSCOUNT", 0);
                    return;
                case "PASSWORD":
                    ok = st.Password == null || st.Password == Arg(f, 1);
                    if (ok) st.Password = Arg(f, 2);
                    break;
                case "GROUP": StartGroup(st, Arg(f, 1) == "PAGE", f.Skip(2).Where(n => n != "").ToArray()); return;
                case "GROUPADD":
                    Leg own = st.Legs.FirstOrDefault(l => l.Conf != null && l.Conf.Creator == l && l.Conf.Group);
                    int index;
                    if (own != null && int.TryParse(Arg(f, 1), out index)) Invite(own.Conf, Arg(f, 2), index);
                    else st.Line.Send("GROUP", Arg(f, 1), "STN", "REJECT", Arg(f, 2));
                    return;
                case "ROOMS":
                    foreach (Conf c in Confs.Where(c => c.Room != null))
                    {
                        int members = Members(c);
                        st.Line.Send("ROOM", c.Room, c.Creator.Own, members < RoomCapacity ? 1 : 0, members);
                    }
                    return;
                default: return;
            }
            if (st.Line != null) st.Line.Send("RESULT", f[0], ok ? 1 : 0);
        }

        // --- stations ---

        static void Login(Line line, string user, string password, string number)
        {
            Logout(line);
            if (number == "") number = Directory("SELECT desktop_phone1 FROM userinf WHERE user_id = @p", user) ?? "";
            Station st;
            if (!Stations.TryGetValue(number, out st) && number != "")
            {
                st = new Station { Number = number };
                Stations[number] = st;
            }
            if (st == null || st.Password != null && st.Password != password)
            {
                line.Send("LOGIN", 0, st == null ? 1 : 2);   // 1: no station for the user, 2: wrong password
                return;
            }
            if (st.Line != null)
            {
                // The station logs in elsewhere: the earlier engine is put out.
                Line earlier = st.Line;
                earlier.Send("FORCED");
                Logout(earlier);
                earlier.Client.Close();
            }
            st.Line = line;
            line.Station = st;
            line.Send("LOGIN", 1, st.Number);
            line.Send("DND", st.Dnd ? 1 : 0);
            line.Send("FWD", st.FwdType, st.FwdCond, st.FwdDest);
            line.Send("SMSCOUNT", st.Inbox.Count);
        }

        static void Logout(Line line)
        {
            Station st = line.Station;
            if (st == null) return;
            foreach (Leg l in st.Legs.ToArray()) Release(l);
            st.DialBuffer = "";
            st.Line = null;
            line.Station = null;
        }

        static Station Online(string number)
        {
            Station st;
            return Stations.TryGetValue(number, out st) && st.Line != null ? st : null;
        }

        // A station number of the directory (the logged-in ones included).
        static bool Known(string number)
        {
            return Stations.ContainsKey(number)
                || Directory("SELECT desktop_phone1 FROM userinf WHERE desktop_phone1 = @p", number) != null;
        }

        static string Directory(string sql, string value)
        {
            if (db == null || value == "") return null;
            using (NpgsqlConnection connection = new NpgsqlConnection(db))
            {
                connection.Open();
                NpgsqlCommand command = new NpgsqlCommand(sql + " LIMIT 1", connection);
                command.Parameters.AddWithValue("p", value);
                object found = command.ExecuteScalar();
                return found == null || found is DBNull || (string)found == "" ? null : (string)found;
            }
        }

        // Runs a request or a timer's work on the PBX's state; a failure (the database, a bad field) is
        // reported and the PBX goes on.
        static void Locked(Action action)
        {
            List<Station> changed = new List<Station>();
            try
            {
                lock (Sync)
                {
                    try
                    {
                        action();
                    }
                    finally
                    {
                        foreach (Station st in Stations.Values)
                        {
                            int state = PhoneState(st);
                            if (state != st.Reported) changed.Add(st);
                            st.Reported = state;
                        }
                    }
                }
                if (PhoneStatusChanged != null)
                    foreach (Station st in changed) PhoneStatusChanged(st.Number, st.Reported);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("PBX: " + e.Message);
            }
        }

        // A station's phone state in the numbers the client's presence shows (its PhoneStatusInfo): 0 out
        // of service (logged out), 3 in an internal call or 4 in an outside one, 5 busy (a call dialled,
        // ringing or held), 2 DND, 7 to 10 forward by condition (all, busy, no answer, both), else 1 idle.
        static int PhoneState(Station st)
        {
            if (st.Line == null) return 0;
            Leg talk = st.Legs.FirstOrDefault(l => l.State == "TALK" && !l.HeldByMe);
            if (talk != null) return talk.Co ? 4 : 3;
            if (st.Legs.Count > 0) return 5;
            if (st.Dnd) return 2;
            if (st.FwdCond >= FwdAll && st.FwdCond <= FwdBusyNoAnswer) return 6 + st.FwdCond;
            return 1;
        }

        static void Later(int ms, Action action)
        {
            Timer timer = null;
            timer = new Timer(delegate
            {
                Locked(delegate
                {
                    Timers.Remove(timer);
                    action();
                });
            });
            Timers.Add(timer);
            timer.Change(ms, Timeout.Infinite);
        }

        // --- calls ---

        static Leg NewLeg(Station st, string own, string party)
        {
            Leg l = new Leg { Id = ++lastCallId, Station = st, Own = own, Party = party };
            if (st != null) st.Legs.Add(l);
            return l;
        }

        static void Link(Leg a, Leg b) { a.Peer = b; b.Peer = a; }

        static Leg Unlink(Leg a)
        {
            Leg p = a.Peer;
            if (p != null) p.Peer = null;
            a.Peer = null;
            return p;
        }

        // Sets a leg's state and tells its station (the call, and the ringer when it starts or stops).
        static void Set(Leg l, string state, string detail)
        {
            bool wasRinging = l.State == "RINGING";
            l.State = state;
            l.Detail = detail;
            if (l.Station == null) return;
            if (state == "IDLE") l.Station.Legs.Remove(l);
            Line line = l.Station.Line;
            if (line == null) return;
            line.Send("CALL", l.Id, l.Co ? "CO" : "ICM", state, detail, l.Party, l.CoLine);
            if (state == "RINGING" && !wasRinging) line.Send("RING", 1, l.Co ? "CO" : "ICM");
            else if (wasRinging && state != "RINGING") line.Send("RING", 0);
        }

        // The call a station's keys act on: the one not held, else the held one.
        static Leg Current(Station st)
        {
            return st.Legs.FirstOrDefault(l => !l.HeldByMe) ?? st.Legs.FirstOrDefault();
        }

        static bool Make(Station st, string number)
        {
            if (number == "" || st.Legs.Any(l => !l.HeldByMe)) return false;
            Leg a = NewLeg(st, st.Number, number);
            Set(a, "DIAL", "");
            Route(a, number, 0);
            return true;
        }

        // Connects leg a (the calling end) to what number names.
        static void Route(Leg a, string number, int forwards)
        {
            a.Party = number;
            Station t = Online(number);
            if (t != null)
            {
                bool busy = t.Legs.Count > 0 || t == a.Station;
                bool forward = t.FwdDest != "" && forwards < MaxForwards;
                if (forward && (t.FwdCond == FwdAll || busy && (t.FwdCond == FwdBusy || t.FwdCond == FwdBusyNoAnswer)))
                {
                    Route(a, t.FwdDest, forwards + 1);
                    return;
                }
                if (busy || t.Dnd)
                {
                    Refuse(a, busy ? "BUSY" : "DND");
                    return;
                }
                Leg b = NewLeg(t, t.Number, a.Own);
                b.Co = a.Station == null;
                b.CoLine = a.CoLine;
                Link(a, b);
                Set(a, "RINGBACK", "");
                Set(b, "RINGING", "");
                Later(RingMs, delegate { if (b.State == "RINGING" && b.Peer == a) Release(a); });
                if (forward && (t.FwdCond == FwdNoAnswer || t.FwdCond == FwdBusyNoAnswer))
                {
                    string dest = t.FwdDest;
                    Later(NoAnswerMs, delegate
                    {
                        if (b.State != "RINGING" || b.Peer != a) return;
                        Unlink(a);
                        Set(b, "IDLE", "");
                        Route(a, dest, forwards + 1);
                    });
                }
                return;
            }
            Conf room = Confs.FirstOrDefault(c => c.Room != null && number.StartsWith(c.Room));
            if (room != null)
            {
                // The digits after the room number are its password; the PBX's rooms have none.
                if (Members(room) >= RoomCapacity) Refuse(a, "BUSY");
                else Enter(room, a);
                return;
            }
            if (Known(number))
            {
                Refuse(a, "BUSY");
                return;
            }
            Leg o = NewLeg(null, number, a.Own);
            o.Co = true;
            if (a.Station != null)
            {
                a.Co = true;
                a.CoLine = Trunk();
            }
            Link(a, o);
            Set(a, "RINGBACK", "");
            Later(OutsideAnswerMs, delegate
            {
                if (a.Peer != o || a.State != "RINGBACK") return;
                o.State = "TALK";
                Talk(a);
            });
        }

        // The caller hears the busy (or DND) tone, then the call is released as if hung up.
        static void Refuse(Leg a, string detail)
        {
            Set(a, "RINGBACK", detail);
            Later(BusyToneMs, delegate { if (a.State == "RINGBACK" && a.Detail == detail && a.Peer == null) Release(a); });
        }

        // The lowest outside line (trunk) number no station's call holds.
        static string Trunk()
        {
            HashSet<string> used = new HashSet<string>(Stations.Values.SelectMany(s => s.Legs).Select(l => l.CoLine));
            int n = 1;
            while (used.Contains(n.ToString())) n++;
            return n.ToString();
        }

        // The calling end is answered; a conference call made with auto join joins the conference now.
        static void Talk(Leg a)
        {
            Set(a, "TALK", "");
            if (a.AutoJoin && a.Station != null) ConfDone(a.Station);
        }

        static bool Answer(Station st)
        {
            Leg b = st.Legs.FirstOrDefault(l => l.State == "RINGING");
            if (b == null) return false;
            if (b.Conf != null)
            {
                Set(b, "TALK", "CONF");
                Group(b.Conf, b, "TALK");
                return true;
            }
            Set(b, "TALK", "");
            if (b.Peer != null) Talk(b.Peer);
            return true;
        }

        // Ends a leg and the call it is in: the other end of a two-party call, or its place in a conference.
        static void Release(Leg l)
        {
            Leg p = Unlink(l);
            bool wasRinging = l.State == "RINGING";
            Set(l, "IDLE", "");
            if (l.Conf != null) Leave(l, wasRinging);
            if (p != null) Release(p);
        }

        static bool Hangup(Station st)
        {
            Leg l = Current(st);
            if (l == null) return false;
            Release(l);
            return true;
        }

        static bool Hold(Station st)
        {
            Leg l = st.Legs.FirstOrDefault(x => x.State == "TALK" && !x.HeldByMe && x.Conf == null);
            if (l == null) return false;
            l.HeldByMe = true;
            if (l.Peer != null && l.Peer.Station != null) Set(l.Peer, l.Peer.State, "HELD");
            return true;
        }

        static bool Unhold(Station st)
        {
            Leg l = st.Legs.FirstOrDefault(x => x.HeldByMe);
            if (l == null || st.Legs.Any(x => !x.HeldByMe)) return false;
            l.HeldByMe = false;
            if (l.Peer != null && l.Peer.Station != null) Set(l.Peer, l.Peer.State, l.Peer.Conf != null ? "CONF" : "");
            return true;
        }

        // The other end of the station's call is put through to number; the station leaves the call.
        static bool Transfer(Station st, string number)
        {
            Leg l = st.Legs.FirstOrDefault(x => x.State == "TALK" && x.Peer != null && x.Conf == null);
            if (l == null || number == "") return false;
            Leg p = Unlink(l);
            Set(l, "IDLE", "");
            p.HeldByMe = false;
            Route(p, number, 0);
            return true;
        }

        // Takes a call ringing at another station (at number, or any when number is empty).
        static bool Pickup(Station st, string number)
        {
            if (st.Legs.Any(x => !x.HeldByMe)) return false;
            Leg r = Stations.Values.Where(s => s != st && (number == "" || s.Number == number))
                .SelectMany(s => s.Legs).FirstOrDefault(l => l.State == "RINGING" && l.Peer != null);
            if (r == null) return false;
            Leg p = Unlink(r);
            Set(r, "IDLE", "");
            Leg n = NewLeg(st, st.Number, p.Own);
            n.Co = r.Co;
            n.CoLine = r.CoLine;
            Link(n, p);
            p.Party = st.Number;
            Set(p, "TALK", "");
            Set(n, "TALK", "");
            return true;
        }

        // Keys pressed during a call are tones to the far end. Without a call, overlap keys collect here
        // until they make a station or room number, or '#' ends them.
        static void Digit(Station st, string mode, string digit)
        {
            if (st.Legs.Count > 0 || mode != Overlap || digit == "") return;
            if (digit != "#")
            {
                st.DialBuffer += digit;
                if (Online(st.DialBuffer) == null && !Confs.Any(c => c.Room == st.DialBuffer)) return;
            }
            string number = st.DialBuffer;
            st.DialBuffer = "";
            if (number != "") st.Line.Send("RESULT", "MAKE", Make(st, number) ? 1 : 0);
        }

        static bool Forward(Station st, string type, string condition, string dest)
        {
            int t, c;
            if (!int.TryParse(type, out t) || !int.TryParse(condition, out c) || c < 0 || c > FwdBusyNoAnswer
                || c != 0 && dest == "") return false;
            st.FwdType = c == 0 ? 0 : t;
            st.FwdCond = c;
            st.FwdDest = c == 0 ? "" : dest;
            if (st.Line != null) st.Line.Send("FWD", st.FwdType, st.FwdCond, st.FwdDest);
            return true;
        }

        /// <summary>
        /// The UC server's forward of a station (a user's simple forward switched on or off): all its calls to
        /// destination, or none when destination is null. False when the PBX has no such station.
        /// </summary>
        public static bool SetForward(string number, string destination)
        {
            bool done = false;
            Locked(delegate
            {
                Station st;
                if (Stations.TryGetValue(number, out st))
                    done = destination == null ? Forward(st, "0", "0", "") : Forward(st, "1", FwdAll.ToString(), destination);
            });
            return done;
        }

        // SMS go between stations; one not logged in keeps them until it asks (SMSGET). One to a number no
        // station has goes to the outside line, as a call does: accepted and noted in the log.
        static bool Sms(Station st, string number, string text)
        {
            Station t;
            if (!Stations.TryGetValue(number, out t))
            {
                if (!Known(number))
                {
                    Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " PBX: SMS from " + st.Number + " to outside number " + number + ": " + text);
                    return number != "";
                }
                t = new Station { Number = number };
                Stations[number] = t;
            }
            if (t.Line != null) t.Line.Send("SMS", st.Number, text);
            else t.Inbox.Add(new[] { st.Number, text });
            return true;
        }

        // --- conferences ---

        static Conf NewConf(bool room)
        {
            Conf c = new Conf();
            if (room)
            {
                int n = FirstRoom;
                while (Confs.Any(x => x.Room == n.ToString()) || Stations.ContainsKey(n.ToString())) n++;
                c.Room = n.ToString();
            }
            Confs.Add(c);
            return c;
        }

        static int Members(Conf c) { return c.Legs.Count(l => l.State == "TALK"); }

        static void Enter(Conf c, Leg l)
        {
            l.Conf = c;
            c.Legs.Add(l);
            l.Party = c.Room ?? l.Party;
            Set(l, "TALK", "CONF");
        }

        static void Leave(Leg l, bool wasRinging)
        {
            Conf c = l.Conf;
            c.Legs.Remove(l);
            l.Conf = null;
            if (l.GroupIndex > 0) Group(c, l, wasRinging ? "REJECT" : "RELEASED");
            if (l == c.Creator || !c.Legs.Any(x => x != c.Creator)) End(c);
        }

        static void End(Conf c)
        {
            Confs.Remove(c);
            Leg[] rest = c.Legs.ToArray();
            c.Legs.Clear();
            foreach (Leg l in rest)
            {
                l.Conf = null;
                Set(l, "IDLE", "");
            }
            if (c.Group && c.Creator.Station != null && c.Creator.Station.Line != null)
                c.Creator.Station.Line.Send("GROUP", -1, "STN", "END", "");
        }

        static void Group(Conf c, Leg member, string state)
        {
            Station creator = c.Creator.Station;
            if (c.Group && member.GroupIndex > 0 && creator != null && creator.Line != null)
                creator.Line.Send("GROUP", member.GroupIndex, member.Station != null ? "STN" : "CO", state, member.Own);
        }

        // Adds a call to number to the station's call (which is held meanwhile); with auto join the new
        // party joins as soon as it answers, else at CONFDONE.
        static bool ConfAdd(Station st, string number, bool autoJoin)
        {
            Leg l = st.Legs.FirstOrDefault(x => x.State == "TALK" && !x.HeldByMe);
            if (l == null || number == "" || (l.Conf != null && l.Conf.Creator != l)) return false;
            if (l.Conf == null) Hold(st);
            else l.HeldByMe = true;
            Leg a = NewLeg(st, st.Number, number);
            a.AutoJoin = autoJoin;
            Set(a, "DIAL", "");
            Route(a, number, 0);
            return true;
        }

        // The held call and the added call become one conference room.
        static bool ConfDone(Station st)
        {
            Leg h = st.Legs.FirstOrDefault(x => x.HeldByMe);
            Leg a = st.Legs.FirstOrDefault(x => !x.HeldByMe && x.State == "TALK" && x.Peer != null);
            if (h == null || a == null) return false;
            Conf c = h.Conf;
            h.HeldByMe = false;
            if (c == null)
            {
                c = NewConf(true);
                c.Creator = h;
                Leg hp = Unlink(h);
                Enter(c, h);
                if (hp != null) Enter(c, hp);
            }
            Leg ap = Unlink(a);
            Set(a, "IDLE", "");
            Enter(c, ap);
            return true;
        }

        static bool ConfRemove(Station st, string number)
        {
            Leg own = st.Legs.FirstOrDefault(x => x.Conf != null);
            Leg l = own == null ? null : own.Conf.Legs.FirstOrDefault(x => x != own && x.Own == number);
            if (l == null) return false;
            Release(l);
            return true;
        }

        // A group call rings the numbers and makes a room of those who answer; a paging call puts the
        // stations straight into it (an outside line cannot be paged).
        static void StartGroup(Station st, bool paging, string[] numbers)
        {
            if (st.Legs.Count > 0 || numbers.Length == 0)
            {
                st.Line.Send("GROUP", -1, "STN", "CANCEL", "");
                return;
            }
            Conf c = NewConf(!paging);
            c.Group = true;
            c.Creator = NewLeg(st, st.Number, c.Room ?? "");
            Enter(c, c.Creator);
            for (int i = 0; i < numbers.Length; i++) Invite(c, numbers[i], i + 1);
            if (c.Legs.Count == 1) End(c);
        }

        static void Invite(Conf c, string number, int index)
        {
            Station t = Online(number);
            if (t != null && (t == c.Creator.Station || t.Dnd || t.Legs.Count > 0) || t == null && Known(number))
            {
                c.Creator.Station.Line.Send("GROUP", index, "STN", "REJECT", number);
                return;
            }
            if (t == null && c.Room == null)
            {
                c.Creator.Station.Line.Send("GROUP", index, "CO", "INVALID", number);
                return;
            }
            Leg m = NewLeg(t, number, c.Creator.Own);
            m.Co = t == null;
            m.Conf = c;
            m.GroupIndex = index;
            c.Legs.Add(m);
            if (c.Room == null)
            {
                Set(m, "TALK", "CONF");
                Group(c, m, "TALK");
                return;
            }
            Set(m, "RINGING", "");
            Group(c, m, "RINGING");
            // A member unanswered after RingMs is released (its station stops ringing; the caller's list
            // shows it disconnected).
            Later(RingMs, delegate
            {
                if (m.Conf != c || m.State != "RINGING") return;
                Set(m, "IDLE", "");
                Leave(m, false);
            });
            if (t == null)
                Later(OutsideAnswerMs, delegate
                {
                    if (m.Conf != c || m.State != "RINGING") return;
                    m.State = "TALK";
                    Group(c, m, "TALK");
                });
        }

        // --- wire ---

        static string Escape(string s)
        {
            return s.Replace("%", "%25").Replace("\t", "%09").Replace("\r", "%0D").Replace("\n", "%0A");
        }

        static string Unescape(string s)
        {
            return s.Replace("%09", "\t").Replace("%0D", "\r").Replace("%0A", "\n").Replace("%25", "%");
        }
    }
}

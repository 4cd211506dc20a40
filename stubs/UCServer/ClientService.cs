// Stand-in for the UC server's client service: what the users' client (002_WelroRio) sends through
// UCProtocolMobile.dll (its stand-in, stubs/native/UCProtocolMobile.c) on Protocol.ClientPort,
// answered from the web site's database and from the clients connected: login against the site's
// users and passwords, OAM values (the user's client_restriction), ping, logout, my presence (IM
// status, today's message: ucuser_profile, the row a logged-in user has) told to every logged-in
// client that has the user as a presence member, presence members and groups (private_memberlist,
// presence_group), notes left for a user and their count, the LDAP server list (ldap_server), my
// password (clientprofile) and picture (client_picture, userinf.picture_index), the logs the
// client uploads (the site's recent_*_history tables), the relay of SIP INVITEs and their
// answers between clients, chat rooms of three or more (held by ChatServer), and the site's
// administrative messages to the logged-in clients (AdminNote). The addresses the login hands out
// (PBX, web and chat server) are this machine's, as the client reached it.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Npgsql;

namespace UCServer
{
    public class ClientService
    {
        class Session
        {
            public Connection Connection;
            public int Key;
            public string UserId, FirstName;
            public bool SipRegistered;
            // A picture arriving in chunks (PictureChange).
            public List<byte> Picture = new List<byte>();
        }

        class Note
        {
            public int From;
            public string Date, Time, Text;
        }

        // A user's simple forward as registered: set (1) or cleared, destination type (0 cell phone, 1 home
        // phone, 2 station, 3 off-net, 4 hunt group, 5 member), the member's key, the number.
        class SimpleForward
        {
            public int Set, DestinationType;
            public uint Member;
            public string Number = "";
        }

        class Call
        {
            public Session Inviter, Invitee;
        }

        readonly string db;
        readonly ChatServer chat;
        readonly bool siteEncryptsPasswords;
        readonly int sitePasswordKey;
        readonly jalreren.cryptographicClass crypto = new jalreren.cryptographicClass();

        // Guarded by lock (sessions).
        readonly Dictionary<Connection, Session> sessions = new Dictionary<Connection, Session>();
        readonly Dictionary<int, Session> online = new Dictionary<int, Session>();
        readonly Dictionary<int, List<Note>> notes = new Dictionary<int, List<Note>>();
        readonly Dictionary<int, Call> calls = new Dictionary<int, Call>();
        readonly Dictionary<int, SimpleForward> forwards = new Dictionary<int, SimpleForward>();
        int lastCallId;

        public ClientService(SiteConfig site, ChatServer chat)
        {
            db = site.ConnectionString;
            this.chat = chat;
            // The site keeps a password as cryptographicClass.EncryptPassword(password, key) when
            // PasswordEncryption is 1 (login.aspx, m18, m20).
            siteEncryptsPasswords = site.Setting("PasswordEncryption") == "1";
            sitePasswordKey = int.Parse(site.Setting("PasswordEncryptionKey") ?? "0");
        }

        public void Received(Connection connection, Frame request)
        {
            Session session;
            lock (sessions) sessions.TryGetValue(connection, out session);
            string done;
            try
            {
                if (request.Header[Protocol.ReceiverId] == Protocol.SipService)
                    done = session == null ? "SIP ignored: not logged in" : Sip(session, request);
                else if (request.Code == Protocol.Login)
                    done = Login(connection, request);
                else if (session == null)
                    done = "ignored: not logged in";
                else
                    done = Answer(session, request);
            }
            catch (Exception ex)
            {
                done = "failed: " + ex.Message;
            }
            if (done != null)
                Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " client " + connection.Peer
                    + (session != null ? " " + session.UserId : "") + " " + request.Code.ToString("X4") + " " + done);
        }

        // A connection ended: a session it held ends as at logout.
        public void Closed(Connection connection)
        {
            Session session;
            lock (sessions) sessions.TryGetValue(connection, out session);
            if (session != null)
                Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " client " + session.UserId + " " + End(session));
        }

        // Fills and sends the answer; returns what was done, for the log (null: nothing to log).
        string Answer(Session session, Frame request)
        {
            Frame reply = request.Reply();
            string done;
            switch (request.Code)
            {
                case Protocol.Logout:
                    session.Connection.Send(reply.Add16(Protocol.Result, Protocol.ClientOk));
                    return "logout: " + End(session);
                case Protocol.Ping:
                    // A login of the same user elsewhere ended this one.
                    bool current;
                    lock (sessions) current = online.ContainsKey(session.Key) && online[session.Key] == session;
                    reply.Add16(Protocol.Result, current ? Protocol.ClientOk : Protocol.AnotherPrivateLogin);
                    done = current ? null : "ping: logged in elsewhere";
                    break;
                case Protocol.OamValues:
                    done = OamValues(session, reply);
                    break;
                case Protocol.LdapValues:
                    return LdapValues(session, request);
                case Protocol.SavedNoteCount:
                    lock (sessions) reply.Add16(Protocol.Result, Protocol.ClientOk).Add32(Protocol.Total, (uint)NotesOf(session.Key).Count);
                    done = "saved note count";
                    break;
                case Protocol.SavedNotes:
                    return SendNotes(session);
                case Protocol.LeaveNote:
                    done = LeaveNote(session, request, reply);
                    break;
                // These two answer before telling others.
                case Protocol.MyPresence:
                case Protocol.TodayMessage:
                    return MyPresence(session, request, reply);
                case Protocol.MemberAdd:
                    return MemberAdd(session, request, reply);
                case Protocol.MemberDelete:
                    done = MemberDelete(session, request, reply);
                    break;
                case Protocol.PresenceAttribute:
                    done = PresenceAttribute(session, request, reply);
                    break;
                case Protocol.GroupAddDelete:
                    done = GroupAddDelete(session, request, reply);
                    break;
                case Protocol.GroupRename:
                    done = GroupRename(session, request, reply);
                    break;
                case Protocol.GroupMemberMove:
                    done = GroupMemberMove(session, request, reply);
                    break;
                case Protocol.PasswordChange:
                    done = PasswordChange(session, request, reply);
                    break;
                case Protocol.PictureChange:
                    // A picture comes in chunks: header byte 2 is the chunk's number, byte 3 the count.
                    int body = request.Raw.Length - Protocol.HeaderSize - (request.Header[2] == request.Header[3] ? 2 : 0);
                    for (int i = 0; i < body; i++) session.Picture.Add(request.Raw[Protocol.HeaderSize + i]);
                    if (request.Header[2] != request.Header[3]) return null;
                    done = PictureChange(session, request, reply);
                    break;
                case Protocol.RecentLog:
                    return RecentLog(session, request);
                case Protocol.ChatRoomRegister:
                case Protocol.ChatRoomAccess:
                case Protocol.ChatRoomBye:
                    done = ChatRoom(session, request, reply);
                    break;
                case Protocol.UserForward:
                case Protocol.SimpleForwardRead:
                case Protocol.SimpleForwardRegister:
                    done = Forward(session, request, reply);
                    break;
                default:
                    return "not served";
            }
            session.Connection.Send(reply);
            return done;
        }

        string Login(Connection connection, Frame request)
        {
            Frame reply = request.Reply();
            string id = request.GetText(Protocol.LoginUserId) ?? "";
            string password;
            try
            {
                password = crypto.DecryptPassword(request.GetText(Protocol.LoginPassword) ?? "", Protocol.ClientCipherKey);
            }
            catch (FormatException)
            {
                password = null;
            }
            Session session = null;
            using (NpgsqlConnection c = Open())
            {
                // The UCS users: a login id, not the web administrator.
                NpgsqlCommand find = new NpgsqlCommand("SELECT u.user_key, p.user_password, p.account_locked, p.category, p.admin_level, "
                    + "u.first_name, u.nickname, u.desktop_phone1, u.desktop_phone2, u.desktop_phone3, u.cellular_phone, "
                    + "u.email_address1, u.email_address2, u.home_telephone, u.home_address, u.office_name, u.office_department, "
                    + "u.office_telephone, u.office_fax, u.office_address, u.url, u.picture_index "
                    + "FROM userinf u JOIN clientprofile p ON p.client_key = u.user_key "
                    + "WHERE u.user_id = @id AND u.user_id <> '' AND u.user_id <> 'administrator'", c);
                find.Parameters.AddWithValue("@id", id);
                ushort result;
                using (NpgsqlDataReader r = find.ExecuteReader())
                {
                    if (!r.Read())
                        result = Protocol.WrongUserId;
                    else if (password == null || Text(r, 1) != (siteEncryptsPasswords ? crypto.EncryptPassword(password, sitePasswordKey) : password))
                        result = Protocol.WrongPassword;
                    else if (!r.IsDBNull(2) && r.GetBoolean(2))
                        result = Protocol.AccountLocked;
                    else
                    {
                        result = Protocol.ClientOk;
                        session = new Session { Connection = connection, Key = r.GetInt32(0), UserId = id, FirstName = Text(r, 5) };
                        int category;
                        reply.Add32(Protocol.Result, 0).Add32(Protocol.LoginKey, (uint)session.Key).Add8(Protocol.NatUse, 0)
                            .Add8(Protocol.UserClass, (byte)(int.TryParse(Text(r, 3), out category) ? category : 0))
                            .Add32(Protocol.AdminLevel, r.IsDBNull(4) ? 0 : (uint)r.GetInt32(4));
                        ushort[] fields = { Protocol.FirstName, Protocol.Nickname, Protocol.DeskPhone1, Protocol.DeskPhone2,
                            Protocol.DeskPhone3, Protocol.CellPhone, Protocol.Email1, Protocol.Email2, Protocol.HomePhone,
                            Protocol.HomeAddress, Protocol.OfficeName, Protocol.OfficeDepartment, Protocol.OfficePhone,
                            Protocol.OfficeFax, Protocol.OfficeAddress, Protocol.HomePage };
                        for (int i = 0; i < fields.Length; i++) reply.AddText(fields[i], Text(r, 5 + i));
                        if (!r.IsDBNull(21)) reply.Add32(Protocol.PictureId, (uint)r.GetInt32(21));
                    }
                }
                if (session == null)
                {
                    connection.Send(reply.Add32(Protocol.Result, result));
                    return "login of " + id + " refused: " + result.ToString("X4");
                }

                // This machine is the PBX, web and chat server.
                string here = connection.Local.ToString();
                reply.AddText(Protocol.PbxIp, here).AddText(Protocol.WebServerIp, here).AddText(Protocol.ChatServerIp, here);
                NpgsqlCommand weblink = new NpgsqlCommand("SELECT weblink_title, weblink_url, weblink_view_type FROM serverinf LIMIT 1", c);
                using (NpgsqlDataReader r = weblink.ExecuteReader())
                    if (r.Read())
                        reply.AddText(Protocol.WeblinkTitle, Text(r, 0)).AddText(Protocol.WeblinkUrl, Text(r, 1))
                            .Add32(Protocol.WeblinkViewType, r.IsDBNull(2) ? 0 : (uint)r.GetInt32(2));

                // The logged-in user's row (offline until the client sets its presence), and the login log.
                Execute(c, "DELETE FROM ucuser_profile WHERE client_key = @key; "
                    + "INSERT INTO ucuser_profile (client_key, client_device, im_status, phone_status, user_definedstring) "
                    + "VALUES (@key, @device, 0, 0, '')", "@key", session.Key, "@device", (int)request.GetNumber(Protocol.DeviceType));
                Execute(c, "INSERT INTO client_logininf (user_id, first_name, os, public_ip, private_ip, dateinf, timeinf) "
                    + "VALUES (@id, @name, @os, @public, @private, @date, @time)", "@id", id, "@name", session.FirstName,
                    "@os", request.GetText(Protocol.OsProductName) ?? "", "@public", ((IPEndPoint)connection.Peer).Address.ToString(),
                    "@private", request.GetText(Protocol.PrivateIp) ?? "", "@date", DateTime.Now.ToString("yyyy-MM-dd"),
                    "@time", DateTime.Now.ToString("HH:mm:ss"));
            }
            lock (sessions)
            {
                sessions[connection] = session;
                online[session.Key] = session;
            }
            connection.Send(reply);
            return "login of " + id + " (user " + session.Key + ")";
        }

        // Ends a session: the user is offline unless a later login of the same user holds on.
        string End(Session session)
        {
            bool last;
            lock (sessions)
            {
                sessions.Remove(session.Connection);
                last = online.ContainsKey(session.Key) && online[session.Key] == session;
                if (last) online.Remove(session.Key);
                foreach (KeyValuePair<int, Call> call in new List<KeyValuePair<int, Call>>(calls))
                    if (call.Value.Inviter == session || call.Value.Invitee == session) calls.Remove(call.Key);
            }
            if (!last) return "session ended, the user is logged in elsewhere";
            using (NpgsqlConnection c = Open())
                Execute(c, "DELETE FROM ucuser_profile WHERE client_key = @key", "@key", session.Key);
            NotifyPresence(session.Key);
            return "offline";
        }

        string OamValues(Session session, Frame reply)
        {
            reply.Add16(Protocol.Result, Protocol.ClientOk);
            using (NpgsqlConnection c = Open())
            {
                // What the site restricts for the user (client_restriction); everything when it has no row.
                NpgsqlCommand restriction = new NpgsqlCommand("SELECT " + string.Join(", ", OamFlags.Keys) + " FROM client_restriction WHERE client_key = @key", c);
                restriction.Parameters.AddWithValue("@key", session.Key);
                using (NpgsqlDataReader r = restriction.ExecuteReader())
                {
                    bool restricted = r.Read();
                    int i = 0;
                    foreach (ushort flag in OamFlags.Values)
                    {
                        reply.Add8(flag, (byte)(!restricted || r.IsDBNull(i) || r.GetBoolean(i) ? 1 : 0));
                        i++;
                    }
                }
                object interval = new NpgsqlCommand("SELECT client_check_interval FROM serveroamoption LIMIT 1", c).ExecuteScalar();
                if (interval is int) reply.Add32(Protocol.ClientCheckInterval, (uint)(int)interval);
            }
            return "OAM values";
        }

        // client_restriction's columns and the client's OAM flags (MSG_INDEX MSGID_OAM_*) they set.
        static readonly Dictionary<string, ushort> OamFlags = new Dictionary<string, ushort>
        {
            { "presence_video_status", 331 }, { "presence_schedule_status", 332 }, { "presence_remote_monitoring_status", 333 },
            { "allow_icr", 334 }, { "allow_remote_call_forward", 335 }, { "allow_group_call", 336 },
            { "allow_meetme_conference_call", 337 }, { "allow_scheduled_dial", 338 }, { "allow_record_call", 339 },
            { "allow_flexible_button", 340 }, { "allow_voice_mail_selection", 341 }, { "allow_step_call", 342 },
            { "allow_playback_wave_file", 343 }, { "allow_send_sms", 344 }, { "allow_call_memo", 345 },
            { "allow_call_pickup", 346 }, { "allow_meetme_chattingroom", 347 }, { "allow_application_sharing", 348 },
            { "allow_whiteboard", 349 }, { "allow_file_send", Protocol.FileSendFlag }, { "allow_desktop_sharing", 351 },
            { "allow_normal_video", 352 }, { "allow_video_format_qcif", 353 }, { "allow_video_format_cif", 354 },
            { "allow_video_format_vga", 355 }, { "allow_presentation_mode", 356 }, { "allow_remote_monitoring", 357 },
        };

        // One answer per LDAP server, its number (offset) of the total first: the client keeps each
        // server at its search base, the last field, and goes on when offset reaches total.
        string LdapValues(Session session, Frame request)
        {
            List<object[]> servers = new List<object[]>();
            using (NpgsqlConnection c = Open())
            using (NpgsqlDataReader r = new NpgsqlCommand("SELECT server_name, server_ip, requires_login, serial_key, server_port_number, "
                + "use_secure_sockets_layer, search_timeout, maximum_number_of_entry, search_base FROM ldap_server ORDER BY serial_key", c).ExecuteReader())
                while (r.Read())
                {
                    object[] row = new object[r.FieldCount];
                    r.GetValues(row);
                    servers.Add(row);
                }
            if (servers.Count == 0)
                session.Connection.Send(request.Reply().Add32(Protocol.Total, 0).Add32(Protocol.Offset, 0));
            for (int i = 0; i < servers.Count; i++)
            {
                object[] row = servers[i];
                byte login = (byte)(true.Equals(row[2]) ? 1 : 0);
                session.Connection.Send(request.Reply().Add32(Protocol.Total, (uint)servers.Count).Add32(Protocol.Offset, (uint)(i + 1))
                    .Add32(Protocol.LdapSerial, Number(row[3])).AddText(Protocol.LdapName, row[0] as string).AddText(Protocol.LdapIp, row[1] as string)
                    .Add8(Protocol.LdapLoginFlag, login).Add8(Protocol.LdapPasswordFlag, login).Add32(Protocol.LdapPort, Number(row[4]))
                    .Add8(Protocol.LdapSslFlag, (byte)(true.Equals(row[5]) ? 1 : 0)).Add32(Protocol.LdapTimeout, Number(row[6]))
                    .Add32(Protocol.LdapMaxEntry, Number(row[7])).AddText(Protocol.LdapSearchBase, row[8] as string));
            }
            return servers.Count + " LDAP servers";
        }

        List<Note> NotesOf(int key)
        {
            List<Note> list;
            if (!notes.TryGetValue(key, out list)) notes[key] = list = new List<Note>();
            return list;
        }

        // A note for a user: handed over at once when the user is logged in, kept until the next login otherwise.
        string LeaveNote(Session session, Frame request, Frame reply)
        {
            int to = (int)request.GetNumber(Protocol.PeerKey);
            if (!UserExists(to))
            {
                reply.Add16(Protocol.Result, Protocol.LostUser);
                return "note refused: no user " + to;
            }
            lock (sessions)
                NotesOf(to).Add(new Note { From = session.Key, Date = request.GetText(Protocol.DateInf), Time = request.GetText(Protocol.TimeInf),
                    Text = request.GetText(Protocol.NoteMessage) });
            reply.Add16(Protocol.Result, Protocol.ClientOk);
            Session peer;
            lock (sessions) online.TryGetValue(to, out peer);
            if (peer != null) SendNotes(peer);
            return "note for user " + to;
        }

        string SendNotes(Session session)
        {
            List<Note> list;
            lock (sessions)
            {
                list = new List<Note>(NotesOf(session.Key));
                NotesOf(session.Key).Clear();
            }
            for (int i = 0; i < list.Count; i++)
                Send(session, Frame.Notice(Protocol.PresenceService, Protocol.SavedNote).Add16(Protocol.Result, Protocol.ClientOk)
                    .Add32(Protocol.Offset, (uint)(i + 1)).Add32(Protocol.Total, (uint)list.Count).Add32(Protocol.PeerKey, (uint)list[i].From)
                    .AddText(Protocol.DateInf, list[i].Date).AddText(Protocol.TimeInf, list[i].Time).AddText(Protocol.NoteMessage, list[i].Text));
            return list.Count + " notes handed over";
        }

        // My IM status and today's message (MyPresence), or today's message alone (TodayMessage).
        string MyPresence(Session session, Frame request, Frame reply)
        {
            bool status = request.Code == Protocol.MyPresence;
            string message = request.GetText(status ? Protocol.ImUserDefined : Protocol.TodayUserMessage) ?? "";
            using (NpgsqlConnection c = Open())
            {
                if (status)
                    Execute(c, "UPDATE ucuser_profile SET im_status = @status, user_definedstring = @message WHERE client_key = @key",
                        "@status", (int)request.GetNumber(Protocol.ImStatus), "@message", message, "@key", session.Key);
                else
                    Execute(c, "UPDATE ucuser_profile SET user_definedstring = @message WHERE client_key = @key",
                        "@message", message, "@key", session.Key);
            }
            session.Connection.Send(reply.Add16(Protocol.Result, Protocol.ClientOk));
            int told = NotifyPresence(session.Key);
            // The first presence after a login asks for the members' presence too.
            if (status && request.GetFlag(Protocol.GetMemberStatus))
            {
                List<int> members = new List<int>();
                using (NpgsqlConnection c = Open())
                using (NpgsqlDataReader r = Command(c, "SELECT member_key FROM private_memberlist WHERE owner_key = @key", "@key", session.Key).ExecuteReader())
                    while (r.Read()) members.Add(r.GetInt32(0));
                foreach (int member in members)
                {
                    bool isOnline;
                    lock (sessions) isOnline = online.ContainsKey(member);
                    if (isOnline) Send(session, PresenceOf(member));
                }
            }
            return (status ? "IM status " + request.GetNumber(Protocol.ImStatus) + ", " : "") + "today's message \"" + message + "\", told " + told + " members";
        }

        /// <summary>
        /// Tells every logged-in client that has the user as a presence member the user's presence as
        /// ucuser_profile holds it (offline without a row); returns how many were told.
        /// </summary>
        public int NotifyPresence(int userKey)
        {
            List<Session> owners = new List<Session>();
            using (NpgsqlConnection c = Open())
            using (NpgsqlDataReader r = Command(c, "SELECT owner_key FROM private_memberlist WHERE member_key = @key", "@key", userKey).ExecuteReader())
                while (r.Read())
                {
                    Session owner;
                    lock (sessions)
                        if (online.TryGetValue(r.GetInt32(0), out owner)) owners.Add(owner);
                }
            if (owners.Count == 0) return 0;
            Frame notice = PresenceOf(userKey);
            foreach (Session owner in owners) Send(owner, notice);
            return owners.Count;
        }

        /// <summary>
        /// The PBX's word on a station: the phone status of the users whose desk phone it is, stored and told
        /// to their members and to their own clients.
        /// </summary>
        public void PhoneStatusChanged(string number, int status)
        {
            List<int> users = new List<int>();
            using (NpgsqlConnection c = Open())
            using (NpgsqlDataReader r = Command(c, "UPDATE ucuser_profile SET phone_status = @status WHERE client_key IN "
                + "(SELECT user_key FROM userinf WHERE desktop_phone1 = @number) RETURNING client_key", "@status", status, "@number", number).ExecuteReader())
                while (r.Read()) users.Add(r.GetInt32(0));
            foreach (int user in users)
            {
                NotifyPresence(user);
                Session own;
                lock (sessions)
                    if (!online.TryGetValue(user, out own)) continue;
                Send(own, Frame.Notice(Protocol.PresenceService, Protocol.PresenceNotify).Add32(Protocol.PeerKey, (uint)user)
                    .Add8(Protocol.PhoneStatus, (byte)status));
            }
        }

        Frame PresenceOf(int userKey)
        {
            Frame notice = Frame.Notice(Protocol.PresenceService, Protocol.PresenceNotify).Add32(Protocol.PeerKey, (uint)userKey)
                .Add8(Protocol.IsPresence, 1);
            using (NpgsqlConnection c = Open())
            using (NpgsqlDataReader r = Command(c, "SELECT im_status, phone_status, user_definedstring FROM ucuser_profile WHERE client_key = @key",
                "@key", userKey).ExecuteReader())
            {
                bool on = r.Read();
                notice.Add8(Protocol.ImStatus, (byte)(on ? Number(r, 0) : 0)).Add8(Protocol.PhoneStatus, (byte)(on ? Number(r, 1) : 0))
                    .AddText(Protocol.TodayUserMessage, on ? Text(r, 2) : "");
            }
            return notice;
        }

        string MemberAdd(Session session, Frame request, Frame reply)
        {
            int member = (int)request.GetNumber(Protocol.PeerKey);
            using (NpgsqlConnection c = Open())
            {
                ushort result = Protocol.ClientOk;
                if (member == session.Key)
                    result = Protocol.MemberIsUser;
                else if (!UserExists(member))
                    result = Protocol.LostUser;
                else if ((long)Command(c, "SELECT count(*) FROM private_memberlist WHERE owner_key = @owner AND member_key = @member",
                    "@owner", session.Key, "@member", member).ExecuteScalar() > 0)
                    result = Protocol.EnabledPresenceMember;
                else
                {
                    // The site's cap on a user's presence members (its own or limitrestriction 111).
                    using (NpgsqlDataReader r = Command(c, "SELECT presence_entry_count, presence_count FROM count_presence_member_add WHERE user_key = @key",
                        "@key", session.Key).ExecuteReader())
                        if (r.Read() && !r.IsDBNull(0) && r.GetInt64(1) >= r.GetInt32(0))
                            result = Protocol.PresenceMembersFull;
                }
                if (result != Protocol.ClientOk)
                {
                    session.Connection.Send(reply.Add16(Protocol.Result, result));
                    return "member " + member + " not added: " + result.ToString("X4");
                }
                Execute(c, "INSERT INTO private_memberlist (owner_key, member_key) VALUES (@owner, @member)", "@owner", session.Key, "@member", member);
                reply.Add16(Protocol.Result, Protocol.ClientOk).Add32(Protocol.OwnKey, (uint)member);
                using (NpgsqlDataReader r = Command(c, "SELECT user_id, first_name, nickname, desktop_phone1, desktop_phone2, desktop_phone3, "
                    + "cellular_phone, email_address1, home_telephone, home_address, office_name, office_telephone, office_fax, office_address, "
                    + "picture_index FROM userinf WHERE user_key = @key", "@key", member).ExecuteReader())
                {
                    r.Read();
                    ushort[] fields = { Protocol.UserId, Protocol.MemberFirstName, Protocol.MemberNickname, Protocol.MemberDeskPhone1,
                        Protocol.MemberDeskPhone2, Protocol.MemberDeskPhone3, Protocol.MemberCellPhone, Protocol.MemberEmail,
                        Protocol.MemberHomePhone, Protocol.MemberHomeAddress, Protocol.MemberOfficeName, Protocol.MemberOfficePhone,
                        Protocol.MemberOfficeFax, Protocol.MemberOfficeAddress };
                    for (int i = 0; i < fields.Length; i++) reply.AddText(fields[i], Text(r, i));
                    reply.Add8(Protocol.IsRegistered, 1).Add8(Protocol.IsBlocked, 0).Add32(Protocol.MemberPictureId, Number(r, 14));
                }
            }
            session.Connection.Send(reply);
            Send(session, PresenceOf(member));
            return "member " + member + " added";
        }

        string MemberDelete(Session session, Frame request, Frame reply)
        {
            int member = (int)request.GetNumber(Protocol.PeerKey);
            using (NpgsqlConnection c = Open())
            {
                bool deleted = Execute(c, "DELETE FROM private_memberlist WHERE owner_key = @owner AND member_key = @member",
                    "@owner", session.Key, "@member", member) > 0;
                reply.Add16(Protocol.Result, deleted ? Protocol.ClientOk : Protocol.DisabledPresenceMember).Add32(Protocol.OwnKey, (uint)member);
                return "member " + member + (deleted ? " deleted" : " not deleted: not a member");
            }
        }

        // Block or unblock a member.
        string PresenceAttribute(Session session, Frame request, Frame reply)
        {
            int member = (int)request.GetNumber(Protocol.PeerKey);
            bool blocked = request.GetFlag(Protocol.IsBlocked);
            using (NpgsqlConnection c = Open())
            {
                bool done = Execute(c, "UPDATE private_memberlist SET blocked = @blocked WHERE owner_key = @owner AND member_key = @member",
                    "@blocked", blocked ? 1 : 0, "@owner", session.Key, "@member", member) > 0;
                reply.Add16(Protocol.Result, done ? Protocol.ClientOk : Protocol.DisabledPresenceMember).Add32(Protocol.PeerKey, (uint)member)
                    .Add8(Protocol.PositionAction, (byte)(request.GetFlag(Protocol.IsPresence) ? 1 : 0)).Add8(Protocol.PositionAlt, (byte)(blocked ? 1 : 0));
                return "member " + member + (done ? (blocked ? " blocked" : " unblocked") : " not changed: not a member");
            }
        }

        // AddOrDelete 1 makes the named group, 2 deletes the group with the key (its members stay, in no group).
        string GroupAddDelete(Session session, Frame request, Frame reply)
        {
            string name = (request.GetText(Protocol.GroupName) ?? "").Trim();
            using (NpgsqlConnection c = Open())
            {
                if (request.GetNumber(Protocol.AddOrDelete) == 2)
                {
                    int key = (int)request.GetNumber(Protocol.GroupKey);
                    object deleted = Command(c, "DELETE FROM presence_group WHERE owner_key = @owner AND group_key = @key RETURNING group_name",
                        "@owner", session.Key, "@key", key).ExecuteScalar();
                    Execute(c, "UPDATE private_memberlist SET group_key = NULL WHERE owner_key = @owner AND group_key = @key", "@owner", session.Key, "@key", key);
                    reply.Add16(Protocol.Result, deleted != null ? Protocol.ClientOk : Protocol.NoData).Add32(Protocol.DeletedGroups, deleted != null ? 1u : 0u)
                        .Add32(Protocol.GroupKey, (uint)key).AddText(Protocol.GroupName, deleted as string);
                    return "group " + key + (deleted != null ? " deleted" : " not deleted: no such group");
                }
                ushort result = name == "" ? Protocol.ParamError
                    : GroupNamed(c, session.Key, name) ? Protocol.Duplicated : Protocol.ClientOk;
                if (result != Protocol.ClientOk)
                {
                    reply.Add16(Protocol.Result, result);
                    return "group \"" + name + "\" not made: " + result.ToString("X4");
                }
                int made = (int)Command(c, "INSERT INTO presence_group (owner_key, group_name) VALUES (@owner, @name) RETURNING group_key",
                    "@owner", session.Key, "@name", name).ExecuteScalar();
                reply.Add16(Protocol.Result, Protocol.ClientOk).Add32(Protocol.DeletedGroups, 0).Add32(Protocol.GroupKey, (uint)made).AddText(Protocol.GroupName, name);
                return "group " + made + " \"" + name + "\" made";
            }
        }

        string GroupRename(Session session, Frame request, Frame reply)
        {
            int key = (int)request.GetNumber(Protocol.GroupKey);
            string name = (request.GetText(Protocol.GroupName) ?? "").Trim();
            using (NpgsqlConnection c = Open())
            {
                ushort result = name == "" ? Protocol.ParamError
                    : GroupNamed(c, session.Key, name) ? Protocol.Duplicated
                    : Execute(c, "UPDATE presence_group SET group_name = @name WHERE owner_key = @owner AND group_key = @key",
                        "@name", name, "@owner", session.Key, "@key", key) > 0 ? Protocol.ClientOk : Protocol.NoData;
                reply.Add16(Protocol.Result, result).Add32(Protocol.GroupKey, (uint)key).AddText(Protocol.GroupName, name);
                return "group " + key + (result == Protocol.ClientOk ? " renamed \"" + name + "\"" : " not renamed: " + result.ToString("X4"));
            }
        }

        string GroupMemberMove(Session session, Frame request, Frame reply)
        {
            int member = (int)request.GetNumber(Protocol.PeerKey), key = (int)request.GetNumber(Protocol.GroupKey);
            using (NpgsqlConnection c = Open())
            {
                bool moved = Execute(c, "UPDATE private_memberlist SET group_key = @key WHERE owner_key = @owner AND member_key = @member "
                    + "AND EXISTS (SELECT 1 FROM presence_group g WHERE g.group_key = @key AND g.owner_key = @owner)",
                    "@key", key, "@owner", session.Key, "@member", member) > 0;
                reply.Add16(Protocol.Result, moved ? Protocol.ClientOk : Protocol.NoData).Add32(Protocol.PeerKey, (uint)member).Add32(Protocol.GroupKey, (uint)key);
                return "member " + member + (moved ? " moved to group " + key : " not moved: no such member or group");
            }
        }

        bool GroupNamed(NpgsqlConnection c, int owner, string name)
        {
            return (long)Command(c, "SELECT count(*) FROM presence_group WHERE owner_key = @owner AND group_name = @name",
                "@owner", owner, "@name", name).ExecuteScalar() > 0;
        }

        // Kept as the site keeps it (login.aspx reads it so).
        string PasswordChange(Session session, Frame request, Frame reply)
        {
            string password;
            try
            {
                password = crypto.DecryptPassword(request.GetText(Protocol.LoginPassword) ?? "", Protocol.ClientCipherKey);
            }
            catch (FormatException)
            {
                password = "";
            }
            if (password == "")
            {
                reply.Add16(Protocol.Result, Protocol.ParamError);
                return "password not changed: none given";
            }
            using (NpgsqlConnection c = Open())
                Execute(c, "UPDATE clientprofile SET user_password = @password WHERE client_key = @key",
                    "@password", siteEncryptsPasswords ? crypto.EncryptPassword(password, sitePasswordKey) : password, "@key", session.Key);
            reply.Add16(Protocol.Result, Protocol.ClientOk);
            return "password changed";
        }

        // The picture (zlib-compressed JPEG) kept as s2's picture upload keeps it: a new client_picture row
        // in upper-case hex in place of the old one, its number in userinf.picture_index.
        string PictureChange(Session session, Frame request, Frame reply)
        {
            // A chunk's fields start anywhere: the whole picture's frame ends as the client's do.
            reply.End = 0xFFFF;
            List<byte> whole = new List<byte>(request.Header);
            whole.AddRange(session.Picture);
            whole.AddRange(new byte[] { 0xFF, 0xFF });
            session.Picture.Clear();
            byte[] picture = Frame.Parse(whole.ToArray()).Get(Protocol.PictureData);
            if (picture == null || picture.Length == 0)
            {
                reply.Add16(Protocol.Result, Protocol.ParamError);
                return "picture not changed: none given";
            }
            int number;
            using (NpgsqlConnection c = Open())
            using (NpgsqlTransaction t = c.BeginTransaction())
            {
                Execute(c, "DELETE FROM client_picture WHERE client_key = @key AND picture_sequenceno = (SELECT picture_index FROM userinf WHERE user_key = @key)",
                    "@key", session.Key);
                number = (int)Command(c, "INSERT INTO client_picture (client_key, picture_data) VALUES (@key, @data) RETURNING picture_sequenceno",
                    "@key", session.Key, "@data", BitConverter.ToString(picture).Replace("-", "")).ExecuteScalar();
                Execute(c, "UPDATE userinf SET picture_index = @number WHERE user_key = @key", "@number", number, "@key", session.Key);
                t.Commit();
            }
            reply.Add16(Protocol.Result, Protocol.ClientOk).Add32(Protocol.MemberPictureId, (uint)number);
            return "picture " + number + " (" + picture.Length + " bytes)";
        }

        // A log the client keeps (its LOG_TYPE), where the site's log pages show it: calls (r1_3), features
        // (r1_4), file sends (r1_5). Other kinds have no page; they are accepted.
        string RecentLog(Session session, Frame request)
        {
            int type = (int)request.GetNumber(Protocol.ServiceType);
            string peer = "";
            using (NpgsqlConnection c = Open())
            {
                if (request.Has(Protocol.PeerKey))
                    peer = Command(c, "SELECT first_name FROM userinf WHERE user_key = @key", "@key", (int)request.GetNumber(Protocol.PeerKey)).ExecuteScalar() as string ?? "";
                object[] values = { "@user", session.FirstName, "@type", type.ToString(), "@date", request.GetText(Protocol.DateInf) ?? "",
                    "@time", request.GetText(Protocol.TimeInf) ?? "", "@peer", peer, "@number", request.GetText(Protocol.DestinationNumber) ?? "",
                    "@co", request.GetText(Protocol.CoLine) ?? "", "@file", request.GetText(Protocol.FileName) ?? "",
                    "@size", (int)request.GetNumber(Protocol.FileSize) };
                string table = Array.IndexOf(new[] { 1, 2, 3, 15, 17, 18 }, type) >= 0 ? "call"
                    : (type >= 4 && type <= 8) || (type >= 19 && type <= 22) ? "feature" : null;
                if (table == "call")
                    Execute(c, "INSERT INTO recent_call_history (user_name, service_type, dateinf, timeinf, peer_name, peer_number, co) "
                        + "VALUES (@user, @type, @date, @time, @peer, @number, @co)", values);
                else if (table == "feature")
                    Execute(c, "INSERT INTO recent_feature_history (user_name, service_type, dateinf, timeinf, peer_name) "
                        + "VALUES (@user, @type, @date, @time, @peer)", values);
                // LOG_FSEND: the file sent.
                if (type == 6)
                    Execute(c, "INSERT INTO recent_filesend_history (user_name, peer_name, dateinf, timeinf, file_name, file_size) "
                        + "VALUES (@user, @peer, @date, @time, @file, @size)", values);
                return "log of type " + type + (table != null ? " kept" : " accepted");
            }
        }

        // A chat room: made (its key), its address given to a member coming in (the chat server the login
        // answer names), left.
        string ChatRoom(Session session, Frame request, Frame reply)
        {
            int room = (int)request.GetNumber(Protocol.RoomKey);
            if (request.Code == Protocol.ChatRoomRegister)
            {
                room = chat.Register();
                reply.Add16(Protocol.Result, Protocol.ClientOk).Add32(Protocol.RoomKey, (uint)room);
                return "chat room " + room + " made";
            }
            bool done = request.Code == Protocol.ChatRoomAccess ? chat.Exists(room) : chat.Leave(room, session.Key.ToString("X8"));
            reply.Add16(Protocol.Result, done ? Protocol.ClientOk : Protocol.NoRoom);
            if (request.Code == Protocol.ChatRoomBye)
                return "chat room " + room + (done ? " left" : " not left: not in it");
            if (done)
                reply.AddText(Protocol.ChatServerAddress, session.Connection.Local.ToString()).Add16(Protocol.ChatServerPort, ChatServer.Port);
            return "chat room " + room + (done ? " at " + session.Connection.Local + ":" + ChatServer.Port : " refused: no such room");
        }

        // The user's forward: the simple forward read or registered (FormForwardSetting), then switched on
        // (all calls of the desk phone to its destination, at the PBX) or off (FormStatusChange).
        string Forward(Session session, Frame request, Frame reply)
        {
            SimpleForward fwd;
            lock (sessions)
                if (!forwards.TryGetValue(session.Key, out fwd)) forwards[session.Key] = fwd = new SimpleForward();
            reply.Add16(Protocol.Result, Protocol.ClientOk);
            if (request.Code == Protocol.SimpleForwardRegister)
            {
                fwd.Set = (int)request.GetNumber(Protocol.ForwardCondition);
                fwd.DestinationType = (int)request.GetNumber(Protocol.DestinationType);
                fwd.Member = request.GetNumber(Protocol.PeerKey);
                fwd.Number = request.GetText(Protocol.DestinationNumber) ?? "";
                reply.Add8(Protocol.Status, (byte)fwd.Set);
                return "simple forward " + (fwd.Set == 1 ? "to type " + fwd.DestinationType + " " + fwd.Number + fwd.Member : "cleared");
            }
            string name = "", memberPhone = "";
            if (fwd.DestinationType == 5)
                using (NpgsqlConnection c = Open())
                using (NpgsqlDataReader r = Command(c, "SELECT first_name, desktop_phone1 FROM userinf WHERE user_key = @key", "@key", (int)fwd.Member).ExecuteReader())
                    if (r.Read())
                    {
                        name = Text(r, 0);
                        memberPhone = Text(r, 1);
                    }
            if (request.Code == Protocol.SimpleForwardRead)
            {
                reply.Add8(Protocol.Status, (byte)fwd.Set).Add8(Protocol.ApplyFlag, (byte)fwd.DestinationType).Add32(Protocol.ForwardType, fwd.Member)
                    .AddText(Protocol.EndTime, fwd.Number).AddText(Protocol.StartTime, name).AddText(Protocol.DestinationNumber, memberPhone);
                return "simple forward read";
            }
            string station = request.GetText(Protocol.CalledNumber) ?? "";
            bool on = request.GetNumber(Protocol.ForwardType) == 1 && fwd.Set == 1;
            string destination = fwd.DestinationType == 5 ? memberPhone : fwd.Number;
            bool done = Pbx.SetForward(station, on ? destination : null);
            return "forward of " + station + (on ? " to " + destination : " off") + (done ? "" : ": no such station at the PBX");
        }

        /// <summary>
        /// An administrative message of the site (AdminService) to every logged-in client; returns how many.
        /// </summary>
        public int AdminNote(string date, string time, string subject, string contents)
        {
            List<Session> all;
            lock (sessions) all = new List<Session>(online.Values);
            foreach (Session session in all)
                Send(session, Frame.Notice(Protocol.PresenceService, Protocol.AdminNote).AddText(Protocol.DateInf, date)
                    .AddText(Protocol.TimeInf, time).AddText(Protocol.Subject, subject).AddText(Protocol.Contents, contents));
            return all.Count;
        }

        // SIP through the server: INVITE to the invitee's stack, its answer to the inviter's, BYE to the other.
        string Sip(Session session, Frame request)
        {
            switch (request.Sfc)
            {
                case Protocol.SipRegister:
                    session.SipRegistered = true;
                    return "SIP REGISTER";
                case Protocol.SipInvite:
                    {
                        int to = (int)request.GetNumber(Protocol.SipKey), id;
                        Session invitee;
                        lock (sessions)
                        {
                            id = ++lastCallId;
                            if (online.TryGetValue(to, out invitee) && invitee.SipRegistered)
                                calls[id] = new Call { Inviter = session, Invitee = invitee };
                            else
                                invitee = null;
                        }
                        Frame relayed = SipNotice(Protocol.SipInviteInd, id, request);
                        if (invitee == null)
                        {
                            // Nobody answers: the inviter hears an empty answer.
                            Send(session, SipNotice(Protocol.SipAnswerInd, id, request).Add32(Protocol.SipKey, (uint)to).AddText(Protocol.SipIp, "")
                                .Add16(Protocol.SipPort, 0).AddText(Protocol.SipData, ""));
                            return "SIP INVITE " + id + " to user " + to + ": not logged in";
                        }
                        Send(invitee, relayed.Add32(Protocol.SipKey, (uint)session.Key).AddText(Protocol.SipIp, Address(session))
                            .Add(Protocol.SipPort, request.Get(Protocol.SipPort) ?? new byte[2]).Add(Protocol.SipData, request.Get(Protocol.SipData) ?? new byte[0]));
                        return "SIP INVITE " + id + " to user " + to;
                    }
                case Protocol.SipAnswer:
                    {
                        int id = (int)request.GetNumber(Protocol.SipCallId);
                        Call call;
                        lock (sessions) calls.TryGetValue(id, out call);
                        if (call == null || call.Invitee != session) return "SIP answer " + id + " ignored: no such call";
                        Send(call.Inviter, SipNotice(Protocol.SipAnswerInd, id, request).Add32(Protocol.SipKey, (uint)session.Key)
                            .AddText(Protocol.SipIp, Address(session)).Add(Protocol.SipPort, request.Get(Protocol.SipPort) ?? new byte[2])
                            .Add(Protocol.SipData, request.Get(Protocol.SipData) ?? new byte[0]));
                        return "SIP answer " + id;
                    }
                case Protocol.SipBye:
                    {
                        int id = (int)request.GetNumber(Protocol.SipCallId);
                        Call call;
                        lock (sessions)
                            if (calls.TryGetValue(id, out call)) calls.Remove(id);
                        if (call == null) return "SIP BYE " + id + " ignored: no such call";
                        Send(call.Inviter == session ? call.Invitee : call.Inviter, SipNotice(Protocol.SipByeInd, id, request));
                        return "SIP BYE " + id;
                    }
            }
            return "SIP " + request.Sfc + " not served";
        }

        static Frame SipNotice(byte sfc, int id, Frame request)
        {
            Frame notice = Frame.Notice(Protocol.SipService, (ushort)(Protocol.SipService << 8 | sfc)).Add32(Protocol.SipCallId, (uint)id);
            byte[] app = request.Get(Protocol.SipAppType);
            return app != null ? notice.Add(Protocol.SipAppType, app) : notice;
        }

        // The address a client's sessions are reached at: where its connection comes from.
        static string Address(Session session)
        {
            return ((IPEndPoint)session.Connection.Peer).Address.ToString();
        }

        // To another client: a connection that has gone is left to its own end.
        static void Send(Session session, Frame frame)
        {
            try
            {
                session.Connection.Send(frame);
            }
            catch (Exception ex)
            {
                Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " client " + session.UserId + " not reached: " + ex.Message);
            }
        }

        bool UserExists(int key)
        {
            using (NpgsqlConnection c = Open())
                return (long)Command(c, "SELECT count(*) FROM userinf WHERE user_key = @key AND user_id <> ''", "@key", key).ExecuteScalar() > 0;
        }

        NpgsqlConnection Open()
        {
            NpgsqlConnection c = new NpgsqlConnection(db);
            c.Open();
            return c;
        }

        static NpgsqlCommand Command(NpgsqlConnection c, string sql, params object[] nameValues)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, c);
            for (int i = 0; i < nameValues.Length; i += 2)
                command.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
            return command;
        }

        static int Execute(NpgsqlConnection c, string sql, params object[] nameValues)
        {
            return Command(c, sql, nameValues).ExecuteNonQuery();
        }

        static string Text(NpgsqlDataReader r, int i)
        {
            return r.IsDBNull(i) ? "" : r.GetValue(i).ToString();
        }

        static uint Number(NpgsqlDataReader r, int i)
        {
            return Number(r.GetValue(i));
        }

        static uint Number(object value)
        {
            return value is DBNull ? 0 : Convert.ToUInt32(value);
        }
    }
}

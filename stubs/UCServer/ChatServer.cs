// Stand-in for the UC server's chat server, where a chat of three or more is held. ClientService
// registers a room (the client's F_IM_REG_M_CHAT_ROOM) and, for F_IM_ACCESS_M_CHAT_ROOM, hands out the
// chat server's address, the one the login answer names, with Port. Each member's client then connects
// here (MIMSession.OpenAsAdhocClient) and speaks its line protocol (MSessionNet): a "BINARY<n>" line,
// then n bytes. A member's first message names it and its room ("KEY" + the 4 key bytes + "ROOM" ...
// "RKEY" + the 4 room key bytes, IM_MyProfileSend): it goes to the members already in the room, and
// theirs to it, since each client takes such a message as "this member has joined". Every later
// message goes to the room's other members as it came. A member that leaves (its connection ends, or
// ClientService's Leave for F_IM_BYE_M_CHAT_ROOM) is told to the others as "BYE" + its key in hex.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UCServer
{
    public class ChatServer
    {
        // Chosen: the chat server's port (the PBX has 5062).
        public const int Port = 5063;

        class Member
        {
            public Socket Socket;
            public int Room;
            public string Key;
            public byte[] Hello;
        }

        // Room key -> its members; guarded by lock (rooms).
        readonly Dictionary<int, List<Member>> rooms = new Dictionary<int, List<Member>>();
        int lastRoom;

        public void Start(IPAddress address)
        {
            TcpListener listener = new TcpListener(address, Port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    Socket socket = listener.AcceptSocket();
                    new Thread(() => Serve(socket)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        // A new, empty room; its key.
        public int Register()
        {
            lock (rooms)
            {
                rooms[++lastRoom] = new List<Member>();
                return lastRoom;
            }
        }

        public bool Exists(int room)
        {
            lock (rooms) return rooms.ContainsKey(room);
        }

        // The member with the key (8 hex digits) leaves the room; false when it was not there.
        public bool Leave(int room, string key)
        {
            Member gone = null;
            lock (rooms)
            {
                List<Member> members;
                if (rooms.TryGetValue(room, out members))
                    gone = members.Find(m => m.Key == key);
            }
            if (gone == null) return false;
            Drop(gone);
            gone.Socket.Close();
            return true;
        }

        void Serve(Socket socket)
        {
            Member member = new Member { Socket = socket };
            try
            {
                byte[] message;
                while ((message = Read(socket)) != null)
                {
                    if (member.Key == null)
                        Join(member, message);
                    else
                        foreach (Member other in Others(member)) Send(other, message);
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
            {
                // closed by the client, or by Leave
            }
            finally
            {
                Drop(member);
                socket.Close();
            }
        }

        // The first message: "KEY" k1 k2 k3 k4 "ROOM" ... "RKEY" r1 r2 r3 r4, each k and r one byte as a character.
        void Join(Member member, byte[] hello)
        {
            string text = Encoding.Default.GetString(hello);
            int rkey = text.LastIndexOf("RKEY", StringComparison.Ordinal);
            if (!text.StartsWith("KEY", StringComparison.Ordinal) || text.Length < 7 || rkey < 0 || rkey + 8 > text.Length)
            {
                Log(member, "ignored: no KEY ... RKEY in the first message");
                return;
            }
            int room = (int)Number(text.Substring(rkey + 4, 4));
            List<Member> others;
            lock (rooms)
            {
                List<Member> members;
                if (!rooms.TryGetValue(room, out members))
                {
                    Log(member, "refused: no room " + room);
                    member.Socket.Close();
                    return;
                }
                member.Key = Number(text.Substring(3, 4)).ToString("X8");
                member.Room = room;
                member.Hello = hello;
                others = new List<Member>(members);
                members.Add(member);
            }
            foreach (Member other in others)
            {
                Send(other, hello);
                Send(member, other.Hello);
            }
            Log(member, "joined room " + room + " (" + (others.Count + 1) + " members)");
        }

        // Out of its room, told to the others; the last one out closes the room.
        void Drop(Member member)
        {
            List<Member> others;
            lock (rooms)
            {
                List<Member> members;
                if (member.Key == null || !rooms.TryGetValue(member.Room, out members) || !members.Remove(member)) return;
                if (members.Count == 0) rooms.Remove(member.Room);
                others = new List<Member>(members);
            }
            foreach (Member other in others) Send(other, Encoding.Default.GetBytes("BYE" + member.Key));
            Log(member, "left room " + member.Room);
        }

        List<Member> Others(Member member)
        {
            lock (rooms)
            {
                List<Member> members;
                return rooms.TryGetValue(member.Room, out members) ? members.FindAll(m => m != member) : new List<Member>();
            }
        }

        static uint Number(string bytes)
        {
            uint n = 0;
            foreach (char c in bytes) n = n << 8 | (byte)c;
            return n;
        }

        // One message as the client writes it: "BINARY" and 5 digits on a line, then that many bytes.
        static byte[] Read(Socket socket)
        {
            StringBuilder line = new StringBuilder();
            byte[] one = new byte[1];
            while (true)
            {
                if (socket.Receive(one) == 0) return null;
                if (one[0] != '\n')
                {
                    if (one[0] != '\r') line.Append((char)one[0]);
                    continue;
                }
                // The client's first line follows its writer's byte order mark (Encoding.Default on Mono is UTF-8).
                string command = line.ToString();
                line.Length = 0;
                int at = command.IndexOf("BINARY", StringComparison.Ordinal), size;
                if (at < 0 || !int.TryParse(command.Substring(at + 6), out size)) continue;
                byte[] message = new byte[size];
                for (int got = 0, n; got < size; got += n)
                    if ((n = socket.Receive(message, got, size - got, SocketFlags.None)) == 0) return null;
                return message;
            }
        }

        static void Send(Member member, byte[] message)
        {
            byte[] command = Encoding.ASCII.GetBytes(string.Format("BINARY{0:D5}\r\n", message.Length));
            try
            {
                lock (member)
                {
                    member.Socket.Send(command);
                    member.Socket.Send(message);
                }
            }
            catch (Exception ex)
            {
                Log(member, "not reached: " + ex.Message);
            }
        }

        static void Log(Member member, string done)
        {
            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " chat " + (member.Key ?? "?") + " " + done);
        }
    }
}

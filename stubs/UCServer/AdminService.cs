// Stand-in for the UC server's administration interface: what the web site's pages send through
// UCServerInterface (Connect's init request; m2_1 phone change, m25 presence registration, m28_1 mobile
// audio, r2_5 SIP stack resources, s3/s3_1 administrative message, which the logged-in clients are also
// sent through ClientService), answered from the site's database.
using System;
using System.Collections.Generic;
using Npgsql;

namespace UCServer
{
    public class AdminService
    {
        readonly string db;
        readonly StackResources resources;
        readonly ClientService clients;

        public AdminService(string connectionString, StackResources resources, ClientService clients)
        {
            db = connectionString;
            this.resources = resources;
            this.clients = clients;
        }

        public void Received(Connection connection, Frame request)
        {
            Frame reply = request.Reply();
            string done;
            try
            {
                done = Answer(request, reply);
            }
            catch (Exception ex)
            {
                reply = request.Reply().Add16(Protocol.Result, Protocol.ResultFailed);
                done = "failed: " + ex.Message;
            }
            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + connection.Peer + " " + request.Mfc + "/" + request.Sfc + " " + done);
            connection.Send(reply);
        }

        // Fills the reply; returns what was done, for the log.
        string Answer(Frame request, Frame reply)
        {
            if (request.Mfc == Protocol.InitMfc && request.Sfc == Protocol.InitSfc)
            {
                reply.Add16(Protocol.Result, Protocol.ResultOk);
                return "init";
            }
            if (request.Mfc == Protocol.EventMfc)
            {
                switch (request.Sfc)
                {
                    case Protocol.PhoneChange:
                        return UserEvent(request, reply, "phone change to " + request.GetText(Protocol.NewDeskPhone));
                    case Protocol.PresenceRegistration:
                        return UserEvent(request, reply, "presence registration");
                    case Protocol.MobileAudio:
                        return UserEvent(request, reply, "mobile audio change");
                    case Protocol.SipStack:
                        uint[,] table = resources.Snapshot();
                        List<byte> matrix = new List<byte>();
                        foreach (uint value in table) matrix.AddRange(Frame.Big32(value));
                        reply.Add16(Protocol.Result, Protocol.ResultOk).Add(Protocol.ResourceMatrix, matrix.ToArray());
                        return "SIP stack resources";
                }
            }
            if (request.Mfc == Protocol.AdminMessageMfc)
                return AdminMessage(request, reply);
            reply.Add16(Protocol.Result, Protocol.ResultRefused);
            return "refused: unknown request";
        }

        // A change of one user's settings: acknowledged when the user exists.
        string UserEvent(Frame request, Frame reply, string what)
        {
            uint key = request.GetNumber(Protocol.UserKey);
            bool known = request.Has(Protocol.UserKey) && UserExists(key);
            reply.Add16(Protocol.Result, known ? Protocol.ResultOk : Protocol.ResultRefused);
            return what + " of user " + key + (known ? ": acknowledged" : ": refused, no such user");
        }

        // Goes to every UCS user (a user_id, not the web administrator), or only to the logged-in ones:
        // those with a ucuser_profile row (the live client state; dbClass.ReturnTotalLoginUCSUserCount
        // and m2_1 count a login so, client_logininf is the login log). Kept in admin_message, whose
        // rows s3_1's history lists and resends.
        string AdminMessage(Frame request, Frame reply)
        {
            string subject = request.GetText(Protocol.Subject), contents = request.GetText(Protocol.Contents);
            bool loggedIn = request.GetFlag(Protocol.ToLoggedInUsers);
            uint sender = request.GetNumber(Protocol.SenderKey);
            if (string.IsNullOrEmpty(subject) || string.IsNullOrEmpty(contents) || !request.Has(Protocol.SenderKey) || !UserExists(sender))
            {
                reply.Add16(Protocol.Result, Protocol.ResultRefused);
                return "administrative message refused: no subject, contents or sender";
            }
            using (NpgsqlConnection connection = new NpgsqlConnection(db))
            {
                connection.Open();
                NpgsqlCommand count = new NpgsqlCommand("SELECT count(*) FROM userinf u WHERE u.user_id <> '' AND u.user_id <> 'administrator'"
                    + " AND (NOT @logged_in OR EXISTS (SELECT 1 FROM ucuser_profile p WHERE p.client_key = u.user_key))", connection);
                count.Parameters.AddWithValue("@logged_in", loggedIn);
                long users = (long)count.ExecuteScalar();

                NpgsqlCommand insert = new NpgsqlCommand("INSERT INTO admin_message (dateinf, timeinf, subject, contents, destination)"
                    + " VALUES (@dateinf, @timeinf, @subject, @contents, @destination) RETURNING message_key", connection);
                string date = request.GetText(Protocol.DateInf) ?? DateTime.Now.ToString("yyyy-MM-dd"),
                    time = request.GetText(Protocol.TimeInf) ?? DateTime.Now.ToString("HH:mm:ss");
                insert.Parameters.AddWithValue("@dateinf", date);
                insert.Parameters.AddWithValue("@timeinf", time);
                insert.Parameters.AddWithValue("@subject", subject);
                insert.Parameters.AddWithValue("@contents", contents);
                // s3_1's category values: 0 all users, 1 logged-in users.
                insert.Parameters.AddWithValue("@destination", loggedIn ? 1 : 0);
                int key = (int)insert.ExecuteScalar();
                // The logged-in clients show it at once.
                int shown = clients != null ? clients.AdminNote(date, time, subject, contents) : 0;

                reply.Add16(Protocol.Result, Protocol.ResultOk).Add32(Protocol.Count, (uint)users).Add32(Protocol.MessageKey, (uint)key);
                return "administrative message " + key + " to " + users + (loggedIn ? " logged-in" : "") + " users, shown on " + shown + " clients";
            }
        }

        bool UserExists(uint key)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(db))
            {
                connection.Open();
                NpgsqlCommand command = new NpgsqlCommand("SELECT count(*) FROM userinf WHERE user_key = @key", connection);
                command.Parameters.AddWithValue("@key", (long)key);
                return (long)command.ExecuteScalar() > 0;
            }
        }
    }
}

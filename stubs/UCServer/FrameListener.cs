// Stand-in for the UC server: a TCP port that reads frames (each by its own size bytes) and hands them
// to a service, one thread per connection; the service answers through the Connection.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace UCServer
{
    public class Connection
    {
        readonly Socket socket;
        readonly object sending = new object();

        public Connection(Socket socket) { this.socket = socket; }

        public EndPoint Peer { get { return socket.RemoteEndPoint; } }

        // This machine's address as the peer reached it.
        public IPAddress Local { get { return ((IPEndPoint)socket.LocalEndPoint).Address; } }

        public void Send(Frame frame)
        {
            byte[] bytes = frame.ToBytes();
            lock (sending) socket.Send(bytes);
        }
    }

    public class FrameListener
    {
        readonly TcpListener listener;
        readonly int idleMs;
        readonly Action<Connection, Frame> received;
        readonly StackResources resources;
        readonly Action<Connection> closed;

        // idleMs: a connection that sends no whole frame for this long is closed (0: never).
        // closed: told when a connection has ended (either side closed it).
        public FrameListener(IPAddress address, int port, int idleMs, Action<Connection, Frame> received, StackResources resources,
            Action<Connection> closed = null)
        {
            listener = new TcpListener(address, port);
            this.idleMs = idleMs;
            this.received = received;
            this.resources = resources;
            this.closed = closed;
        }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        void Accept()
        {
            while (true)
            {
                Socket socket = listener.AcceptSocket();
                if (!resources.Take(StackResources.TransportConnections))
                {
                    socket.Close();
                    continue;
                }
                new Thread(() => Serve(socket)) { IsBackground = true }.Start();
            }
        }

        void Serve(Socket socket)
        {
            Connection connection = new Connection(socket);
            try
            {
                socket.ReceiveTimeout = idleMs;
                byte[] size = new byte[2];
                while (Read(socket, size, 0, 2))
                {
                    int length = size[0] << 8 | size[1];
                    if (length < 2) break;
                    byte[] frame = new byte[length];
                    Array.Copy(size, frame, 2);
                    if (!Read(socket, frame, 2, length - 2)) break;
                    // Shorter than a header: the client's requests with no function code; dropped.
                    if (length < Protocol.HeaderSize) continue;
                    resources.Take(StackResources.MessagePool);
                    try { received(connection, Frame.Parse(frame)); }
                    finally { resources.Give(StackResources.MessagePool); }
                }
            }
            catch (SocketException)
            {
                // closed by the peer, or idle too long
            }
            catch (Exception ex)
            {
                Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + connection.Peer + " dropped: " + ex);
            }
            finally
            {
                socket.Close();
                resources.Give(StackResources.TransportConnections);
                if (closed != null) closed(connection);
            }
        }

        static bool Read(Socket socket, byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int n = socket.Receive(buffer, offset, count, SocketFlags.None);
                if (n == 0) return false;
                offset += n;
                count -= n;
            }
            return true;
        }
    }
}

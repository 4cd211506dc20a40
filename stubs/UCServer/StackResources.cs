// Stand-in for the UC server: what it holds, reported in the 23 rows of SIP stack resources that r2_5
// shows, each as current, max (the most so far) and allocated (the capacity). Rows for parts the
// stand-in does not have stay 0.
namespace UCServer
{
    public class StackResources
    {
        // Rows in r2_5's order: 1 "Stack Message Pool" (frames being answered), 7 "Transport Connections".
        public const int MessagePool = 1, TransportConnections = 7;

        readonly uint[,] table = new uint[23, 3];

        public StackResources()
        {
            table[MessagePool, 2] = Protocol.MaxConnections;
            table[TransportConnections, 2] = Protocol.MaxConnections;
        }

        // False when the row is used up.
        public bool Take(int row)
        {
            lock (table)
            {
                if (table[row, 0] >= table[row, 2]) return false;
                table[row, 0]++;
                if (table[row, 0] > table[row, 1]) table[row, 1] = table[row, 0];
                return true;
            }
        }

        public void Give(int row)
        {
            lock (table) table[row, 0]--;
        }

        public uint[,] Snapshot()
        {
            lock (table) return (uint[,])table.Clone();
        }
    }
}

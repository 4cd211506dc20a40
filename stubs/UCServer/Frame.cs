// Stand-in for the UC server: one frame as the web site's UCServerInterface and the client build it.
// A 30-byte header (total size big-endian at 0-1, MFC at 24, SFC at 25), then fields
// [id 2][length 2][value], numbers big-endian, text in Encoding.Default; ended by the id 0000 (the
// site) or FFFF (the client).
using System;
using System.Collections.Generic;
using System.Text;

namespace UCServer
{
    public class Frame
    {
        public readonly byte[] Header = new byte[Protocol.HeaderSize];
        public readonly List<KeyValuePair<ushort, byte[]>> Fields = new List<KeyValuePair<ushort, byte[]>>();
        // A reply ends as its request did.
        public ushort End;
        // The frame as it was read (Parse), its size bytes included.
        public byte[] Raw;

        public byte Mfc { get { return Header[Protocol.Mfc]; } }
        public byte Sfc { get { return Header[Protocol.Sfc]; } }

        // frame: a whole frame, its size bytes included, at least the header long.
        public static Frame Parse(byte[] frame)
        {
            Frame f = new Frame { Raw = frame };
            Array.Copy(frame, f.Header, Protocol.HeaderSize);
            int pos = Protocol.HeaderSize;
            while (pos + 2 <= frame.Length)
            {
                ushort id = (ushort)(frame[pos] << 8 | frame[pos + 1]);
                if (id == 0 || id == 0xFFFF)
                {
                    f.End = id;
                    break;
                }
                if (pos + 4 > frame.Length) break;
                int length = frame[pos + 2] << 8 | frame[pos + 3];
                if (pos + 4 + length > frame.Length) break;
                byte[] value = new byte[length];
                Array.Copy(frame, pos + 4, value, 0, length);
                f.Fields.Add(new KeyValuePair<ushort, byte[]>(id, value));
                pos += 4 + length;
            }
            return f;
        }

        public byte[] Get(ushort id)
        {
            foreach (KeyValuePair<ushort, byte[]> field in Fields)
                if (field.Key == id) return field.Value;
            return null;
        }

        public bool Has(ushort id) { return Get(id) != null; }

        // A number of any width; 0 when absent.
        public uint GetNumber(ushort id)
        {
            uint n = 0;
            foreach (byte b in Get(id) ?? new byte[0]) n = n << 8 | b;
            return n;
        }

        public string GetText(ushort id)
        {
            byte[] value = Get(id);
            return value == null ? null : Encoding.Default.GetString(value);
        }

        public bool GetFlag(ushort id)
        {
            byte[] value = Get(id);
            return value != null && value.Length > 0 && value[0] != 0;
        }

        public Frame Reply()
        {
            Frame reply = new Frame { End = End };
            Array.Copy(Header, reply.Header, Protocol.HeaderSize);
            reply.Header[Protocol.SenderId] = Header[Protocol.ReceiverId];
            reply.Header[Protocol.ReceiverId] = Header[Protocol.SenderId];
            reply.Header[Protocol.Sfc] = (byte)(Sfc + 1);
            return reply;
        }

        public Frame Add(ushort id, byte[] value)
        {
            Fields.Add(new KeyValuePair<ushort, byte[]>(id, value));
            return this;
        }

        // A frame the server starts, to a client: service (where the client routes it) and function
        // code, ended as the client ends its own.
        public static Frame Notice(byte service, ushort code)
        {
            Frame notice = new Frame { End = 0xFFFF };
            notice.Header[2] = notice.Header[3] = 1;
            notice.Header[Protocol.SenderId] = notice.Header[Protocol.ReceiverId] = service;
            notice.Header[Protocol.Mfc] = (byte)(code >> 8);
            notice.Header[Protocol.Sfc] = (byte)code;
            return notice;
        }

        public ushort Code { get { return (ushort)(Mfc << 8 | Sfc); } }

        public Frame Add8(ushort id, byte value) { return Add(id, new[] { value }); }

        public Frame AddText(ushort id, string value) { return Add(id, Encoding.Default.GetBytes(value ?? "")); }

        public Frame Add16(ushort id, ushort value) { return Add(id, new[] { (byte)(value >> 8), (byte)value }); }

        public Frame Add32(ushort id, uint value) { return Add(id, Big32(value)); }

        public static byte[] Big32(uint value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        public byte[] ToBytes()
        {
            List<byte> bytes = new List<byte>(Header);
            foreach (KeyValuePair<ushort, byte[]> field in Fields)
            {
                bytes.AddRange(new[] { (byte)(field.Key >> 8), (byte)field.Key, (byte)(field.Value.Length >> 8), (byte)field.Value.Length });
                bytes.AddRange(field.Value);
            }
            bytes.AddRange(new[] { (byte)(End >> 8), (byte)End });
            bytes[0] = (byte)(bytes.Count >> 8);
            bytes[1] = (byte)bytes.Count;
            return bytes.ToArray();
        }
    }
}

// Stand-in for the zlib stream library the client uses (ZOutputStream, FlushStrategy): zlib
// format (RFC 1950) compression and decompression of what is written to it, handed to DotNetZip's
// Ionic.Zlib.ZlibStream.
using System;
using System.IO;
using Ionic.Zlib;

namespace WelroRio.zLib
{
    // zlib's flush value that ends the stream; FlushMode takes it as int.
    public enum FlushStrategy
    {
        Z_FINISH = 4
    }

    // Writes to another stream: with a level (0-9) it compresses what is written to it, without one
    // it decompresses what is written to it; the result goes to the given stream as it is made.
    public class ZOutputStream
    {
        private readonly Stream output;
        private readonly ZlibStream zlib;
        private bool finished;

        public ZOutputStream(Stream output)
        {
            this.output = output;
            zlib = new ZlibStream(output, CompressionMode.Decompress, true);
        }

        public ZOutputStream(Stream output, int level)
        {
            this.output = output;
            zlib = new ZlibStream(output, CompressionMode.Compress, (CompressionLevel)level, true);
        }

        // With Z_FINISH, Flush ends the zlib stream (rest of the data and the checksum).
        public int FlushMode { get; set; }

        public void Write(byte[] buffer, int offset, int count)
        {
            zlib.Write(buffer, offset, count);
        }

        public void Flush()
        {
            if (FlushMode == (int)FlushStrategy.Z_FINISH)
                Finish();
            else
                zlib.Flush();
        }

        // Ends the zlib stream and closes the stream written to.
        public void Close()
        {
            Finish();
            output.Close();
        }

        private void Finish()
        {
            if (finished)
                return;
            finished = true;
            zlib.Close();
        }
    }
}

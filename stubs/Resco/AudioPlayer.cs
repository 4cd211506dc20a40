// Stand-in for Resco.Audio (AudioPlayer, AudioState, AudioException): plays a .wav file through
// System.Media.SoundPlayer. The player is stopped and the state turns back to Stopped when the
// file's play time (from its header) has passed or on Stop (Mono's player with no sound device
// would otherwise keep its thread busy for good). Where the file cannot be played Play throws
// AudioException and the state stays Stopped.
using System;
using System.IO;
using System.Media;
using System.Threading;

namespace Resco.Audio
{
    public enum AudioState { Stopped, Playing, Paused }

    public class AudioException : Exception
    {
        public AudioException(string message, Exception inner) : base(message, inner) { }
    }

    public class AudioPlayer : IDisposable
    {
        private SoundPlayer player;
        private Timer endTimer;
        private TimeSpan length;
        private volatile AudioState state = AudioState.Stopped;

        // The client always passes true; the flag selects nothing in this stand-in.
        public AudioPlayer(bool flag) { }

        public AudioState State { get { return state; } }

        public void Open(string fileName)
        {
            Close();
            try
            {
                length = WaveLength(fileName);
                player = new SoundPlayer(fileName);
                player.Load();
            }
            catch (Exception ex)
            {
                Close();
                throw new AudioException("Cannot open " + fileName + ": " + ex.Message, ex);
            }
        }

        public void Play()
        {
            if (player == null) throw new AudioException("No file is open", null);
            Stop();
            try
            {
                player.Play();
            }
            catch (Exception ex)
            {
                throw new AudioException("Cannot play: " + ex.Message, ex);
            }
            state = AudioState.Playing;
            endTimer = new Timer(delegate { Stop(); }, null, length, TimeSpan.FromMilliseconds(-1));
        }

        public void Stop()
        {
            if (endTimer != null) { endTimer.Dispose(); endTimer = null; }
            if (player != null && state == AudioState.Playing)
            {
                try { player.Stop(); } catch (Exception) { }
            }
            state = AudioState.Stopped;
        }

        public void Dispose()
        {
            Close();
        }

        private void Close()
        {
            Stop();
            if (player != null) { player.Dispose(); player = null; }
        }

        // Play time of a RIFF/WAVE file: the size of its data chunk over the byte rate of its fmt chunk.
        private static TimeSpan WaveLength(string fileName)
        {
            using (BinaryReader r = new BinaryReader(File.OpenRead(fileName)))
            {
                if (new string(r.ReadChars(4)) != "RIFF") throw new InvalidDataException("not a RIFF file");
                r.ReadInt32();
                if (new string(r.ReadChars(4)) != "WAVE") throw new InvalidDataException("not a WAVE file");
                int byteRate = 0;
                while (r.BaseStream.Position + 8 <= r.BaseStream.Length)
                {
                    string id = new string(r.ReadChars(4));
                    int size = r.ReadInt32();
                    long next = r.BaseStream.Position + size + (size & 1);
                    if (id == "fmt ")
                    {
                        r.ReadInt16(); r.ReadInt16(); r.ReadInt32();
                        byteRate = r.ReadInt32();
                    }
                    else if (id == "data")
                    {
                        if (byteRate <= 0) throw new InvalidDataException("no format before data");
                        return TimeSpan.FromMilliseconds(size * 1000.0 / byteRate);
                    }
                    r.BaseStream.Position = next;
                }
                throw new InvalidDataException("no data chunk");
            }
        }
    }
}

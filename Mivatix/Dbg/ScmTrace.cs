using System;
using System.IO;
using System.Text;

namespace Mivatix.Dbg
{
    /// <summary>
    /// Text log of the serial (SCM) link: messages and the bytes sent and received, each line
    /// time-stamped, in "yyyyMMdd_HHmmss.log" of the folder given to Start. Writes while it is not
    /// started are dropped, so callers trace unconditionally.
    /// </summary>
    public static class ScmTrace
    {
        static readonly object sync = new object();
        static StreamWriter writer;

        public static bool IsLogging
        {
            get { return writer != null; }
        }

        public static void Start(string folder)
        {
            lock (sync)
            {
                Directory.CreateDirectory(folder);
                writer = new StreamWriter(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log"), true) { AutoFlush = true };
            }
        }

        public static void Stop()
        {
            lock (sync)
            {
                if (writer == null) return;
                writer.Close();
                writer = null;
            }
        }

        public static void Write(string message)
        {
            lock (sync)
            {
                if (writer == null) return;
                writer.WriteLine("{0:HH:mm:ss.fff}: {1}", DateTime.Now, message);
            }
        }

        /// <summary>
        /// Writes count bytes of buffer from index in hex, after the direction ("Rx", "Tx").
        /// </summary>
        public static void Write(string direction, byte[] buffer, int index, int count)
        {
            if (!IsLogging) return;
            StringBuilder sb = new StringBuilder(direction + ":");
            for (int i = index; i < index + count; i++)
                sb.AppendFormat(" {0:X2}", buffer[i]);
            Write(sb.ToString());
        }
    }
}

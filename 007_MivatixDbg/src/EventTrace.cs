using System;
using System.IO;

namespace Mivatix.Dbg
{
    /// <summary>
    /// Appends time-stamped text lines to a trace file.
    /// </summary>
    public class EventTrace : IDisposable
    {
        private readonly StreamWriter writer;

        public EventTrace(string path)
        {
            writer = new StreamWriter(path, true) { AutoFlush = true };
        }

        public void Write(string message)
        {
            lock (writer)
                writer.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + message);
        }

        public void Dispose()
        {
            writer.Dispose();
        }
    }
}

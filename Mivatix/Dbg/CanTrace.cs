/*
 * Start creates the file, writes the header lines and restarts a shared clock. WriteCanFrame
 * formats each frame as one line stamped with the clock's seconds. Stop writes the closing line
 * and closes the file. The static writer and clock are shared by all callers, and sync guards the
 * writer, so frames written before Start or after Stop are dropped.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using Mivatix.Can;

namespace Mivatix.Dbg
{
    /// <summary>
    /// Logs CAN frames as a Vector ASCII trace ("yyyyMMdd_HHmmss.asc" in the folder given to
    /// Start), time stamps in seconds since Start. utcOffset [h] is added to the local time of the
    /// header and the file name.
    /// </summary>
    public static class CanTrace
    {
        static readonly object sync = new object();
        static readonly Stopwatch clock = new Stopwatch();
        static StreamWriter writer;

        public static bool IsLogging
        {
            get { return writer != null; }
        }

        public static void Start(string folder, int utcOffset)
        {
            lock (sync)
            {
                DateTime start = DateTime.Now.AddHours(utcOffset);
                Directory.CreateDirectory(folder);
                writer = new StreamWriter(Path.Combine(folder, start.ToString("yyyyMMdd_HHmmss") + ".asc"));
                writer.WriteLine("date " + ascDate(start));
                writer.WriteLine("base hex  timestamps absolute");
                writer.WriteLine("no internal events logged");
                writer.WriteLine("Begin Triggerblock " + ascDate(start));
                // The clock is restarted only after the header is written, so frame times count
                // from the end of Start.
                clock.Restart();
            }
        }

        public static void Stop()
        {
            lock (sync)
            {
                if (writer == null) return;
                writer.WriteLine("End TriggerBlock");
                writer.Close();
                writer = null;
            }
        }

        public static void WriteCanFrame(byte channel, CanFrame frame)
        {
            // The line is built before the lock is taken, so the lock is held only for the write
            // itself.
            StringBuilder sb = new StringBuilder();
            // For example, an extended Tx frame with ID 0x18FEF100 and DLC 8 at 1.5 s on channel 1
            // starts "   1.500000 1  18FEF100x       Tx   d 8". The time is right-aligned in 11
            // characters and the ID is padded to 15.
            sb.AppendFormat(CultureInfo.InvariantCulture, "{0,11:F6} {1}  {2,-15} {3}   d {4}",
                clock.Elapsed.TotalSeconds, channel,
                frame.Type == CanMsgType.Extended ? frame.ID.ToString("X") + "x" : frame.ID.ToString("X"),
                frame.Direction == DirectionType.Tx ? "Tx" : "Rx", frame.DLC);
            // The loop runs to DLC, so frame.Data must hold at least DLC bytes.
            for (int i = 0; i < frame.DLC; i++)
                sb.AppendFormat(" {0:X2}", frame.Data[i]);
            lock (sync)
            {
                if (writer != null) writer.WriteLine(sb.ToString());
            }
        }

        // e.g. "Wed Jan 10 02:30:00.000 pm 2024"
        static string ascDate(DateTime t)
        {
            // hh is the 12-hour clock, so am or pm is added from Hour: hour 0 prints as 12 with
            // "am", and hour 12 prints as 12 with "pm".
            return t.ToString("ddd MMM dd hh:mm:ss.fff ", CultureInfo.InvariantCulture) + (t.Hour < 12 ? "am " : "pm ") + t.Year;
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Mivatix.Can;

namespace Mivatix.Dbg
{
    /// <summary>
    /// Logs CAN frames as a Vector binary log ("yyyyMMdd_HHmmss.blf" in the folder given to
    /// Start): the file header, then uncompressed log containers of CAN_MESSAGE objects, time
    /// stamps in nanoseconds since Start. The header's sizes, object count and stop time are
    /// written by Stop. utcOffset [h] is added to the local time of the header and the file name.
    /// </summary>
    public static class BlfTrace
    {
        const uint FILE_HEADER_SIZE = 144;
        const uint LOG_CONTAINER = 10;
        const uint CAN_MESSAGE = 1;
        const int CONTAINER_SIZE = 0x20000; // [bytes] of objects gathered before a container is written.

        static readonly object sync = new object();
        static readonly Stopwatch clock = new Stopwatch();
        static FileStream fStream;
        static BinaryWriter binWriter;
        static MemoryStream objects;
        static DateTime startTime;
        static uint objectCount;
        static ulong uncompressedSize;

        public static bool IsLogging
        {
            get { return fStream != null; }
        }

        public static void Start(string folder, int utcOffset)
        {
            lock (sync)
            {
                startTime = DateTime.Now.AddHours(utcOffset);
                Directory.CreateDirectory(folder);
                fStream = new FileStream(Path.Combine(folder, startTime.ToString("yyyyMMdd_HHmmss") + ".blf"), FileMode.Create, FileAccess.Write);
                binWriter = new BinaryWriter(fStream);
                objects = new MemoryStream();
                objectCount = 0;
                uncompressedSize = FILE_HEADER_SIZE;
                writeFileHeader(startTime);
                clock.Restart();
            }
        }

        public static void Stop()
        {
            lock (sync)
            {
                if (fStream == null) return;
                writeContainer();
                fStream.Seek(0, SeekOrigin.Begin);
                writeFileHeader(startTime + clock.Elapsed);
                binWriter.Close();
                fStream = null;
            }
        }

        public static void WriteCanFrame(byte channel, CanFrame frame)
        {
            lock (sync)
            {
                if (fStream == null) return;
                BinaryWriter w = new BinaryWriter(objects);
                // Object header (base and version 1), 32 bytes; the object is 48 bytes.
                w.Write(Encoding.ASCII.GetBytes("LOBJ"));
                w.Write((ushort)32);
                w.Write((ushort)1);
                w.Write(48u);
                w.Write(CAN_MESSAGE);
                w.Write(2u); // time stamp in nanoseconds
                w.Write((ushort)0);
                w.Write((ushort)0);
                w.Write((ulong)clock.Elapsed.Ticks * 100);
                // CAN_MESSAGE: channel, flags (bit 0 Tx), DLC, id (bit 31 extended), 8 data bytes.
                w.Write((ushort)channel);
                w.Write((byte)(frame.Direction == DirectionType.Tx ? 1 : 0));
                w.Write(frame.DLC);
                w.Write(frame.ID | (frame.Type == CanMsgType.Extended ? 0x80000000u : 0u));
                byte[] data = new byte[8];
                Array.Copy(frame.Data, data, Math.Min(frame.DLC, (byte)8));
                w.Write(data);
                objectCount++;

                if (objects.Length >= CONTAINER_SIZE) writeContainer();
            }
        }

        static void writeContainer()
        {
            if (objects.Length == 0) return;
            uint objSize = (uint)(16 + 16 + objects.Length);
            binWriter.Write(Encoding.ASCII.GetBytes("LOBJ"));
            binWriter.Write((ushort)16);
            binWriter.Write((ushort)1);
            binWriter.Write(objSize);
            binWriter.Write(LOG_CONTAINER);
            binWriter.Write((ushort)0); // no compression
            binWriter.Write(new byte[6]);
            binWriter.Write((uint)objects.Length);
            binWriter.Write(new byte[4]);
            objects.WriteTo(fStream);
            binWriter.Write(new byte[objSize % 4]);
            uncompressedSize += objSize;
            objects.SetLength(0);
        }

        static void writeFileHeader(DateTime stopTime)
        {
            binWriter.Write(Encoding.ASCII.GetBytes("LOGG"));
            binWriter.Write(FILE_HEADER_SIZE);
            binWriter.Write(new byte[] { 5, 0, 0, 0, 2, 6, 8, 1 }); // application, log version
            binWriter.Write((ulong)fStream.Length);
            binWriter.Write(uncompressedSize);
            binWriter.Write(objectCount);
            binWriter.Write(0u);
            writeSystemTime(startTime);
            writeSystemTime(stopTime);
            binWriter.Write(new byte[FILE_HEADER_SIZE - 72]);
        }

        static void writeSystemTime(DateTime t)
        {
            foreach (int v in new[] { t.Year, t.Month, (int)t.DayOfWeek, t.Day, t.Hour, t.Minute, t.Second, t.Millisecond })
                binWriter.Write((ushort)v);
        }
    }
}

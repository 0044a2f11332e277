using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Microsoft.VisualBasic.Devices;

namespace Mivatix.Dbg
{
    /// <summary>
    /// The debug log: a text file that every Write appends a time-stamped line to. An entry
    /// (Write with a type and an id) is also kept in a list that the error pages page through and
    /// delete from, and raises EventRaised. It also gives the CPU, memory and disk figures of the
    /// diagnostics page.
    /// </summary>
    public class EventTrace : IDisposable
    {
        readonly object sync = new object();
        readonly List<EventEntry> entries = new List<EventEntry>();
        readonly string filePath;
        StreamWriter writer;
        PerformanceCounter cpuCounter;

        public event TraceEventHandler EventRaised;
        public event EventHandler EventDeleted;

        /// <param name="path">The log file; lines are appended to it.</param>
        public EventTrace(string path)
        {
            filePath = path;
            writer = new StreamWriter(path, true) { AutoFlush = true };
        }

        public void Write(string message)
        {
            lock (sync)
            {
                writer.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff}: {1}", DateTime.Now, message);
            }
        }

        public void Write(string message, EntryType type, EntryId id)
        {
            lock (sync)
            {
                entries.Add(new EventEntry(message, type, id));
                writer.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff}: {1} [{2:D}] {3}", DateTime.Now, type, id, message);
            }
            if (EventRaised != null) EventRaised(this, message);
        }

        public EventEntry this[int index]
        {
            get { lock (sync) return entries[index]; }
        }

        public int EntryCount
        {
            get { lock (sync) return entries.Count; }
        }

        /// <summary>
        /// The error entries still in the list (deleting one lowers the count).
        /// </summary>
        public int SessionErrors
        {
            get { return count(EntryType.Error); }
        }

        public int SessionWarnings
        {
            get { return count(EntryType.Warning); }
        }

        /// <summary>
        /// Deletes the entry at index; the error page also calls it when the list is empty.
        /// </summary>
        public void Clear_Item(int index)
        {
            lock (sync)
            {
                if (index >= entries.Count) return;
                entries.RemoveAt(index);
            }
            if (EventDeleted != null) EventDeleted(this, EventArgs.Empty);
        }

        /// <summary>
        /// Processor load of the whole machine [%], measured since the previous call.
        /// </summary>
        public float CpuUsage
        {
            get
            {
                if (cpuCounter == null) cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
                return cpuCounter.NextValue();
            }
        }

        /// <summary>
        /// Physical memory in use [%].
        /// </summary>
        public float MemoryUsage
        {
            get
            {
                ComputerInfo info = new ComputerInfo();
                return 100f * (1f - (float)info.AvailablePhysicalMemory / info.TotalPhysicalMemory);
            }
        }

        /// <summary>
        /// Available physical memory [MB].
        /// </summary>
        public float AvailableMemory
        {
            get { return new ComputerInfo().AvailablePhysicalMemory / 1048576f; }
        }

        /// <summary>
        /// Space in use on the drive that holds the log [%].
        /// </summary>
        public float DiskUsage
        {
            get
            {
                DriveInfo drive = logDrive();
                return 100f * (1f - (float)drive.TotalFreeSpace / drive.TotalSize);
            }
        }

        /// <summary>
        /// Free space on the drive that holds the log [MB].
        /// </summary>
        public float AvailableDiskSpace
        {
            get { return logDrive().AvailableFreeSpace / 1048576f; }
        }

        public void Dispose()
        {
            lock (sync)
            {
                writer.Close();
            }
        }

        int count(EntryType type)
        {
            lock (sync) return entries.FindAll(e => e.Type == type).Count;
        }

        DriveInfo logDrive()
        {
            return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(filePath)));
        }
    }
}

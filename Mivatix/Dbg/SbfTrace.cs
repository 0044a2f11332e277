using System;
using System.IO;

namespace Mivatix.Dbg
{
    /// <summary>
    /// Logs the raw bytes a GPS receiver sends (SBF and whatever else it streams) to files
    /// "yyyyMMdd_HHmmss.sbf" in a folder. When a file reaches MAXSIZE the next Write starts a new
    /// one; LogFileCreated is raised for every new file, with its path.
    /// </summary>
    public class SbfTrace
    {
        const int MAXSIZE = 50000000; // [bytes].
        const int MAXDAYS = 10; // [days].

        readonly string folderPath;
        FileStream fStream;

        public event TraceEventHandler LogFileCreated;

        public SbfTrace(string folder)
        {
            folderPath = folder;
        }

        public void Start()
        {
            Stop();
            createFile();
        }

        public void Stop()
        {
            if (fStream != null)
            {
                fStream.Close();
                fStream = null;
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (fStream.Length >= MAXSIZE)
            {
                Stop();
                createFile();
            }
            fStream.Write(buffer, offset, count);
        }

        /// <summary>
        /// Deletes the *.sbf files of the folder that were created more than MAXDAYS days ago.
        /// </summary>
        public void HistoryCleanUp()
        {
            if (!Directory.Exists(folderPath)) return;

            DateTime maxDate = DateTime.Now.AddDays(-MAXDAYS);
            foreach (FileInfo file in new DirectoryInfo(folderPath).GetFiles("*.sbf"))
            {
                if (file.CreationTime < maxDate)
                    file.Delete();
            }
        }

        void createFile()
        {
            Directory.CreateDirectory(folderPath);
            string fullPath = Path.Combine(folderPath, DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".sbf");
            fStream = new FileStream(fullPath, FileMode.Create, FileAccess.Write);
            if (LogFileCreated != null) LogFileCreated(this, fullPath);
        }
    }
}

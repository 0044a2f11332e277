/*
 * Checks EventTrace counting, deleting and writing entries to a debug.log in the diagnostic folder
 * that is resolved from MIVATIX_ROOT. It also checks that SbfTrace writes a slice of a byte buffer
 * to the file it announces through LogFileCreated.
 */
using System;
using System.IO;
using Mivatix.Common;
using Mivatix.Dbg;
using Xunit;

namespace Tests.Dbg
{
    [Collection("MIVATIX_ROOT")] // tests that set the variable run one at a time
    public class DebugLogTests
    {
        [Fact]
        public void EntriesAreCountedDeletedAndLoggedInTheDiagnosticFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "mivatix_dbg_" + Guid.NewGuid().ToString("N"));
            // The old value is kept so the finally block can restore it and delete the temporary
            // root, even when an assertion fails.
            string old = Environment.GetEnvironmentVariable("MIVATIX_ROOT");
            Environment.SetEnvironmentVariable("MIVATIX_ROOT", root);
            try
            {
                string path = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.Debug), "debug.log");
                var log = new EventTrace(path);
                int raised = 0, deleted = 0;
                log.EventRaised += (s, m) => raised++;
                log.EventDeleted += (s, e) => deleted++;
                log.Write("started");
                log.Write("Connection with GPS lost", EntryType.Error, EntryId.GPS_Connection_Lost);
                log.Write("Failed to take a screenshot", EntryType.Warning, EntryId._522_SCREEN_CAPTURE_SAVE_FAILED);
                // The plain "started" message raises no event and counts as no entry, so two
                // writes of three give 2 raised and 2 entries, one error and one warning.
                Assert.Equal(new[] { 2, 2, 1, 1 }, new[] { raised, log.EntryCount, log.SessionErrors, log.SessionWarnings });

                // Removing entry 0, the error, drops SessionErrors to 0 and moves the warning to
                // index 0.
                log.Clear_Item(0);
                Assert.Equal(new[] { 1, 1, 0, 1 }, new[] { deleted, log.EntryCount, log.SessionErrors, log.SessionWarnings });
                Assert.Equal(EntryId._522_SCREEN_CAPTURE_SAVE_FAILED, log[0].ID);
                log.Dispose();

                // The file still holds all three lines, so deleting an entry only removes it from
                // the list.
                string[] lines = File.ReadAllLines(path);
                Assert.Equal(3, lines.Length);
                Assert.EndsWith("Warning [522] Failed to take a screenshot", lines[2]);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MIVATIX_ROOT", old);
                if (Directory.Exists(root)) Directory.Delete(root, true);
            }
        }

        [Fact]
        public void SbfTraceWritesTheReceivedBytesToTheFileItAnnounces()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var trace = new SbfTrace(dir);
            string file = null;
            trace.LogFileCreated += (s, m) => file = m;
            trace.Start();
            // Offset 1 and count 3 select 0x24, 0x40 and 7, skipping the zero bytes on either
            // side.
            trace.Write(new byte[] { 0, 0x24, 0x40, 7, 0 }, 1, 3);
            trace.Stop();
            Assert.Equal(new byte[] { 0x24, 0x40, 7 }, File.ReadAllBytes(file));
            Directory.Delete(dir, true);
        }
    }
}

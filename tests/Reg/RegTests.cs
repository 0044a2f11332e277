/*
 * Round-trip tests for field operations and recorded tasks: an operation is written as KML into
 * the operations folder of a new field file and read back by its ID, and tasks record samples
 * between Start and Stop, save under a year folder of a temporary root and load back under other
 * cultures. Each test works in its own temporary file or folder, which its finally block deletes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Field;
using Mivatix.Reg;
using Xunit;

namespace Tests.Reg
{
    public class RegTests
    {
        [Fact]
        public void OperationSavesAndLoadsBack()
        {
            // The operation fills many of its fields, so the Equals check on the loaded copy has
            // several values to compare; it uses Curve mode, one reference line with ID 0, and one
            // headland tied to that reference.
            var op = new OperationInfo { ID = 2, Name = "SPRAY", Creator = "Jan", OperationMode = FieldType.Curve, Offset = -1.25f, MachineWidth = 3.5f, SprayerWidth = 21f, SwathLimit = 4 };
            op.ReferenceIds.Add(0);
            op.HeadlandList.Add(new HeadlandObject { ReferenceId = 0, Offset = 12.5f });
            op.Pattern.Create(3.5f, 21f, 0.5f);

            // FieldTests.NewFieldFile creates a field file named "South" and returns its path; the
            // finally block deletes it whether or not the asserts pass.
            string file = Tests.Field.FieldTests.NewFieldFile("South");
            try
            {
                var doc = new XmlDocument();
                doc.Load(file);
                // SaveAsKml is given no document, so its node is imported into doc before it is
                // appended, because XmlDocument refuses a child owned by another document. The
                // XPath picks the Folder whose name child is 'operations'.
                doc.SelectSingleNode("//Document/Folder[name='operations']").AppendChild(doc.ImportNode(op.SaveAsKml(), true));
                doc.Save(file);

                var back = new OperationInfo();
                // Load reads the operation with ID 2, the ID given above, back from the saved
                // file.
                back.Load(file, 2);
                // Equals is called directly; the asserts after it also check the mode, the
                // reference list and that the loaded operation is not a guidance line.
                Assert.True(op.Equals(back));
                Assert.Equal(FieldType.Curve, back.OperationMode);
                Assert.Equal(new List<int> { 0 }, back.ReferenceIds);
                Assert.False(back.IsGuidanceLine);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // Saved in German, read back in English; the samples keep their place, time and status. Depth control
        // takes the nearest recorded sample, and none before the first one is recorded.
        [Fact]
        public void TaskSavesItsSamplesAndLoadsBack()
        {
            // A GUID in the folder name keeps each run apart from earlier or parallel runs.
            string root = Path.Combine(Path.GetTempPath(), "task_" + Guid.NewGuid().ToString("N"));
            // The thread culture is kept so that finally can restore it, since the test switches
            // it several times.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                var task = new Task { Mode = TaskMode.AutoSave, WorkWidth = 6.5f };
                task.Create("20200517143015", "Spraying", new List<PartFieldProperty> { new PartFieldProperty { Name = "Crop" } });
                task.DepthControl.Enabled = true;
                var t0 = new DateTime(2020, 5, 17, 14, 30, 15);
                // Four samples 3 s and 10 m apart along Y. The first Update comes before Start, so
                // only i = 1 to 3 are recorded, which is why the first loaded sample has t0 + 3 s
                // and latitude 52.1001.
                for (int i = 0; i < 4; i++)
                {
                    var s = new PartFieldSample { TimeStamp = t0.AddSeconds(3 * i), GpsMode = SolutionType.Rtk, OperationMode = 1, NrSV = 9, Rating = 1.5f, XYZ = new Cartesian(0, 10 * i) };
                    s.LLA.FromDegrees(52.1 + 0.0001 * i, 5.2, 10);
                    task.Update(s);
                    if (i == 0) task.Start();
                }
                Assert.Equal(TaskStatus.Recording, task.Status);
                // The last recorded sample is i = 3, at Y = 10 * 3 = 30.
                Assert.Equal(30, task.DepthControl.XYZ.Y);
                // The task is stopped here, and the loaded copy reports Stopped.
                task.Stop();
                // Heading 0.01 rad, 0.5 m east of the path and 20 m short of it: the path's start lies just west of
                // north (6.27 rad), which is in line with the vehicle.
                task.Update(new PartFieldSample { TimeStamp = t0.AddSeconds(20), GpsMode = SolutionType.Rtk, XYZ = new Cartesian(0.5, -20) });
                // The sample is at (0.5, -20) and the path starts at (0, 10): dx = -0.5 and dy =
                // 30, so the distance is sqrt(900.25) = 30.004.
                Assert.Equal(30.004, task.GetFrontalDistanceToPartField(0.01f), 3);
                // Save writes into a subfolder of root named by the Created year, which is the
                // folder Load is given below.
                task.Save(root);

                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                var back = new Task();
                // Load returns true when it reads the task with this ID from that folder.
                Assert.True(back.Load(Path.Combine(root, task.Created.Year.ToString()), task.ID, false));
                Assert.Equal("Spraying", back.Name);
                // The "s" format compares to the second in a culture-independent form.
                Assert.Equal(task.Created.ToString("s"), back.Created.ToString("s"));
                Assert.Equal(6.5f, back.WorkWidth);
                List<PartFieldSample> path = back.PartFields[0].TravelledPath;
                Assert.Equal(task.PartFields[0].TravelledPath.Count, path.Count);
                Assert.Equal(TaskStatus.Recording, path[0].Status);
                Assert.Equal(t0.AddSeconds(3), path[0].TimeStamp);
                Assert.Equal(1.5f, path[0].Rating);
                // ToDegrees()[0] is the latitude of the first recorded sample: 52.1 + 0.0001 * 1 =
                // 52.1001, compared to six decimals.
                Assert.Equal(52.1001, path[0].LLA.ToDegrees()[0], 6);
                Assert.Equal(TaskStatus.Stopped, back.Status);

                // Saved again under a Buddhist-year calendar and under "/" as decimal point, it still reads back.
                foreach (string name in new[] { "th-TH", "fa-IR" })
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
                    // Each pass saves the same task over the previous files under the culture
                    // being tried.
                    back.Save(root);
                    // Loading always happens in en-US, so only the culture used for saving changes
                    // between passes.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    var again = new Task();
                    Assert.True(again.Load(Path.Combine(root, task.Created.Year.ToString()), task.ID, false));
                    Assert.Equal(t0.AddSeconds(3), again.PartFields[0].TravelledPath[0].TimeStamp);
                    Assert.Equal(1.5f, again.PartFields[0].TravelledPath[0].Rating);
                }
            }
            finally
            {
                // The culture is restored even when an assert fails, so later code on this thread
                // does not see de-DE or the other test cultures.
                Thread.CurrentThread.CurrentCulture = culture;
                if (Directory.Exists(root)) Directory.Delete(root, true);
            }
        }

        // A part field started and stopped before its first sample is loaded back with an empty path, so saving the
        // loaded task again keeps the fields after it. A task saved before any recording holds no part field and
        // is refused.
        [Fact]
        public void TaskWithAnEmptyPartFieldSavesAgainAndAnEmptyTaskIsRefused()
        {
            string root = Path.Combine(Path.GetTempPath(), "task_" + Guid.NewGuid().ToString("N"));
            try
            {
                var task = new Task { Mode = TaskMode.AutoSave };
                task.Create("20200517150000", "Rolling", new List<PartFieldProperty>());
                string folder = Path.Combine(root, task.Created.Year.ToString());
                // Nothing has been started yet, so the saved task has no part field and Load
                // returns false.
                task.Save(root);
                Assert.False(new Task().Load(folder, task.ID, false));

                var t0 = new DateTime(2020, 5, 17, 15, 0, 0);
                // The first sample comes before Start; the Start/Stop pair right after it records
                // nothing, which leaves part field 0 empty. The second Start opens part field 1,
                // which gets the three samples i = 1 to 3.
                task.Update(new PartFieldSample { TimeStamp = t0, GpsMode = SolutionType.Rtk });
                task.Start();
                task.Stop();
                task.Start();
                for (int i = 1; i < 4; i++)
                    task.Update(new PartFieldSample { TimeStamp = t0.AddSeconds(3 * i), GpsMode = SolutionType.Rtk, OperationMode = 1, XYZ = new Cartesian(0, 10 * i) });
                task.Stop();
                task.Save(root);

                var back = new Task();
                Assert.True(back.Load(folder, task.ID, false));
                // Saving the loaded task again is the step under test; the reload must still find
                // all three samples in part field 1.
                back.Save(root);
                back = new Task();
                Assert.True(back.Load(folder, task.ID, false));
                Assert.Equal(3, back.PartFields[1].TravelledPath.Count);
            }
            finally
            {
                if (Directory.Exists(root)) Directory.Delete(root, true);
            }
        }
    }
}
